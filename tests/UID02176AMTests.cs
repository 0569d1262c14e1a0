/*
 * Tests the UID02176AM model against database rows that each test seeds through Condition or raw
 * Sql. Each test calls one model job, then checks the returned entity's Exceptions and fields, or
 * reads the stored row back. Filled builds an entity that passes every required-field check.
 * Errors flattens the Exceptions so that a whole error list is compared in one assertion. Move
 * drives Retrieves with a navigation code and turns either outcome into a single string.
 */
using System;
using System.Linq;
using System.Text;
using Ixlelin.Framework.Util;
using Ixlelin.UserPanel;
using Xunit;

namespace UID02176A.Tests
{
    public class UID02176AMTests : ScreenTest
    {
        /// <summary>
        /// Sets every field that Verify_reports_each_missing_field lists as required, so an entity
        /// built here raises no DataMiss. Callers then change only the name or key under test.
        /// </summary>
        private static UID02176AE Filled(string name)
        {
            return new UID02176AE { UID_CODE = "UID02176A", USQL_CODE = "QID02176A", ROLE_CODE = "ADMIN", LOGON_ID = "ADMIN",
                CONDT_NAME01 = name, WHERE_CLAUSE = "ACTIVE_BIT = 1", ACTIVE_BIT = true };
        }

        private static string[] Errors(UID02176AE entity)
        {
            // Joins each exception's name and logistic with one space, e.g. "CONDI_NO DataMiss",
            // so one Assert.Equal checks both the count and the order of errors.
            return entity.Exceptions.Select(e => e.Name + " " + e.Logistic).ToArray();
        }

        private string Move(UID02176AM model, string code, string from)
        {
            // The UDEF_CODE picks the direction (FIRST, NEXT, PREV, LAST), and CONDI_NO is the key
            // to move from.
            UID02176AE result = model.Retrieves(new XEventArgs { UDEF_CODE = code }, new UID02176AE { CONDI_NO = from });
            // Returns the reached key when DATA_STATUS_CODE is "Verified", otherwise the
            // comma-joined errors. This lets one string assert both a move and an end-of-data
            // report.
            return result.DATA_STATUS_CODE == "Verified" ? result.CONDI_NO : string.Join(",", Errors(result));
        }

        [Fact]
        public void AddNew_numbers_stamps_and_stores_the_condition()
        {
            // Gives the logon security code S1 and right 7, and gives S1 to the program, role and
            // user rows, so the stamped values can be checked below.
            Sql("UPDATE ZZLOGONTM SET SECURITY_CODE1 = 'S1', SECURITY_RIGHT = 7; UPDATE ZUPRGHDM SET ZSECURITY_CODE1 = 'S1'; "
                + "UPDATE ZNROLETM SET ZSECURITY_CODE1 = 'S1'; UPDATE ZNUSERTM SET ZSECURITY_CODE1 = 'S1'");
            UID02176AE result = Model().AddNew(Filled("Open orders"));
            Trans.Commit();

            Assert.Empty(result.Exceptions);
            // The first number on an empty table is twelve digits ending in 1.
            Assert.Equal("000000000001", result.CONDI_NO);
            Assert.Equal("S1", result.USECURITY_CODE1);
            // Reads name, add user, whether the add date is set (1 when it is), security code and
            // right as one pipe-joined string.
            Assert.Equal("Open orders|ADMIN|1|S1|7", Sql("SELECT CONDT_NAME01 || '|' || ZADD_USER || '|' || (ZADD_DATE IS NOT NULL) || '|' "
                + "|| ZSECURITY_CODE1 || '|' || ZSECURITY_RIGHT FROM ZNCONDTM WHERE CONDI_NO = @0", result.CONDI_NO));
        }

        [Fact]
        public void Update_stores_the_new_values_and_stamps_the_change()
        {
            Condition("000000000001", "Old name");
            UID02176AE entity = Filled("New name");
            entity.CONDI_NO = "000000000001";
            UID02176AE result = Model().Update(entity);
            Trans.Commit();

            Assert.Empty(result.Exceptions);
            Assert.Equal("ADMIN", result.UZCHG_USER);
            Assert.Equal("New name|ADMIN|1", Sql("SELECT CONDT_NAME01 || '|' || ZCHG_USER || '|' || (ZCHG_DATE IS NOT NULL) FROM ZNCONDTM"));
        }

        [Fact]
        public void Delete_removes_the_row()
        {
            Condition("000000000001", "Open orders");
            UID02176AE result = Model().Delete(new UID02176AE { CONDI_NO = "000000000001" });
            Trans.Commit();

            Assert.Empty(result.Exceptions);
            Assert.Equal(0L, Sql("SELECT COUNT(*) FROM ZNCONDTM"));
        }

        [Fact]
        public void Retrieves_moves_first_next_prev_and_last()
        {
            Condition("000000000001", "One");
            Condition("000000000002", "Two");
            Condition("000000000003", "Three");
            UID02176AM model = Model();

            Assert.Equal("000000000001", Move(model, "FIRST", ""));
            Assert.Equal("000000000002", Move(model, "NEXT", "000000000001"));
            // PREV from 3 gives 2 and NEXT from 1 gives 2, so both directions step one key rather
            // than jumping to an end.
            Assert.Equal("000000000002", Move(model, "PREV", "000000000003"));
            Assert.Equal("000000000003", Move(model, "LAST", ""));
        }

