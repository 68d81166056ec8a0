/*
 * Reads the readable properties of Access form, report and control objects into PropertySet lists,
 * so that two objects can be compared by their property values. For objects with a typed wrapper,
 * the public getters are found by reflection, filtered and cached by type name. They are then
 * invoked in parallel, and each result is turned into a PropertySet. For a bare COM object with no
 * typed wrapper, the entries of its Properties collection are read in sequence instead. A
 * COM-typed value is kept only when a formatter for that property name exists, and it is then
 * stored as text.
 */
using CompareTool.Classes;
using CompareTool.Model;
using Microsoft.Office.Interop.Access;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;

namespace CompareTool.Access
{
	public class Reflect
	{
		/// <summary>
		/// Resolved once in the constructor and shared by the parallel loop in GetProperties, so
		/// WriteLog may be called from several threads at once.
		/// </summary>
		private readonly ILogger log;
		/// <summary>
		/// These names are dropped for every reflected type, in addition to names starting with
		/// "acc"; the match is exact and case-sensitive.
		/// </summary>
		private readonly List<string> IgnoreCommonPropertyNames = new List<string>()
		{
			"Hwnd",
			"_Name",
			"SmartTags",
			"Properties",
		};
		/// <summary>
		/// Keyed by Type.FullName, so a type only gets these exclusions when its full name matches
		/// a key exactly; the names are matched case-sensitively against reflected property names.
		/// </summary>
		private readonly Dictionary<string, HashSet<string>> IgnorePropertyNames = new Dictionary<string, HashSet<string>>()
		{
			{
				"Microsoft.Office.Interop.Access.AttachmentClass",
				new HashSet<string>()
				{
					"AttachmentCount",
					"CurrentAttachment",
					"FileData",
					"FileName",
					"FileType",
					"FileURL",
					"OldValue",
					"PictureDisp",
				}
			},
			{
				"Microsoft.Office.Interop.Access.BoundObjectFrameClass",
				new HashSet<string>()
				{
					"Action",
					"LpOleObject",
					"Object",
					"ObjectPalette",
					"ObjectVerbs",
					"ObjectVerbsCount",
					"OldValue",
					"Value",
					"VarOleObject",
				}
			},
			{
				"Microsoft.Office.Interop.Access.CheckBoxClass",
				new HashSet<string>()
				{
					"OldValue",
					"Value",
				}
			},
			{
				"Microsoft.Office.Interop.Access.ComboBoxClass",
				new HashSet<string>()
				{
					"DefaultValue",
					"HorizontalAnchor",
					"ItemData",
					"ItemsSelected",
					"ListCount",
					"ListIndex",
					"OldValue",
					"Recordset",
					"Selected",
					"SelLength",
					"SelStart",
					"SelText",
					"Text",
					"Value",
					"VerticalAnchor",
				}
			},
			{
				"Microsoft.Office.Interop.Access.CommandButtonClass",
				new HashSet<string>()
				{
					"AfterUpdateMacro",
					"BeforeUpdateMacro",
					"OldValue"
				}
			},
			{
				"Microsoft.Office.Interop.Access.EmptyCellClass",
				new HashSet<string>()
				{
					"DisplayWhen",
					"HelpContextId",
					"Hyperlink"
				}
			},
			{
				"Microsoft.Office.Interop.Access.FormClass",
				new HashSet<string>()
				{
					"acHiddenCurrentPage",
					"ActiveControl",
					"AfterBeginTransaction",
					"AfterBeginTransactionMacro",
					"AfterCommitTransaction",
					"AfterCommitTransactionMacro",
					"BeforeBeginTransaction",
					"BeforeBeginTransactionMacro",
					"BeforeCommitTransaction",
					"BeforeCommitTransactionMacro",
					"BeginBatchEdit",
					"BeginBatchEditMacro",
					"Bookmark",
					"ChartSpace",
					"CommitOnClose",
					"CommitOnNavigation",
					"CurrentRecord",
					"CurrentSectionLeft",
					"CurrentSectionTop",
					"DefaultControl",
					"Dirty",
					"Dynaset",
					"InputParameters",
					"InsideHeight",
					"InsideWidth",
					"LogicalPageHeight",
					"MaxRecButton",
					"MaxRecords",
					"NewRecord",
					"OnRecordExit",
					"OnRecordExitMacro",
					"Parent",
					"PivotTable",
					"Recordset",
					"RecordsetClone",
					"RecordSourceQualifier",
					"ResyncCommand",
					"RollbackTransaction",
					"RollbackTransactionMacro",
					"SelHeight",
					"SelLeft",
					"SelTop",
					"SelWidth",
					"UndoBatchEdit",
					"UndoBatchEditMacro",
					"WindowHeight",
					"WindowWidth",
					"ZoomControl",
				}
			},
			{
				"Microsoft.Office.Interop.Access.ImageClass",
				new HashSet<string>()
				{
					"OldValue"
				}
			},
			{
				"Microsoft.Office.Interop.Access.LabelClass",
				new HashSet<string>()
				{
					"HorizontalAnchor",
					"VerticalAnchor"
				}
			},
			{
				"Microsoft.Office.Interop.Access.ListBoxClass",
				new HashSet<string>()
				{
					"ItemData",
					"ListCount",
					"ListIndex",
					"OldValue",
					"Recordset",
					"Selected",
					"Value",
				}
			},
			{
				"Microsoft.Office.Interop.Access.NavigationButtonClass",
				new HashSet<string>()
				{
					"OldValue",
					"ParentTab"
				}
			},
			{
				"Microsoft.Office.Interop.Access.NavigationControlClass",
				new HashSet<string>()
				{
					"OldValue",
					"Value"
				}
			},
			{
				"Microsoft.Office.Interop.Access.ObjectFrameClass",
				new HashSet<string>()
				{
					"Action",
					"Data",
					"LpOleObject",
					"Object",
					"ObjectPalette",
					"ObjectVerbs",
					"ObjectVerbsCount",
					"OldValue",
					"VarOleObject",
				}
			},
			{
				"Microsoft.Office.Interop.Access.OptionButtonClass",
				new HashSet<string>()
				{
					"OldValue",
					"Value"
				}
			},
			{
				"Microsoft.Office.Interop.Access.OptionGroupClass",
				new HashSet<string>()
				{
					"HideDuplicates",
					"OldValue",
					"Value"
				}
			},
			{
				"Microsoft.Office.Interop.Access.RectangleClass",
				new HashSet<string>()
				{
					"HorizontalAnchor",
					"VerticalAnchor"
				}
			},
			{
				"Microsoft.Office.Interop.Access.ReportClass",
				new HashSet<string>()
				{
					"acHiddenCurrentPage",
					"ActiveControl",
					"CurrentRecord",
					"CurrentX",
					"CurrentY",
					"DefaultControl",
					"Dirty",
					"GroupLevel",
					"HasData",
					"InputParameters",
					"InsideHeight",
					"InsideWidth",
					"LogicalPageHeight",
					"MoveLayout",
					"NextRecord",
					"Parent",
					"PrintCount",
					"PrintSection",
					"Recordset",
					"RecordSourceQualifier",
					"Shape",
					"WindowHeight",
					"WindowWidth",
					"ZoomControl",
				}
			},
			{
				"Microsoft.Office.Interop.Access.SubFormClass",
				new HashSet<string>()
				{
					"Form",
					"Report"
				}
			},
			{
				"Microsoft.Office.Interop.Access.TabControlClass",
				new HashSet<string>()
				{
					"OldValue"
				}
			},
			{
				"Microsoft.Office.Interop.Access.TextBoxClass",
				new HashSet<string>()
				{
					"DefaultValue",
					"EnterKeyBehavior",
					"HideDuplicates",
					"HorizontalAnchor",
					"OldValue",
					"RunningSum",
					"SelLength",
					"SelStart",
					"SelText",
					"Text",
					"Value",
					"VerticalAnchor",
				}
			},
			{
				"Microsoft.Office.Interop.Access.ToggleButtonClass",
				new HashSet<string>()
				{
					"HideDuplicates",
					"OldValue",
					"OptionValue",
					"Value"
				}
			},
			{
				"Microsoft.Office.Interop.Access.WebBrowserControlClass",
				new HashSet<string>()
				{
					"OldValue",
					"Value",
				}
			},
		};
		/// <summary>
		/// Maps a property name to a formatter that turns a COM-valued property into text; any
		/// COM-valued property not listed here is left out of the result.
		/// </summary>
		private readonly Dictionary<string, Func<PropertyInfo2, object, string>> SpecialPropertyFuncs = new Dictionary<string, Func<PropertyInfo2, object, string>>()
		{
			{ "FormatConditions", GetFormatConditions },
		};
		/// <summary>
		/// Holds the filtered getters per type full name; the stored sequence is the deferred
		/// query, so filtering and sorting run again each time it is enumerated.
		/// </summary>
		private readonly ConcurrentDictionary<string, IEnumerable<PropertyInfo2>> cachedProps = new ConcurrentDictionary<string, IEnumerable<PropertyInfo2>>();

