/*
 * Handles the page events for ZNCONDTM condition records. Each handler passes the UID02176AV
 * view's entity to the UID02176AM model and copies the result back only on success. Process wraps
 * a request: it opens a writable StreamContext on the DbName set by OnInit and shares it with the
 * model. It then initialises the model and runs base.Process, rolling back on any exception and
 * always closing the context. Only the Default, Update, AddNew and Delete handlers commit, and
 * only when the returned Exceptions list is empty.
 */
using System;
using Dot.StreamObject;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Ixlelin.Framework;
using Ixlelin.Framework.UI;

namespace Ixlelin.UserPanel
{
    public class UID02176AUI : BaseAction
	{
        const string ZFILE_NAME = "UID02176AC";
        const string IXLELIN_EDITION = "MIN";

        /// <summary>
        /// One instance serves all handlers on this object, so Data entries added by a LOOKUP
        /// retrieve stay in it; OnUserDef overwrites only UDEF_CODE, Events, STATUS_CODE and
        /// Sender.
        /// </summary>
        private XEventArgs _XEventArgs = new XEventArgs();
        private UID02176AM _UID02176AM = new UID02176AM();

        private WebLookup objWebLookup = new WebLookup();
        private WebOption objWebOption = new WebOption();
        private WebCellsPanel oWebWxfPanel = new WebCellsPanel();

        private ZZCaptions _Captions = new ZZCaptions();

        private UID02176AV _UID02176AV = new UID02176AV();

        public UID02176AUI()
            : base()
		{
        }

        public override void OnRetrieve(string cDefined_Code)
        {
            // The defined code goes to the model as UDEF_CODE. So codes that no branch below
            // handles, such as "NEXT" from OnDelete, still reach Retrieves.
            _XEventArgs.UDEF_CODE = cDefined_Code;

            UID02176AE CurrEntity = _UID02176AV.Entity;

            if (cDefined_Code == "LOOKUP")
            {
                // An empty option means no column was chosen, so only the lookup text is stored and
                // the column stays empty.
                if (objWebOption.Text != "")
                {
                    if (objWebOption.Text != "ZZLOOKUP_ANY_COLUMN")
                    {
                        // The chosen column becomes the Data key with the lookup text as its
                        // value; for example, option LOGON_ID with text abc gives Data["LOGON_ID"]
                        // = "abc". The panel keeps both so ACTIVETAB can restore them.
                        _XEventArgs.Data[objWebOption.Text] = objWebLookup.Text;
                        _UID02176AV.ZZPanels["UID02176A", "lookup"] = objWebLookup.Text;
                        _UID02176AV.ZZPanels["UID02176A", "column"] = objWebOption.Text;
                    }
                    else
                    {
                        // The lookup text is matched on any of these columns; only the marker string
                        // is stored for the column.
                        string cColumn_List = "";
                        // Each name is prefixed with ';', so the key starts with a separator and
                        // lists eight columns, UID_CODE through ORDER_CLAUSE.
                        cColumn_List += ";ZNCONDTM.UID_CODE";
                        cColumn_List += ";ZNCONDTM.CONDI_NO";
                        cColumn_List += ";ZNCONDTM.USQL_CODE";
                        cColumn_List += ";ZNCONDTM.ROLE_CODE";
                        cColumn_List += ";ZNCONDTM.LOGON_ID";
                        cColumn_List += ";ZNCONDTM.CONDT_NAME01";
                        cColumn_List += ";ZNCONDTM.WHERE_CLAUSE";
                        cColumn_List += ";ZNCONDTM.ORDER_CLAUSE";
                        _XEventArgs.Data[cColumn_List] = objWebLookup.Text;
                        _UID02176AV.ZZPanels["UID02176A", "lookup"] = objWebLookup.Text;
                        _UID02176AV.ZZPanels["UID02176A", "column"] = "ZZLOOKUP_ANY_COLUMN";
                    }
                }
                else
                {
                    _UID02176AV.ZZPanels["UID02176A", "lookup"] = objWebLookup.Text;
                    _UID02176AV.ZZPanels["UID02176A", "column"] = objWebOption.Text;
                }
            }
            else if (cDefined_Code == "PICKUP")
            {
                // The options are split into pieces on '|' and each piece into key and value on
                // '=', with DecodeBase64 set. Only the CONDI_NO entry is used.
                Spliter loSpliter = new Spliter(_UID02176AV.ZZEventOpts);
                loSpliter.Separator = '|';
                loSpliter.Separatorb = '=';
                loSpliter.DecodeBase64 = true;
                loSpliter.Split();
                CurrEntity.CONDI_NO = loSpliter["CONDI_NO"];
            }

            else if (cDefined_Code == "ACTIVETAB")
            {
                // Returning to this tab restores the lookup text, column, stage and view status
                // saved under the UID02176A panel key.
                objWebLookup.Text = _UID02176AV.ZZPanels["UID02176A", "lookup"];
                objWebOption.Text = _UID02176AV.ZZPanels["UID02176A", "column"];

                _UID02176AV.ZZEventStage = _UID02176AV.ZZPanels["UID02176A", "stage"];

                oWebWxfPanel.VIEW_STATUS = _UID02176AV.ZZPanels.getVContexts("UID02176A", "view_status");
                CurrEntity.UID_CODE = _UID02176AV.ZZPanels["UID02604A", "XUID_CODE"];
            }
            // Runs for every defined code, so each retrieve takes UID_CODE from the XUID_CODE
            // value stored under the UID02604A panel key, replacing the entity's own value.
            CurrEntity.UID_CODE = _UID02176AV.ZZPanels["UID02604A", "XUID_CODE"];
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE1 ");
            UID02176AE ResultEntity = _UID02176AM.Retrieves(_XEventArgs, CurrEntity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + ResultEntity.DATA_STATUS_CODE);
            foreach (LogisticException f in ResultEntity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + f.Name + " - " + f.Logistic + " - " + f.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + ResultEntity.Exceptions.Count);
            ZZTrace.Debug(ZFILE_NAME, ResultEntity.CONDI_NO);

            // Both branches apply the same rule. The view's entity and status change only when the
            // result is "Verified"; otherwise the view keeps its previous entity.
            if (cDefined_Code == "LOOKUP")
            {
                if (ResultEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02176AV.Entity = ResultEntity;
                    _UID02176AV.ZZVIEW_STATUS_CODE = _UID02176AV.ZZEventStatus;
                    _UID02176AV.ZZVIEW_STAGEU_CODE = _UID02176AV.ZZEventStage;
                }
            }
            else
            {
                if (ResultEntity.DATA_STATUS_CODE == "Verified")
                {
                    _UID02176AV.Entity = ResultEntity;
                    _UID02176AV.ZZVIEW_STATUS_CODE = _UID02176AV.ZZEventStatus;
                    _UID02176AV.ZZVIEW_STAGEU_CODE = _UID02176AV.ZZEventStage;
                }
            }

            // Copied even on failure so the page shows the model's errors, replacing any list left
            // by an earlier step.
            _UID02176AV.Exceptions = ResultEntity.Exceptions;
        }

