/*
 * Maps one row of the base_message table, a visitor message, to an object that the Hxj.Data
 * session reads, queries and updates. Each property setter passes the field's descriptor from the
 * nested _ class, the old value and the new value to OnPropertyValueChange, then stores the value.
 * The two SetPropertyValues overloads instead fill the backing fields straight from a query
 * result. The _ descriptors also build query conditions, as in base_message._.mid == mid on the
 * message page, and GetFields, GetValues and GetPrimaryKeyFields report the columns, their current
 * values and the key.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 留言表
	/// </summary>
	[Serializable]
	public class base_message : Entity {
		/// <summary>
		/// The table name passed here matches the one repeated in every _ descriptor, so renaming
		/// the table means changing both.
		/// </summary>
		public base_message() : base("base_message") {
		}

		#region Public Properties

		/// <summary>留言编号 </summary>
		private string _mid;
		/// <summary>
		/// The key column; the message page only queries for a mid that passes Validator.IsGuid.
		/// </summary>
		public string mid {
		    get { return _mid; }
		    set {
		        // Called before the assignment so that _mid still holds the previous value;
		        // swapping the two lines would report the new value as the old one.
		        OnPropertyValueChange(_.mid, _mid, value);
		        _mid = value;
			}
		}

		/// <summary>标题 </summary>
		private string _mtitle;
		public string mtitle {
		    get { return _mtitle; }
		    set {
		        OnPropertyValueChange(_.mtitle, _mtitle, value);
		        _mtitle = value;
			}
		}

		/// <summary>姓名 </summary>
		private string _uname;
		public string uname {
		    get { return _uname; }
		    set {
		        OnPropertyValueChange(_.uname, _uname, value);
		        _uname = value;
			}
		}

		/// <summary>邮箱 </summary>
		private string _email;
		public string email {
		    get { return _email; }
		    set {
		        OnPropertyValueChange(_.email, _email, value);
		        _email = value;
			}
		}

		/// <summary>内容 </summary>
		private string _mcontent;
		public string mcontent {
		    get { return _mcontent; }
		    set {
		        OnPropertyValueChange(_.mcontent, _mcontent, value);
		        _mcontent = value;
			}
		}

		/// <summary>留言时间 </summary>
		private DateTime _subtime;
		/// <summary>
		/// A DateTime, so an unset message holds DateTime.MinValue rather than null; the message
		/// page prints it as yyyy-MM-dd HH:mm:ss.
		/// </summary>
		public DateTime subtime {
		    get { return _subtime; }
		    set {
		        OnPropertyValueChange(_.subtime, _subtime, value);
		        _subtime = value;
			}
		}

		/// <summary>留言IP </summary>
		private string _subip;
		public string subip {
		    get { return _subip; }
		    set {
		        OnPropertyValueChange(_.subip, _subip, value);
		        _subip = value;
			}
		}

		/// <summary>状态 </summary>
		private int _status;
		/// <summary>
		/// Holds a Common.MessageStatus number, 0 for unread and 1 for read; opening the message
		/// page writes 1.
		/// </summary>
		public int status {
		    get { return _status; }
		    set {
		        OnPropertyValueChange(_.status, _status, value);
		        _status = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "base_message");

			/// <summary>
			/// 留言编号
			/// </summary>
			public readonly static Field mid = new Field("mid", "base_message", "mid");

			/// <summary>
			/// 标题
			/// </summary>
			public readonly static Field mtitle = new Field("mtitle", "base_message", "mtitle");

			/// <summary>
			/// 姓名
			/// </summary>
			public readonly static Field uname = new Field("uname", "base_message", "uname");

			/// <summary>
			/// 邮箱
			/// </summary>
			public readonly static Field email = new Field("email", "base_message", "email");

			/// <summary>
			/// 内容
			/// </summary>
			public readonly static Field mcontent = new Field("mcontent", "base_message", "mcontent");

			/// <summary>
			/// 留言时间
			/// </summary>
			public readonly static Field subtime = new Field("subtime", "base_message", "subtime");

			/// <summary>
			/// 留言IP
			/// </summary>
			public readonly static Field subip = new Field("subip", "base_message", "subip");

			/// <summary>
			/// 状态
			/// </summary>
			public readonly static Field status = new Field("status", "base_message", "status");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.mid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.mid,
			_.mtitle,
			_.uname,
			_.email,
			_.mcontent,
			_.subtime,
			_.subip,
			_.status};
		}
		/// <summary>
		/// Position i here matches position i of GetFields, so a new column goes into both arrays,
		/// into _ and into both loaders. _subtime and _status are boxed, so the array keeps copies
		/// that later property changes do not alter.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_mid,
			_mtitle,
			_uname,
			_email,
			_mcontent,
			_subtime,
			_subip,
			_status};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Assigns the backing fields rather than the properties, so loading a row never goes
		/// through OnPropertyValueChange. Columns are found by name, and a name the reader lacks
		/// makes its indexer throw.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_mid= DataUtils.ConvertValue<string>(reader["mid"]);
			_mtitle= DataUtils.ConvertValue<string>(reader["mtitle"]);
			_uname= DataUtils.ConvertValue<string>(reader["uname"]);
			_email= DataUtils.ConvertValue<string>(reader["email"]);
			_mcontent= DataUtils.ConvertValue<string>(reader["mcontent"]);
			_subtime= DataUtils.ConvertValue<DateTime>(reader["subtime"]);
			_subip= DataUtils.ConvertValue<string>(reader["subip"]);
			_status= DataUtils.ConvertValue<int>(reader["status"]);
		}

		/// <summary>
		/// Does the same for a DataRow; keep both loaders reading the same columns with the same
		/// types.
		/// </summary>
		public override void SetPropertyValues(DataRow row) {
			_mid= DataUtils.ConvertValue<string>(row["mid"]);
			_mtitle= DataUtils.ConvertValue<string>(row["mtitle"]);
			_uname= DataUtils.ConvertValue<string>(row["uname"]);
			_email= DataUtils.ConvertValue<string>(row["email"]);
			_mcontent= DataUtils.ConvertValue<string>(row["mcontent"]);
			_subtime= DataUtils.ConvertValue<DateTime>(row["subtime"]);
			_subip= DataUtils.ConvertValue<string>(row["subip"]);
			_status= DataUtils.ConvertValue<int>(row["status"]);
		}
		#endregion
	}
}
