/*
 * Maps a row of the base_role table, keyed by roleid, to an object with the string columns roleid,
 * rolename and memo. Setters pass each change to the Entity base first. The three Field methods
 * tell the base the columns, values and key, and SetPropertyValues fills the fields from a reader
 * or a DataRow.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 角色表
	/// </summary>
	[Serializable]
	public class base_role : Entity {
		public base_role() : base("base_role") {
		}

		#region Public Properties

		/// <summary>角色编号 </summary>
		private string _roleid;
		public string roleid {
		    get { return _roleid; }
		    set {
		        // Called before the store so the base sees the previous roleid as the old value.
		        OnPropertyValueChange(_.roleid, _roleid, value);
		        _roleid = value;
			}
		}

		/// <summary>角色名称 </summary>
		private string _rolename;
		public string rolename {
		    get { return _rolename; }
		    set {
		        OnPropertyValueChange(_.rolename, _rolename, value);
		        _rolename = value;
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
			public readonly static Field All = new Field("*", "base_role");

			/// <summary>
			/// 角色编号
			/// </summary>
			public readonly static Field roleid = new Field("roleid", "base_role", "roleid");

			/// <summary>
			/// 角色名称
			/// </summary>
			public readonly static Field rolename = new Field("rolename", "base_role", "rolename");

			/// <summary>
			/// 备注
			/// </summary>
			public readonly static Field memo = new Field("memo", "base_role", "memo");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.roleid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.roleid,
			_.rolename,
			_.memo};
		}
		/// <summary>
		/// Paired by position with GetFields, so both lists must change together.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_roleid,
			_rolename,
			_memo};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Writes the fields directly, bypassing the setters, so loading a row reports no changes
		/// to the base.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_roleid= DataUtils.ConvertValue<string>(reader["roleid"]);
			_rolename= DataUtils.ConvertValue<string>(reader["rolename"]);
			_memo= DataUtils.ConvertValue<string>(reader["memo"]);
		}

		public override void SetPropertyValues(DataRow row) {
			_roleid= DataUtils.ConvertValue<string>(row["roleid"]);
			_rolename= DataUtils.ConvertValue<string>(row["rolename"]);
			_memo= DataUtils.ConvertValue<string>(row["memo"]);
		}
		#endregion
	}
}