        public override void OnDefault()
        {
            UID02176AE ResultEntity = _UID02176AM.Default(_UID02176AV.Entity);
            // Commits only on an empty exception list; on errors nothing is committed, and
            // Process's finally block closes the context.
            if (ResultEntity.Exceptions.Count == 0)
            {
                base.Trans.Commit();
                _UID02176AV.Entity = ResultEntity;
                _UID02176AV.ZZVIEW_STATUS_CODE = _UID02176AV.ZZEventStatus;
                _UID02176AV.ZZVIEW_STAGEU_CODE = _UID02176AV.ZZEventStage;
            }

            _UID02176AV.Exceptions = ResultEntity.Exceptions;
        }

        public override void OnUpdate()
        {
            UID02176AE ResultEntity = _UID02176AM.Update(_UID02176AV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + ResultEntity.DATA_STATUS_CODE);
            foreach (LogisticException f in ResultEntity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + f.Name + " - " + f.Logistic + " - " + f.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + ResultEntity.Exceptions.Count);
            if (ResultEntity.Exceptions.Count == 0)
            {
                base.Trans.Commit();
                _UID02176AV.Entity = ResultEntity;
                _UID02176AV.ZZVIEW_STATUS_CODE = _UID02176AV.ZZEventStatus;
                _UID02176AV.ZZVIEW_STAGEU_CODE = _UID02176AV.ZZEventStage;
            }

            _UID02176AV.Exceptions = ResultEntity.Exceptions;
        }

        public override void OnAddNew()
        {
            UID02176AE ResultEntity = _UID02176AM.AddNew(_UID02176AV.Entity);
            ZZTrace.Debug(ZFILE_NAME, "...123456...DATA_STATUS_CODE2 " + ResultEntity.DATA_STATUS_CODE);
            foreach (LogisticException f in ResultEntity.Exceptions)
            {
                ZZTrace.Debug(ZFILE_NAME, "...123456...Exceptions " + f.Name + " - " + f.Logistic + " - " + f.Refx);
            }
            ZZTrace.Debug(ZFILE_NAME, "...123456...Count " + ResultEntity.Exceptions.Count);
            if (ResultEntity.Exceptions.Count == 0)
            {
                base.Trans.Commit();
                _UID02176AV.Entity = ResultEntity;
                _UID02176AV.ZZVIEW_STATUS_CODE = _UID02176AV.ZZEventStatus;
                _UID02176AV.ZZVIEW_STAGEU_CODE = _UID02176AV.ZZEventStage;
            }

            _UID02176AV.Exceptions = ResultEntity.Exceptions;
        }

