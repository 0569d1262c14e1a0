// Stand-in for the maker's framework (Dot.StreamObject): entities mapped by AttributeMapping and
// kept in SQLite through Mono.Data.Sqlite; only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;
using Ixlelin.Framework.Util;

namespace Dot.StreamObject
{
    [AttributeUsage(AttributeTargets.Property)]
    public class AttributeMapping : Attribute
    {
        public string TableName { get; set; }
        public string ColumnName { get; set; }
        public string Name { get { return ColumnName; } }
    }

    public class EntityObject
    {
        public bool Verified { get; internal set; }

        internal static List<KeyValuePair<AttributeMapping, PropertyInfo>> Mappings(Type type)
        {
            return type.GetProperties()
                .Select(p => new KeyValuePair<AttributeMapping, PropertyInfo>(p.GetCustomAttribute<AttributeMapping>(), p))
                .Where(m => m.Key != null).ToList();
        }
    }

    public class StreamContext
    {
        private readonly string _ConnectionString;
        private SqliteConnection _Connection;
        private SqliteTransaction _Transaction;

        /// <summary>Values of the statement ZZQLite built last; QueryRows sends them with its text.</summary>
        internal Dictionary<string, object> Parameters = new Dictionary<string, object>();

        public string DbName { get; private set; }

        public StreamContext(string dbName)
        {
            DbName = dbName;
            _ConnectionString = ZZGeneral.ConnectionString(dbName);
        }

        public bool Writeable
        {
            get { return _Transaction != null; }
            set
            {
                if (value && _Transaction == null)
                {
                    Open();
                    _Transaction = _Connection.BeginTransaction();
                }
            }
        }

        private void Open()
        {
            if (_Connection == null)
            {
                _Connection = new SqliteConnection(_ConnectionString);
                _Connection.Open();
            }
        }

        public void Commit()
        {
            if (_Transaction != null) _Transaction.Commit();
            _Transaction = null;
        }

        public void RollBack()
        {
            if (_Transaction != null) _Transaction.Rollback();
            _Transaction = null;
        }

        public void Close()
        {
            RollBack();
            if (_Connection != null) _Connection.Close();
            _Connection = null;
        }

