/*
 * Maps one row of the base_action table to an object with the string columns actionid, actionname
 * and memo, built on the Hxj.Data Entity base. Each property setter hands the change to the base
 * before storing it. GetFields and GetValues give the columns and their current values in matching
 * order, and GetPrimaryKeyFields names actionid as the key. The two SetPropertyValues overloads
 * fill the fields straight from a query result.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 操作表
	/// </summary>
	[Serializable]
	public class base_action : Entity {
		/// <summary>
		/// Passes the table name base_action to the Entity base, and every Field in the nested _
		/// class names that same table.
		/// </summary>
		public base_action() : base("base_action") {
		}

		#region Public Properties

		/// <summary>操作编号 </summary>
		private string _actionid;
		public string actionid {
		    get { return _actionid; }
		    set {
		        // This runs before the assignment so the old value handed to the base is still the
		        // stored one; if the two lines were swapped, the old and new values would be the
		        // same.
		        OnPropertyValueChange(_.actionid, _actionid, value);
		        _actionid = value;
			}
		}

		/// <summary>操作名称 </summary>
		private string _actionname;
		public string actionname {
		    get { return _actionname; }
		    set {
		        OnPropertyValueChange(_.actionname, _actionname, value);
		        _actionname = value;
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
			public readonly static Field All = new Field("*", "base_action");

			/// <summary>
			/// 操作编号
			/// </summary>
			public readonly static Field actionid = new Field("actionid", "base_action", "actionid");

			/// <summary>
			/// 操作名称
			/// </summary>
			public readonly static Field actionname = new Field("actionname", "base_action", "actionname");

			/// <summary>
			/// 备注
			/// </summary>
			public readonly static Field memo = new Field("memo", "base_action", "memo");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.actionid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.actionid,
			_.actionname,
			_.memo};
		}
		public override object[] GetValues() {
			return new object[] {
			_actionid,
			_actionname,
			_memo};
		}
		#endregion

		#region 赋值

		public override void SetPropertyValues(IDataReader reader) {
			_actionid= DataUtils.ConvertValue<string>(reader["actionid"]);
			_actionname= DataUtils.ConvertValue<string>(reader["actionname"]);
			_memo= DataUtils.ConvertValue<string>(reader["memo"]);
		}

		public override void SetPropertyValues(DataRow row) {
			_actionid= DataUtils.ConvertValue<string>(row["actionid"]);
			_actionname= DataUtils.ConvertValue<string>(row["actionname"]);
			_memo= DataUtils.ConvertValue<string>(row["memo"]);
		}
		#endregion
	}
}
