/*
 * Maps a row of data_products_categories, one node of a category tree, to an Hxj.Data entity. Each
 * row names its parent through ppcid, and Common.BindCategory rebuilds the tree from a flat list
 * ordered by psort. Setters report the old and new value to OnPropertyValueChange before storing.
 * The loaders fill the fields from a reader or a DataRow without calling the setters. GetFields
 * and GetValues list the eight columns in one shared order.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model {
	/// <summary>
	/// 产品分类表
	/// </summary>
	[Serializable]
	public class data_products_categories : Entity {
		public data_products_categories() : base("data_products_categories") {
		}

		#region Public Properties

		/// <summary>分类编号 </summary>
		private string _pcid;
		/// <summary>
		/// The key column; children point to it through their ppcid.
		/// </summary>
		public string pcid {
		    get { return _pcid; }
		    set {
		        // Called before the assignment so that _pcid still holds the old value.
		        OnPropertyValueChange(_.pcid, _pcid, value);
		        _pcid = value;
			}
		}

		/// <summary>分类名称 </summary>
		private string _pcname;
		public string pcname {
		    get { return _pcname; }
		    set {
		        OnPropertyValueChange(_.pcname, _pcname, value);
		        _pcname = value;
			}
		}

		/// <summary>父分类编号 </summary>
		private string _ppcid;
		/// <summary>
		/// The parent's pcid. BindCategory treats rows whose ppcid equals Guid.Empty.ToString(),
		/// ignoring case, as top level. A row whose parent is never reached from the top level is
		/// left out of the list.
		/// </summary>
		public string ppcid {
		    get { return _ppcid; }
		    set {
		        OnPropertyValueChange(_.ppcid, _ppcid, value);
		        _ppcid = value;
			}
		}

		/// <summary>关键字 </summary>
		private string _keywords;
		public string keywords {
		    get { return _keywords; }
		    set {
		        OnPropertyValueChange(_.keywords, _keywords, value);
		        _keywords = value;
			}
		}

		/// <summary>描述 </summary>
		private string _description;
		public string description {
		    get { return _description; }
		    set {
		        OnPropertyValueChange(_.description, _description, value);
		        _description = value;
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

		/// <summary>排序 </summary>
		private int _psort;
		/// <summary>
		/// BindCategory sorts ascending by this field, so siblings appear in psort order; for
		/// example, psort 1 comes before psort 5 under the same parent.
		/// </summary>
		public int psort {
		    get { return _psort; }
		    set {
		        OnPropertyValueChange(_.psort, _psort, value);
		        _psort = value;
			}
		}

		/// <summary>分类类型 </summary>
		private int _catetype;
		/// <summary>
		/// BindCategory keeps only rows with 1, Common.CategoryType.产品分类 (product category).
		/// </summary>
		public int catetype {
		    get { return _catetype; }
		    set {
		        OnPropertyValueChange(_.catetype, _catetype, value);
		        _catetype = value;
			}
		}

		#endregion

		#region 字段名称静态类

		/// <summary>
		/// 字段名称静态类
		/// </summary>
		public new class _ {
			///<summary>全部字段</summary>
			public readonly static Field All = new Field("*", "data_products_categories");

			/// <summary>
			/// 分类编号
			/// </summary>
			public readonly static Field pcid = new Field("pcid", "data_products_categories", "pcid");

			/// <summary>
			/// 分类名称
			/// </summary>
			public readonly static Field pcname = new Field("pcname", "data_products_categories", "pcname");

			/// <summary>
			/// 父分类编号
			/// </summary>
			public readonly static Field ppcid = new Field("ppcid", "data_products_categories", "ppcid");

			/// <summary>
			/// 关键字
			/// </summary>
			public readonly static Field keywords = new Field("keywords", "data_products_categories", "keywords");

			/// <summary>
			/// 描述
			/// </summary>
			public readonly static Field description = new Field("description", "data_products_categories", "description");

			/// <summary>
			/// 备注
			/// </summary>
			public readonly static Field memo = new Field("memo", "data_products_categories", "memo");

			/// <summary>
			/// 排序
			/// </summary>
			public readonly static Field psort = new Field("psort", "data_products_categories", "psort");

			/// <summary>
			/// 分类类型
			/// </summary>
			public readonly static Field catetype = new Field("catetype", "data_products_categories", "catetype");

		}
		#endregion

		#region 索引/会影响数据的字段(一般为主键和部分唯一约束)

		/// <summary>
		/// Only pcid is returned, so a single column identifies a category.
		/// </summary>
		public override Field[] GetPrimaryKeyFields() {
			return new Field[] {
				_.pcid};
		}

		#endregion

		#region 取得所有的数据

		public override Field[] GetFields() {
			return new Field[] {
			_.pcid,
			_.pcname,
			_.ppcid,
			_.keywords,
			_.description,
			_.memo,
			_.psort,
			_.catetype};
		}
		/// <summary>
		/// Must follow GetFields' order; _psort and _catetype are boxed, so these are copies.
		/// </summary>
		public override object[] GetValues() {
			return new object[] {
			_pcid,
			_pcname,
			_ppcid,
			_keywords,
			_description,
			_memo,
			_psort,
			_catetype};
		}
		#endregion

		#region 赋值

		/// <summary>
		/// Assigns the backing fields by column name; a column missing from the reader makes the
		/// indexer throw.
		/// </summary>
		public override void SetPropertyValues(IDataReader reader) {
			_pcid= DataUtils.ConvertValue<string>(reader["pcid"]);
			_pcname= DataUtils.ConvertValue<string>(reader["pcname"]);
			_ppcid= DataUtils.ConvertValue<string>(reader["ppcid"]);
			_keywords= DataUtils.ConvertValue<string>(reader["keywords"]);
			_description= DataUtils.ConvertValue<string>(reader["description"]);
			_memo= DataUtils.ConvertValue<string>(reader["memo"]);
			_psort= DataUtils.ConvertValue<int>(reader["psort"]);
			_catetype= DataUtils.ConvertValue<int>(reader["catetype"]);
		}

		/// <summary>
		/// Reads the same eight columns as the reader overload, from a DataRow.
		/// </summary>
		public override void SetPropertyValues(DataRow row) {
			_pcid= DataUtils.ConvertValue<string>(row["pcid"]);
			_pcname= DataUtils.ConvertValue<string>(row["pcname"]);
			_ppcid= DataUtils.ConvertValue<string>(row["ppcid"]);
			_keywords= DataUtils.ConvertValue<string>(row["keywords"]);
			_description= DataUtils.ConvertValue<string>(row["description"]);
			_memo= DataUtils.ConvertValue<string>(row["memo"]);
			_psort= DataUtils.ConvertValue<int>(row["psort"]);
			_catetype= DataUtils.ConvertValue<int>(row["catetype"]);
		}
		#endregion
	}
}
