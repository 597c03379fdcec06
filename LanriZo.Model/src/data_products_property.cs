/*
 * Maps a row of data_products_property to an object with four string columns: ppid as the key,
 * ppname, detail and pid. pid is not part of the key, so it is stored with each row as an ordinary
 * value while ppid tells rows apart. Setters report each change to the Entity base first, and the
 * Field methods give the base the columns, values and key. SetPropertyValues loads a reader or a
 * DataRow into the fields.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 产品属性
	/// </summary>
	[Serializable]
	public class data_products_property : Entity {
		public data_products_property() : base("data_products_property") {
		}

		#region Public Properties

		/// <summary>属性ID </summary>
		private string _ppid;
		public string ppid {
		    get { return _ppid; }
		    set {
		        OnPropertyValueChange(_.ppid, _ppid, value);
		        _ppid = value;
			}
		}

		/// <summary>属性名称 </summary>
		private string _ppname;
		public string ppname {
		    get { return _ppname; }
		    set {
		        OnPropertyValueChange(_.ppname, _ppname, value);
		        _ppname = value;
			}
		}

		/// <summary>属性详细说明 </summary>
		private string _detail;
		public string detail {
		    get { return _detail; }
		    set {
		        OnPropertyValueChange(_.detail, _detail, value);
		        _detail = value;
			}
		}

		/// <summary>产品编号 </summary>
		private string _pid;
		public string pid {
		    get { return _pid; }
		    set {
		        OnPropertyValueChange(_.pid, _pid, value);
		        _pid = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "data_products_property");

			/// <summary>
			/// 属性ID
			/// </summary>
			public readonly static Field ppid = new Field("ppid", "data_products_property", "ppid");

			/// <summary>
			/// 属性名称
			/// </summary>
			public readonly static Field ppname = new Field("ppname", "data_products_property", "ppname");

			/// <summary>
			/// 属性详细说明
			/// </summary>
			public readonly static Field detail = new Field("detail", "data_products_property", "detail");

			/// <summary>
			/// 产品编号
			/// </summary>
			public readonly static Field pid = new Field("pid", "data_products_property", "pid");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		/// <summary>
		/// Only ppid is the key; pid is an ordinary column here.
		/// </summary>
		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.ppid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.ppid,
			_.ppname,
			_.detail,
			_.pid};
		}
		/// <summary>
		/// Positions match GetFields; adding a column means extending both arrays and both
		/// SetPropertyValues overloads at the same place.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_ppid,
			_ppname,
			_detail,
			_pid};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Converts each named column to string and writes the field directly, so no change is
		/// reported to the base for loaded values.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_ppid= DataUtils.ConvertValue<string>(reader["ppid"]);
			_ppname= DataUtils.ConvertValue<string>(reader["ppname"]);
			_detail= DataUtils.ConvertValue<string>(reader["detail"]);
			_pid= DataUtils.ConvertValue<string>(reader["pid"]);
		}

		public override void SetPropertyValues(DataRow row) {
			_ppid= DataUtils.ConvertValue<string>(row["ppid"]);
			_ppname= DataUtils.ConvertValue<string>(row["ppname"]);
			_detail= DataUtils.ConvertValue<string>(row["detail"]);
			_pid= DataUtils.ConvertValue<string>(row["pid"]);
		}
		#endregion
	}
}
