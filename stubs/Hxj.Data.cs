// Stand-in for the Hxj.Data ORM: entities mapped to tables, queries built as SQL with every value
// as a parameter, run through ADO.NET on the provider that the connection string names.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Globalization;
using System.Linq;

namespace Hxj.Data
{
    public abstract class Entity
    {
        private readonly string tableName;
        private bool attached;
        private readonly List<Field> changedFields = new List<Field>();

        protected Entity(string tableName) { this.tableName = tableName; }

        public string GetTableName() { return tableName; }

        /// <summary>While attached, records each field set since Attach as changed.</summary>
        protected void OnPropertyValueChange(Field field, object oldValue, object newValue)
        {
            if (attached && !changedFields.Contains(field))
                changedFields.Add(field);
        }

        public void Attach() { attached = true; }
        public void DeAttach() { attached = false; }
        public List<Field> GetModifyFields() { return changedFields; }

        public virtual Field GetIdentityField() { return null; }
        public abstract Field[] GetPrimaryKeyFields();
        public abstract Field[] GetFields();
        public abstract object[] GetValues();
        public abstract void SetPropertyValues(IDataReader reader);
        public abstract void SetPropertyValues(DataRow row);

        public object GetValue(Field field)
        {
            return GetValues()[Array.IndexOf(GetFields(), field)];
        }
    }

    public class Field
    {
        public Field(string name, string tableName) : this(name, tableName, name) { }
        public Field(string name, string tableName, string description)
        {
            Name = name;
            TableName = tableName;
            Description = description;
        }

        public string Name { get; private set; }
        public string TableName { get; private set; }
        public string Description { get; private set; }

        public OrderByClip Desc { get { return new OrderByClip(Name + " DESC"); } }
        public OrderByClip Asc { get { return new OrderByClip(Name); } }

        public WhereClip Contain(object value)
        {
            // This stub joins the wildcards with ||, which SQL Server does not read as
            // concatenation. The real library writes the pattern for the configured database.
            return new WhereClip(Name + " LIKE '%' || ? || '%'", value);
        }

        public static WhereClip operator ==(Field field, object value) { return new WhereClip(field.Name + " = ?", value); }
        public static WhereClip operator !=(Field field, object value) { return new WhereClip(field.Name + " <> ?", value); }
        public static WhereClip operator >=(Field field, object value) { return new WhereClip(field.Name + " >= ?", value); }
        public static WhereClip operator <=(Field field, object value) { return new WhereClip(field.Name + " <= ?", value); }

        public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
        public override int GetHashCode() { return base.GetHashCode(); }
    }

    /// <summary>A condition whose values are parameters, each one a "?" in its text; empty = every row.</summary>
    public class WhereClip
    {
        internal readonly string Sql;
        internal readonly List<object> Values = new List<object>();

        public WhereClip() { }
        public WhereClip(string sql, params object[] values)
        {
            Sql = sql;
            Values.AddRange(values);
        }

        public bool IsEmpty { get { return string.IsNullOrEmpty(Sql); } }

        public WhereClip And(WhereClip other)
        {
            if (other == null || other.IsEmpty) return this;
            if (IsEmpty) return other;
            var clip = new WhereClip("(" + Sql + ") AND (" + other.Sql + ")");
            clip.Values.AddRange(Values);
            clip.Values.AddRange(other.Values);
            return clip;
        }
    }

    public class OrderByClip
    {
        internal readonly string Sql;
        public OrderByClip(string sql) { Sql = sql; }
        public static OrderByClip operator |(OrderByClip left, OrderByClip right)
        {
            return new OrderByClip(left.Sql + ", " + right.Sql);
        }
    }

    public class DbSession
    {
        private readonly DbProviderFactory factory;
        private readonly string connectionString;

        public DbSession(string connectionStringName)
        {
            var setting = ConfigurationManager.ConnectionStrings[connectionStringName];
            factory = DbProviderFactories.GetFactory(setting.ProviderName);
            connectionString = setting.ConnectionString;
        }

        public FromSection<T> From<T>() where T : Entity, new() { return new FromSection<T>(this); }

        internal DbCommand CreateCommand(string sql, IList<object> values)
        {
            var conn = factory.CreateConnection();
            conn.ConnectionString = connectionString;
            var cmd = conn.CreateCommand();
            var parts = sql.Split('?');
            var text = new System.Text.StringBuilder(parts[0]);
            for (int i = 1; i < parts.Length; i++)
            {
                var p = cmd.CreateParameter();
                p.ParameterName = "@p" + i;
                p.Value = values[i - 1] ?? DBNull.Value;
                cmd.Parameters.Add(p);
                text.Append(p.ParameterName).Append(parts[i]);
            }
            cmd.CommandText = text.ToString();
            conn.Open();
            return cmd;
        }