        public override void OnDelete()
        {
            UID02176AE ResultEntity = _UID02176AM.Delete(_UID02176AV.Entity);
            if (ResultEntity.Exceptions.Count == 0)
            {
                base.Trans.Commit();
                // Reloads with "NEXT", which matches no branch in OnRetrieve, so only UID_CODE is
                // set before Retrieves. The view entity changes only if that result is "Verified".
                OnRetrieve("NEXT");
                _UID02176AV.ZZVIEW_STATUS_CODE = _UID02176AV.ZZEventStatus;
                _UID02176AV.ZZVIEW_STAGEU_CODE = _UID02176AV.ZZEventStage;
            }


            // Overwrites the list OnRetrieve just stored, so after a committed delete the view
            // shows the delete's empty list, not the reload's.
            _UID02176AV.Exceptions = ResultEntity.Exceptions;
        }

        public override void OnUserDef(string cAction_Code, string cDefined_Code)
        {
            _XEventArgs.UDEF_CODE = cDefined_Code;
            _XEventArgs.Events = cAction_Code;
            _XEventArgs.STATUS_CODE = _UID02176AV.ZZVIEW_STATUS_CODE;
            _XEventArgs.Sender = "UID02176A";
            UID02176AE ResultEntity = _UID02176AM.UserDefine(_XEventArgs, _UID02176AV.Entity);
            // Unlike the write handlers, this never calls Commit; it only takes the entity when
            // the list is empty.
            if (ResultEntity.Exceptions.Count == 0)
            {
                _UID02176AV.Entity = ResultEntity;
                _UID02176AV.ZZVIEW_STATUS_CODE = _UID02176AV.ZZEventStatus;
                _UID02176AV.ZZVIEW_STAGEU_CODE = _UID02176AV.ZZEventStage;
                ZZTrace.Debug(ZFILE_NAME, cAction_Code + "," + cDefined_Code);
            }

            _UID02176AV.Exceptions = ResultEntity.Exceptions;
        }

        public override void Process()
        {
            try
            {
                // A new context is opened per call and handed to the model before Initialize, so
                // the model works in the same transaction the handlers commit.
                base.Trans = new StreamContext(base.DbName);
                base.Trans.Writeable = true;
                _UID02176AM.Trans = base.Trans;
                _UID02176AM.ZZLiveBlock = _UID02176AV.ZZLiveBlock;

                _UID02176AM.Initialize();

                base.Process();
                ZZTrace.Debug(ZFILE_NAME, "Process");
            }
            catch (LogisticException objException)
            {
                // Business errors reach the view unchanged. A failing rollback is only traced, so
                // the original error stays the one shown.
                _UID02176AV.Exceptions.Add(objException);
                ZZTrace.Error(ZFILE_NAME, objException);
                try
                {
                    base.Trans.RollBack();
                }
                catch (System.Exception ex)
                {
                    ZZTrace.Error(ZFILE_NAME, ex);
                }
            }
            catch (System.Exception objException)
            {
                // Any other exception reaches the view only as a generic SystemError entry, and
                // the real one goes to the trace. Rollback errors here are ignored.
                _UID02176AV.Exceptions.Add(new LogisticException("UID02176A", "SystemError", ""));
                ZZTrace.Error(ZFILE_NAME, objException);

                try
                {
                    base.Trans.RollBack();
                }
                catch (System.Exception)
                {
                }
            }
            finally
            {
                base.Trans.Close();
                ZZTrace.Debug(ZFILE_NAME, "Finally");
            }
        }

        public override void OnInit(HttpContext objHttpContext)
        {
            _UID02176AV.OnInit(objHttpContext);
            // Replaces the placeholder controls with the view's lookup box and its option list, so
            // OnRetrieve reads what the page holds.
            objWebLookup = _UID02176AV.ZZLookup;
            objWebOption = objWebLookup.XWebOption;
            base.DbName = _UID02176AV.DbName;
            base.ZZEventArgs = _UID02176AV.ZZEventArgs;
            base.ZZVIEW_STATUS_CODE = _UID02176AV.ZZVIEW_STATUS_CODE;

            _UID02176AM.ZZLOGON_ID = _UID02176AV.ZZLOGON_ID;
            // Called last, after the database name, event arguments, status and logon id have been
            // copied.
            _UID02176AV.setValue();
        }

        public override void Render(HtmlTextWriter objTextWriter)
        {
            _UID02176AV.getValue();
            _UID02176AV.Render(objTextWriter);
        }
	}
}
