/*
 * Builds and renders a maintenance screen for one record, whose field names all start with
 * ZNCONDTM, together with a paged query sheet. OnInit must run first, on each request. It reads
 * the screen status, creates one StreamContext that every helper shares, and builds the tab
 * panels, the quick lookup, the form fields and any extra fields read through ZZCDF. It then wires
 * everything into oWindow. Render depends on that state: it adds the toolbar and view codes and
 * writes the page. setValue copies control text into the entity, and getValue copies the entity
 * back into the controls and panel keys.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Ixlelin.Framework;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;
using Ixlelin.Framework.UI;
using Dot.StreamObject;
namespace Ixlelin.UserPanel  /*$begin*/ {
/// <summary>
/// The field controls below are created once per instance, configured in OnInit, and read or filled
/// by setValue and getValue.
/// </summary>
public class UID02176AV { /* Start Class 20211006*/
///<summary>
///Define any temporary log file code UID02176A
///</summary>
private const string ZFILE_NAME = "UID02176AV";
///<summary>
///Edition code passed to the query sheet.
///</summary>
private const string IXLELIN_EDITION = "MIN";

///<summary>Master Block</summary>
private Ixlelin.Framework.UI.XForm oXForm;

///<summary>Context of database access</summary>
private StreamContext Trans;

///<summary>Define set of web panels</summary>
private Ixlelin.Framework.UI.WebPanels objWebPanels = new Ixlelin.Framework.UI.WebPanels();
private XEventArgs objXEventArgs = new XEventArgs();
/// <summary>
/// Receives the shared Trans in OnInit; its AccessRight result decides whether the security and
/// audit captions are added to the form.
/// </summary>
private ZZDocsPermission _DocsPermission = new ZZDocsPermission();

///<summary>Status of current screen</summary>
private Ixlelin.Framework.UI.XStatus _STATUS_DATA = new Ixlelin.Framework.UI.XStatus();

///<summary>LookUp Menu Criteria </summary>
private Ixlelin.Framework.UI.WebLookup objWebLookup = new Ixlelin.Framework.UI.WebLookup();
/// <summary>
/// Quick-field option list; OnInit fills it with column captions and attaches it to objWebLookup.
/// </summary>
private Ixlelin.Framework.UI.WebOption objWebOption = new Ixlelin.Framework.UI.WebOption();

///<summary>Template header and hidden field of current window</summary>
private Ixlelin.Framework.UI.Window oWindow = new Ixlelin.Framework.UI.Window();

///<summary>Web buttons of page header</summary>
private Ixlelin.Framework.UI.WebBTNS objWebBTNS = new Ixlelin.Framework.UI.WebBTNS();

///<summary>Object of query box</summary>
private Ixlelin.Framework.UI.WebCellsPanel _WebCellsPanel = new Ixlelin.Framework.UI.WebCellsPanel();

///<summary>Define panel Object UID02176A, and panel name is UID02176A</summary>
private string _ATVT_CODE = "";
/// <summary>
/// Key used for captions, panels, permissions, toolbars and the XUID caption; OnInit assigns the
/// same value again before any use.
/// </summary>
private string UID_CODE="UID02176A";
private string _DbName = "";
/// <summary>
/// Starts as "NONE" and is passed to the toolbar in Render, so any change must be made through
/// DATA_STATUS before Render runs.
/// </summary>
private string _DATA_STATUS = "NONE";
private string _LOGON_LANG="";
private string _ZZLiveBlock="";
private string _ZZEventOpts="";
private string _ZZVIEW_STATUS_CODE="";
private string _ZZVIEW_STAGEU_CODE="";
private string _ZZEventStatus="";
private string _ZZEventStage="";
private string _ZZEventArgs="";
private string _ZZLOGON_ID = "";

/// <summary>
/// Holds every extra component OnInit builds from ZZCDF rows; each one is also added to oXForm.
/// </summary>
private List<AComponent> _ZZCDFElect = new List<AComponent>();

/// <summary>Type converter.</summary>
private Ixlelin.Framework.Util.XConvert _Convert = new Ixlelin.Framework.Util.XConvert();

/// <summary>Multi-language captioning setting for user interface.</summary>
private ZZCaptions _Captions = new ZZCaptions();

///<summary>Exceptions passed to the window</summary>
public List<LogisticException> Exceptions = new List<LogisticException>();

/// <summary>
/// Record exchanged with the controls by setValue and getValue; the Entity property can replace it.
/// </summary>
private UID02176AE _UID02176AEntity = new UID02176AE();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebTextBox objZNCONDTM_UID_CODE = new Ixlelin.Framework.UI.WebTextBox();
/// <summary>
/// Attached to the UID_CODE text box in OnInit as its browser, with UGET_CODE "UID_CODE".
/// </summary>
private Ixlelin.Framework.UI.WebBrowser objZNCONDTM_UID_CODEBrw = new Ixlelin.Framework.UI.WebBrowser();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebTextBox objZNCONDTM_CONDI_NO = new Ixlelin.Framework.UI.WebTextBox();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebTextBox objZNCONDTM_USQL_CODE = new Ixlelin.Framework.UI.WebTextBox();
private Ixlelin.Framework.UI.WebTextBox objZNCONDTM_ROLE_CODE = new Ixlelin.Framework.UI.WebTextBox();
/// <summary>
/// Browser for the ROLE_CODE box, configured with UGET_CODE "BXD20016A" in OnInit.
/// </summary>
private Ixlelin.Framework.UI.WebBrowser objZNCONDTM_ROLE_CODEBrw = new Ixlelin.Framework.UI.WebBrowser();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebTextBox objZNCONDTM_LOGON_ID = new Ixlelin.Framework.UI.WebTextBox();
/// <summary>
/// Browser for the LOGON_ID box, configured with UGET_CODE "LOGON_ID" in OnInit.
/// </summary>
private Ixlelin.Framework.UI.WebBrowser objZNCONDTM_LOGON_IDBrw = new Ixlelin.Framework.UI.WebBrowser();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebTextBox objZNCONDTM_CONDT_NAME01 = new Ixlelin.Framework.UI.WebTextBox();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebMemoBox objZNCONDTM_WHERE_CLAUSE = new Ixlelin.Framework.UI.WebMemoBox();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebMemoBox objZNCONDTM_ORDER_CLAUSE = new Ixlelin.Framework.UI.WebMemoBox();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebDigitBox objZNCONDTM_ORDINAL = new Ixlelin.Framework.UI.WebDigitBox();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebCheckBox objZNCONDTM_ACTIVE_BIT = new Ixlelin.Framework.UI.WebCheckBox();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USECURITY_CODE1 = new Ixlelin.Framework.UI.WebCaption();
/// <summary>
/// These captions reach the form only through AuthObject inside the permission check in OnInit;
/// getValue still fills their text either way.
/// </summary>
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USECURITY_CODE2 = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USECURITY_CODE3 = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USECURITY_CODE4 = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USECURITY_CODE5 = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USECURITY_CODE6 = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_UZADD_DATE = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_UZADD_USER = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_UZCHG_DATE = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_UZCHG_USER = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USECURITY_RIGHT = new Ixlelin.Framework.UI.WebCaption();
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_USTAGE_CODE = new Ixlelin.Framework.UI.WebCaption();

///<summary>Group Name UID02176A_MASTER</summary>
private Ixlelin.Framework.UI.WebHideBox objDATA_VFS_UXDIR_CODE= new Ixlelin.Framework.UI.WebHideBox();
/// <summary>
/// Always added through AuthObject, outside the permission check, with its text fixed to the panel
/// code.
/// </summary>
private Ixlelin.Framework.UI.WebCaption objZNCONDTM_XUID_CODE = new Ixlelin.Framework.UI.WebCaption();
/// <summary>
/// Copies each editable control's text into the entity, using _Convert for every type change, so
/// the controls must be filled before this is called.
/// </summary>
public void setValue()  {_UID02176AEntity.UID_CODE = _Convert.ToString(objZNCONDTM_UID_CODE.Text);
    _UID02176AEntity.CONDI_NO = _Convert.ToString(objZNCONDTM_CONDI_NO.Text);
    // On a request whose IsPostBack status entry is empty, a non-empty "lnk_ZNCONDTM_CONDI_NO"
    // request value replaces the text box value. For example, an empty box and a request value of
    // "7" give CONDI_NO "7". On a postback the box value is kept.
    if(_STATUS_DATA["IsPostBack"] == "")    {        if(ZZGeneral.XRequest("lnk_ZNCONDTM_CONDI_NO") != "")        {            _UID02176AEntity.CONDI_NO = ZZGeneral.XRequest("lnk_ZNCONDTM_CONDI_NO");
        }    }
    _UID02176AEntity.USQL_CODE = _Convert.ToString(objZNCONDTM_USQL_CODE.Text);
    _UID02176AEntity.ROLE_CODE = _Convert.ToString(objZNCONDTM_ROLE_CODE.Text);
    _UID02176AEntity.LOGON_ID = _Convert.ToString(objZNCONDTM_LOGON_ID.Text);
    _UID02176AEntity.CONDT_NAME01 = _Convert.ToString(objZNCONDTM_CONDT_NAME01.Text);
    _UID02176AEntity.WHERE_CLAUSE = _Convert.ToString(objZNCONDTM_WHERE_CLAUSE.Text);
    _UID02176AEntity.ORDER_CLAUSE = _Convert.ToString(objZNCONDTM_ORDER_CLAUSE.Text);
    // ORDINAL and ACTIVE_BIT go through _Convert, so whatever the number box or check box text
    // holds is turned into an int or a bool by XConvert.
    _UID02176AEntity.ORDINAL = _Convert.ToInt(objZNCONDTM_ORDINAL.Text);
    _UID02176AEntity.ACTIVE_BIT = _Convert.ToBoolean(objZNCONDTM_ACTIVE_BIT.Text);
}
/// <summary>Master set value UID02176A.</summary>
public void getValue()  {objWebPanels["UID02176A", "XUID_CODE"] = _Convert.ToString(_UID02176AEntity.UID_CODE);
    objWebPanels["UID02176A", "XCONDI_NO"] = _Convert.ToString(_UID02176AEntity.CONDI_NO);
    objWebPanels["UID02176A", "XUSQL_CODE"] = _Convert.ToString(_UID02176AEntity.USQL_CODE);
    objWebPanels["UID02176A", "XLOGON_ID"] = _Convert.ToString(_UID02176AEntity.LOGON_ID);
    objZNCONDTM_UID_CODE.Text = _Convert.ToString(_UID02176AEntity.UID_CODE);
    objZNCONDTM_CONDI_NO.Text = _Convert.ToString(_UID02176AEntity.CONDI_NO);
    objZNCONDTM_USQL_CODE.Text = _Convert.ToString(_UID02176AEntity.USQL_CODE);
    objZNCONDTM_ROLE_CODE.Text = _Convert.ToString(_UID02176AEntity.ROLE_CODE);
    objZNCONDTM_LOGON_ID.Text = _Convert.ToString(_UID02176AEntity.LOGON_ID);
    objZNCONDTM_CONDT_NAME01.Text = _Convert.ToString(_UID02176AEntity.CONDT_NAME01);
    objZNCONDTM_WHERE_CLAUSE.Text = _Convert.ToString(_UID02176AEntity.WHERE_CLAUSE);
    objZNCONDTM_ORDER_CLAUSE.Text = _Convert.ToString(_UID02176AEntity.ORDER_CLAUSE);
    objZNCONDTM_ORDINAL.Text = _Convert.ToString(_UID02176AEntity.ORDINAL);
    objZNCONDTM_ACTIVE_BIT.Text = _Convert.ToString(_UID02176AEntity.ACTIVE_BIT);
    // Security and audit values are copied straight to the captions without conversion;
    // USTAGE_CODE is not set here but in Render, from ZZVIEW_STAGEU_CODE.
    objZNCONDTM_USECURITY_CODE1.Text = _UID02176AEntity.USECURITY_CODE1;
    objZNCONDTM_USECURITY_CODE2.Text = _UID02176AEntity.USECURITY_CODE2;
    objZNCONDTM_USECURITY_CODE3.Text = _UID02176AEntity.USECURITY_CODE3;
    objZNCONDTM_USECURITY_CODE4.Text = _UID02176AEntity.USECURITY_CODE4;
    objZNCONDTM_USECURITY_CODE5.Text = _UID02176AEntity.USECURITY_CODE5;
    objZNCONDTM_USECURITY_CODE6.Text = _UID02176AEntity.USECURITY_CODE6;
    objZNCONDTM_USECURITY_RIGHT.Text = _UID02176AEntity.USECURITY_RIGHT.ToString();
    objZNCONDTM_UZADD_DATE.Text = _UID02176AEntity.UZADD_DATE;
    objZNCONDTM_UZADD_USER.Text = _UID02176AEntity.UZADD_USER;
    objZNCONDTM_UZCHG_DATE.Text = _UID02176AEntity.UZCHG_DATE;
    objZNCONDTM_UZCHG_USER.Text = _UID02176AEntity.UZCHG_USER;
}
/// <summary>
/// Order matters throughout: status values and DbName come first because Trans, the logon lookup
/// and every helper depend on them. All fields are added to oXForm before dependencies are
/// processed, and oWindow.OnInit runs last, once the panels, lookup, form and query sheet are
/// attached.
/// </summary>
public void OnInit(HttpContext objHttpContext)  {// 20211006_create
UID_CODE = "UID02176A";
// DbName must be set before the StreamContext, XLiveManagement, ZZCaptions and XSetting below, all
// of which take it.
DbName = ZZGeneral.DbName();

_STATUS_DATA.OnInit(objHttpContext);
// Publishes this screen's codes into the status. The query code "QID02176A" matches the USQL_CODE
// given to the cells panel further down.
_STATUS_DATA["ZZXUID_CODE"] = UID_CODE;
_STATUS_DATA["ZZUSQL_CODE"] = "QID02176A";
// Copies the event and view values from the status into the properties; Render later writes the
// two view codes back.
ZZEventOpts = _STATUS_DATA["ZZEventOpts"];
ZZLiveBlock= _STATUS_DATA["ZZLiveBlock"];
LOGON_LANG = _STATUS_DATA["LOGON_LANG"];
ZZEventStatus = _STATUS_DATA["ZZEventStatus"];
ZZEventStage = _STATUS_DATA["ZZEventStage"];
ZZEventArgs = _STATUS_DATA["ZZEventArgs"];
ZZVIEW_STATUS_CODE = _STATUS_DATA["ZZVIEW_STATUS_CODE"];
ZZVIEW_STAGEU_CODE = _STATUS_DATA["ZZVIEW_STAGEU_CODE"];

// The single StreamContext handed to every helper below, so they all work through the same
// database context.
Trans = new StreamContext(DbName);

ZZTrace.Debug(ZFILE_NAME, "...123456...---" + (ZZLiveBlock != "" ? "****" : ""));

// DbName is set on the shared instance before the logon id and language are looked up for
// ZZLiveBlock. The language falls back to that lookup only when the status holds none.
XLiveManagement objXManagement = XLiveManagement.getInstance();
objXManagement.DbName = DbName;
ZZLOGON_ID = objXManagement.ZZLOGON_ID(ZZLiveBlock);
if(LOGON_LANG == "") LOGON_LANG = objXManagement.LOGON_LANG(ZZLiveBlock);

_Convert.ZZLiveBlock = ZZLiveBlock;
_Convert.Trans = Trans;

_Captions = new ZZCaptions();
_Captions.DbName = DbName;

// Clears the settings instance for this DbName before this screen runs.
XSetting objXSetting = XSetting.getInstance(DbName);
objXSetting.Clear();

_DocsPermission.Trans = Trans;
        // 20211006_tab1
    dbTab objTabRender = new dbTab();
    objTabRender.UID_CODE = UID_CODE;
    objTabRender.Trans = Trans;
    objTabRender.Create();
    objWebPanels = objTabRender.Panels;

oWindow.AddPanels(objWebPanels);
oWindow.Trans = Trans;
oWindow.ZZLiveBlock = ZZLiveBlock;
oWindow.LOGON_LANG = LOGON_LANG;

ZZSetting oZZSetting = new ZZSetting();
oZZSetting.Trans = Trans;

// Loads captions before the first Caption call below; every field label in this method comes from
// _Captions.
_Captions.LoadCaption();

// The quick-field option starts with VIEW status. When the ZZLOOKUP_ANY_COLUMN setting is true
// (its default argument is "YES"), an any-column entry is added first and the option's status and
// stage are set to HIDDEN.
objWebOption.Name = "Txt_Quick_Field";
objWebOption.STATUS_CODE = "VIEW";
objWebOption.VIEW_STATUS_CODE = "VIEW";
    
bool bZZLOOKUP_ANY_COLUMN = oZZSetting.getBoolean("ZZLOOKUP_ANY_COLUMN", "YES");
if(bZZLOOKUP_ANY_COLUMN) {
    objWebOption.Add("ZZLOOKUP_ANY_COLUMN", _Captions.Caption(UID_CODE, "lbl_ZZLOOKUP_ANY_COLUMN"));
    
    objWebOption.STATUS_CODE = "HIDDEN";
    objWebOption.VIEW_STAGEU_CODE = "HIDDEN";
}
    
// Eight searchable columns, each keyed by table.column and labelled from captions.
objWebOption.Add("ZNCONDTM.UID_CODE", _Captions.Caption(UID_CODE, "lbl_UID_CODE"));
objWebOption.Add("ZNCONDTM.CONDI_NO", _Captions.Caption(UID_CODE, "lbl_CONDI_NO"));
objWebOption.Add("ZNCONDTM.USQL_CODE", _Captions.Caption(UID_CODE, "lbl_USQL_CODE"));
objWebOption.Add("ZNCONDTM.ROLE_CODE", _Captions.Caption(UID_CODE, "lbl_ROLE_CODE"));
objWebOption.Add("ZNCONDTM.LOGON_ID", _Captions.Caption(UID_CODE, "lbl_LOGON_ID"));
objWebOption.Add("ZNCONDTM.CONDT_NAME01", _Captions.Caption(UID_CODE, "lbl_CONDT_NAME01"));
objWebOption.Add("ZNCONDTM.WHERE_CLAUSE", _Captions.Caption(UID_CODE, "lbl_WHERE_CLAUSE"));
objWebOption.Add("ZNCONDTM.ORDER_CLAUSE", _Captions.Caption(UID_CODE, "lbl_ORDER_CLAUSE"));

// The lookup uses the query code "QDD02176A" and carries the option list built above before it is
// added to the window.
objWebLookup.UGET_CODE = "QDD02176A";
objWebLookup.Trans = Trans;
objWebLookup.DbName = DbName;
objWebLookup.XWebOption = objWebOption;

oWindow.AddLookUp(objWebLookup);

XOption oXOption = new XOption();
oXOption.UID_CODE = UID_CODE;
oXOption.Trans = Trans;

// Created now but processed only after every field is on the form, at oXDepend.Process.
XDepend oXDepend = new XDepend();
oXDepend.UID_CODE = UID_CODE;
oXDepend.Trans = Trans;

ZZCDF objZZCDF = new ZZCDF();
objZZCDF.UID_CODE = UID_CODE;
objZZCDF.Trans = Trans;

oXForm = new Ixlelin.Framework.UI.XForm();
oXForm.UID_CODE = UID_CODE;
oXForm.DbName = DbName;

// Each field follows the same pattern: name, length, status list, compulsory flag, caption, span,
// Index and line flags, then AddObject. Index values rise by 1000 in the order the fields are
// added, skipping 108000 to 110000.
objZNCONDTM_UID_CODE.Name = "Txt_ZNCONDTM_UID_CODE";
objZNCONDTM_UID_CODE.OnBlurEvents = "";
objZNCONDTM_UID_CODE.Length = 12;
objZNCONDTM_UID_CODE.Height = 0;
objZNCONDTM_UID_CODE.Decimal_Point = 0;
// The "ADDNEW" status alone, unlike the "ADDNEW,UPDATE" lists further down, is this block's value
// for the key field.
objZNCONDTM_UID_CODE.STATUS_CODE = "ADDNEW";
objZNCONDTM_UID_CODE.Compulsory = true;
objZNCONDTM_UID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UID_CODE");
objZNCONDTM_UID_CODE.COLSPAN = 4;
objZNCONDTM_UID_CODE.ROWSPAN = 1;
objZNCONDTM_UID_CODE.Index = 102000;
objZNCONDTM_UID_CODE.NEW_LINE = true;
objZNCONDTM_UID_CODE.NEW_CELL = true;
objZNCONDTM_UID_CODE.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_UID_CODE);
objZNCONDTM_UID_CODE.Browser = objZNCONDTM_UID_CODEBrw;
objZNCONDTM_UID_CODEBrw.UGET_CODE = "UID_CODE";
objZNCONDTM_UID_CODEBrw.Data_Viewer = "";
objZNCONDTM_UID_CODEBrw.ACTIVE_FIELD = "ZUPRGHDM.UID_CODE";
// Overwrites the empty OnBlurEvents set above, so leaving the box calls RefreshData with the
// browser's UGET_CODE and this box's name.
objZNCONDTM_UID_CODE.OnBlurEvents = "RefreshData('UID_CODE','XREF','Txt_ZNCONDTM_UID_CODE');";
objZNCONDTM_UID_CODE.UGET_CODE = "UID_CODE";

objZNCONDTM_CONDI_NO.Name = "Txt_ZNCONDTM_CONDI_NO";
objZNCONDTM_CONDI_NO.OnBlurEvents = "";
objZNCONDTM_CONDI_NO.Length = 12;
objZNCONDTM_CONDI_NO.Height = 0;
objZNCONDTM_CONDI_NO.Decimal_Point = 0;
// CONDI_NO is HIDDEN and not compulsory; setValue can still fill it from the request.
objZNCONDTM_CONDI_NO.STATUS_CODE = "HIDDEN";
objZNCONDTM_CONDI_NO.Compulsory = false;
objZNCONDTM_CONDI_NO.Caption = _Captions.Caption(UID_CODE, "lbl_CONDI_NO");
objZNCONDTM_CONDI_NO.COLSPAN = 4;
objZNCONDTM_CONDI_NO.ROWSPAN = 1;
objZNCONDTM_CONDI_NO.Index = 103000;
objZNCONDTM_CONDI_NO.NEW_LINE = true;
objZNCONDTM_CONDI_NO.NEW_CELL = true;
objZNCONDTM_CONDI_NO.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_CONDI_NO);

objZNCONDTM_USQL_CODE.Name = "Txt_ZNCONDTM_USQL_CODE";
objZNCONDTM_USQL_CODE.OnBlurEvents = "";
objZNCONDTM_USQL_CODE.Length = 12;
objZNCONDTM_USQL_CODE.Height = 0;
objZNCONDTM_USQL_CODE.Decimal_Point = 0;
objZNCONDTM_USQL_CODE.STATUS_CODE = "ADDNEW";
objZNCONDTM_USQL_CODE.Compulsory = true;
objZNCONDTM_USQL_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USQL_CODE");
objZNCONDTM_USQL_CODE.COLSPAN = 4;
objZNCONDTM_USQL_CODE.ROWSPAN = 1;
objZNCONDTM_USQL_CODE.Index = 104000;
objZNCONDTM_USQL_CODE.NEW_LINE = true;
objZNCONDTM_USQL_CODE.NEW_CELL = true;
objZNCONDTM_USQL_CODE.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_USQL_CODE);