		public Reflect()
		{
			this.log = DiManager.GetRequiredService<ILogger>();
			this.cachedProps = new ConcurrentDictionary<string, IEnumerable<PropertyInfo2>>();
		}
		/// <summary>
		/// 指定されたオブジェクトのプロパティ名の一覧を取得します。
		/// </summary>
		/// <param name="obj">走査するオブジェクト</param>
		/// <returns>オブジェクトのプロパティ名のコレクション</returns>
		public IEnumerable<string> GetPropertyNames(object obj)
		{
			// Lists member names through the DLR COM binder rather than reflection, so it works on
			// objects whose runtime type is only System.__ComObject.
			return Microsoft.Scripting.ComInterop.ComBinder.GetDynamicMemberNames((dynamic)obj);
		}
		/// <summary>
		/// 指定されたオブジェクトのプロパティの一覧を取得します
		/// </summary>
		/// <param name="obj">走査するオブジェクト</param>
		public List<PropertySet> GetProperties(object obj, Type objType = null)
		{
			var propertySets = new ConcurrentBag<PropertySet>();
			// objType lets a caller choose the type to reflect over instead of the runtime type.
			var type = objType ?? obj.GetType();

			// A COM object with no typed wrapper has no useful reflected properties, so its own
			// Properties collection is read instead.
			if (type.FullName == "System.__ComObject")
			{
				return this.GetComObjectProperties(obj);
			}

			IEnumerable<PropertyInfo2> infos;
			// If two threads miss the cache for one type at once, both build the query, TryAdd
			// keeps the first, and the other is still used for this call.
			if (!this.cachedProps.TryGetValue(type.FullName, out infos))
			{
				infos = PropertyInfo2.CreatePropertyInfos(type
					.GetProperties(BindingFlags.Instance | BindingFlags.Public)
					.Where(p =>
						!p.IsSpecialName
						&& p.CanRead
						&& !p.Name.StartsWith("acc")
						&& !this.IgnoreCommonPropertyNames.Contains(p.Name)
						&& (!this.IgnorePropertyNames.ContainsKey(type.FullName) || !this.IgnorePropertyNames[type.FullName].Contains(p.Name))
					)
					.OrderBy(p => p.Name));
				this.cachedProps.TryAdd(type.FullName, infos);
			}

			// Getters run concurrently and results go into a ConcurrentBag, so the returned list
			// is not bound to the name order used when building the query.
			Parallel.ForEach(infos, (prop) =>
			{
				object value = null;
				try
				{
					//プロパティを取得
					var propReflect = prop.GetMethod;

					//プロパティの取得
					value = propReflect.Invoke(obj, new object[] { });

					Type returnType = propReflect.ReturnType;
					Type valueType = value?.GetType();

					// Both imported interop types and bare COM objects count as COM values here;
					// the value already read is only released in finally, and the formatter reads
					// the property again from obj.
					if ((value != null) && (valueType.IsImport || valueType.FullName == "System.__ComObject"))
					{
						string resultValue;
						if (!this.GetSpecialProperty(prop, obj, out resultValue))
						{
							return;
						}
						// The recorded type is string because the formatter output replaces the
						// COM value.
						propertySets.Add(new PropertySet(prop.Name, resultValue, typeof(string), false));
						return;
					}
					else if (value is string && ((string)value).Equals("[Event Procedure]"))
					{
						// リフレクションで取得するとき’[Event Procedure]’から変更されているので、
						// VBコード(HTMLファイル)から取得する'[イベント プロシージャ]'に設定する。
						value = "[イベント プロシージャ]";
					}
					else if (value is byte[])
					{
						// Only the text placeholder is stored, while returnType below still names
						// the getter's byte array type.
						value = "(バイナリ)";
					}

					propertySets.Add(new PropertySet(prop.Name, value, returnType, false));

				}
				catch (TargetInvocationException ex) when (ex.InnerException is COMException comException)
				{
					// ErrorCode is signed, so it is cast to uint to compare against the
					// hexadecimal codes below.
					uint hResult = (uint)comException.ErrorCode;
					if (hResult == 0x800A0997
						|| hResult == 0x80004005
						|| hResult == 0x80010105
						|| hResult == 0x80004001
						|| hResult == 0x800A0000
						|| hResult == 0x800A088B
						|| hResult == 0x800A099B
						|| hResult == 0x800A09A0
						|| hResult == 0x800A09AA
						|| hResult == 0x800A09AE
						|| hResult == 0x800A088A
						|| hResult == 0x800A0894
						|| hResult == 0x800A0990
						|| hResult == 0x800A09A3
					)
					{
						// A getter failing with any code in this list just leaves that property
						// out of the result.
						return;
					}
					else
					{
						// The owner's Name is read only to enrich the log line; if it cannot be
						// read, the line shows an empty name.
						string name = null;
						try
						{
							name = ((dynamic)obj).Name;
						}
						catch
						{ }
						this.log.WriteLog($"::Refrect::TargetInvocationException:: {name}, {prop.Name}, {type.FullName}, {hResult:x}, {comException.ToString().Replace("\n", "").Replace("\r", "")}", Logger.LogType.Error);
						// Rethrowing inside Parallel.ForEach ends the loop, and the caller
						// receives the error wrapped in an AggregateException.
						throw;
					}
				}
				catch (TargetInvocationException ex) when (ex.InnerException is NotImplementedException)
				{
					// A getter that throws NotImplementedException is skipped without logging.
					return;
				}
				catch (TargetInvocationException ex) when (ex.InnerException is OutOfMemoryException)
				{
					// An out-of-memory error from a getter only skips that property and is logged
					// at debug level.
					this.log.WriteLog(type.FullName + "," + prop.Name + ",OutOfMemoryException", Logger.LogType.Debug);
					return;
				}
				catch (NotImplementedException)
				{
					this.log.WriteLog(type.FullName + "," + prop.Name + ",NotImplementedException", Logger.LogType.Debug);
					return;
				}
				catch (Exception ex)
				{
					// Any other failure, including a TargetInvocationException with an inner type
					// not matched above, is logged as an error and stops the whole call.
					this.log.WriteLog(type.FullName + "," + prop.Name + ",Exception=" + ex.Message, Logger.LogType.Error);
					throw;
				}
				finally
				{
					if (value != null && Marshal.IsComObject(value))
					{
						// This runs on every exit path, including the special-property branch, so
						// the RCW read here is released after this property is processed.
						Marshal.ReleaseComObject(value);
					}
				}

			});

			return propertySets.ToList();
		}

