/*
 * Maps the Test_p table's four columns (ID, ClassName, ParentID, ClassIndex) onto an Entity
 * subclass. The nested class _ holds one Field per column, and the code uses those Fields
 * everywhere a column has to be named. Each property setter passes the changed field, the old
 * value and the new value to OnPropertyValueChange, then stores the value. The overrides give the
 * base class the identity field, the key and matching lists of fields and values. The
 * SetPropertyValues overloads load a row from a reader or a DataRow.
 */
using System;
using System.Data;
using Hxj.Data;
using Hxj.Data.Common;

namespace LanriZo.Model
{
	[System.Serializable]
	public class Test_p : Entity
	{
		public Test_p()
		: base("Test_p")
		{
		}
		
		/// <summary>
		/// These static Fields are shared by every instance, and All names the whole table as "*".
		/// </summary>
		public class _
		{
			public static readonly Field All = new Field("*", "Test_p");
			public static readonly Field ID = new Field("ID", "Test_p", "ID");
			public static readonly Field ClassName = new Field("ClassName", "Test_p", "ClassName");
			public static readonly Field ParentID = new Field("ParentID", "Test_p", "ParentID");
			public static readonly Field ClassIndex = new Field("ClassIndex", "Test_p", "ClassIndex");
		}
	
		#region Private Fields
		private int _ID;
		private string _ClassName;
		private Nullable<int> _ParentID;
		private Nullable<int> _ClassIndex;
		#endregion
		
		#region Public Properties
			
		public int ID
		{
			get { return _ID; }
			set 
			{ 
				// This call receives the old value, so it has to run before the backing field is
				// overwritten.
				OnPropertyValueChange(_.ID, _ID, value);
				_ID = value; 
			}
		}

		/// <summary>
		/// 名称
		/// </summary>
		public string ClassName
		{
			get { return _ClassName; }
			set 
			{ 
				OnPropertyValueChange(_.ClassName, _ClassName, value);
				_ClassName = value; 
			}
		}

		/// <summary>
		/// 父菜单标识
		/// </summary>
		public Nullable<int> ParentID
		{
			get { return _ParentID; }
			set 
			{ 
				OnPropertyValueChange(_.ParentID, _ParentID, value);
				_ParentID = value; 
			}
		}

		/// <summary>
		/// 菜单等级
		/// </summary>
		public Nullable<int> ClassIndex
		{
			get { return _ClassIndex; }
			set 
			{ 
				OnPropertyValueChange(_.ClassIndex, _ClassIndex, value);
				_ClassIndex = value; 
			}
		}
		#endregion

		#region Override Methods

		/// <summary>
		/// ID is the identity field and also the only primary-key field.
		/// </summary>
		public override Field GetIdentityField()
		{
			return _.ID;
		}

		public override Field[] GetPrimaryKeyFields()
		{
			return new Field[] { _.ID };
		}

		public override Field[] GetFields()
		{
			return new Field[] {
				_.ID,
				_.ClassName,
				_.ParentID,
				_.ClassIndex
			};
		}

		/// <summary>
		/// The order here must match GetFields, because the value at index i belongs to the field
		/// at index i.
		/// </summary>
		public override object[] GetValues()
		{
			return new object[] {
				_ID,
				_ClassName,
				_ParentID,
				_ClassIndex
			};
		}
		#endregion
		
		#region Property Mapper

		public override void SetPropertyValues(IDataReader reader)
		{
			// This assigns the backing fields directly, so loading a row never calls
			// OnPropertyValueChange.
			_ID = DataUtils.ConvertValue<int>(reader["ID"]);
			_ClassName = DataUtils.ConvertValue<string>(reader["ClassName"]);
			_ParentID = DataUtils.ConvertValue<Nullable<int>>(reader["ParentID"]);
			_ClassIndex = DataUtils.ConvertValue<Nullable<int>>(reader["ClassIndex"]);
		}

		public override void SetPropertyValues(DataRow row)
		{
			_ID = DataUtils.ConvertValue<int>(row["ID"]);
			_ClassName = DataUtils.ConvertValue<string>(row["ClassName"]);
			_ParentID = DataUtils.ConvertValue<Nullable<int>>(row["ParentID"]);
			_ClassIndex = DataUtils.ConvertValue<Nullable<int>>(row["ClassIndex"]);
		}

		#endregion
	}
}