objZNCONDTM_ROLE_CODE.Name = "Txt_ZNCONDTM_ROLE_CODE";
objZNCONDTM_ROLE_CODE.OnBlurEvents = "";
objZNCONDTM_ROLE_CODE.Length = 12;
objZNCONDTM_ROLE_CODE.Height = 0;
objZNCONDTM_ROLE_CODE.Decimal_Point = 0;
objZNCONDTM_ROLE_CODE.STATUS_CODE = "ADDNEW,UPDATE";
objZNCONDTM_ROLE_CODE.Compulsory = true;
objZNCONDTM_ROLE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_ROLE_CODE");
objZNCONDTM_ROLE_CODE.COLSPAN = 4;
objZNCONDTM_ROLE_CODE.ROWSPAN = 1;
objZNCONDTM_ROLE_CODE.Index = 105000;
objZNCONDTM_ROLE_CODE.NEW_LINE = true;
objZNCONDTM_ROLE_CODE.NEW_CELL = true;
objZNCONDTM_ROLE_CODE.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_ROLE_CODE);
objZNCONDTM_ROLE_CODE.Browser = objZNCONDTM_ROLE_CODEBrw;
objZNCONDTM_ROLE_CODEBrw.UGET_CODE = "BXD20016A";
objZNCONDTM_ROLE_CODEBrw.Data_Viewer = "";
objZNCONDTM_ROLE_CODEBrw.ACTIVE_FIELD = "ZNROLETM.ROLE_CODE";
// Same blur pattern as UID_CODE, but with the "BXD20016A" code, matching the browser's UGET_CODE.
objZNCONDTM_ROLE_CODE.OnBlurEvents = "RefreshData('BXD20016A','XREF','Txt_ZNCONDTM_ROLE_CODE');";
objZNCONDTM_ROLE_CODE.UGET_CODE = "BXD20016A";