        internal static Dictionary<string, object> Args(params object[] pairs)
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2) args[(string)pairs[i]] = pairs[i + 1];
            return args;
        }

        /// <summary>Runs one statement on the open connection, or on one of its own when none is open.</summary>
        internal List<object[]> Rows(string sql, IDictionary<string, object> args)
        {
            bool own = _Connection == null;
            Open();
            try
            {
                using (SqliteCommand cmd = _Connection.CreateCommand())
                {
                    cmd.CommandText = sql;
                    cmd.Transaction = _Transaction;
                    foreach (KeyValuePair<string, object> a in args) cmd.Parameters.AddWithValue(a.Key, ToColumn(a.Value));
                    List<object[]> rows = new List<object[]>();
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    }
                    return rows;
                }
            }
            finally
            {
                if (own) Close();
            }
        }

        internal List<VContexts> Contexts(string sql, IDictionary<string, object> args, params string[] names)
        {
            return Rows(sql, args).Select(row => new VContexts(names, row)).ToList();
        }

        private static object ToColumn(object value)
        {
            if (value is DateTime) return (DateTime)value == DateTime.MinValue ? null : ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
            if (value is bool) return (bool)value ? 1 : 0;
            return value;
        }

        private static object FromColumn(object value, Type type)
        {
            if (value == null || value is DBNull) return type == typeof(string) ? "" : Activator.CreateInstance(type);
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        private static string Table(Type type)
        {
            return EntityObject.Mappings(type)[0].Key.TableName;
        }

        private List<string> Keys(Type type)
        {
            return Rows("SELECT name FROM pragma_table_info(@t) WHERE pk > 0 ORDER BY pk", Args("@t", Table(type)))
                .Select(r => (string)r[0]).ToList();
        }

        private string KeyWhere(EntityObject entity, Dictionary<string, object> args)
        {
            List<string> terms = new List<string>();
            foreach (string key in Keys(entity.GetType()))
            {
                args["@k" + key] = EntityObject.Mappings(entity.GetType()).First(m => m.Key.ColumnName == key).Value.GetValue(entity);
                terms.Add(key + " = @k" + key);
            }
            return string.Join(" AND ", terms);
        }

        private static void Fill(EntityObject entity, object[] row)
        {
            List<KeyValuePair<AttributeMapping, PropertyInfo>> maps = EntityObject.Mappings(entity.GetType());
            for (int i = 0; i < maps.Count; i++) maps[i].Value.SetValue(entity, FromColumn(row[i], maps[i].Value.PropertyType));
            entity.Verified = true;
        }

        private static string Columns(Type type)
        {
            return string.Join(", ", EntityObject.Mappings(type).Select(m => m.Key.ColumnName));
        }

        public List<EntityObject> RetrieveEntitys(CriteriaRetrieve criteria)
        {
            return RetrieveEntitys<EntityObject>(criteria);
        }

        public List<T> RetrieveEntitys<T>(CriteriaRetrieve criteria) where T : EntityObject
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            string sql = "SELECT " + Columns(criteria.EntityType) + " FROM " + Table(criteria.EntityType)
                + " WHERE " + criteria.Where(args) + criteria.Order + (criteria.Top > 0 ? " LIMIT " + criteria.Top : "");
            List<T> entities = new List<T>();
            foreach (object[] row in Rows(sql, args))
            {
                T entity = (T)Activator.CreateInstance(criteria.EntityType);
                Fill(entity, row);
                entities.Add(entity);
            }
            return entities;
        }

        public EntityObject RetrieveEntity(CriteriaRetrieve criteria)
        {
            criteria.Top = 1;
            return RetrieveEntitys(criteria).FirstOrDefault();
        }

        /// <summary>Loads the entity by its key; Verified tells whether the row was found.</summary>
        public void RetrieveEntity(EntityObject entity)
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            string sql = "SELECT " + Columns(entity.GetType()) + " FROM " + Table(entity.GetType()) + " WHERE " + KeyWhere(entity, args);
            List<object[]> rows = Rows(sql, args);
            entity.Verified = false;
            if (rows.Count > 0) Fill(entity, rows[0]);
        }

        /// <summary>Updates an entity that was loaded, inserts one that was not.</summary>
        public void SaveChanges(EntityObject entity)
        {
            List<KeyValuePair<AttributeMapping, PropertyInfo>> maps = EntityObject.Mappings(entity.GetType());
            Dictionary<string, object> args = new Dictionary<string, object>();
            foreach (KeyValuePair<AttributeMapping, PropertyInfo> m in maps) args["@" + m.Key.ColumnName] = m.Value.GetValue(entity);
            string table = Table(entity.GetType());
            if (entity.Verified)
            {
                Rows("UPDATE " + table + " SET " + string.Join(", ", maps.Select(m => m.Key.ColumnName + " = @" + m.Key.ColumnName))
                    + " WHERE " + KeyWhere(entity, args), args);
            }
            else
            {
                Rows("INSERT INTO " + table + " (" + Columns(entity.GetType()) + ") VALUES ("
                    + string.Join(", ", maps.Select(m => "@" + m.Key.ColumnName)) + ")", args);
                entity.Verified = true;
            }
        }

        public void DeleteEntity(EntityObject entity)
        {
            Dictionary<string, object> args = new Dictionary<string, object>();
            Rows("DELETE FROM " + Table(entity.GetType()) + " WHERE " + KeyWhere(entity, args), args);
            entity.Verified = false;
        }
    }

    public class CriteriaRetrieve
    {
        internal Type EntityType;
        internal string Order = "";
        private List<Condition> _Conditions = new List<Condition>();

        /// <summary>Most rows to read; 0 reads all.</summary>
        public int Top { get; set; }

        public CriteriaRetrieve(Type entityType)
        {
            EntityType = entityType;
        }

        /// <summary>A group of terms, OR-ed with the other groups.</summary>
        public Condition NewCondition()
        {
            Condition condition = new Condition(this);
            _Conditions.Add(condition);
            return condition;
        }

        public void OrderBy(string column, bool ascending)
        {
            Order = " ORDER BY " + Column(column) + (ascending ? " ASC" : " DESC");
        }

        /// <summary>A mapped column of the entity, bare or TABLE-qualified; anything else is refused.</summary>
        internal string Column(string name)
        {
            foreach (KeyValuePair<AttributeMapping, PropertyInfo> m in EntityObject.Mappings(EntityType))
            {
                if (name == m.Key.ColumnName || name == m.Key.TableName + "." + m.Key.ColumnName) return m.Key.ColumnName;
            }
            throw new ArgumentException("Not a mapped column of " + EntityType.Name + ": " + name);
        }

        internal string Where(Dictionary<string, object> args)
        {
            return Condition.Any(_Conditions.Select(c => c.Sql(args)));
        }
    }

    public class Condition
    {
        private CriteriaRetrieve _Criteria;
        private List<KeyValuePair<string, object>> _Terms = new List<KeyValuePair<string, object>>();
        private List<Condition> _Groups = new List<Condition>();

        internal Condition(CriteriaRetrieve criteria)
        {
            _Criteria = criteria;
        }

        private void Add(string column, string op, object value)
        {
            _Terms.Add(new KeyValuePair<string, object>(_Criteria.Column(column) + op + "{0}", value));
        }

        public void Equals(string column, object value) { Add(column, " = ", value); }

        public void GreaterThan(string column, object value) { Add(column, " > ", value); }

        public void LessThan(string column, object value) { Add(column, " < ", value); }

        /// <summary>Contains-match of the text on any of the ';'-separated columns.</summary>
        public void Expression(string columns, string text)
        {
            List<string> names = columns.Split(';').Where(c => c != "").Select(c => _Criteria.Column(c)).ToList();
            _Terms.Add(new KeyValuePair<string, object>("(" + string.Join(" OR ", names.Select(c => "instr(lower(" + c + "), lower({0})) > 0")) + ")", text));
        }

        /// <summary>A sub-group, OR-ed with its siblings and AND-ed with this condition's terms.</summary>
        public Condition NewCondition()
        {
            Condition condition = new Condition(_Criteria);
            _Groups.Add(condition);
            return condition;
        }

        internal static string Any(IEnumerable<string> groups)
        {
            List<string> list = groups.ToList();
            return list.Count == 0 ? "1 = 1" : "(" + string.Join(" OR ", list) + ")";
        }

        internal string Sql(Dictionary<string, object> args)
        {
            List<string> terms = new List<string>();
            foreach (KeyValuePair<string, object> term in _Terms)
            {
                string name = "@p" + args.Count;
                args[name] = term.Value;
                terms.Add(string.Format(term.Key, name));
            }
            if (_Groups.Count > 0) terms.Add(Any(_Groups.Select(g => g.Sql(args))));
            return terms.Count == 0 ? "1 = 1" : "(" + string.Join(" AND ", terms) + ")";
        }
    }

    public class QueryRows
    {
        private StreamContext _Trans;
        private List<object[]> _Rows = new List<object[]>();
        private int _Index;

        public string CommandText { get; set; }
        public int Top { get; set; }

        public QueryRows(StreamContext trans)
        {
            _Trans = trans;
        }

        public void Open()
        {
            _Rows = _Trans.Rows(CommandText, _Trans.Parameters);
            if (Top > 0 && _Rows.Count > Top) _Rows.RemoveRange(Top, _Rows.Count - Top);
            _Index = 0;
        }

        public bool EOF { get { return _Index >= _Rows.Count; } }

        public object this[int i] { get { return _Rows[_Index][i]; } }

        public void MoveNext() { _Index++; }

        public void Close() { _Rows.Clear(); }
    }
}
