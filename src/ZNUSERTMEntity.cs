/*
 * Holds one ZNUSERTM row: LOGON_ID and six security code strings. Each property is backed by a
 * field initialised to "" and tagged with an AttributeMapping naming ZNUSERTM and the matching
 * column. Getters and setters neither check nor convert values, so null is accepted even though a
 * fresh instance never returns it. The security code names repeat those on the condition, role and
 * program entities.
 */
using Dot.StreamObject;

namespace Ixlelin.Entity
{
    /// <summary>
    /// One user, keyed by LOGON_ID; the security codes let the data permission restrict it.
    /// </summary>
    public class ZNUSERTMEntity : EntityObject
    {
        /// <summary>
        /// The condition entity has a LOGON_ID string of the same name. Linking a user to its
        /// conditions is left to the code that queries them.
        /// </summary>
        private string _LOGON_ID = "";
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "LOGON_ID")]
        public string LOGON_ID
        {
            get { return _LOGON_ID; }
            set { _LOGON_ID = value; }
        }

        private string _ZSECURITY_CODE1 = "";
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE1")]
        public string ZSECURITY_CODE1
        {
            get { return _ZSECURITY_CODE1; }
            set { _ZSECURITY_CODE1 = value; }
        }

        private string _ZSECURITY_CODE2 = "";
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE2")]
        public string ZSECURITY_CODE2
        {
            get { return _ZSECURITY_CODE2; }
            set { _ZSECURITY_CODE2 = value; }
        }

        private string _ZSECURITY_CODE3 = "";
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE3")]
        public string ZSECURITY_CODE3
        {
            get { return _ZSECURITY_CODE3; }
            set { _ZSECURITY_CODE3 = value; }
        }

        private string _ZSECURITY_CODE4 = "";
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE4")]
        public string ZSECURITY_CODE4
        {
            get { return _ZSECURITY_CODE4; }
            set { _ZSECURITY_CODE4 = value; }
        }

        private string _ZSECURITY_CODE5 = "";
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE5")]
        public string ZSECURITY_CODE5
        {
            get { return _ZSECURITY_CODE5; }
            set { _ZSECURITY_CODE5 = value; }
        }

        private string _ZSECURITY_CODE6 = "";
        [AttributeMapping(TableName = "ZNUSERTM", ColumnName = "ZSECURITY_CODE6")]
        public string ZSECURITY_CODE6
        {
            get { return _ZSECURITY_CODE6; }
            set { _ZSECURITY_CODE6 = value; }
        }
    }
}
