/*
 * Adds a linear search over non-generic sequences, using object.Equals so two nulls match and
 * boxed values compare by value.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace CompareTool.Classes {
	public static class EnumerableExtension {
		public static bool Exists(this IEnumerable enumerable, object value) {
			foreach (object item in enumerable) {
				if (object.Equals(item, value)) {
					return true;
				}
			}
			return false;
		}
	}
}
