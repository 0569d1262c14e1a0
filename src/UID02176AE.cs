/*
 * Holds one ZNCONDTM record plus working state that the UI action reads after each model call.
 * Only the properties carrying AttributeMapping map onto ZNCONDTM columns. The rest are unmapped:
 * the status codes, the Exceptions list, PK_DATA and the security and audit fields. Every string
 * starts as an empty string, and the list and Wxf are created here, so a new instance has no null
 * members until one is assigned.
 */
using System.Collections.Generic;
using Dot.StreamObject;
using Ixlelin.Framework.Util;

namespace Ixlelin.UserPanel
{
    public class UID02176AE : EntityObject
    {
        /// <summary>
        /// All mapped properties name ZNCONDTM. The UI lookup searches the eight string columns
        /// from UID_CODE through ORDER_CLAUSE, but not ORDINAL or ACTIVE_BIT.
        /// </summary>
        private string _UID_CODE = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "UID_CODE")]
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value; }
        }

        /// <summary>
        /// CONDI_NO is the only value built into PK_DATA. The UI's PICKUP event fills it from the
        /// event options, so for those paths it acts as the record key.
        /// </summary>
        private string _CONDI_NO = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "CONDI_NO")]
        public string CONDI_NO
        {
            get { return _CONDI_NO; }
            set { _CONDI_NO = value; }
        }

        private string _USQL_CODE = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "USQL_CODE")]
        public string USQL_CODE
        {
            get { return _USQL_CODE; }
            set { _USQL_CODE = value; }
        }

        private string _ROLE_CODE = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ROLE_CODE")]
        public string ROLE_CODE
        {
            get { return _ROLE_CODE; }
            set { _ROLE_CODE = value; }
        }

        private string _LOGON_ID = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "LOGON_ID")]
        public string LOGON_ID
        {
            get { return _LOGON_ID; }
            set { _LOGON_ID = value; }
        }

        private string _CONDT_NAME01 = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "CONDT_NAME01")]
        public string CONDT_NAME01
        {
            get { return _CONDT_NAME01; }
            set { _CONDT_NAME01 = value; }
        }

        private string _WHERE_CLAUSE = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "WHERE_CLAUSE")]
        public string WHERE_CLAUSE
        {
            get { return _WHERE_CLAUSE; }
            set { _WHERE_CLAUSE = value; }
        }

        private string _ORDER_CLAUSE = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ORDER_CLAUSE")]
        public string ORDER_CLAUSE
        {
            get { return _ORDER_CLAUSE; }
            set { _ORDER_CLAUSE = value; }
        }

        /// <summary>
        /// ORDINAL and ACTIVE_BIT are the only mapped members that are not strings; they default to
        /// 0 and false.
        /// </summary>
        private int _ORDINAL = 0;
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ORDINAL")]
        public int ORDINAL
        {
            get { return _ORDINAL; }
            set { _ORDINAL = value; }
        }

        private bool _ACTIVE_BIT = false;
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ACTIVE_BIT")]
        public bool ACTIVE_BIT
        {
            get { return _ACTIVE_BIT; }
            set { _ACTIVE_BIT = value; }
        }

        /// <summary>
        /// The UI action treats an empty list as success. It commits and takes the entity into the
        /// view only when Count is 0, and copies the list to the view either way.
        /// </summary>
        public List<LogisticException> Exceptions = new List<LogisticException>();

        /// <summary>
        /// The UI's retrieve accepts a returned entity only when this is exactly "Verified", so an
        /// entity left at its default is not taken.
        /// </summary>
        private string _DATA_STATUS_CODE = "";
        public string DATA_STATUS_CODE
        {
            get { return _DATA_STATUS_CODE; }
            set { _DATA_STATUS_CODE = value; }
        }

        private string _DATA_ATVT_CODE = "";
        public string DATA_ATVT_CODE
        {
            get { return _DATA_ATVT_CODE; }
            set { _DATA_ATVT_CODE = value; }
        }

        private string _ATVT_CODE = "";
        public string ATVT_CODE
        {
            get { return _ATVT_CODE; }
            set { _ATVT_CODE = value; }
        }

        private string _P_DATA = "";
        public string P_DATA
        {
            get { return _P_DATA; }
            set { _P_DATA = value; }
        }

        private Wxf _Wxf = new Wxf();
        public Wxf Wxf
        {
            get { return _Wxf; }
            set { _Wxf = value; }
        }

        /// <summary>
        /// Built on each read and never stored. For CONDI_NO "15", the text handed to the encoder
        /// is "CONDI_NO=15". That key=value form is what the UI's PICKUP handler splits on '=' and
        /// reads back under the key CONDI_NO.
        /// </summary>
        public string PK_DATA
        {
            get
            {
                return (ZZGeneral.Base64Encoder("CONDI_NO=" + this.CONDI_NO));
            }
        }

        private string _USECURITY_CODE1 = "";
        public string USECURITY_CODE1
        {
            get { return _USECURITY_CODE1; }
            set { _USECURITY_CODE1 = value; }
        }

        private string _USECURITY_CODE2 = "";
        public string USECURITY_CODE2
        {
            get { return _USECURITY_CODE2; }
            set { _USECURITY_CODE2 = value; }
        }

        private string _USECURITY_CODE3 = "";
        public string USECURITY_CODE3
        {
            get { return _USECURITY_CODE3; }
            set { _USECURITY_CODE3 = value; }
        }

        private string _USECURITY_CODE4 = "";
        public string USECURITY_CODE4
        {
            get { return _USECURITY_CODE4; }
            set { _USECURITY_CODE4 = value; }
        }

        private string _USECURITY_CODE5 = "";
        public string USECURITY_CODE5
        {
            get { return _USECURITY_CODE5; }
            set { _USECURITY_CODE5 = value; }
        }

        private string _USECURITY_CODE6 = "";
        public string USECURITY_CODE6
        {
            get { return _USECURITY_CODE6; }
            set { _USECURITY_CODE6 = value; }
        }

        /// <summary>
        /// Starts at 50 rather than 0, so an entity that never has this set still carries that
        /// value.
        /// </summary>
        private int _USECURITY_RIGHT = 50;
        public int USECURITY_RIGHT
        {
            get { return _USECURITY_RIGHT; }
            set { _USECURITY_RIGHT = value; }
        }

        /// <summary>
        /// The add and change stamps are kept as strings and none of them is mapped to a column.
        /// </summary>
        private string _UZADD_DATE = "";
        public string UZADD_DATE
        {
            get { return _UZADD_DATE; }
            set { _UZADD_DATE = value; }
        }

        private string _UZADD_USER = "";
        public string UZADD_USER
        {
            get { return _UZADD_USER; }
            set { _UZADD_USER = value; }
        }

        private string _UZCHG_DATE = "";
        public string UZCHG_DATE
        {
            get { return _UZCHG_DATE; }
            set { _UZCHG_DATE = value; }
        }

        private string _UZCHG_USER = "";
        public string UZCHG_USER
        {
            get { return _UZCHG_USER; }
            set { _UZCHG_USER = value; }
        }
    }
}
