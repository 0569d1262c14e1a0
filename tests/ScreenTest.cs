/*
 * Base for the screen's xUnit tests. Each test gets a freshly built SQLite database and a current
 * HttpContext, plus helpers to run SQL, insert condition rows, set up the model or render the page
 * for a query string. Tests run one at a time because they share one database file and the static
 * HttpContext.Current. A test that calls Model leaves Trans open for Dispose to close.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UID02176A.Tests
{
    /// <summary>Each test runs on a fresh database made from stubs/ and db/.</summary>
    public abstract class ScreenTest : IDisposable
    {
        protected const string DbName = "IXLELIN";
        protected StreamContext Trans;

        /// <summary>The configuration is read before any HttpContext exists: after that Mono reads it as a web site's.</summary>
        private static readonly string ConnectionString = ConfigurationManager.ConnectionStrings[DbName].ConnectionString;

        /// <summary>
        /// The ConnectionString initializer runs before this body. Calling ZZGeneral here makes it
        /// read its configuration while HttpContext.Current is still null.
        /// </summary>
        static ScreenTest()
        {
            ZZGeneral.DbName();
        }

        protected ScreenTest()
        {
            // The -wal and -shm files are SQLite's write-ahead companions of the database.
            // File.Delete does nothing when a file is missing.
            foreach (string suffix in new[] { "", "-wal", "-shm" })
            {
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UID02176A.Tests.db" + suffix));
            }
            // Both scripts are joined into one text and run as a single command.
            Sql(File.ReadAllText("framework.sql") + File.ReadAllText("UID02176A.sql"));
            XSetting.getInstance(DbName).Clear();
            // An empty query string, so code that reads the current request finds a context with
            // no fields.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/UID02176A.aspx", ""), new HttpResponse(TextWriter.Null));
        }

        public void Dispose()
        {
            if (Trans != null) Trans.Close();
            HttpContext.Current = null;
        }

        protected static object Sql(string sql, params object[] args)
        {
            using (SqliteConnection connection = new SqliteConnection(ConnectionString))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("@" + i, args[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>A condition row as the screen would store it.</summary>
        protected static void Condition(string no, string name, string security = "")
        {
            Sql("INSERT INTO ZNCONDTM (CONDI_NO, UID_CODE, USQL_CODE, ROLE_CODE, LOGON_ID, CONDT_NAME01, WHERE_CLAUSE, ACTIVE_BIT, ZSECURITY_CODE1) "
                + "VALUES (@0, 'UID02176A', 'QID02176A', 'ADMIN', 'ADMIN', @1, 'ACTIVE_BIT = 1', 1, @2)", no, name, security);
        }

        /// <summary>The model set up as UID02176AUI.Process sets it up.</summary>
        protected UID02176AM Model(string logon = "ADMIN")
        {
            Trans = new StreamContext(DbName);
            Trans.Writeable = true;
            UID02176AM model = new UID02176AM();
            model.Trans = Trans;
            model.ZZLOGON_ID = logon;
            model.ZZLiveBlock = logon;
            model.Initialize();
            return model;
        }

        /// <summary>The page the host serves for a request carrying these fields.</summary>
        protected static string Page(string query)
        {
            StringWriter writer = new StringWriter();
            // The response writes into writer, so the returned string is the whole page. The new
            // context stays current until Dispose clears it.
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/UID02176A.aspx", "ZZLiveBlock=ADMIN&" + query),
                new HttpResponse(writer));
            new UID02176AUI().ProcessRequest(HttpContext.Current);
            return writer.ToString();
        }

        protected static string Field(string name, string value)
        {
            // Only the value is HTML-encoded, as the page writes it, so the result can be searched
            // for in what Page returns.
            return "name=\"" + name + "\" value=\"" + HttpUtility.HtmlEncode(value) + "\"";
        }
    }
}
