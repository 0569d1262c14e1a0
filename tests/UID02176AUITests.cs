/*
 * Tests the UID02176A page by posting form-encoded strings through Page and reading the rendered
 * HTML. ZZEventArgs names the event, ZZEventStatus and ZZVIEW_STATUS_CODE carry the view mode, and
 * Txt_ZNCONDTM_ fields carry record values. Record holds every required field except CONDT_NAME01
 * and CONDI_NO, so tests append the name and key they need. Shown reads the CONDI_NO rendered in
 * the form, which is how most tests tell which condition the page displays.
 */
using System;
using System.Text.RegularExpressions;
using Xunit;

namespace UID02176A.Tests
{
    public class UID02176AUITests : ScreenTest
    {
        /// <summary>
        /// %3D is the URL-encoded '=', so WHERE_CLAUSE posts as ACTIVE_BIT=1.
        /// </summary>
        private const string Record = "Txt_ZNCONDTM_UID_CODE=UID02176A&Txt_ZNCONDTM_USQL_CODE=QID02176A&Txt_ZNCONDTM_ROLE_CODE=ADMIN"
            + "&Txt_ZNCONDTM_LOGON_ID=ADMIN&Txt_ZNCONDTM_WHERE_CLAUSE=ACTIVE_BIT%3D1&Txt_ZNCONDTM_ACTIVE_BIT=True";

        private static string Shown(string page)
        {
            // Yields an empty string when the input is absent, because a failed match's group
            // value is empty.
            return Regex.Match(page, "name=\"Txt_ZNCONDTM_CONDI_NO\" value=\"([^\"]*)\"").Groups[1].Value;
        }

        [Fact]
        public void Opening_shows_the_first_condition_with_its_captions()
        {
            Condition("000000000001", "Open orders");
            Condition("000000000002", "Closed invoices");
            // An empty post opens the lowest-numbered condition.
            string page = Page("");

            Assert.Equal("000000000001", Shown(page));
            Assert.Contains("Condition name* " + "<input type=\"text\" " + Field("Txt_ZNCONDTM_CONDT_NAME01", "Open orders"), page);
        }

        [Fact]
        public void New_then_save_adds_a_condition_and_shows_it()
        {
            // DEFAULT with status ADDNEW renders the form in ADDNEW mode. The save that follows
            // carries that mode back in ZZVIEW_STATUS_CODE.
            Assert.Contains(Field("ZZVIEW_STATUS_CODE", "ADDNEW"), Page("ZZEventArgs=DEFAULT&ZZEventStatus=ADDNEW"));
            string page = Page("ZZEventArgs=SAVE&ZZEventStatus=VIEW&ZZVIEW_STATUS_CODE=ADDNEW&Txt_ZNCONDTM_CONDT_NAME01=Open+orders&" + Record);

            Assert.Equal("000000000001", Shown(page));
            Assert.Contains(Field("ZZVIEW_STATUS_CODE", "VIEW"), page);
            Assert.Equal("Open orders", Sql("SELECT CONDT_NAME01 FROM ZNCONDTM WHERE CONDI_NO = '000000000001'"));

            // The first save succeeded with ZZKEYTM present. Once it is dropped, the same add-new
            // save renders "UID02176A SystemError".
            Sql("DROP TABLE ZZKEYTM");
            Assert.Contains("UID02176A SystemError", Page("ZZEventArgs=SAVE&ZZEventStatus=VIEW&ZZVIEW_STATUS_CODE=ADDNEW&Txt_ZNCONDTM_CONDT_NAME01=Late+orders&" + Record));
        }

