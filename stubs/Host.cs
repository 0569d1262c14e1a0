// Plain stand-in for the maker's host (Ixlelin.Framework): the request handler and its dispatch,
// sign-in, options and field dependencies; enough for the screen to run, nothing more.
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework
{
    /// <summary>Runs a request: OnInit, Process (dispatch on ZZEventArgs), then Render.</summary>
    public abstract class BaseAction : IHttpHandler
    {
        public StreamContext Trans { get; set; }
        public string DbName { get; set; }
        public string ZZEventArgs { get; set; }
        public string ZZVIEW_STATUS_CODE { get; set; }

        public bool IsReusable { get { return false; } }

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/html";
            OnInit(context);
            Process();
            Render(new HtmlTextWriter(context.Response.Output));
        }

        public abstract void OnInit(HttpContext context);

        public abstract void Render(HtmlTextWriter writer);

        public virtual void Process()
        {
            string args = ZZEventArgs ?? "";
            if (args == "DEFAULT") OnDefault();
            else if (args == "SAVE" && ZZVIEW_STATUS_CODE == "ADDNEW") OnAddNew();
            else if (args == "SAVE") OnUpdate();
            else if (args == "DELETE") OnDelete();
            else if (args.StartsWith("USERDEF:"))
            {
                string[] parts = args.Split(new[] { ':' }, 3);
                OnUserDef(parts[1], parts.Length > 2 ? parts[2] : "");
            }
            else OnRetrieve(args);
        }

        public abstract void OnRetrieve(string cDefined_Code);
        public abstract void OnDefault();
        public abstract void OnAddNew();
        public abstract void OnUpdate();
        public abstract void OnDelete();
        public abstract void OnUserDef(string cAction_Code, string cDefined_Code);
    }

    /// <summary>Sign-in stand-in: the live block is taken as the logon id.</summary>
    public class XLiveManagement
    {
        private static readonly XLiveManagement Instance = new XLiveManagement();

        public static XLiveManagement getInstance() { return Instance; }

        public string DbName { get; set; }

        public string ZZLOGON_ID(string liveBlock) { return liveBlock; }

        public string LOGON_LANG(string liveBlock) { return ""; }
    }

    public class XOption
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
    }

    /// <summary>No field dependencies.</summary>
    public class XDepend
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public List<VContexts> Depends { get; private set; }

        public void Process() { Depends = new List<VContexts>(); }
    }
}