objZNCONDTM_LOGON_ID.Name = "Txt_ZNCONDTM_LOGON_ID";
objZNCONDTM_LOGON_ID.OnBlurEvents = "";
objZNCONDTM_LOGON_ID.Length = 10;
objZNCONDTM_LOGON_ID.Height = 0;
objZNCONDTM_LOGON_ID.Decimal_Point = 0;
objZNCONDTM_LOGON_ID.STATUS_CODE = "ADDNEW,UPDATE";
objZNCONDTM_LOGON_ID.Compulsory = true;
objZNCONDTM_LOGON_ID.Caption = _Captions.Caption(UID_CODE, "lbl_LOGON_ID");
objZNCONDTM_LOGON_ID.COLSPAN = 4;
objZNCONDTM_LOGON_ID.ROWSPAN = 1;
objZNCONDTM_LOGON_ID.Index = 106000;
objZNCONDTM_LOGON_ID.NEW_LINE = true;
objZNCONDTM_LOGON_ID.NEW_CELL = true;
objZNCONDTM_LOGON_ID.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_LOGON_ID);
objZNCONDTM_LOGON_ID.Browser = objZNCONDTM_LOGON_IDBrw;
objZNCONDTM_LOGON_IDBrw.UGET_CODE = "LOGON_ID";
objZNCONDTM_LOGON_IDBrw.Data_Viewer = "";
objZNCONDTM_LOGON_IDBrw.ACTIVE_FIELD = "ZNUSERTM.LOGON_ID";
objZNCONDTM_LOGON_ID.OnBlurEvents = "RefreshData('LOGON_ID','XREF','Txt_ZNCONDTM_LOGON_ID');";
objZNCONDTM_LOGON_ID.UGET_CODE = "LOGON_ID";