        [Fact]
        public void Edit_then_save_stores_a_changed_name()
        {
            Condition("000000000001", "Open orders");
            // An empty ZZEventArgs with status UPDATE only switches the mode. The save then posts
            // mode UPDATE together with the key.
            Assert.Contains(Field("ZZVIEW_STATUS_CODE", "UPDATE"), Page("ZZEventArgs=&ZZEventStatus=UPDATE&Txt_ZNCONDTM_CONDI_NO=000000000001"));
            Page("ZZEventArgs=SAVE&ZZEventStatus=VIEW&ZZVIEW_STATUS_CODE=UPDATE&Txt_ZNCONDTM_CONDI_NO=000000000001"
                + "&Txt_ZNCONDTM_CONDT_NAME01=Late+orders&" + Record);

            Assert.Equal("Late orders", Sql("SELECT CONDT_NAME01 FROM ZNCONDTM WHERE CONDI_NO = '000000000001'"));
        }

        [Fact]
        public void Delete_removes_the_condition_and_shows_the_next()
        {
            Condition("000000000001", "Open orders");
            Condition("000000000002", "Closed invoices");
            string page = Page("ZZEventArgs=DELETE&ZZEventStatus=VIEW&Txt_ZNCONDTM_CONDI_NO=000000000001");

            // After condition 1 is deleted, the page shows 2, the next remaining one.
            Assert.Equal("000000000002", Shown(page));
            Assert.Equal(1L, Sql("SELECT COUNT(*) FROM ZNCONDTM"));
        }

        [Fact]
        public void Pick_with_a_grid_row_shows_that_condition()
        {
            Condition("000000000001", "Open orders");
            Condition("000000000002", "Closed invoices");
            // Each grid row renders a ZZPost('PICKUP','VIEW',…) call, and its third argument is
            // captured. Index 1 is the second row, which is posted back escaped as ZZEventOpts.
            MatchCollection picks = Regex.Matches(Page(""), "ZZPost\\('PICKUP','VIEW','([^']*)'\\)");

            Assert.Equal("000000000002", Shown(Page("ZZEventArgs=PICKUP&ZZEventStatus=VIEW&ZZEventOpts=" + Uri.EscapeDataString(picks[1].Groups[1].Value))));
        }

        [Fact]
        public void A_link_opens_its_condition()
        {
            Condition("000000000001", "Open orders");
            Condition("000000000002", "Closed invoices");

            // A lnk_ field carrying the key opens that condition directly.
            Assert.Equal("000000000002", Shown(Page("lnk_ZNCONDTM_CONDI_NO=000000000002")));
        }

        [Fact]
        public void ActiveTab_restores_the_panels_and_keeps_to_the_program_of_panel_UID02604A()
        {
            Condition("000000000001", "Open orders");
            Condition("000000000002", "Closed invoices");
            // Moves condition 2 to program UID02604A. The posted ZZPanel.<panel>.<name> fields
            // then supply that program and the lookup text, column and stage, which the page
            // restores into their inputs.
            Sql("UPDATE ZNCONDTM SET UID_CODE = 'UID02604A' WHERE CONDI_NO = '000000000002'");
            string page = Page("ZZEventArgs=ACTIVETAB&ZZEventStatus=VIEW&ZZPanel.UID02176A.lookup=orders"
                + "&ZZPanel.UID02176A.column=ZNCONDTM.CONDT_NAME01&ZZPanel.UID02176A.stage=S2&ZZPanel.UID02604A.XUID_CODE=UID02604A");

            Assert.Equal("000000000002", Shown(page));
            Assert.Contains(Field("Txt_Quick_Lookup", "orders"), page);
            Assert.Contains(Field("Txt_Quick_Field", "ZNCONDTM.CONDT_NAME01"), page);
            Assert.Contains(Field("ZZVIEW_STAGEU_CODE", "S2"), page);
        }

        [Fact]
        public void A_user_defined_event_takes_its_event_status()
        {
            Condition("000000000001", "Open orders");
            // A USERDEF event posted with status UPDATE while the view is VIEW switches the page
            // to UPDATE.
            string page = Page("ZZEventArgs=USERDEF:PRINT:A4&ZZEventStatus=UPDATE&ZZVIEW_STATUS_CODE=VIEW&Txt_ZNCONDTM_CONDI_NO=000000000001");

            Assert.Contains(Field("ZZVIEW_STATUS_CODE", "UPDATE"), page);
        }

