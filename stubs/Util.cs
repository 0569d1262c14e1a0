// Stand-in for the maker's framework (Ixlelin.Framework.Util): conversions, event data, traces and
// the grid's rows; only the members that src/ calls.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.Text;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.Business;

namespace Ixlelin.Framework.Util
{
    public class LogisticException : Exception
    {
        public string Name { get; private set; }
        public string Logistic { get; private set; }
        public string Refx { get; private set; }

        public LogisticException(string name, string logistic, string refx)
            : base(name + " " + logistic + " " + refx)
        {
            Name = name;
            Logistic = logistic;
            Refx = refx;
        }
    }

    public static class Util
    {
        public static bool IsNullOrEmpty(string value) { return string.IsNullOrEmpty(value); }

        /// <summary>A flag counts as empty when it is off.</summary>
        public static bool IsNullOrEmpty(bool value) { return !value; }
    }

    public class XConvert : BLogic
    {
        internal static bool IsTrue(string value)
        {
            return value == "YES" || value == "1" || string.Equals(value, "True", StringComparison.OrdinalIgnoreCase);
        }

        public string ToString(string value) { return value ?? ""; }

        public string ToString(int value) { return value.ToString(CultureInfo.InvariantCulture); }

        public string ToString(bool value) { return value.ToString(); }

        public int ToInt(string value)
        {
            int result;
            return int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public bool ToBoolean(string value) { return IsTrue(value); }

        /// <summary>"" for a date never set.</summary>
        public string ToDateTimeString(DateTime value)
        {
            return value == DateTime.MinValue ? "" : value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Reads "name=value" pairs joined by a separator, each optionally Base64-encoded.</summary>
    public class Spliter
    {
        private string _Text;
        private Dictionary<string, string> _Values = new Dictionary<string, string>();

        public char Separator { get; set; }
        public char Separatorb { get; set; }
        public bool DecodeBase64 { get; set; }

        public Spliter(string text)
        {
            _Text = text ?? "";
        }

        public void Split()
        {
            foreach (string part in _Text.Split(Separator))
            {
                if (part == "") continue;
                string pair = DecodeBase64 ? Encoding.UTF8.GetString(Convert.FromBase64String(part)) : part;
                int at = pair.IndexOf(Separatorb);
                if (at > 0) _Values[pair.Substring(0, at)] = pair.Substring(at + 1);
            }
        }

        public string this[string name]
        {
            get { string value; return _Values.TryGetValue(name, out value) ? value : ""; }
        }
    }

    public static class ZZGeneral
    {
        private static string _DbName;
        private static ConnectionStringSettingsCollection _ConnectionStrings;

        /// <summary>The configuration is read once, on first use.</summary>
        private static void Load()
        {
            if (_ConnectionStrings != null) return;
            _DbName = ConfigurationManager.AppSettings["DbName"];
            _ConnectionStrings = ConfigurationManager.ConnectionStrings;
        }

        internal static string ConnectionString(string dbName)
        {
            Load();
            return _ConnectionStrings[dbName].ConnectionString;
        }
        public static string Base64Encoder(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>A value of the current request; "" outside one or when it is missing.</summary>
        public static string XRequest(string name)
        {
            return HttpContext.Current == null ? "" : HttpContext.Current.Request[name] ?? "";
        }

        public static string DbName()
        {
            Load();
            return _DbName;
        }
    }

    public static class ZZTrace
    {
        public static bool IXLELIN_DEBUG_LOG;

        public static void Debug(string file, string message)
        {
            if (IXLELIN_DEBUG_LOG) Console.Error.WriteLine(file + ": " + message);
        }

        public static void Error(string file, Exception exception)
        {
            Console.Error.WriteLine(file + ": " + exception);
        }
    }

    /// <summary>Event data; a missing key reads "".</summary>
    public class XEventData : Dictionary<string, string>
    {
        public new string this[string key]
        {
            get { string value; return TryGetValue(key, out value) ? value : ""; }
            set { base[key] = value; }
        }
    }

    public class XEventArgs
    {
        public int Top { get; set; }
        public string UDEF_CODE { get; set; }
        public string Events { get; set; }
        public string STATUS_CODE { get; set; }
        public string Sender { get; set; }
        public XEventData Data { get; private set; }

        public XEventArgs()
        {
            UDEF_CODE = Events = STATUS_CODE = Sender = "";
            Data = new XEventData();
        }
    }

    /// <summary>Named values; a missing one reads "", 0 or false.</summary>
    public class VContexts : Dictionary<string, object>
    {
        public VContexts() { }

        internal VContexts(string[] names, object[] values)
        {
            for (int i = 0; i < names.Length; i++) this[names[i]] = values[i];
        }

        public string getValue(string name)
        {
            object value;
            return TryGetValue(name, out value) && value != null ? Convert.ToString(value, CultureInfo.InvariantCulture) : "";
        }

        public int getInteger(string name)
        {
            int result;
            return int.TryParse(getValue(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        public bool getBoolean(string name) { return XConvert.IsTrue(getValue(name)); }
    }

    /// <summary>The grid's rows: declared columns, then one row at a time by AddNew and Update.</summary>
    public class Wxf
    {
        private Dictionary<string, object> _Row;

        public List<AttributeMapping> Columns { get; private set; }
        public List<Dictionary<string, object>> Rows { get; private set; }

        public Wxf()
        {
            Columns = new List<AttributeMapping>();
            Rows = new List<Dictionary<string, object>>();
        }

        public void XDeclareStart()
        {
            Columns.Clear();
            Rows.Clear();
        }

        public void XDeclare(AttributeMapping mapping) { Columns.Add(mapping); }

        public void XDeclareFinal() { }

        public void AddNew() { _Row = new Dictionary<string, object>(); }

        public object this[string name]
        {
            set { _Row[name] = value; }
        }

        public string PK_DATA
        {
            set { _Row["PK_DATA"] = value; }
        }

        public void Update() { Rows.Add(_Row); }
    }
}
