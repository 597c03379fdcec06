/*
 * Maps a row of data_products to an Hxj.Data entity. Each setter reports the _ descriptor with the
 * old and new value to OnPropertyValueChange before storing. GetFields and GetValues list the six
 * columns and their values in one shared order, and the two SetPropertyValues overloads fill the
 * fields from a query result without calling the setters.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 产品表
	/// </summary>
	[Serializable]
	public class data_products : Entity {
		public data_products() : base("data_products") {
		}

		#region Public Properties

		/// <summary>产品编号 </summary>
		private string _pid;
		/// <summary>
		/// The key column, as GetPrimaryKeyFields reports.
		/// </summary>
		public string pid {
		    get { return _pid; }
		    set {
		        // Runs before the assignment so that _pid still holds the old value.
		        OnPropertyValueChange(_.pid, _pid, value);
		        _pid = value;
			}
		}

		/// <summary>产品名称 </summary>
		private string _pname;
		public string pname {
		    get { return _pname; }
		    set {
		        OnPropertyValueChange(_.pname, _pname, value);
		        _pname = value;
			}
		}

		/// <summary>产品型号 </summary>
		private string _pmodel;
		public string pmodel {
		    get { return _pmodel; }
		    set {
		        OnPropertyValueChange(_.pmodel, _pmodel, value);
		        _pmodel = value;
			}
		}

		/// <summary>分类编号 </summary>
		private string _pcid;
		/// <summary>
		/// Uses the same column name as the key of data_products_categories; Common.BindCategory
		/// offers those pcid values as drop-down item values.
		/// </summary>
		public string pcid {
		    get { return _pcid; }
		    set {
		        OnPropertyValueChange(_.pcid, _pcid, value);
		        _pcid = value;
			}
		}

		/// <summary>状态 </summary>
		private int _status;
		public int status {
		    get { return _status; }
		    set {
		        OnPropertyValueChange(_.status, _status, value);
		        _status = value;
			}
		}

		/// <summary>发布时间 </summary>
		private DateTime _subtime;
		/// <summary>
		/// A DateTime, so an unset value is DateTime.MinValue, not null.
		/// </summary>
		public DateTime subtime {
		    get { return _subtime; }
		    set {
		        OnPropertyValueChange(_.subtime, _subtime, value);
		        _subtime = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "data_products");

			/// <summary>
			/// 产品编号
			/// </summary>
			public readonly static Field pid = new Field("pid", "data_products", "pid");

			/// <summary>
			/// 产品名称
			/// </summary>
			public readonly static Field pname = new Field("pname", "data_products", "pname");

			/// <summary>
			/// 产品型号
			/// </summary>
			public readonly static Field pmodel = new Field("pmodel", "data_products", "pmodel");

			/// <summary>
			/// 分类编号
			/// </summary>
			public readonly static Field pcid = new Field("pcid", "data_products", "pcid");

			/// <summary>
			/// 状态
			/// </summary>
			public readonly static Field status = new Field("status", "data_products", "status");

			/// <summary>
			/// 发布时间
			/// </summary>
			public readonly static Field subtime = new Field("subtime", "data_products", "subtime");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.pid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.pid,
			_.pname,
			_.pmodel,
			_.pcid,
			_.status,
			_.subtime};
		}
		/// <summary>
		/// Position i matches GetFields position i; _status and _subtime are boxed, so these are
		/// copies.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_pid,
			_pname,
			_pmodel,
			_pcid,
			_status,
			_subtime};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Fills the backing fields by column name, skipping OnPropertyValueChange; keep it in step
		/// with the DataRow overload.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_pid= DataUtils.ConvertValue<string>(reader["pid"]);
			_pname= DataUtils.ConvertValue<string>(reader["pname"]);
			_pmodel= DataUtils.ConvertValue<string>(reader["pmodel"]);
			_pcid= DataUtils.ConvertValue<string>(reader["pcid"]);
			_status= DataUtils.ConvertValue<int>(reader["status"]);
			_subtime= DataUtils.ConvertValue<DateTime>(reader["subtime"]);
		}

		public override void SetPropertyValues(DataRow row) {
			_pid= DataUtils.ConvertValue<string>(row["pid"]);
			_pname= DataUtils.ConvertValue<string>(row["pname"]);
			_pmodel= DataUtils.ConvertValue<string>(row["pmodel"]);
			_pcid= DataUtils.ConvertValue<string>(row["pcid"]);
			_status= DataUtils.ConvertValue<int>(row["status"]);
			_subtime= DataUtils.ConvertValue<DateTime>(row["subtime"]);
		}
		#endregion
	}
}
