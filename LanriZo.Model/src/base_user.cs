/*
 * Maps a row of base_user, a back-office account, to an Hxj.Data entity. It has the same shape as
 * the other model classes: setters report the old and new value to OnPropertyValueChange before
 * storing, the _ descriptors name the columns, and the two loaders fill the fields from a reader
 * or a DataRow.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 用户表
	/// </summary>
	[Serializable]
	public class base_user : Entity {
		public base_user() : base("base_user") {
		}

		#region Public Properties

		/// <summary>用户编号 </summary>
		private string _userid;
		/// <summary>
		/// The key column; AdminPage lets a request through only when the userid cookie matches an
		/// existing row by this field.
		/// </summary>
		public string userid {
		    get { return _userid; }
		    set {
		        // Runs before the assignment so that the old value is still in _userid.
		        OnPropertyValueChange(_.userid, _userid, value);
		        _userid = value;
			}
		}

		/// <summary>用户名 </summary>
		private string _username;
		public string username {
		    get { return _username; }
		    set {
		        OnPropertyValueChange(_.username, _username, value);
		        _username = value;
			}
		}

		/// <summary>密码 </summary>
		private string _passwd;
		public string passwd {
		    get { return _passwd; }
		    set {
		        OnPropertyValueChange(_.passwd, _passwd, value);
		        _passwd = value;
			}
		}

		/// <summary>密码盐 </summary>
		private string _salt;
		public string salt {
		    get { return _salt; }
		    set {
		        OnPropertyValueChange(_.salt, _salt, value);
		        _salt = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "base_user");

			/// <summary>
			/// 用户编号
			/// </summary>
			public readonly static Field userid = new Field("userid", "base_user", "userid");

			/// <summary>
			/// 用户名
			/// </summary>
			public readonly static Field username = new Field("username", "base_user", "username");

			/// <summary>
			/// 密码
			/// </summary>
			public readonly static Field passwd = new Field("passwd", "base_user", "passwd");

			/// <summary>
			/// 密码盐
			/// </summary>
			public readonly static Field salt = new Field("salt", "base_user", "salt");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		/// <summary>
		/// Only userid is returned, so a single column identifies an account.
		/// </summary>
		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.userid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.userid,
			_.username,
			_.passwd,
			_.salt};
		}
		/// <summary>
		/// The order must match GetFields position by position; all four values are strings, so
		/// nothing is boxed.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_userid,
			_username,
			_passwd,
			_salt};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Writes the fields directly, bypassing OnPropertyValueChange; this overload and the
		/// DataRow one must read the same four columns.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_userid= DataUtils.ConvertValue<string>(reader["userid"]);
			_username= DataUtils.ConvertValue<string>(reader["username"]);
			_passwd= DataUtils.ConvertValue<string>(reader["passwd"]);
			_salt= DataUtils.ConvertValue<string>(reader["salt"]);
		}

		public override void SetPropertyValues(DataRow row) {
			_userid= DataUtils.ConvertValue<string>(row["userid"]);
			_username= DataUtils.ConvertValue<string>(row["username"]);
			_passwd= DataUtils.ConvertValue<string>(row["passwd"]);
			_salt= DataUtils.ConvertValue<string>(row["salt"]);
		}
		#endregion
	}
}
