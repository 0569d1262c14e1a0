// Stand-in for the maker's framework (Ixlelin.Framework.Business): rights, defaults, settings,
// stored queries, keys, captions and custom fields read from the tables in framework.sql; only
// the members that src/ calls.
using System.Collections.Generic;
using System.Linq;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.Business
{
    public class BLogic
    {
        public StreamContext Trans { get; set; }
        public string ZZLiveBlock { get; set; }
        public string ZZLOGON_ID { get; set; }
    }

    /// <summary>Stored defaults of one screen; a stored value replaces an empty one ("", 0, false).</summary>
    public class ZZDefault : BLogic
    {
        public string UID_CODE { get; set; }

        private string Stored(string field)
        {
            List<object[]> rows = Trans.Rows("SELECT DEFAULT_VALUE FROM ZZDEFAULTTM WHERE UID_CODE = @u AND FIELD_NAME = @f",
                StreamContext.Args("@u", UID_CODE, "@f", field));
            return rows.Count == 0 ? "" : (string)rows[0][0];
        }

        public string getDefault(string field, string value)
        {
            return value != "" ? value : Stored(field);
        }

        public int getDefault(string field, int value)
        {
            return value != 0 ? value : new XConvert().ToInt(Stored(field));
        }

        public bool getDefault(string field, bool value)
        {
            return value || XConvert.IsTrue(Stored(field));
        }
    }

    /// <summary>Rights on a screen as granted in ZZRIGHTTM.</summary>
    public class ZZDocsPermission : BLogic
    {
        public bool AccessRight(string uid, string logon, string right)
        {
            return Trans.Rows("SELECT 1 FROM ZZRIGHTTM WHERE UID_CODE = @u AND LOGON_ID = @l AND RIGHT_CODE = @r",
                StreamContext.Args("@u", uid, "@l", logon, "@r", right)).Count > 0;
        }
    }

    /// <summary>Keeps a logon to the rows of its own non-empty security codes.</summary>
    public class ZZDataPermission : BLogic
    {
        private static readonly string[] Names =
            { "SECURITY_CODE1", "SECURITY_CODE2", "SECURITY_CODE3", "SECURITY_CODE4", "SECURITY_CODE5", "SECURITY_CODE6", "SECURITY_RIGHT" };

        public string TABLE_NAME { get; set; }
        public VContexts ACCESS_AUTH { get; private set; }

        public ZZDataPermission()
        {
            ACCESS_AUTH = new VContexts();
        }

        public void DataAccessRight()
        {
            List<VContexts> rows = Trans.Contexts("SELECT " + string.Join(", ", Names) + " FROM ZZLOGONTM WHERE LOGON_ID = @l",
                StreamContext.Args("@l", ZZLOGON_ID), Names);
            ACCESS_AUTH = rows.Count == 0 ? new VContexts() : rows[0];
        }

        public void AccessCondition(Condition condition)
        {
            for (int n = 1; n <= 6; n++)
            {
                string code = ACCESS_AUTH.getValue("SECURITY_CODE" + n);
                if (code != "") condition.Equals("ZSECURITY_CODE" + n, code);
            }
        }

        public void UpdateCondition(Condition condition) { AccessCondition(condition); }

        public void DeleteCondition(Condition condition) { AccessCondition(condition); }
    }

    /// <summary>The settings of one database, read once from ZZSETTINGTM until cleared.</summary>
    public class XSetting
    {
        private static readonly Dictionary<string, XSetting> Instances = new Dictionary<string, XSetting>();
        private Dictionary<string, string> _Values;

        public static XSetting getInstance(string dbName)
        {
            lock (Instances)
            {
                XSetting setting;
                if (!Instances.TryGetValue(dbName, out setting)) Instances[dbName] = setting = new XSetting();
                return setting;
            }
        }

        public void Clear()
        {
            lock (this) _Values = null;
        }

        internal string getValue(StreamContext trans, string name)
        {
            lock (this)
            {
                if (_Values == null)
                {
                    _Values = trans.Rows("SELECT SETTING_NAME, SETTING_VALUE FROM ZZSETTINGTM", StreamContext.Args())
                        .ToDictionary(r => (string)r[0], r => (string)r[1]);
                }
                string value;
                return _Values.TryGetValue(name, out value) ? value : null;
            }
        }
    }

    public class ZZSetting : BLogic
    {
        /// <summary>True for "YES", stored or, when nothing is stored, given as the default.</summary>
        public bool getBoolean(string name, string defaultValue)
        {
            return XConvert.IsTrue(XSetting.getInstance(Trans.DbName).getValue(Trans, name) ?? defaultValue);
        }
    }

    /// <summary>Loads a stored query (ZZUSQLTM: its columns, in order, over one table).</summary>
    public class ZZSQLStatement : BLogic
    {
        public string UID_CODE { get; set; }
        public int Restrict { get; set; }
        public ZZQLite oZZQLite { get; private set; }

        public void Process(string code)
        {
            oZZQLite = new ZZQLite(Trans, Restrict);
            foreach (object[] row in Trans.Rows("SELECT TABLE_NAME, COLUMN_NAME FROM ZZUSQLTM WHERE USQL_CODE = @q ORDER BY ORDINAL",
                StreamContext.Args("@q", code)))
            {
                oZZQLite.AttributeMappings.Add(new AttributeMapping { TableName = (string)row[0], ColumnName = (string)row[1] });
            }
        }
    }

    public class ZZQLite
    {
        private StreamContext _Trans;
        private int _Restrict;
        private List<string> _Where = new List<string>();

        public List<AttributeMapping> AttributeMappings { get; private set; }
        public string SQLStatement { get; private set; }

        internal ZZQLite(StreamContext trans, int restrict)
        {
            _Trans = trans;
            _Restrict = restrict;
            _Trans.Parameters.Clear();
            AttributeMappings = new List<AttributeMapping>();
            SQLStatement = "";
        }

        /// <summary>Keeps rows whose column (one of the query's, optionally of the named table) equals the value.</summary>
        public void AddXWhereClause(string table, string column, string value)
        {
            if (string.IsNullOrEmpty(column)) return;
            AttributeMapping mapping = AttributeMappings.First(m => (table == "" || m.TableName == table)
                && (m.ColumnName == column || m.TableName + "." + m.ColumnName == column));
            string name = "@x" + _Trans.Parameters.Count;
            _Trans.Parameters[name] = value;
            _Where.Add(mapping.TableName + "." + mapping.ColumnName + " = " + name);
        }

        public void Make()
        {
            SQLStatement = "SELECT " + string.Join(", ", AttributeMappings.Select(m => m.TableName + "." + m.ColumnName))
                + " FROM " + AttributeMappings[0].TableName
                + (_Where.Count > 0 ? " WHERE " + string.Join(" AND ", _Where) : "")
                + (_Restrict > 0 ? " LIMIT " + _Restrict : "");
        }
    }

    public class ZZCOLUMN : BLogic
    {
        public bool PK_COLUMN_BIT { get; private set; }

        public void getDefault(string table, string column)
        {
            PK_COLUMN_BIT = Trans.Rows("SELECT 1 FROM pragma_table_info(@t) WHERE name = @c AND pk > 0",
                StreamContext.Args("@t", table, "@c", column)).Count > 0;
        }
    }

    /// <summary>Next number for a prefix, counted in ZZKEYTM, zero-padded to 12 characters.</summary>
    public class ZZHDKeyLib : BLogic
    {
        public string PREFIX_CODE { get; set; }
        public string DT_NO { get; private set; }

        public void Process()
        {
            object last = Trans.Rows("INSERT INTO ZZKEYTM (PREFIX_CODE, LAST_NO) VALUES (@p, 1) "
                + "ON CONFLICT (PREFIX_CODE) DO UPDATE SET LAST_NO = LAST_NO + 1 RETURNING LAST_NO",
                StreamContext.Args("@p", PREFIX_CODE))[0][0];
            DT_NO = last.ToString().PadLeft(12, '0');
        }
    }

    /// <summary>Captions from ZZCAPTIONTM; the label id stands where none is stored.</summary>
    public class ZZCaptions
    {
        private Dictionary<string, string> _Captions = new Dictionary<string, string>();

        public string DbName { get; set; }

        public void LoadCaption()
        {
            foreach (object[] row in new StreamContext(DbName).Rows("SELECT UID_CODE, LABEL_ID, CAPTION FROM ZZCAPTIONTM", StreamContext.Args()))
            {
                _Captions[row[0] + "." + row[1]] = (string)row[2];
            }
        }

        public string Caption(string uid, string label)
        {
            string caption;
            return _Captions.TryGetValue(uid + "." + label, out caption) ? caption : label;
        }
    }

    /// <summary>Custom field definitions of one screen from ZZCDFTM.</summary>
    public class ZZCDF : BLogic
    {
        private static readonly string[] Names =
            { "CDF_CODE", "CDF_TP_CODE", "CDF_NAME01", "LABEL_ID", "CDF_LENGTH", "DECIMAL_POINT", "STATUS_CODE", "COLUMN_NULLABLE", "ORDINAL" };

        public string UID_CODE { get; set; }
        public List<VContexts> ZZCDFS { get; private set; }

        public void Process()
        {
            ZZCDFS = Trans.Contexts("SELECT " + string.Join(", ", Names) + " FROM ZZCDFTM WHERE UID_CODE = @u ORDER BY ORDINAL",
                StreamContext.Args("@u", UID_CODE), Names);
        }
    }
}