objZNCONDTM_CONDT_NAME01.Name = "Txt_ZNCONDTM_CONDT_NAME01";
objZNCONDTM_CONDT_NAME01.OnBlurEvents = "";
objZNCONDTM_CONDT_NAME01.Length = 40;
objZNCONDTM_CONDT_NAME01.Height = 0;
objZNCONDTM_CONDT_NAME01.Decimal_Point = 0;
objZNCONDTM_CONDT_NAME01.STATUS_CODE = "ADDNEW,UPDATE";
objZNCONDTM_CONDT_NAME01.Compulsory = true;
objZNCONDTM_CONDT_NAME01.Caption = _Captions.Caption(UID_CODE, "lbl_CONDT_NAME01");
objZNCONDTM_CONDT_NAME01.COLSPAN = 4;
objZNCONDTM_CONDT_NAME01.ROWSPAN = 1;
objZNCONDTM_CONDT_NAME01.Index = 107000;
objZNCONDTM_CONDT_NAME01.NEW_LINE = true;
objZNCONDTM_CONDT_NAME01.NEW_CELL = true;
objZNCONDTM_CONDT_NAME01.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_CONDT_NAME01);

// Both clause fields use memo boxes of length 60; only the WHERE clause is compulsory.
objZNCONDTM_WHERE_CLAUSE.Name = "Txt_ZNCONDTM_WHERE_CLAUSE";
objZNCONDTM_WHERE_CLAUSE.OnBlurEvents = "";
objZNCONDTM_WHERE_CLAUSE.Length = 60;
objZNCONDTM_WHERE_CLAUSE.Height = 0;
objZNCONDTM_WHERE_CLAUSE.Decimal_Point = 0;
objZNCONDTM_WHERE_CLAUSE.STATUS_CODE = "ADDNEW,UPDATE";
objZNCONDTM_WHERE_CLAUSE.Compulsory = true;
objZNCONDTM_WHERE_CLAUSE.Caption = _Captions.Caption(UID_CODE, "lbl_WHERE_CLAUSE");
objZNCONDTM_WHERE_CLAUSE.COLSPAN = 4;
objZNCONDTM_WHERE_CLAUSE.ROWSPAN = 1;
objZNCONDTM_WHERE_CLAUSE.Index = 111000;
objZNCONDTM_WHERE_CLAUSE.NEW_LINE = true;
objZNCONDTM_WHERE_CLAUSE.NEW_CELL = true;
objZNCONDTM_WHERE_CLAUSE.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_WHERE_CLAUSE);