		private List<PropertySet> GetComObjectProperties(object obj)
		{
			var results = new List<PropertySet>();
			// The Properties collection is walked with dynamic binding, and results keep the
			// collection's order.
			var properties = ((dynamic)obj).Properties;

			foreach (var prop in properties)
			{
				// Null entries and these two property names are skipped.
				if (prop != null && prop.Name != "ReadyState" && prop.Name != "LocationURL")
				{
					dynamic value = null;
					try
					{
						// A null value has no type and is stored as null. A COM value is stored
						// as an empty COM property, so nothing keeps the wrapper released below.
						var valueType = prop.Value?.GetType();
						value = prop.Value;

						// The last argument is true only when the value is a COM object.
						results.Add(new PropertySet(prop.Name, value, valueType, value != null && Marshal.IsComObject(value)));
						continue;

					}
					catch (COMException)
					{
						// A COMException while reading one property skips that property and moves
						// on to the next one.
						continue;
					}
					catch (Exception ex)
					{
						this.log.WriteLog($"System.__ComObject,{prop.Name},Exception={ex.Message}",Logger.LogType.Error);
						// Unlike COMException, any other error is logged and aborts the whole
						// read.
						throw;
					}
					finally
					{
						// The RCW is released after the PropertySet was made; a COM value was
						// not stored in it.
						if (value != null && Marshal.IsComObject(value))
						{
							Marshal.ReleaseComObject(value);
						}
					}
				}
			}
			return results;
		}

