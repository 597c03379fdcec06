/*
 * Maps a row of base_usertorole, which pairs a userid with a roleid, to an object with just those
 * two string columns. Both columns together form the key, and GetFields and GetValues list them in
 * the same order. SetPropertyValues loads them from a reader or a DataRow without passing through
 * the setters.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 用户-角色表
	/// </summary>
	[Serializable]
	public class base_usertorole : Entity {
		public base_usertorole() : base("base_usertorole") {
		}

		#region Public Properties

		/// <summary>用户编号 </summary>
		private string _userid;
		public string userid {
		    get { return _userid; }
		    set {
		        OnPropertyValueChange(_.userid, _userid, value);
		        _userid = value;
			}
		}

		/// <summary>角色编号 </summary>
		private string _roleid;
		public string roleid {
		    get { return _roleid; }
		    set {
		        OnPropertyValueChange(_.roleid, _roleid, value);
		        _roleid = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "base_usertorole");

			/// <summary>
			/// 用户编号
			/// </summary>
			public readonly static Field userid = new Field("userid", "base_usertorole", "userid");

			/// <summary>
			/// 角色编号
			/// </summary>
			public readonly static Field roleid = new Field("roleid", "base_usertorole", "roleid");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		/// <summary>
		/// Both columns are returned, so the key is the pair: one userid may appear with many
		/// roleid values, and the reverse.
		/// </summary>
		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.userid,
				_.roleid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.userid,
			_.roleid};
		}
		/// <summary>
		/// Same order as GetFields: userid, then roleid.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_userid,
			_roleid};
		}
		#endregion

		#region 赋值

		public override void SetPropertyValues(IDataReader reader) {
			_userid= DataUtils.ConvertValue<string>(reader["userid"]);
			_roleid= DataUtils.ConvertValue<string>(reader["roleid"]);
		}

		public override void SetPropertyValues(DataRow row) {
			_userid= DataUtils.ConvertValue<string>(row["userid"]);
			_roleid= DataUtils.ConvertValue<string>(row["roleid"]);
		}
		#endregion
	}
}