objZNCONDTM_ORDER_CLAUSE.Name = "Txt_ZNCONDTM_ORDER_CLAUSE";
objZNCONDTM_ORDER_CLAUSE.OnBlurEvents = "";
objZNCONDTM_ORDER_CLAUSE.Length = 60;
objZNCONDTM_ORDER_CLAUSE.Height = 0;
objZNCONDTM_ORDER_CLAUSE.Decimal_Point = 0;
objZNCONDTM_ORDER_CLAUSE.STATUS_CODE = "ADDNEW,UPDATE";
objZNCONDTM_ORDER_CLAUSE.Compulsory = false;
objZNCONDTM_ORDER_CLAUSE.Caption = _Captions.Caption(UID_CODE, "lbl_ORDER_CLAUSE");
objZNCONDTM_ORDER_CLAUSE.COLSPAN = 4;
objZNCONDTM_ORDER_CLAUSE.ROWSPAN = 1;
objZNCONDTM_ORDER_CLAUSE.Index = 112000;
objZNCONDTM_ORDER_CLAUSE.NEW_LINE = true;
objZNCONDTM_ORDER_CLAUSE.NEW_CELL = true;
objZNCONDTM_ORDER_CLAUSE.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_ORDER_CLAUSE);

objZNCONDTM_ORDINAL.Name = "Txt_ZNCONDTM_ORDINAL";
objZNCONDTM_ORDINAL.OnBlurEvents = "";
objZNCONDTM_ORDINAL.Length = 10;
objZNCONDTM_ORDINAL.Height = 0;
objZNCONDTM_ORDINAL.Decimal_Point = 0;
objZNCONDTM_ORDINAL.STATUS_CODE = "ADDNEW,UPDATE";
objZNCONDTM_ORDINAL.Compulsory = false;
objZNCONDTM_ORDINAL.Caption = _Captions.Caption(UID_CODE, "lbl_ORDINAL");
objZNCONDTM_ORDINAL.COLSPAN = 1;
objZNCONDTM_ORDINAL.ROWSPAN = 1;
objZNCONDTM_ORDINAL.Index = 113000;
objZNCONDTM_ORDINAL.NEW_LINE = true;
objZNCONDTM_ORDINAL.NEW_CELL = true;
objZNCONDTM_ORDINAL.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_ORDINAL);

