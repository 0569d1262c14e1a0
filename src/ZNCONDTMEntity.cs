/*
 * Holds the values of one ZNCONDTM row as settable properties, each tagged with an
 * AttributeMapping that names the table and a column spelled the same as the property. The class
 * has no logic of its own: every getter returns its backing field and every setter stores the
 * given value unchanged. Any checking, stamping or ordering of these values has to happen in the
 * code that fills, reads and saves the entity. A new instance starts with empty strings, zeros,
 * false and DateTime.MinValue, never null.
 */
using System;
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One saved query condition, keyed by CONDI_NO, with its audit stamps and security codes.
    /// </summary>
    public class ZNCONDTMEntity : EntityObject
    {
        /// <summary>
        /// Every string field starts as "", so reading a property of a fresh instance gives an
        /// empty string rather than null. No setter checks its value, so assigning null stores
        /// null.
        /// </summary>
        private string _UID_CODE = "";
        /// <summary>
        /// Every AttributeMapping in this class names table ZNCONDTM and a column equal to its
        /// property name. A new property should follow the same pair so it matches the others.
        /// </summary>
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "UID_CODE")]
        public string UID_CODE
        {
            get { return _UID_CODE; }
            set { _UID_CODE = value; }
        }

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

        /// <summary>
        /// This string and ORDER_CLAUSE below are stored and returned exactly as given. The class
        /// neither checks nor changes their text.
        /// </summary>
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
        /// Starts at 0 and accepts any int, negative values included. No range is enforced here.
        /// </summary>
        private int _ORDINAL = 0;
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ORDINAL")]
        public int ORDINAL
        {
            get { return _ORDINAL; }
            set { _ORDINAL = value; }
        }

        /// <summary>
        /// Starts false and stays false until a caller sets it.
        /// </summary>
        private bool _ACTIVE_BIT = false;
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ACTIVE_BIT")]
        public bool ACTIVE_BIT
        {
            get { return _ACTIVE_BIT; }
            set { _ACTIVE_BIT = value; }
        }

        /// <summary>
        /// The add and change stamps both start at DateTime.MinValue. A stamp still equal to
        /// MinValue has never been assigned on this instance.
        /// </summary>
        private DateTime _ZADD_DATE = DateTime.MinValue;
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZADD_DATE")]
        public DateTime ZADD_DATE
        {
            get { return _ZADD_DATE; }
            set { _ZADD_DATE = value; }
        }

        private string _ZADD_USER = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZADD_USER")]
        public string ZADD_USER
        {
            get { return _ZADD_USER; }
            set { _ZADD_USER = value; }
        }

        private DateTime _ZCHG_DATE = DateTime.MinValue;
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZCHG_DATE")]
        public DateTime ZCHG_DATE
        {
            get { return _ZCHG_DATE; }
            set { _ZCHG_DATE = value; }
        }

        private string _ZCHG_USER = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZCHG_USER")]
        public string ZCHG_USER
        {
            get { return _ZCHG_USER; }
            set { _ZCHG_USER = value; }
        }

        /// <summary>
        /// ZSECURITY_CODE1 to ZSECURITY_CODE6 follow one pattern and start empty. The role, user
        /// and program entities carry the same six column names.
        /// </summary>
        private string _ZSECURITY_CODE1 = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get { return _ZSECURITY_CODE1; }
            set { _ZSECURITY_CODE1 = value; }
        }

        private string _ZSECURITY_CODE2 = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get { return _ZSECURITY_CODE2; }
            set { _ZSECURITY_CODE2 = value; }
        }

        private string _ZSECURITY_CODE3 = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get { return _ZSECURITY_CODE3; }
            set { _ZSECURITY_CODE3 = value; }
        }

        private string _ZSECURITY_CODE4 = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get { return _ZSECURITY_CODE4; }
            set { _ZSECURITY_CODE4 = value; }
        }

        private string _ZSECURITY_CODE5 = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get { return _ZSECURITY_CODE5; }
            set { _ZSECURITY_CODE5 = value; }
        }

        private string _ZSECURITY_CODE6 = "";
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get { return _ZSECURITY_CODE6; }
            set { _ZSECURITY_CODE6 = value; }
        }

        /// <summary>
        /// This is the only int among the security fields, and it starts at 0. The role, user and
        /// program entities have no property of this name.
        /// </summary>
        private int _ZSECURITY_RIGHT = 0;
        [AttributeMapping(TableName = "ZNCONDTM", ColumnName = "ZSECURITY_RIGHT")]
        public int ZSECURITY_RIGHT
        {
            get { return _ZSECURITY_RIGHT; }
            set { _ZSECURITY_RIGHT = value; }
        }
    }
}
