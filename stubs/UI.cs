// Plain stand-in for the maker's page pieces (Ixlelin.Framework.UI): status data and panel values
// that travel as hidden inputs, the window with its tab, toolbar, quick lookup, exceptions, form
// and grid; enough markup for a person to use the screen, nothing more.
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using Dot.StreamObject;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.Util;

namespace Ixlelin.Framework.UI
{
    /// <summary>Status data of the screen, read from the request and written back as hidden inputs.</summary>
    public class XStatus
    {
        internal static readonly string[] Names = { "ZZLiveBlock", "LOGON_LANG", "ZZEventArgs", "ZZEventOpts", "ZZEventStatus",
            "ZZEventStage", "ZZVIEW_STATUS_CODE", "ZZVIEW_STAGEU_CODE", "ZZXUID_CODE", "ZZUSQL_CODE" };
        private Dictionary<string, string> _Values = new Dictionary<string, string>();

        public void OnInit(HttpContext context)
        {
            foreach (string name in Names) _Values[name] = context.Request[name] ?? "";
            _Values["IsPostBack"] = context.Request.HttpMethod == "POST" ? "YES" : "";
        }

        public string this[string name]
        {
            get { string value; return _Values.TryGetValue(name, out value) ? value : ""; }
            set { _Values[name] = value ?? ""; }
        }
    }

    /// <summary>Values kept per panel; they travel as hidden inputs named ZZPanel.panel.name.</summary>
    public class WebPanels
    {
        internal const string Prefix = "ZZPanel.";
        internal Dictionary<string, string> Values = new Dictionary<string, string>();
        private Dictionary<string, VContexts> _Contexts = new Dictionary<string, VContexts>();

        public string this[string panel, string name]
        {
            get { string value; return Values.TryGetValue(panel + "." + name, out value) ? value : ""; }
            set { Values[panel + "." + name] = value ?? ""; }
        }

        public VContexts getVContexts(string panel, string name)
        {
            VContexts value;
            return _Contexts.TryGetValue(panel + "." + name, out value) ? value : new VContexts();
        }

        public void setValue(string panel, string name, VContexts value) { _Contexts[panel + "." + name] = value; }
    }

    /// <summary>Makes the screen's panels, restored from the current request.</summary>
    public class dbTab
    {
        public string UID_CODE { get; set; }
        public StreamContext Trans { get; set; }
        public WebPanels Panels { get; private set; }

        public void Create()
        {
            Panels = new WebPanels();
            HttpRequest request = HttpContext.Current.Request;
            foreach (NameValueCollection values in new[] { request.QueryString, request.Form })
            {
                foreach (string key in values.AllKeys.Where(k => k != null && k.StartsWith(WebPanels.Prefix)))
                {
                    Panels.Values[key.Substring(WebPanels.Prefix.Length)] = values[key];
                }
            }
        }
    }

    public abstract class AComponent
    {
        public string Name = "";
        public string Text = "";
        public string Caption = "";
        public string STATUS_CODE = "";
        public string OnBlurEvents = "";
        public int Length, Height, Decimal_Point, COLSPAN, ROWSPAN, Index;
        public bool Compulsory, NEW_LINE, NEW_CELL, LINE_REVEAL;

        protected virtual string Kind { get { return "text"; } }

        /// <summary>Editable when the view status is in STATUS_CODE, hidden when HIDDEN, else read-only but posted.</summary>
        internal void Render(HtmlTextWriter writer, string viewStatus)
        {
            if (STATUS_CODE == "HIDDEN")
            {
                Window.Hidden(writer, Name, Text);
                return;
            }
            writer.Write(NEW_LINE ? "<br>" : " ");
            writer.Write("<label>{0}{1} ", Window.E(Caption), Compulsory ? "*" : "");
            Input(writer, viewStatus != "" && STATUS_CODE.Split(',').Contains(viewStatus) ? "" : " readonly");
            writer.Write("</label>");
        }

        protected virtual void Input(HtmlTextWriter writer, string attributes)
        {
            writer.Write("<input type=\"{0}\" name=\"{1}\" value=\"{2}\"{3}>", Kind, Window.E(Name), Window.E(Text), attributes);
        }
    }

    public class WebBrowser
    {
        public string UGET_CODE, Data_Viewer, ACTIVE_FIELD;
    }

    public class WebTextBox : AComponent
    {
        public string UGET_CODE;
        public WebBrowser Browser;
    }

    public class WebMemoBox : AComponent
    {
        protected override void Input(HtmlTextWriter writer, string attributes)
        {
            writer.Write("<textarea name=\"{0}\"{1}>{2}</textarea>", Window.E(Name), attributes, Window.E(Text));
        }
    }

    public class WebDigitBox : AComponent
    {
        protected override string Kind { get { return "number"; } }
    }

    public class WebFloatBox : AComponent
    {
        protected override string Kind { get { return "number"; } }

        protected override void Input(HtmlTextWriter writer, string attributes) { base.Input(writer, attributes + " step=\"any\""); }
    }