objZNCONDTM_ACTIVE_BIT.Name = "Txt_ZNCONDTM_ACTIVE_BIT";
objZNCONDTM_ACTIVE_BIT.OnBlurEvents = "";
objZNCONDTM_ACTIVE_BIT.Length = 0;
objZNCONDTM_ACTIVE_BIT.Height = 0;
objZNCONDTM_ACTIVE_BIT.Decimal_Point = 0;
objZNCONDTM_ACTIVE_BIT.STATUS_CODE = "ADDNEW,UPDATE";
objZNCONDTM_ACTIVE_BIT.Compulsory = true;
objZNCONDTM_ACTIVE_BIT.Caption = _Captions.Caption(UID_CODE, "lbl_ACTIVE_BIT");
objZNCONDTM_ACTIVE_BIT.COLSPAN = 1;
objZNCONDTM_ACTIVE_BIT.ROWSPAN = 1;
objZNCONDTM_ACTIVE_BIT.Index = 114000;
// The only fixed field here with NEW_LINE false; it follows ORDINAL, whose COLSPAN is 1.
objZNCONDTM_ACTIVE_BIT.NEW_LINE = false;
objZNCONDTM_ACTIVE_BIT.NEW_CELL = true;
objZNCONDTM_ACTIVE_BIT.LINE_REVEAL = false;
oXForm.AddObject(objZNCONDTM_ACTIVE_BIT);

// Processes the ZZCDF rows for UID_CODE; each row in ZZCDFS becomes one control added after the
// fixed fields.
objZZCDF.Process();

AComponent objCDFComponent;
foreach(VContexts v in objZZCDF.ZZCDFS) {

    // The CDF_TP_CODE row value picks the control: "D" a date box, "L" a check box, "N" a float
    // box, and any other value a text box.
    if(v.getValue("CDF_TP_CODE") == "D") {
        objCDFComponent = new WebDateBox();
    }
    else if(v.getValue("CDF_TP_CODE") == "L") {
        objCDFComponent = new WebCheckBox();
    }
    else if(v.getValue("CDF_TP_CODE") == "N") {
        objCDFComponent = new WebFloatBox();
    }
    else {
        objCDFComponent = new WebTextBox();
    }

        // The control name is "Txt_CDF_" plus CDF_CODE; length, decimals and status come from the
        // row, and Height is always 1.
        objCDFComponent.Name               = "Txt_CDF_"+v.getValue("CDF_CODE");
        objCDFComponent.Length             = v.getInteger("CDF_LENGTH");
        objCDFComponent.Height             = 1;
        objCDFComponent.Decimal_Point      = v.getInteger("DECIMAL_POINT");
        objCDFComponent.STATUS_CODE        = v.getValue("STATUS_CODE");
        // A nullable column gives a non-compulsory control, and vice versa.
        objCDFComponent.Compulsory         = !v.getBoolean("COLUMN_NULLABLE");
        // A non-empty LABEL_ID is looked up in captions; otherwise the row's CDF_NAME01 is shown
        // as it is.
        if(v.getValue("LABEL_ID") != "") {
            objCDFComponent.Caption            = _Captions.Caption(UID_CODE, v.getValue("LABEL_ID"));
        }
        else {
            objCDFComponent.Caption            = v.getValue("CDF_NAME01");
        }
        objCDFComponent.COLSPAN            = 1;
        objCDFComponent.ROWSPAN            = 1;
        // Unlike the fixed fields, the Index is the row's ORDINAL taken directly.
        objCDFComponent.Index              = v.getInteger("ORDINAL");
        objCDFComponent.NEW_LINE           = true;
        objCDFComponent.NEW_CELL           = true;
        objCDFComponent.LINE_REVEAL        = false;

    _ZZCDFElect.Add(objCDFComponent);
    oXForm.AddObject(objCDFComponent);
}