        [Fact]
        public void Retrieves_reports_the_ends_and_an_empty_table()
        {
            UID02176AM model = Model();
            // On an empty table both FIRST and LAST report DataBlank on CONDI_NO.
            Assert.Equal("CONDI_NO DataBlank", Move(model, "FIRST", ""));
            Assert.Equal("CONDI_NO DataBlank", Move(model, "LAST", ""));
            Trans.Commit();

            Condition("000000000001", "One");
            // With one row, NEXT from it reports DataEOF and PREV reports DataBOF.
            Assert.Equal("CONDI_NO DataEOF", Move(model, "NEXT", "000000000001"));
            Assert.Equal("CONDI_NO DataBOF", Move(model, "PREV", "000000000001"));
        }

        [Fact]
        public void Default_fills_stored_defaults_only_where_empty()
        {
            UID02176AM model = Model();
            // A blank entity gets ACTIVE_BIT true and ORDINAL 10, while CONDT_NAME01 stays an
            // empty string.
            UID02176AE result = model.Default(new UID02176AE());

            Assert.True(result.ACTIVE_BIT);
            Assert.Equal(10, result.ORDINAL);
            Assert.Equal("", result.CONDT_NAME01);
            // A preset ORDINAL of 5 is kept rather than replaced by the default 10.
            Assert.Equal(5, model.Default(new UID02176AE { ORDINAL = 5 }).ORDINAL);
        }

        [Fact]
        public void Search_gives_grid_rows_keyed_by_their_condition_number()
        {
            Condition("000000000001", "Open orders");
            Condition("000000000002", "Closed invoices");
            XEventArgs args = new XEventArgs { Top = 10 };
            // The ColumnName1/Value1 pair filters on CONDT_NAME01, so only the "Closed invoices"
            // row comes back.
            args.Data["ColumnName1"] = "CONDT_NAME01";
            args.Data["Value1"] = "Closed invoices";
            UID02176AM model = Model();
            UID02176AE result = model.Search(args, new UID02176AE());

            var row = Assert.Single(result.Wxf.Rows);
            Assert.Equal("Closed invoices", row["CONDT_NAME01"]);
            // PK_DATA is the UTF-8 text "CONDI_NO=<key>" encoded as Base64.
            Assert.Equal("CONDI_NO=000000000002", Encoding.UTF8.GetString(Convert.FromBase64String((string)row["PK_DATA"])));
            // Top = 1 caps an unfiltered search at one row even though two exist.
            Assert.Single(model.Search(new XEventArgs { Top = 1 }, new UID02176AE()).Wxf.Rows);
        }

        [Fact]
        public void Verify_reports_each_missing_field()
        {
            UID02176AE result = Model().Verify(new UID02176AE());

            // One DataMiss per required field, in this order.
            Assert.Equal(new[] { "UID_CODE DataMiss", "USQL_CODE DataMiss", "ROLE_CODE DataMiss", "LOGON_ID DataMiss",
                "CONDT_NAME01 DataMiss", "WHERE_CLAUSE DataMiss", "ACTIVE_BIT DataMiss" }, Errors(result));
        }

        [Fact]
        public void Verify_reports_an_unknown_program_role_and_user()
        {
            UID02176AE entity = Filled("Open orders");
            // USQL_CODE stays valid, so only the three fields set to "NOPE" report DataNotFd.
            entity.UID_CODE = entity.ROLE_CODE = entity.LOGON_ID = "NOPE";

            Assert.Equal(new[] { "UID_CODE DataNotFd", "ROLE_CODE DataNotFd", "LOGON_ID DataNotFd" }, Errors(Model().Verify(entity)));
        }

        [Fact]
        public void Each_job_needs_its_right()
        {
            Condition("000000000001", "Open orders");
            // With every right removed, each job reports its own Not…Right error under the program
            // code.
            Sql("DELETE FROM ZZRIGHTTM");
            UID02176AM model = Model();

            Assert.Equal("UID02176A NotAccessRight", Move(model, "FIRST", ""));
            Assert.Equal(new[] { "UID02176A NotAccessRight" }, Errors(model.Search(new XEventArgs(), new UID02176AE())));
            Assert.Equal(new[] { "UID02176A NotAddnewRight" }, Errors(model.AddNew(Filled("Open orders"))));
            Assert.Equal(new[] { "UID02176A NotUpdateRight" }, Errors(model.Update(new UID02176AE { CONDI_NO = "000000000001" })));
            Assert.Equal(new[] { "UID02176A NotDeleteRight" }, Errors(model.Delete(new UID02176AE { CONDI_NO = "000000000001" })));
        }

        [Fact]
        public void Update_and_delete_need_a_condition_number()
        {
            UID02176AM model = Model();

            // Filled sets no CONDI_NO, so Update reports only the missing key although all other
            // fields are valid.
            Assert.Equal(new[] { "CONDI_NO DataMiss" }, Errors(model.Update(Filled("Open orders"))));
            Assert.Equal(new[] { "CONDI_NO DataMiss" }, Errors(model.Delete(new UID02176AE())));
        }

        [Fact]
        public void Data_permission_keeps_out_rows_of_another_security_code()
        {
            Condition("000000000001", "Mine", "S1");
            Condition("000000000002", "Theirs", "S2");
            Sql("UPDATE ZZLOGONTM SET SECURITY_CODE1 = 'S1'");
            UID02176AM model = Model();

            // LAST stops at 1 because row 2 carries S2 and the logon has S1. Deleting row 2
            // reports DataNotFd instead of removing it.
            Assert.Equal("000000000001", Move(model, "LAST", ""));
            Assert.Equal(new[] { "CONDI_NO DataNotFd" }, Errors(model.Delete(new UID02176AE { CONDI_NO = "000000000002" })));
        }
    }
}
