/*
 * Maps a row of the base_attribute table, keyed by atttypeid, to an object holding four string
 * columns and the int column sortid. Setters report each change to the Entity base and then store
 * it. GetFields, GetValues and GetPrimaryKeyFields give the base the columns, their current values
 * and the key. SetPropertyValues loads all five fields from an IDataReader or a DataRow.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 公共属性表
	/// </summary>
	[Serializable]
	public class base_attribute : Entity {
		public base_attribute() : base("base_attribute") {
		}

		#region Public Properties

		/// <summary>公共属性ID </summary>
		private string _atttypeid;
		public string atttypeid {
		    get { return _atttypeid; }
		    set {
		        OnPropertyValueChange(_.atttypeid, _atttypeid, value);
		        _atttypeid = value;
			}
		}

		/// <summary>属性类型名称 </summary>
		private string _atttypename;
		public string atttypename {
		    get { return _atttypename; }
		    set {
		        OnPropertyValueChange(_.atttypename, _atttypename, value);
		        _atttypename = value;
			}
		}

		/// <summary>排序码 </summary>
		private int _sortid;
		/// <summary>
		/// Unlike the other columns, sortid is a value type, so a newly built object holds 0 here
		/// rather than null.
		/// </summary>
		public int sortid {
		    get { return _sortid; }
		    set {
		        OnPropertyValueChange(_.sortid, _sortid, value);
		        _sortid = value;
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

		/// <summary>属性类型 </summary>
		private string _atttype;
		public string atttype {
		    get { return _atttype; }
		    set {
		        OnPropertyValueChange(_.atttype, _atttype, value);
		        _atttype = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "base_attribute");

			/// <summary>
			/// 公共属性ID
			/// </summary>
			public readonly static Field atttypeid = new Field("atttypeid", "base_attribute", "atttypeid");

			/// <summary>
			/// 属性类型名称
			/// </summary>
			public readonly static Field atttypename = new Field("atttypename", "base_attribute", "atttypename");

			/// <summary>
			/// 排序码
			/// </summary>
			public readonly static Field sortid = new Field("sortid", "base_attribute", "sortid");

			/// <summary>
			/// 备注
			/// </summary>
			public readonly static Field memo = new Field("memo", "base_attribute", "memo");

			/// <summary>
			/// 属性类型
			/// </summary>
			public readonly static Field atttype = new Field("atttype", "base_attribute", "atttype");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.atttypeid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.atttypeid,
			_.atttypename,
			_.sortid,
			_.memo,
			_.atttype};
		}
		/// <summary>
		/// Values are read from the backing fields in the same order as GetFields, so position i
		/// here belongs to the Field at position i there. A column added to one list must go into
		/// the other at the same place. sortid is boxed as an int.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_atttypeid,
			_atttypename,
			_sortid,
			_memo,
			_atttype};
		}
		#endregion

		#region 赋值

		public override void SetPropertyValues(IDataReader reader) {
			_atttypeid= DataUtils.ConvertValue<string>(reader["atttypeid"]);
			_atttypename= DataUtils.ConvertValue<string>(reader["atttypename"]);
			// Converted to int rather than string so it matches the type of _sortid.
			_sortid= DataUtils.ConvertValue<int>(reader["sortid"]);
			_memo= DataUtils.ConvertValue<string>(reader["memo"]);
			_atttype= DataUtils.ConvertValue<string>(reader["atttype"]);
		}

		/// <summary>
		/// Uses the same column mapping as the reader overload, taken from a DataRow; a name
		/// missing from the row's table makes the DataRow indexer throw.
		/// </summary>
		public override void SetPropertyValues(DataRow row) {
			_atttypeid= DataUtils.ConvertValue<string>(row["atttypeid"]);
			_atttypename= DataUtils.ConvertValue<string>(row["atttypename"]);
			_sortid= DataUtils.ConvertValue<int>(row["sortid"]);
			_memo= DataUtils.ConvertValue<string>(row["memo"]);
			_atttype= DataUtils.ConvertValue<string>(row["atttype"]);
		}
		#endregion
	}
}