    public class WebDateBox : AComponent
    {
        protected override string Kind { get { return "date"; } }
    }

    public class WebHideBox : AComponent
    {
        protected override string Kind { get { return "hidden"; } }
    }

    public class WebCheckBox : AComponent
    {
        protected override void Input(HtmlTextWriter writer, string attributes)
        {
            writer.Write("<input type=\"checkbox\" name=\"{0}\" value=\"True\"{1}{2}>", Window.E(Name),
                new XConvert().ToBoolean(Text) ? " checked" : "", attributes == "" ? "" : " onclick=\"return false\"");
        }
    }

    public class WebCaption : AComponent
    {
        protected override void Input(HtmlTextWriter writer, string attributes)
        {
            writer.Write("<span id=\"{0}\">{1}</span>", Window.E(Name), Window.E(Text));
        }
    }

    public class XForm
    {
        internal List<AComponent> Objects = new List<AComponent>();
        internal List<AComponent> AuthObjects = new List<AComponent>();

        public string UID_CODE { get; set; }
        public string DbName { get; set; }

        public void AddObject(AComponent component) { Objects.Add(component); }

        public void AuthObject(AComponent component) { AuthObjects.Add(component); }

        public void AddXDepend(List<VContexts> depends) { }
    }

    public class WebOption
    {
        internal List<KeyValuePair<string, string>> Items = new List<KeyValuePair<string, string>>();

        public string Name = "";
        public string Text = "";
        public string STATUS_CODE, VIEW_STATUS_CODE, VIEW_STAGEU_CODE;

        public void Add(string value, string caption) { Items.Add(new KeyValuePair<string, string>(value, caption)); }
    }

    public class WebLookup
    {
        internal const string Name = "Txt_Quick_Lookup";

        public string Text = "";
        public string UGET_CODE, DbName;
        public StreamContext Trans;
        public WebOption XWebOption;
    }

    public class WebBTNS
    {
        /// <summary>Caption, event, event status of each button.</summary>
        internal List<string[]> Buttons = new List<string[]>();
    }

    public class dbToolbar
    {
        public string BTNS_CODE, UID_CODE, DATA_STATUS;
        public StreamContext Trans;
        public WebBTNS XWebBTNS { get; private set; }

        public void Process()
        {
            XWebBTNS = new WebBTNS();
            if (!BTNS_CODE.Split(';').Contains("BASIC")) return;
            XWebBTNS.Buttons.AddRange(new[] {
                new[] { "First", "FIRST", "VIEW" }, new[] { "Prev", "PREV", "VIEW" }, new[] { "Next", "NEXT", "VIEW" },
                new[] { "Last", "LAST", "VIEW" }, new[] { "New", "DEFAULT", "ADDNEW" }, new[] { "Edit", "", "UPDATE" },
                new[] { "Save", "SAVE", "VIEW" }, new[] { "Delete", "DELETE", "VIEW" }, new[] { "Cancel", "CANCEL", "VIEW" } });
        }
    }

    /// <summary>No extra buttons.</summary>
    public class ZZBTNS
    {
        public string BTNS_CODE, UID_CODE, BTN_CLASS_CODE, VIEW_STAGEU_CODE;
        public StreamContext Trans;
        public WebBTNS BTNS { get; private set; }

        public void Process() { }
    }

    /// <summary>The grid: runs its stored query at render and offers a Pick button a row.</summary>
    public class WebCellsPanel
    {
        public string ZZMUKI_EDITION, Name, UID_CODE, STATUS_CODE, VIEW_STATUS_CODE, VIEW_STAGEU_CODE;
        public string USQL_CODE = "";
        public bool IsRender, WxfLook_Up;
        public int PageSize;
        public StreamContext Trans;
        public VContexts VIEW_STATUS = new VContexts();

        public void OnInit(HttpContext context) { }

        internal void Render(HtmlTextWriter writer)
        {
            if (!IsRender) return;
            ZZSQLStatement statement = new ZZSQLStatement { Trans = Trans, UID_CODE = UID_CODE, Restrict = PageSize };
            statement.Process(USQL_CODE);
            statement.oZZQLite.Make();
            QueryRows rows = new QueryRows(Trans) { CommandText = statement.oZZQLite.SQLStatement, Top = PageSize };
            rows.Open();
            ZZCOLUMN column = new ZZCOLUMN { Trans = Trans };
            List<AttributeMapping> mappings = statement.oZZQLite.AttributeMappings;
            writer.Write("<table id=\"{0}\"><tr><th></th>", Window.E(Name));
            foreach (AttributeMapping mapping in mappings) writer.Write("<th>{0}</th>", Window.E(mapping.ColumnName));
            writer.Write("</tr>");
            for (; !rows.EOF; rows.MoveNext())
            {
                List<string> keys = new List<string>();
                for (int i = 0; i < mappings.Count; i++)
                {
                    column.getDefault(mappings[i].TableName, mappings[i].ColumnName);
                    if (column.PK_COLUMN_BIT) keys.Add(ZZGeneral.Base64Encoder(mappings[i].ColumnName + "=" + rows[i]));
                }
                writer.Write("<tr><td>");
                if (WxfLook_Up) Window.Button(writer, "Pick", "PICKUP", "VIEW", string.Join("|", keys));
                writer.Write("</td>");
                for (int i = 0; i < mappings.Count; i++) writer.Write("<td>{0}</td>", Window.E(rows[i].ToString()));
                writer.Write("</tr>");
            }
            rows.Close();
            writer.Write("</table>");
        }
    }

