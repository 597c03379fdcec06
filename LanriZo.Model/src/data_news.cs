/*
 * Maps a row of data_news, a news item, to an Hxj.Data entity. Setters hand the matching _
 * descriptor with the old and new value to OnPropertyValueChange before storing. The _ descriptors
 * name the columns for queries. GetFields and GetValues give the columns and values in the same
 * order, and the two SetPropertyValues overloads load a row without going through the setters.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 新闻表
	/// </summary>
	[Serializable]
	public class data_news : Entity {
		public data_news() : base("data_news") {
		}

		#region Public Properties

		/// <summary>新闻编号 </summary>
		private string _nid;
		/// <summary>
		/// The key column, as GetPrimaryKeyFields reports.
		/// </summary>
		public string nid {
		    get { return _nid; }
		    set {
		        // Called first so that _nid still holds the value being replaced.
		        OnPropertyValueChange(_.nid, _nid, value);
		        _nid = value;
			}
		}

		/// <summary>标题 </summary>
		private string _ntitle;
		public string ntitle {
		    get { return _ntitle; }
		    set {
		        OnPropertyValueChange(_.ntitle, _ntitle, value);
		        _ntitle = value;
			}
		}

		/// <summary>来源 </summary>
		private string _comefrom;
		public string comefrom {
		    get { return _comefrom; }
		    set {
		        OnPropertyValueChange(_.comefrom, _comefrom, value);
		        _comefrom = value;
			}
		}

		/// <summary>内容 </summary>
		private string _ncontent;
		public string ncontent {
		    get { return _ncontent; }
		    set {
		        OnPropertyValueChange(_.ncontent, _ncontent, value);
		        _ncontent = value;
			}
		}

		/// <summary>发布时间 </summary>
		private DateTime _subtime;
		/// <summary>
		/// A DateTime, so an item never given a time holds DateTime.MinValue.
		/// </summary>
		public DateTime subtime {
		    get { return _subtime; }
		    set {
		        OnPropertyValueChange(_.subtime, _subtime, value);
		        _subtime = value;
			}
		}

		/// <summary>状态 </summary>
		private int _status;
		/// <summary>
		/// Holds a Common.NewsStatus number: 0 not published, 1 published, 2 pinned to the top.
		/// </summary>
		public int status {
		    get { return _status; }
		    set {
		        OnPropertyValueChange(_.status, _status, value);
		        _status = value;
			}
		}

		/// <summary>点击数 </summary>
		private int _hits;
		/// <summary>
		/// An int that starts at 0 on a new object.
		/// </summary>
		public int hits {
		    get { return _hits; }
		    set {
		        OnPropertyValueChange(_.hits, _hits, value);
		        _hits = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "data_news");

			/// <summary>
			/// 新闻编号
			/// </summary>
			public readonly static Field nid = new Field("nid", "data_news", "nid");

			/// <summary>
			/// 标题
			/// </summary>
			public readonly static Field ntitle = new Field("ntitle", "data_news", "ntitle");

			/// <summary>
			/// 来源
			/// </summary>
			public readonly static Field comefrom = new Field("comefrom", "data_news", "comefrom");

			/// <summary>
			/// 内容
			/// </summary>
			public readonly static Field ncontent = new Field("ncontent", "data_news", "ncontent");

			/// <summary>
			/// 发布时间
			/// </summary>
			public readonly static Field subtime = new Field("subtime", "data_news", "subtime");

			/// <summary>
			/// 状态
			/// </summary>
			public readonly static Field status = new Field("status", "data_news", "status");

			/// <summary>
			/// 点击数
			/// </summary>
			public readonly static Field hits = new Field("hits", "data_news", "hits");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.nid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.nid,
			_.ntitle,
			_.comefrom,
			_.ncontent,
			_.subtime,
			_.status,
			_.hits};
		}
		/// <summary>
		/// Must follow GetFields' order; _subtime, _status and _hits are boxed, so the array holds
		/// copies taken at the time of the call.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_nid,
			_ntitle,
			_comefrom,
			_ncontent,
			_subtime,
			_status,
			_hits};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Assigns the backing fields, so loading never calls OnPropertyValueChange; a column
		/// missing from the reader makes the indexer throw.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_nid= DataUtils.ConvertValue<string>(reader["nid"]);
			_ntitle= DataUtils.ConvertValue<string>(reader["ntitle"]);
			_comefrom= DataUtils.ConvertValue<string>(reader["comefrom"]);
			_ncontent= DataUtils.ConvertValue<string>(reader["ncontent"]);
			_subtime= DataUtils.ConvertValue<DateTime>(reader["subtime"]);
			_status= DataUtils.ConvertValue<int>(reader["status"]);
			_hits= DataUtils.ConvertValue<int>(reader["hits"]);
		}

		/// <summary>
		/// Same columns and conversions as the reader overload, read from a DataRow.
		/// </summary>
		public override void SetPropertyValues(DataRow row) {
			_nid= DataUtils.ConvertValue<string>(row["nid"]);
			_ntitle= DataUtils.ConvertValue<string>(row["ntitle"]);
			_comefrom= DataUtils.ConvertValue<string>(row["comefrom"]);
			_ncontent= DataUtils.ConvertValue<string>(row["ncontent"]);
			_subtime= DataUtils.ConvertValue<DateTime>(row["subtime"]);
			_status= DataUtils.ConvertValue<int>(row["status"]);
			_hits= DataUtils.ConvertValue<int>(row["hits"]);
		}
		#endregion
	}
}