        internal int Execute(string sql, IList<object> values)
        {
            using (var cmd = CreateCommand(sql, values))
            using (cmd.Connection)
                return cmd.ExecuteNonQuery();
        }

        internal object Scalar(string sql, IList<object> values)
        {
            using (var cmd = CreateCommand(sql, values))
            using (cmd.Connection)
                return cmd.ExecuteScalar();
        }

        public int Insert<T>(T entity) where T : Entity
        {
            var identity = entity.GetIdentityField();
            var fields = entity.GetFields().Where(f => !ReferenceEquals(f, identity)).ToList();
            return Execute("INSERT INTO " + entity.GetTableName() + " (" + string.Join(", ", fields.Select(f => f.Name))
                + ") VALUES (" + string.Join(", ", fields.Select(f => "?")) + ")", fields.Select(entity.GetValue).ToList());
        }

        /// <summary>Writes the fields changed while the entity was attached, to the row of its key.</summary>
        public int Update<T>(T entity) where T : Entity
        {
            var fields = entity.GetModifyFields().ToDictionary(f => f, entity.GetValue);
            var where = new WhereClip();
            foreach (var key in entity.GetPrimaryKeyFields())
                where = where.And(key == entity.GetValue(key));
            return Update(entity.GetTableName(), fields, where);
        }

        public int Update<T>(Dictionary<Field, object> fields, WhereClip where) where T : Entity, new()
        {
            return Update(new T().GetTableName(), fields, where);
        }

        private int Update(string table, Dictionary<Field, object> fields, WhereClip where)
        {
            if (fields.Count == 0) return 0;
            var values = fields.Values.ToList();
            values.AddRange(where.Values);
            return Execute("UPDATE " + table + " SET " + string.Join(", ", fields.Keys.Select(f => f.Name + " = ?"))
                + (where.IsEmpty ? "" : " WHERE " + where.Sql), values);
        }

        public int Delete<T>(object keyValue) where T : Entity, new()
        {
            var entity = new T();
            var where = entity.GetPrimaryKeyFields()[0] == keyValue;
            return Execute("DELETE FROM " + entity.GetTableName() + " WHERE " + where.Sql, where.Values);
        }

        public bool Exists<T>(WhereClip where) where T : Entity, new()
        {
            return From<T>().Where(where).Count() > 0;
        }
    }

    public class FromSection<T> where T : Entity, new()
    {
        private readonly DbSession session;
        private WhereClip where = new WhereClip();
        private OrderByClip orderBy;
        private int limit = -1, offset;

        internal FromSection(DbSession session) { this.session = session; }

        public FromSection<T> Where(WhereClip where) { this.where = where ?? new WhereClip(); return this; }
        public FromSection<T> OrderBy(OrderByClip orderBy) { this.orderBy = orderBy; return this; }
        public FromSection<T> Top(int count) { limit = count; return this; }

        /// <summary>The page of the given size and number, counted from 1.</summary>
        public FromSection<T> Page(int pageSize, int pageIndex)
        {
            limit = pageSize;
            offset = Math.Max(pageIndex - 1, 0) * pageSize;
            return this;
        }

        private string Sql(string columns, bool whole)
        {
            var sql = "SELECT " + columns + " FROM " + new T().GetTableName() + (where.IsEmpty ? "" : " WHERE " + where.Sql);
            if (!whole) return sql;
            if (orderBy != null) sql += " ORDER BY " + orderBy.Sql;
            // This stub always pages with LIMIT and OFFSET, writing LIMIT -1 when no limit is set.
            // The real library writes the paging syntax of the configured database, such as TOP
            // for SQL Server.
            return sql + " LIMIT " + limit + " OFFSET " + offset;
        }

        public int Count()
        {
            return Convert.ToInt32(session.Scalar(Sql("COUNT(*)", false), where.Values));
        }

        /// <summary>The reader closes its connection when it is disposed.</summary>
        public IDataReader ToDataReader()
        {
            return session.CreateCommand(Sql("*", true), where.Values).ExecuteReader(CommandBehavior.CloseConnection);
        }

        public List<T> ToList()
        {
            var list = new List<T>();
            using (var reader = ToDataReader())
            {
                while (reader.Read())
                {
                    var entity = new T();
                    entity.SetPropertyValues(reader);
                    list.Add(entity);
                }
            }
            return list;
        }

        public T ToFirst()
        {
            limit = 1;
            return ToList().FirstOrDefault();
        }
    }
}

namespace Hxj.Data.Common
{
    public static class DataUtils
    {
        /// <summary>Converts a database value: DBNull gives the default, and nullable types take the underlying one.</summary>
        public static T ConvertValue<T>(object value)
        {
            if (value == null || value is DBNull) return default(T);
            var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
            if (type == typeof(DateTime) && value is string)
                return (T)(object)DateTime.Parse((string)value, CultureInfo.InvariantCulture);
            return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }
    }
}