        [Fact]
        public void Save_with_an_empty_required_field_shows_DataMiss_and_keeps_the_typed_values()
        {
            // Record lacks CONDT_NAME01, so the save fails. The page shows DataMiss, stays in
            // ADDNEW, re-renders the typed ROLE_CODE and inserts no row.
            string page = Page("ZZEventArgs=SAVE&ZZEventStatus=VIEW&ZZVIEW_STATUS_CODE=ADDNEW&" + Record);

            Assert.Contains("CONDT_NAME01 DataMiss", page);
            Assert.Contains(Field("ZZVIEW_STATUS_CODE", "ADDNEW"), page);
            Assert.Contains(Field("Txt_ZNCONDTM_ROLE_CODE", "ADMIN"), page);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM ZNCONDTM"));
        }

        [Fact]
        public void Security_and_audit_captions_need_the_SECURITY_CODE_right()
        {
            Condition("000000000001", "Open orders");
            Assert.Contains("id=\"Txt_ZNCONDTM_UZADD_USER\"", Page(""));

            // Removing only the SECURITY_CODE right hides both the security input and the audit
            // input that showed before.
            Sql("DELETE FROM ZZRIGHTTM WHERE RIGHT_CODE = 'SECURITY_CODE'");
            string page = Page("");
            Assert.DoesNotContain("Txt_ZNCONDTM_USECURITY_CODE1", page);
            Assert.DoesNotContain("Txt_ZNCONDTM_UZADD_USER", page);
        }

        [Fact]
        public void Lookup_shows_the_condition_holding_the_text_on_any_or_the_chosen_column()
        {
            Condition("000000000001", "Open orders");
            Condition("000000000002", "Closed invoices");
            const string Lookup = "ZZEventArgs=LOOKUP&ZZEventStatus=VIEW&Txt_ZNCONDTM_CONDI_NO=000000000001&Txt_Quick_Lookup=";

            // Matching ignores case: "INVOICES" on any column and "invoices" on CONDT_NAME01 both
            // find 2. "nowhere" leaves the posted 1 shown.
            Assert.Equal("000000000002", Shown(Page(Lookup + "INVOICES")));
            Assert.Equal("000000000002", Shown(Page(Lookup + "invoices&Txt_Quick_Field=ZNCONDTM.CONDT_NAME01")));
            Assert.Equal("000000000001", Shown(Page(Lookup + "nowhere")));
            // An empty Txt_Quick_Field renders the column panel field empty.
            Assert.Contains(Field("ZZPanel.UID02176A.column", ""), Page(Lookup + "invoices&Txt_Quick_Field="));
        }

        [Fact]
        public void Custom_fields_get_the_control_of_their_type_in_ordinal_place()
        {
            // Types D, L, N and C render as date, checkbox, number and text inputs. The ordinals
            // place these fields after CONDT_NAME01 and before WHERE_CLAUSE.
            Sql("INSERT INTO ZZCDFTM (UID_CODE, CDF_CODE, CDF_TP_CODE, CDF_NAME01, ORDINAL) VALUES ('UID02176A', 'DUE', 'D', 'Due', 108000), "
                + "('UID02176A', 'FLAG', 'L', 'Flag', 108001), ('UID02176A', 'RATE', 'N', 'Rate', 108002), ('UID02176A', 'NOTE', 'C', 'Note', 108003)");
            string page = Page("");

            Assert.Matches("Due <input type=\"date\" name=\"Txt_CDF_DUE\".*Flag <input type=\"checkbox\" name=\"Txt_CDF_FLAG\""
                + ".*Rate <input type=\"number\" name=\"Txt_CDF_RATE\".*Note <input type=\"text\" name=\"Txt_CDF_NOTE\"", page);
            Assert.True(page.IndexOf("Txt_ZNCONDTM_CONDT_NAME01") < page.IndexOf("Txt_CDF_DUE"));
            Assert.True(page.IndexOf("Txt_CDF_NOTE") < page.IndexOf("Txt_ZNCONDTM_WHERE_CLAUSE"));
        }
    }
}
