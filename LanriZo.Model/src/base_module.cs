/*
 * Maps a row of the base_module table, keyed by moduleid, to an object with seven columns: five
 * strings and the two ints sortid and status. Each setter reports the field with its old and new
 * value to the Entity base before storing it. The SetPropertyValues overloads load a query result
 * straight into the backing fields without that report. GetFields and GetValues list the columns
 * and their current values in the same order so the base can pair them up.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 模块表
	/// </summary>
	[Serializable]
	public class base_module : Entity {
		public base_module() : base("base_module") {
		}

		#region Public Properties

		/// <summary>模块编号 </summary>
		private string _moduleid;
		public string moduleid {
		    get { return _moduleid; }
		    set {
		        OnPropertyValueChange(_.moduleid, _moduleid, value);
		        _moduleid = value;
			}
		}

		/// <summary>模块名称 </summary>
		private string _modulename;
		public string modulename {
		    get { return _modulename; }
		    set {
		        OnPropertyValueChange(_.modulename, _modulename, value);
		        _modulename = value;
			}
		}

		/// <summary>排序码 </summary>
		private int _sortid;
		public int sortid {
		    get { return _sortid; }
		    set {
		        OnPropertyValueChange(_.sortid, _sortid, value);
		        _sortid = value;
			}
		}

		/// <summary>链接 </summary>
		private string _defaulturl;
		public string defaulturl {
		    get { return _defaulturl; }
		    set {
		        OnPropertyValueChange(_.defaulturl, _defaulturl, value);
		        _defaulturl = value;
			}
		}

		/// <summary>父级编号 </summary>
		private string _parentid;
		public string parentid {
		    get { return _parentid; }
		    set {
		        OnPropertyValueChange(_.parentid, _parentid, value);
		        _parentid = value;
			}
		}

		/// <summary>是否有效 </summary>
		private int _status;
		/// <summary>
		/// An int, so a newly built object holds 0 here until a setter or SetPropertyValues changes
		/// it.
		/// </summary>
		public int status {
		    get { return _status; }
		    set {
		        OnPropertyValueChange(_.status, _status, value);
		        _status = value;
			}
		}

		/// <summary>备注 </summary>
		private string _memo;
		public string memo {
		    get { return _memo; }
		    set {
		        OnPropertyValueChange(_.memo, _memo, value);
		        _memo = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "base_module");

			/// <summary>
			/// 模块编号
			/// </summary>
			public readonly static Field moduleid = new Field("moduleid", "base_module", "moduleid");

			/// <summary>
			/// 模块名称
			/// </summary>
			public readonly static Field modulename = new Field("modulename", "base_module", "modulename");

			/// <summary>
			/// 排序码
			/// </summary>
			public readonly static Field sortid = new Field("sortid", "base_module", "sortid");

			/// <summary>
			/// 链接
			/// </summary>
			public readonly static Field defaulturl = new Field("defaulturl", "base_module", "defaulturl");

			/// <summary>
			/// 父级编号
			/// </summary>
			public readonly static Field parentid = new Field("parentid", "base_module", "parentid");

			/// <summary>
			/// 是否有效
			/// </summary>
			public readonly static Field status = new Field("status", "base_module", "status");

			/// <summary>
			/// 备注
			/// </summary>
			public readonly static Field memo = new Field("memo", "base_module", "memo");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		/// <summary>
		/// Only moduleid is returned, so the base identifies a module row by that one column; a new
		/// array is built on each call.
		/// </summary>
		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.moduleid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.moduleid,
			_.modulename,
			_.sortid,
			_.defaulturl,
			_.parentid,
			_.status,
			_.memo};
		}
		/// <summary>
		/// Must stay in step with GetFields: seven values in the same order, with the ints boxed,
		/// read from the backing fields rather than through the properties.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_moduleid,
			_modulename,
			_sortid,
			_defaulturl,
			_parentid,
			_status,
			_memo};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Reads columns by name, so their order in the query does not matter, but all seven must
		/// be present or the reader's indexer throws. The fields are set directly, so no change is
		/// reported to the base.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_moduleid= DataUtils.ConvertValue<string>(reader["moduleid"]);
			_modulename= DataUtils.ConvertValue<string>(reader["modulename"]);
			_sortid= DataUtils.ConvertValue<int>(reader["sortid"]);
			_defaulturl= DataUtils.ConvertValue<string>(reader["defaulturl"]);
			_parentid= DataUtils.ConvertValue<string>(reader["parentid"]);
			_status= DataUtils.ConvertValue<int>(reader["status"]);
			_memo= DataUtils.ConvertValue<string>(reader["memo"]);
		}

		/// <summary>
		/// Uses the same mapping as the reader overload; keep the two in step when a column is
		/// added.
		/// </summary>
		public override void SetPropertyValues(DataRow row) {
			_moduleid= DataUtils.ConvertValue<string>(row["moduleid"]);
			_modulename= DataUtils.ConvertValue<string>(row["modulename"]);
			_sortid= DataUtils.ConvertValue<int>(row["sortid"]);
			_defaulturl= DataUtils.ConvertValue<string>(row["defaulturl"]);
			_parentid= DataUtils.ConvertValue<string>(row["parentid"]);
			_status= DataUtils.ConvertValue<int>(row["status"]);
			_memo= DataUtils.ConvertValue<string>(row["memo"]);
		}
		#endregion
	}
}
