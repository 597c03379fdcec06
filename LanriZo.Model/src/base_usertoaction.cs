/*
 * Maps a row of base_usertoaction, which links a userid to an actionid together with a fromuserid,
 * to an object of four string columns. The key is the separate column useractionid rather than the
 * user and action pair, so the base identifies a row by that column alone. Setters report each
 * change to the Entity base before storing it, and SetPropertyValues loads all four fields from a
 * reader or a DataRow.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 用户-操作表
	/// </summary>
	[Serializable]
	public class base_usertoaction : Entity {
		public base_usertoaction() : base("base_usertoaction") {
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

		/// <summary>操作编号 </summary>
		private string _actionid;
		public string actionid {
		    get { return _actionid; }
		    set {
		        OnPropertyValueChange(_.actionid, _actionid, value);
		        _actionid = value;
			}
		}

		/// <summary>发起人编号 </summary>
		private string _fromuserid;
		public string fromuserid {
		    get { return _fromuserid; }
		    set {
		        OnPropertyValueChange(_.fromuserid, _fromuserid, value);
		        _fromuserid = value;
			}
		}

		/// <summary>编号 </summary>
		private string _useractionid;
		public string useractionid {
		    get { return _useractionid; }
		    set {
		        OnPropertyValueChange(_.useractionid, _useractionid, value);
		        _useractionid = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "base_usertoaction");

			/// <summary>
			/// 用户编号
			/// </summary>
			public readonly static Field userid = new Field("userid", "base_usertoaction", "userid");

			/// <summary>
			/// 操作编号
			/// </summary>
			public readonly static Field actionid = new Field("actionid", "base_usertoaction", "actionid");

			/// <summary>
			/// 发起人编号
			/// </summary>
			public readonly static Field fromuserid = new Field("fromuserid", "base_usertoaction", "fromuserid");

			/// <summary>
			/// 编号
			/// </summary>
			public readonly static Field useractionid = new Field("useractionid", "base_usertoaction", "useractionid");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		/// <summary>
		/// The key is the last column in GetFields, not the first; code that assumes the key leads
		/// the column list would pick userid instead.
		/// </summary>
		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.useractionid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.userid,
			_.actionid,
			_.fromuserid,
			_.useractionid};
		}
		/// <summary>
		/// Ordered as in GetFields, ending with useractionid.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_userid,
			_actionid,
			_fromuserid,
			_useractionid};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Fills all four fields by column name without going through the setters; a missing column
		/// makes the reader's indexer throw.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_userid= DataUtils.ConvertValue<string>(reader["userid"]);
			_actionid= DataUtils.ConvertValue<string>(reader["actionid"]);
			_fromuserid= DataUtils.ConvertValue<string>(reader["fromuserid"]);
			_useractionid= DataUtils.ConvertValue<string>(reader["useractionid"]);
		}

		/// <summary>
		/// DataRow counterpart of the reader overload, reading the same four columns.
		/// </summary>
		public override void SetPropertyValues(DataRow row) {
			_userid= DataUtils.ConvertValue<string>(row["userid"]);
			_actionid= DataUtils.ConvertValue<string>(row["actionid"]);
			_fromuserid= DataUtils.ConvertValue<string>(row["fromuserid"]);
			_useractionid= DataUtils.ConvertValue<string>(row["useractionid"]);
		}
		#endregion
	}
}