		private bool GetSpecialProperty(PropertyInfo2 propInfo, object target, out string resultValue)
		{
			resultValue = null;
			if (this.SpecialPropertyFuncs.ContainsKey(propInfo.Name))
			{
				// Returns true whenever a formatter exists for the name, even if it produces an
				// empty string, so the property is still recorded.
				resultValue = this.SpecialPropertyFuncs[propInfo.Name](propInfo, target);
				return true;
			}
			return false;
		}
		private static string GetFormatConditions(PropertyInfo2 propInfo, object target)
		{
			StringBuilder str = new StringBuilder();
			// Reads the collection again through the target rather than using the value
			// GetProperties already fetched.
			var formatConditions = (FormatConditions)((dynamic)target).FormatConditions;
			// Indexes from 0 to Count-1; an empty collection yields an empty string.
			for (int i = 0; i < formatConditions.Count; i++)
			{
				var condition = formatConditions[i] as FormatCondition;
				// Each condition becomes one line prefixed by its index, for example "[0]:
				// BackColor=..., ShowBarOnly=False" for the first one.
				string value = $"[{i}]: BackColor={condition.BackColor}, " +
					$"Enabled={condition.Enabled}, " +
					$"Expression1={condition.Expression1}, Expression2={condition.Expression2}, " +
					$"FontBold={condition.FontBold}, " +
					$"FontItalic={condition.FontItalic}, " +
					$"FontUnderline={condition.FontUnderline}, " +
					$"ForeColor={condition.ForeColor}, " +
					$"LongestBarLimit={condition.LongestBarLimit}, LongestBarValue={condition.LongestBarValue}, " +
					$"Operator={condition.Operator}, " +
					$"ShortestBarLimit={condition.ShortestBarLimit}, ShortestBarValue={condition.ShortestBarValue}, " +
					$"ShowBarOnly={condition.ShowBarOnly}";
				str.AppendLine(value);
			}
			return str.ToString();
		}

		#region 各プロパティの取得
		/// <summary>
		/// A small wrapper that keeps the getter and its parameter count so the filter and the
		/// parallel invoke do not query the PropertyInfo again.
		/// </summary>
		private class PropertyInfo2
		{
			public MethodInfo GetMethod { get; set; }
			public string Name { get; set; }
			public int? GetMethodParameterLength { get; set; }
			public PropertyInfo2(PropertyInfo prop)
			{
				this.Name = prop.Name;
				// GetGetMethod returns only a public getter, so a property without one gets null
				// here and a null parameter length.
				this.GetMethod = prop.GetGetMethod();
				this.GetMethodParameterLength = this.GetMethod?.GetParameters().Length;
			}

			public static IEnumerable<PropertyInfo2> CreatePropertyInfos(IEnumerable<PropertyInfo> infos)
			{
				foreach (PropertyInfo p in infos)
				{
					var prop = new PropertyInfo2(p);
					// The null check and the zero-parameter test leave out properties with no
					// public getter and indexed properties, which cannot be invoked with an empty
					// argument array.
					if (prop.GetMethod != null && prop.GetMethodParameterLength == 0)
					{
						yield return prop;
					}
				}
			}
		}

		#endregion

	}
}