// The security and audit captions are added only when AccessRight grants "SECURITY_CODE" to the
// logged-on user for this screen. NEW_LINE is true on every other caption, so they form pairs per
// line.
if(_DocsPermission.AccessRight(UID_CODE, ZZLOGON_ID, "SECURITY_CODE"))
{
    objZNCONDTM_USECURITY_CODE1.NEW_LINE = true;
    objZNCONDTM_USECURITY_CODE1.Name = "Txt_ZNCONDTM_USECURITY_CODE1";
    objZNCONDTM_USECURITY_CODE1.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE1");
    oXForm.AuthObject(objZNCONDTM_USECURITY_CODE1);
    objZNCONDTM_USECURITY_CODE2.Name = "Txt_ZNCONDTM_USECURITY_CODE2";
    objZNCONDTM_USECURITY_CODE2.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE2");
    oXForm.AuthObject(objZNCONDTM_USECURITY_CODE2);
    objZNCONDTM_USECURITY_CODE3.NEW_LINE = true;
    objZNCONDTM_USECURITY_CODE3.Name = "Txt_ZNCONDTM_USECURITY_CODE3";
    objZNCONDTM_USECURITY_CODE3.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE3");
    oXForm.AuthObject(objZNCONDTM_USECURITY_CODE3);
    objZNCONDTM_USECURITY_CODE4.Name = "Txt_ZNCONDTM_USECURITY_CODE4";
    objZNCONDTM_USECURITY_CODE4.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE4");
    oXForm.AuthObject(objZNCONDTM_USECURITY_CODE4);
    objZNCONDTM_USECURITY_CODE5.NEW_LINE = true;
    objZNCONDTM_USECURITY_CODE5.Name = "Txt_ZNCONDTM_USECURITY_CODE5";
    objZNCONDTM_USECURITY_CODE5.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE5");
    oXForm.AuthObject(objZNCONDTM_USECURITY_CODE5);
    objZNCONDTM_USECURITY_CODE6.Name = "Txt_ZNCONDTM_USECURITY_CODE6";
    objZNCONDTM_USECURITY_CODE6.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_CODE6");
    oXForm.AuthObject(objZNCONDTM_USECURITY_CODE6);
    objZNCONDTM_USECURITY_RIGHT.NEW_LINE = true;
    objZNCONDTM_USECURITY_RIGHT.Name = "Txt_ZNCONDTM_USECURITY_RIGHT";
    objZNCONDTM_USECURITY_RIGHT.Caption = _Captions.Caption(UID_CODE, "lbl_USECURITY_RIGHT");
    oXForm.AuthObject(objZNCONDTM_USECURITY_RIGHT);
    objZNCONDTM_USTAGE_CODE.NEW_LINE = false;
    objZNCONDTM_USTAGE_CODE.Name = "Txt_ZNCONDTM_USTAGE_CODE";
    objZNCONDTM_USTAGE_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_USTAGE_CODE");
    oXForm.AuthObject(objZNCONDTM_USTAGE_CODE);
    objZNCONDTM_UZADD_DATE.NEW_LINE = true;
    objZNCONDTM_UZADD_DATE.Name = "Txt_ZNCONDTM_UZADD_DATE";
    objZNCONDTM_UZADD_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_DATE");
    oXForm.AuthObject(objZNCONDTM_UZADD_DATE);
    objZNCONDTM_UZADD_USER.Name = "Txt_ZNCONDTM_UZADD_USER";
    objZNCONDTM_UZADD_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZADD_USER");
    oXForm.AuthObject(objZNCONDTM_UZADD_USER);
    objZNCONDTM_UZCHG_DATE.NEW_LINE = true;
    objZNCONDTM_UZCHG_DATE.Name = "Txt_ZNCONDTM_UZCHG_DATE";
    objZNCONDTM_UZCHG_DATE.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_DATE");
    oXForm.AuthObject(objZNCONDTM_UZCHG_DATE);
    objZNCONDTM_UZCHG_USER.Name = "Txt_ZNCONDTM_UZCHG_USER";
    objZNCONDTM_UZCHG_USER.Caption = _Captions.Caption(UID_CODE, "lbl_UZCHG_USER");
    oXForm.AuthObject(objZNCONDTM_UZCHG_USER);
}

// Hidden directory box added with AddObject, not AuthObject, so it does not depend on the
// permission check.
objDATA_VFS_UXDIR_CODE.Name = "Txt_DATA_VFS_UXDIR_CODE";
objDATA_VFS_UXDIR_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_UXDIR_CODE");
objDATA_VFS_UXDIR_CODE.NEW_CELL = true;
objDATA_VFS_UXDIR_CODE.NEW_LINE = true;
objDATA_VFS_UXDIR_CODE.Index = 102002;
objDATA_VFS_UXDIR_CODE.STATUS_CODE = "HIDDEN";
oXForm.AddObject(objDATA_VFS_UXDIR_CODE);

objZNCONDTM_XUID_CODE.NEW_LINE = true;
objZNCONDTM_XUID_CODE.Name = "Txt_ZNCONDTM_XUID_CODE";
objZNCONDTM_XUID_CODE.Caption = _Captions.Caption(UID_CODE, "lbl_XUID_CODE");
objZNCONDTM_XUID_CODE.Text = "UID02176A";
oXForm.AuthObject(objZNCONDTM_XUID_CODE);

// Dependencies are processed and handed to the form only after every field, including the CDF
// ones, has been added.
oXDepend.Process();
oXForm.AddXDepend(oXDepend.Depends);

oWindow.AddWebForm(oXForm);

// Query sheet "Wxf" for query "QID02176A", in VIEW status with 15 rows per page. Its OnInit runs
// here, before WxfLook_Up is set.
_WebCellsPanel.ZZMUKI_EDITION = IXLELIN_EDITION;
_WebCellsPanel.Name = "Wxf";
_WebCellsPanel.UID_CODE = UID_CODE;
_WebCellsPanel.USQL_CODE = "QID02176A";
_WebCellsPanel.STATUS_CODE = "VIEW";
_WebCellsPanel.IsRender = true;
_WebCellsPanel.PageSize = 15;
_WebCellsPanel.OnInit(objHttpContext);

// 20200723_cells_lookup : Query Sheet need look_up = true -->
_WebCellsPanel.WxfLook_Up = true;
// USQL_CODE was set to a non-empty constant above, so the sheet is added to the window.
if (_WebCellsPanel.USQL_CODE != "") {
		oWindow.AddWxfPanel(_WebCellsPanel);
}