    /// <summary>The page: one form posting to itself.</summary>
    public class Window
    {
        private WebPanels _Panels = new WebPanels();
        private WebLookup _Lookup;
        private XForm _Form = new XForm();
        private WebCellsPanel _Cells;
        private WebBTNS _Toolbar = new WebBTNS();

        public StreamContext Trans;
        public string ZZLiveBlock, LOGON_LANG, DbName, VIEW_STAGEU_CODE, UID_CODE, Template;
        public string VIEW_STATUS_CODE = "";
        public XStatus WindowsStatus = new XStatus();
        public List<LogisticException> Exceptions = new List<LogisticException>();

        internal static string E(string text) { return HttpUtility.HtmlEncode(text ?? ""); }

        internal static void Hidden(HtmlTextWriter writer, string name, string value)
        {
            writer.Write("<input type=\"hidden\" name=\"{0}\" value=\"{1}\">", E(name), E(value));
        }

        internal static void Button(HtmlTextWriter writer, string caption, string events, string status, string options)
        {
            writer.Write("<button type=\"button\" onclick=\"ZZPost('{0}','{1}','{2}')\">{3}</button> ", E(events), E(status), E(options), E(caption));
        }

        public void AddPanels(WebPanels panels) { _Panels = panels; }

        public void AddLookUp(WebLookup lookup) { _Lookup = lookup; }

        public void AddWebForm(XForm form) { _Form = form; }

        public void AddWxfPanel(WebCellsPanel cells) { _Cells = cells; }

        public void AddToolBar(WebBTNS buttons) { _Toolbar = buttons; }

        /// <summary>Fills the form's controls and the quick lookup from the request.</summary>
        public void OnInit(HttpContext context)
        {
            foreach (AComponent component in _Form.Objects)
            {
                string value = context.Request[component.Name];
                if (value != null) component.Text = value;
            }
            if (_Lookup == null) return;
            _Lookup.Text = context.Request[WebLookup.Name] ?? "";
            WebOption option = _Lookup.XWebOption;
            option.Text = context.Request[option.Name] ?? (option.Items.Count > 0 ? option.Items[0].Key : "");
        }

        public void Render(HtmlTextWriter writer)
        {
            writer.Write("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>{0}</title></head><body><form method=\"post\">", E(UID_CODE));
            foreach (string name in XStatus.Names) Hidden(writer, name, WindowsStatus[name]);
            foreach (KeyValuePair<string, string> value in _Panels.Values) Hidden(writer, WebPanels.Prefix + value.Key, value.Value);
            writer.Write("<div>");
            Button(writer, UID_CODE, "ACTIVETAB", VIEW_STATUS_CODE, "");
            writer.Write("</div><div>");
            foreach (string[] button in _Toolbar.Buttons) Button(writer, button[0], button[1], button[2], "");
            writer.Write("</div>");
            if (_Lookup != null)
            {
                WebOption option = _Lookup.XWebOption;
                writer.Write("<div><input type=\"text\" name=\"{0}\" value=\"{1}\">", WebLookup.Name, E(_Lookup.Text));
                if (option.STATUS_CODE == "HIDDEN") Hidden(writer, option.Name, option.Text);
                else
                {
                    writer.Write("<select name=\"{0}\">", E(option.Name));
                    foreach (KeyValuePair<string, string> item in option.Items)
                    {
                        writer.Write("<option value=\"{0}\"{1}>{2}</option>", E(item.Key), item.Key == option.Text ? " selected" : "", E(item.Value));
                    }
                    writer.Write("</select>");
                }
                Button(writer, "Lookup", "LOOKUP", "VIEW", "");
                writer.Write("</div>");
            }
            writer.Write("<ul>");
            foreach (LogisticException exception in Exceptions)
            {
                writer.Write("<li class=\"exception\">{0} {1} {2}</li>", E(exception.Name), E(exception.Logistic), E(exception.Refx));
            }
            writer.Write("</ul><div>");
            foreach (AComponent component in _Form.Objects.OrderBy(c => c.Index)) component.Render(writer, VIEW_STATUS_CODE);
            writer.Write("</div><div>");
            foreach (AComponent component in _Form.AuthObjects) component.Render(writer, VIEW_STATUS_CODE);
            writer.Write("</div>");
            if (_Cells != null) _Cells.Render(writer);
            writer.Write("</form><script>function ZZPost(a,s,o){var f=document.forms[0];f.ZZEventArgs.value=a;"
                + "f.ZZEventStatus.value=s;f.ZZEventOpts.value=o;f.submit();}</script></body></html>");
        }
    }
}
