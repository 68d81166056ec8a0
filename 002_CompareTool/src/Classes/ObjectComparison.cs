/*
 * Compares two values loosely: two nulls are equal, a single null is not, and differing types are
 * reconciled by converting obj2 to obj1's type before Equals.
 */
using System;

namespace CompareTool.Classes {
	public class ObjectComparison {
		/// <summary>
		/// 引数に指定されたObjectが等しかったらtrue
		/// </summary>
		public static bool IsEqualsObject(object obj1, object obj2) {
			if (obj1 == null && obj2 == null) {
				// object１とobject２が共にnull、つまり等しい場合true
				return true;
			}

			if (obj1 == null || obj2 == null) {
				// どちらか片方だけnullの場合は等しくない　　
				return false;
			}

			// Converting only the second argument makes the result order-dependent: (1, 1.5)
			// converts 1.5 to int 2 and returns false, while (2, 1.5) returns true.
			if (obj1.GetType() != obj2.GetType()) {
				try {
					// 型が異なる場合はobj2をobj1の型に変換してみる。失敗したら等しくない
					obj2 = Convert.ChangeType(obj2, obj1.GetType());
				} catch {
					return false;
				}
			}

			// 最終結果
			return obj1.Equals(obj2);
		}
	}
}