oWindow.DbName = DbName;
// Runs last in OnInit, after the tabs, lookup, form and query sheet have been attached.
oWindow.OnInit(objHttpContext);

}
/// <summary>
/// Uses Trans, oWindow, _WebCellsPanel and the view codes prepared by OnInit, so it must be called
/// after OnInit on the same instance.
/// </summary>
public void Render(System.Web.UI.HtmlTextWriter objTextWriter)  { // 20211006_create

// Passes the query sheet's view status and the current stage into the panel set before the window
// is rendered.
objWebPanels.setValue(UID_CODE, "view_status", _WebCellsPanel.VIEW_STATUS);
objWebPanels[UID_CODE, "stage"] = ZZVIEW_STAGEU_CODE;

// The "BASIC;" toolbar is built for this screen using DATA_STATUS, and its buttons become the
// window's toolbar at AddToolBar.
dbToolbar objToolbar = new dbToolbar();

objToolbar.BTNS_CODE="BASIC;";
objToolbar.UID_CODE = UID_CODE;
objToolbar.Trans = Trans;
objToolbar.DATA_STATUS = DATA_STATUS;
objToolbar.Process();
objWebBTNS = objToolbar.XWebBTNS;

//... Web buttons for File Management of current window
ZZBTNS objFilesActivityManager = new ZZBTNS();
objFilesActivityManager.BTNS_CODE = "UID02176A_FUNS;Basic_VFS";
objFilesActivityManager.UID_CODE = UID_CODE;
objFilesActivityManager.BTN_CLASS_CODE = "FUNS";
objFilesActivityManager.Trans = Trans;
objFilesActivityManager.Process();
if(objFilesActivityManager.BTNS != null) {
}

ZZBTNS objPrintLayoutActivity = new ZZBTNS();
objPrintLayoutActivity.BTNS_CODE = "ADVANCE;UID02176A";
objPrintLayoutActivity.UID_CODE = UID_CODE;
objPrintLayoutActivity.BTN_CLASS_CODE = "PRINT";
objPrintLayoutActivity.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;
objPrintLayoutActivity.Trans = Trans;
objPrintLayoutActivity.Process();

if(objPrintLayoutActivity.BTNS != null) {
}
oWindow.AddToolBar(objWebBTNS);

// The stage caption shows the current view stage, which getValue does not set.
objZNCONDTM_USTAGE_CODE.Text = ZZVIEW_STAGEU_CODE;

// Writes the view codes back into the status so they travel with the window.
_STATUS_DATA["ZZVIEW_STATUS_CODE"] = ZZVIEW_STATUS_CODE;
_STATUS_DATA["ZZVIEW_STAGEU_CODE"] = ZZVIEW_STAGEU_CODE;

oWindow.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
oWindow.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;

_WebCellsPanel.Trans = Trans;
_WebCellsPanel.VIEW_STATUS_CODE = ZZVIEW_STATUS_CODE;
_WebCellsPanel.VIEW_STAGEU_CODE = ZZVIEW_STAGEU_CODE;

// The window gets the status, an empty template, the shared Trans and the Exceptions list just
// before it writes its HTML.
oWindow.WindowsStatus = _STATUS_DATA;
oWindow.UID_CODE = UID_CODE;
oWindow.Template = "";
oWindow.Trans = Trans;
oWindow.Exceptions = Exceptions;
oWindow.Render(objTextWriter);

}

///<summary>Entity of panel UID02176A</summary>
public UID02176AE Entity {
    get { return _UID02176AEntity; }
    set { _UID02176AEntity = value; }
}

///<summary>Set of web panels</summary>
public Ixlelin.Framework.UI.WebPanels ZZPanels {
    get { return objWebPanels; }
    set { objWebPanels = value; }
}

///<summary>Quick lookup of the page, holding its option box</summary>
public Ixlelin.Framework.UI.WebLookup ZZLookup {
    get { return objWebLookup; }
    set { objWebLookup = value; }
}

/// <summary>
/// OnInit overwrites this with ZZGeneral.DbName().
/// </summary>
public string DbName {
    get { return _DbName; }
    set { _DbName = value; }
}

public string ZZLiveBlock {
    get { return _ZZLiveBlock; }
    set { _ZZLiveBlock = value; }
}

/// <summary>
/// OnInit overwrites this with the logon id that XLiveManagement returns for ZZLiveBlock.
/// </summary>
public string ZZLOGON_ID {
    get { return _ZZLOGON_ID; }
    set { _ZZLOGON_ID = value; }
}

public string ZZEventOpts {
    get { return _ZZEventOpts; }
    set { _ZZEventOpts = value; }
}

/// <summary>
/// Read from the status in OnInit and written back to it in Render, together with
/// ZZVIEW_STAGEU_CODE.
/// </summary>
public string ZZVIEW_STATUS_CODE {
    get { return _ZZVIEW_STATUS_CODE; }
    set { _ZZVIEW_STATUS_CODE = value; }
}

public string ZZVIEW_STAGEU_CODE {
    get { return _ZZVIEW_STAGEU_CODE; }
    set { _ZZVIEW_STAGEU_CODE = value; }
}

public string ZZEventStatus {
    get { return _ZZEventStatus; }
    set { _ZZEventStatus = value; }
}

public string ZZEventStage {
    get { return _ZZEventStage; }
    set { _ZZEventStage = value; }
}

public string ZZEventArgs {
    get { return _ZZEventArgs; }
    set { _ZZEventArgs = value; }
}

/// <summary>
/// OnInit replaces this with the status value, or with the XLiveManagement language when the status
/// has none.
/// </summary>
public string LOGON_LANG {
    get { return _LOGON_LANG; }
    set { _LOGON_LANG = value; }
}

public string ATVT_CODE {
    get { return _ATVT_CODE; }
    set { _ATVT_CODE = value; }
}

/// <summary>
/// Defaults to "NONE" and is read only when Render builds the toolbar.
/// </summary>
public string DATA_STATUS {
    get { return _DATA_STATUS; }
    set { _DATA_STATUS = value; }
}

/*End_Class*/}
/*$end*/}
