/*
 * Maintains rows of the condition table held by ZNCONDTMEntity: it fills default values, checks
 * required fields and referenced codes, searches and browses records, and adds, updates and
 * deletes them. The host must set Trans, ZZLiveBlock and ZZLOGON_ID on the base class and then
 * call Initialize, which copies them into the permission, default, setting and conversion helpers.
 * Every public operation except Verify, Default and UserDefine first asks _DocsPermission for the
 * matching right. Failures are added to the entity's Exceptions list and the entity is returned,
 * so callers check Exceptions.Count rather than catching errors. AddNew and Update both run Verify
 * before touching the table. Verify, Update and Delete overwrite the shared query fields
 * objRetrieveEntity, objCondition and objEntityContainer on each call, and Retrieves overwrites
 * objCondition.
 */
using System;
using System.Data;
using System.Web;
using System.Collections.Generic;

using Dot.StreamObject;
using Ixlelin.Framework;
using Ixlelin.Entity;
using Ixlelin.Framework.Util;
using Ixlelin.Framework.Business;

namespace Ixlelin.UserPanel
{
    /// <summary>	
    /// UID02176A - Condition table management
    /// </summary>
    public class UID02176AM : BLogic
    {
		#region Private Variables
        /// <summary>
        /// Tag passed to ZZTrace.Debug in Retrieves so its trace lines can be told apart.
        /// </summary>
        private const string ZFILE_NAME = "UID02176AM";
		private const string IXLELIN_EDITION = "MIN";
        
        /// <summary>
        /// Scratch query reused by Verify, Update and Delete; each call builds a new one, so
        /// nothing carries over between calls.
        /// </summary>
        private CriteriaRetrieve objRetrieveEntity;

        /// <summary>
        /// Rows from the latest master-table lookup in Verify; only the first element is read.
        /// </summary>
        private List<EntityObject> objEntityContainer;

        /// <summary>
        /// Root condition of the query being built; Retrieves also writes it, although it declares
        /// its own local CriteriaRetrieve.
        /// </summary>
        private Condition objCondition;

        /// <summary>
        /// Carries UID_CODE from the constructor, so Default can ask for per-field defaults of this
        /// screen.
        /// </summary>
        private ZZDefault objDefault = new ZZDefault();
		/// <summary>
		/// Its TABLE_NAME decides which table AccessCondition and DataAccessRight apply to, and
		/// methods below switch it before each use.
		/// </summary>
		private ZZDataPermission _DataPermission = new ZZDataPermission();
		private ZZDocsPermission _DocsPermission = new ZZDocsPermission();
		private ZZSetting _Setting = new ZZSetting();
		private XConvert _Convert = new XConvert();
		
        #endregion

		public UID02176AM()
		{
			// Set here rather than in Initialize so the screen code is present before any default
			// lookup.
			objDefault.UID_CODE = "UID02176A";
		}

		/// <summary>
		/// Must run before any other method, because the helpers have no transaction or logon until
		/// these assignments are made. _DocsPermission gets no logon id because AccessRight
		/// receives it as an argument on each call.
		/// </summary>
		public void Initialize()
		{
		    objDefault.ZZLiveBlock = this.ZZLiveBlock;
	        objDefault.Trans = this.Trans;
            objDefault.ZZLOGON_ID = this.ZZLOGON_ID;
			
			_Convert.ZZLiveBlock = this.ZZLiveBlock;
	        _Convert.Trans = this.Trans;

		    _DataPermission.ZZLiveBlock = this.ZZLiveBlock;
	        _DataPermission.Trans = this.Trans;
			_DataPermission.TABLE_NAME = "ZNCONDTM";
            _DataPermission.ZZLOGON_ID = this.ZZLOGON_ID;
            // Computes the current user's access to ZNCONDTM once, before any operation uses
            // _DataPermission.
            _DataPermission.DataAccessRight();
			
		    _DocsPermission.ZZLiveBlock = this.ZZLiveBlock;
	        _DocsPermission.Trans = this.Trans;

		    _Setting.ZZLOGON_ID = this.ZZLOGON_ID;
	        _Setting.Trans = this.Trans;		
		}

        /// <summary>
        /// Collects every missing required field instead of stopping at the first, then looks up
        /// each non-empty code in its master table. ORDER_CLAUSE and ORDINAL are not required.
        /// CONDI_NO must not be null, since Trim is called on it. The same entity is returned with
        /// its Exceptions extended.
        /// </summary>
        public UID02176AE Verify(UID02176AE _Entity)
		{
			_Entity.CONDI_NO = _Entity.CONDI_NO.Trim();
		
			//UID_CODE
			if (Util.IsNullOrEmpty(_Entity.UID_CODE))
			{
				_Entity.Exceptions.Add (new LogisticException ("UID_CODE", "DataMiss" ,""));
			}
			
			//USQL_CODE
			if (Util.IsNullOrEmpty(_Entity.USQL_CODE))
			{
				_Entity.Exceptions.Add (new LogisticException ("USQL_CODE", "DataMiss" ,""));
			}
			
			//ROLE_CODE
			if (Util.IsNullOrEmpty(_Entity.ROLE_CODE))
			{
				_Entity.Exceptions.Add (new LogisticException ("ROLE_CODE", "DataMiss" ,""));
			}

			//LOGON_ID
			if (Util.IsNullOrEmpty(_Entity.LOGON_ID))
			{
				_Entity.Exceptions.Add (new LogisticException ("LOGON_ID", "DataMiss" ,""));
			}		

			//CONDT_NAME01
			if (Util.IsNullOrEmpty(_Entity.CONDT_NAME01))
			{
				_Entity.Exceptions.Add (new LogisticException ("CONDT_NAME01", "DataMiss" ,""));
			}
			
			//WHERE_CLAUSE
			if (Util.IsNullOrEmpty(_Entity.WHERE_CLAUSE))
			{
				_Entity.Exceptions.Add (new LogisticException ("WHERE_CLAUSE", "DataMiss" ,""));
			}
			
			//ACTIVE_BIT
			if (Util.IsNullOrEmpty(_Entity.ACTIVE_BIT))
			{
				_Entity.Exceptions.Add (new LogisticException ("ACTIVE_BIT", "DataMiss" ,""));
			}

            // Master lookup pattern, repeated for ROLE_CODE and LOGON_ID: fetch at most one row
            // matching the code, filtered by the user's data permission on that table. No row, or
            // a row that is not Verified, adds DataNotFd with the rejected value. A match writes
            // the stored code back onto the entity.
            if (!Util.IsNullOrEmpty(_Entity.UID_CODE))
            {
    		    objRetrieveEntity = new CriteriaRetrieve(typeof(ZUPRGHDMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("UID_CODE", _Entity.UID_CODE);
                // TABLE_NAME stays at the last master table after Verify returns, which is why
                // AddNew and Update set it back to ZNCONDTM before using _DataPermission again.
                _DataPermission.TABLE_NAME = "ZUPRGHDM";
                _DataPermission.AccessCondition(objCondition);
                
                // DB로 부터 Entity Containner로 검색한다.
                objEntityContainer = this.Trans.RetrieveEntitys(objRetrieveEntity);
    
                //Count 값이 Zero이면 검색 Entity가 없다.
                if (objEntityContainer.Count == 0)
                {
                    // The rejected code goes into the exception so the message can show it.
                    _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", _Entity.UID_CODE));
                }
                else
                {
                    // Entity애 값이 하나있다.
                    ZUPRGHDMEntity objEntity = (ZUPRGHDMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        // Replaces the input with the value stored in the master row.
                        _Entity.UID_CODE = objEntity.UID_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("UID_CODE", "DataNotFd", _Entity.UID_CODE));
                    }
                }
            }

            // Same lookup as for UID_CODE, against the role table ZNROLETM.
            if (!Util.IsNullOrEmpty(_Entity.ROLE_CODE))
            {
    		    objRetrieveEntity = new CriteriaRetrieve(typeof(ZNROLETMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("ROLE_CODE", _Entity.ROLE_CODE);
                _DataPermission.TABLE_NAME = "ZNROLETM";
                _DataPermission.AccessCondition(objCondition);
                
                // DB로 부터 Entity Containner로 검색한다.
                objEntityContainer = this.Trans.RetrieveEntitys(objRetrieveEntity);
    
                //Count 값이 Zero이면 검색 Entity가 없다.
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("ROLE_CODE", "DataNotFd", _Entity.ROLE_CODE));
                }
                else
                {
                    // Entity애 값이 하나있다.
                    ZNROLETMEntity objEntity = (ZNROLETMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.ROLE_CODE = objEntity.ROLE_CODE;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("ROLE_CODE", "DataNotFd", _Entity.ROLE_CODE));
                    }
                }
            }
            
            // Same lookup as for UID_CODE, against the user table ZNUSERTM.
            if (!Util.IsNullOrEmpty(_Entity.LOGON_ID))
            {
    		    objRetrieveEntity = new CriteriaRetrieve(typeof(ZNUSERTMEntity));
                objRetrieveEntity.Top = 1;
                objCondition = objRetrieveEntity.NewCondition();
                objCondition.Equals("LOGON_ID", _Entity.LOGON_ID);
                _DataPermission.TABLE_NAME = "ZNUSERTM";
                _DataPermission.AccessCondition(objCondition);
                
                // DB로 부터 Entity Containner로 검색한다.
                objEntityContainer = this.Trans.RetrieveEntitys(objRetrieveEntity);
    
                //Count 값이 Zero이면 검색 Entity가 없다.
                if (objEntityContainer.Count == 0)
                {
                    _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataNotFd", _Entity.LOGON_ID));
                }
                else
                {
                    // Entity애 값이 하나있다.
                    ZNUSERTMEntity objEntity = (ZNUSERTMEntity)objEntityContainer[0];
                    if (objEntity.Verified)
                    {
                        _Entity.LOGON_ID = objEntity.LOGON_ID;
                    }
                    else
                    {
                        _Entity.Exceptions.Add(new LogisticException("LOGON_ID", "DataNotFd", _Entity.LOGON_ID));
                    }
                }
            }
            
			// The entity returned is the one passed in; errors travel in its Exceptions list.
			return _Entity;
		}

		/// <summary>
		/// 여러 Entity의 오류나 경고 검증을 한다.
		/// </summary>
		/// <param name="_Entitys">UID02176A 모듈의 Entity 목록</param>
		/// <returns>검증된 Entity 목록</returns>
		public List<UID02176AE> Verify(List<UID02176AE> _Entitys)
		{
			// Verifies each entity in input order and returns the same instances in a new list; an
			// empty input gives an empty list.
			List<UID02176AE> Returns = new List<UID02176AE>();
			foreach (UID02176AE _Entity in _Entitys)
			{
				Returns.Add(this.Verify(_Entity));
			}
			return Returns;
		}
		
        /// <summary>
        /// Passes each field's current value to objDefault.getDefault, keyed by field name, and
        /// stores the result. UID_CODE is not passed through getDefault.
        /// </summary>
        public UID02176AE Default(UID02176AE _Entity)
        {
			//CONDI_NO
			_Entity.CONDI_NO = objDefault.getDefault("CONDI_NO", _Entity.CONDI_NO);
			
			//USQL_CODE
			_Entity.USQL_CODE = objDefault.getDefault("USQL_CODE", _Entity.USQL_CODE);
			
			//ROLE_CODE	
			_Entity.ROLE_CODE = objDefault.getDefault("ROLE_CODE", _Entity.ROLE_CODE);

			//LOGON_ID	
			_Entity.LOGON_ID = objDefault.getDefault("LOGON_ID", _Entity.LOGON_ID);

			//CONDT_NAME01
			_Entity.CONDT_NAME01 = objDefault.getDefault("CONDT_NAME01", _Entity.CONDT_NAME01);

			//WHERE_CLAUSE
			_Entity.WHERE_CLAUSE = objDefault.getDefault("WHERE_CLAUSE", _Entity.WHERE_CLAUSE);

			//ORDER_CLAUSE
			_Entity.ORDER_CLAUSE = objDefault.getDefault("ORDER_CLAUSE", _Entity.ORDER_CLAUSE);

			//ORDINAL
			_Entity.ORDINAL = objDefault.getDefault("ORDINAL", _Entity.ORDINAL);

			//ACTIVE_BIT
			_Entity.ACTIVE_BIT = objDefault.getDefault("ACTIVE_BIT", _Entity.ACTIVE_BIT);

			return _Entity;
		}
		
		public List<UID02176AE> Default(List<UID02176AE> _Entitys)
		{
			// Applies Default to each entity in order; an empty input gives an empty list.
			List<UID02176AE> Returns = new List<UID02176AE>();
			foreach (UID02176AE _Entity in _Entitys)
			{
				Returns.Add(this.Default(_Entity));
			}
			return Returns;
		}
		
		/// <summary>
        /// 조회 목록을 검색한다.
        /// </summary>
		/// <param name="objEventArgs">objEventArgs</param>
        /// <param name="_Entity">UID02176A 모듈's Entity</param>
        /// <returns>UID02176A 모듈's Entity</returns>		
        public UID02176AE Search(XEventArgs objEventArgs, UID02176AE _Entity)
        {
			if (!_DocsPermission.AccessRight("UID02176A", this.ZZLOGON_ID, "ACCESS"))
			{
				_Entity.Exceptions.Add(new LogisticException ("UID02176A", "NotAccessRight",""));
				return _Entity;				
			}
			
			ZZSQLStatement _ZZSQLStatement = new ZZSQLStatement();
            _ZZSQLStatement.Trans = this.Trans;
			_ZZSQLStatement.UID_CODE = "UID02176A";
			_ZZSQLStatement.ZZLiveBlock = this.ZZLiveBlock;
            // Restricts the statement to one row more than the Top later given to QueryRows; for
            // example, Top 20 gives a Restrict of 21 and a QueryRows.Top of 20.
            _ZZSQLStatement.Restrict = objEventArgs.Top+1;
            _ZZSQLStatement.Process("QID02176A");
						
			ZZQLite qlite = _ZZSQLStatement.oZZQLite;
			// Appends an extra where condition for each pair; the keys ColumnName1 to ColumnName3
			// and Value1 to Value3 are read directly from objEventArgs.Data.
			qlite.AddXWhereClause ("", objEventArgs.Data["ColumnName1"], objEventArgs.Data["Value1"]);
			qlite.AddXWhereClause ("", objEventArgs.Data["ColumnName2"], objEventArgs.Data["Value2"]);
			qlite.AddXWhereClause ("", objEventArgs.Data["ColumnName3"], objEventArgs.Data["Value3"]);

			// Make must follow the AddXWhereClause calls, because SQLStatement is read from qlite
			// right after it.
			qlite.Make();
			
			QueryRows qrows = new QueryRows(this.Trans);
			qrows.CommandText = qlite.SQLStatement;
            qrows.Top = objEventArgs.Top;
			
			qrows.Open();

            // Declares the result columns in AttributeMappings order; the loop below fills them by
            // position, so the query's column order must match the mapping order.
            Wxf objWxf = new Wxf();
            objWxf.XDeclareStart();
            foreach (AttributeMapping objMapping in qlite.AttributeMappings)
            {
                objWxf.XDeclare(objMapping);
            }
            objWxf.XDeclareFinal();		

			ZZCOLUMN objCOLUMN = new ZZCOLUMN();
			objCOLUMN.Trans = this.Trans;
			
			string objPK_DATA;
			Object objField;
			int i;
			// Copies each result row into objWxf and builds its key string. For every primary-key
			// column it Base64-encodes "COLUMN=value", joining the pieces with "|". For example,
			// two key columns produce "enc(A=1)|enc(B=2)".
			while (!qrows.EOF)
			{
				objPK_DATA = "";
                objWxf.AddNew();
                i = 0;
				foreach (AttributeMapping objMapping in qlite.AttributeMappings)
				{
					objField = qrows[i];
					objWxf[objMapping.Name]  = objField;
					// Looks up the column metadata once per field on every row, so PK_COLUMN_BIT
					// reflects the current mapping's table and column.
					objCOLUMN.getDefault(objMapping.TableName, objMapping.ColumnName);
					if (objCOLUMN.PK_COLUMN_BIT)
					{
						if (objPK_DATA != "")
						{
						    objPK_DATA += "|";
						}
						objPK_DATA += ZZGeneral.Base64Encoder(objMapping.ColumnName+"="+objField);
					}
					i++;
				}
				
				// Stores the encoded key string on the row before Update commits it to objWxf.
				objWxf.PK_DATA = objPK_DATA;
				objWxf.Update();
				qrows.MoveNext();
			}
			// The reader is closed only after every row has been copied.
			qrows.Close();
			
			
            _Entity.Wxf = objWxf;
			return _Entity;
        }

        /// <summary>
        /// UID02176A 모듈의 데이터를 이동 방법에 따라 조회한다.
        /// </summary>
        /// <param name="objEventArgs">objEventArgs</param>
        /// <param name="_Entity">UID02176A 모듈의 Entity</param>
        /// <returns>UID02176A 모듈의 Entity</returns>
        public UID02176AE Retrieves(XEventArgs objEventArgs, UID02176AE _Entity)
        {
			if (!_DocsPermission.AccessRight("UID02176A", this.ZZLOGON_ID, "ACCESS"))
			{
				_Entity.Exceptions.Add(new LogisticException ("UID02176A", "NotAccessRight",""));
				return _Entity;				
			}
			
		    // 쿼리 엔진에 들어갈 쿼리 전체 옵션을 정해주는 부분임..
		    CriteriaRetrieve objRetrieveEntity = new CriteriaRetrieve(typeof(ZNCONDTMEntity));
		    objRetrieveEntity.Top = objEventArgs.Top;
		    objCondition = objRetrieveEntity.NewCondition();
			// When ascending is false, FIRST and LAST swap ends, and NEXT and PREV swap comparison
			// operators, so navigation follows the displayed order.
			bool isOrderByAsc = _Setting.getBoolean("ZZOrderByAsc","YES");
		    
		    switch (objEventArgs.UDEF_CODE)
		    {
		     	case "FIRST":
                    objRetrieveEntity.OrderBy ("CONDI_NO", isOrderByAsc);		     		
		     		break;
		     	
		     	case "LAST":
                    objRetrieveEntity.OrderBy ("CONDI_NO", !isOrderByAsc);		     		
		     		break;
		     		
		     	case "NEXT":
		     		// NEXT starts from P_DATA when it is not empty and from CONDI_NO otherwise.
		     		// Example, ascending: for current key K0005, the condition is CONDI_NO > K0005
		     		// sorted ascending, so the first row is the next key.
		     		if (_Entity.P_DATA == "")
		     		{
        		        if (isOrderByAsc)
        		        {		     		
			     		    objCondition.GreaterThan("CONDI_NO", _Entity.CONDI_NO);
			     		}
			     		else
			     		{
			     		    objCondition.LessThan("CONDI_NO", _Entity.CONDI_NO);
			     		}
			     	}
			     	else
			     	{
			     		if (isOrderByAsc)
			     		{
                            objCondition.GreaterThan("CONDI_NO", _Entity.P_DATA);
			     		}
			     		else
			     		{
                            objCondition.LessThan("CONDI_NO", _Entity.P_DATA);
			     		}
			     	}
                    objRetrieveEntity.OrderBy ("CONDI_NO", isOrderByAsc);
		     		break;
		     		
		     	// PREV takes keys strictly below the current one (ascending mode) sorted in
		     	// reverse, so the nearest lower key comes first. Unlike NEXT, it does not read
		     	// P_DATA.
		     	case "PREV":
		     		if (isOrderByAsc)
		     		{
		     		    objCondition.LessThan("CONDI_NO", _Entity.CONDI_NO);
		     		}
		     		else
		     		{
		     		    objCondition.GreaterThan("CONDI_NO", _Entity.CONDI_NO);
		     		}
		     		objRetrieveEntity.OrderBy ("CONDI_NO", !isOrderByAsc);
		     		break;
		     		
		     	case "CANCEL":
                    objRetrieveEntity.OrderBy ("CONDI_NO", isOrderByAsc);
		     		break;
		     		
		     	// With more than one event data entry, each entry gets its own sub-condition. With
		     	// exactly one, the expression is placed on the root condition.
		     	case "LOOKUP":
			        foreach (KeyValuePair<string, string> item in objEventArgs.Data)
			        {
			            if (objEventArgs.Data.Count > 1)
			            {
			                Condition subCondition = objCondition.NewCondition();
                            subCondition.Expression(item.Key, objEventArgs.Data[item.Key]);
			            }
			            else
			            {
			                objCondition.Expression(item.Key, objEventArgs.Data[item.Key]);
			            }
                    } 
                    objRetrieveEntity.OrderBy ("CONDI_NO", isOrderByAsc);		     		
		     		break;
		     	// ACTIVETAB and the default case fetch the exact key when CONDI_NO is given;
		     	// otherwise no key filter is added and the first row in sort order is returned.
		     	case "ACTIVETAB":
			        if (_Entity.CONDI_NO != "")
			        {
		                objCondition.Equals("CONDI_NO", _Entity.CONDI_NO);
		            }
                    objRetrieveEntity.OrderBy ("CONDI_NO", isOrderByAsc);		     		
		     		break;
		     		
		     	default:
			        if (_Entity.CONDI_NO != "")
			        {
		                objCondition.Equals("CONDI_NO", _Entity.CONDI_NO);
		            }
                    // 정렬방법에 대한 환경설정
                    objRetrieveEntity.OrderBy ("CONDI_NO", isOrderByAsc);		     		
		     		break;
		    }
			
            // Link로 들어 온 것을 처리해주는 로직
            if (ZZGeneral.XRequest("lnk_ZNCONDTM_UID_CODE") != "")
            {
                objCondition.Equals("UID_CODE", ZZGeneral.XRequest("lnk_ZNCONDTM_UID_CODE"));
            }
            // The data-permission restriction and the entity's own UID_CODE filter are added after
            // the navigation conditions, so they apply whatever UDEF_CODE was.
            _DataPermission.AccessCondition(objCondition);
            if (!Util.IsNullOrEmpty(_Entity.UID_CODE))
   		    {
  		   	    objCondition.Equals("UID_CODE", _Entity.UID_CODE);
		    }

            // DB로 부터 Entity Containner로 검색한다.
            List<ZNCONDTMEntity> objEntityContainer = this.Trans.RetrieveEntitys<ZNCONDTMEntity>(objRetrieveEntity);
            
            ZZTrace.Debug(ZFILE_NAME, "...123456...["+objEntityContainer.Count);

            // An empty result is reported by navigation code: NEXT gives DataEOF, PREV gives
            // DataBOF, and FIRST or LAST give DataBlank. LOOKUP and ACTIVETAB return the entity
            // unchanged. Other codes also leave it unchanged, except CANCEL, which marks it
            // Verified.
            if ((objEntityContainer.Count == 0) && (objEventArgs.UDEF_CODE == "NEXT"))
            {
                _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataEOF", "DataEOF"));
                return _Entity;
            }
            else if ((objEntityContainer.Count == 0) && (objEventArgs.UDEF_CODE == "PREV"))
            {
                _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataBOF", "DataBOF"));
                return _Entity;
            }
            else if ((objEntityContainer.Count == 0) && (objEventArgs.UDEF_CODE == "FIRST" || objEventArgs.UDEF_CODE == "LAST"))
            {
                _Entity.Exceptions.Add (new LogisticException("CONDI_NO", "DataBlank", "DataBlank"));
                return _Entity;
            }
            else if ((objEntityContainer.Count == 0) && (objEventArgs.UDEF_CODE == "LOOKUP"))
            {
            }
		    else if ((objEntityContainer.Count == 0) && (objEventArgs.UDEF_CODE == "ACTIVETAB"))
            {
            }
            else if (objEntityContainer.Count == 0)
            {
				if (objEventArgs.UDEF_CODE == "CANCEL") _Entity.DATA_STATUS_CODE = "Verified";
            }
            else
            {
                // Only the first row is shown, even when Top allowed more than one.
                ZNCONDTMEntity objEntity = objEntityContainer[0];
                // Switches on trace debug logging through ZZTrace; nothing in this method switches
                // it back off.
                ZZTrace.IXLELIN_DEBUG_LOG = true;
            	// 조회는 화면에 출력해주는 과정을 해주어야 합니다
                _Entity.UID_CODE= objEntity.UID_CODE;
                _Entity.CONDI_NO= objEntity.CONDI_NO;
                _Entity.USQL_CODE= objEntity.USQL_CODE;
                _Entity.ROLE_CODE= objEntity.ROLE_CODE;
                _Entity.LOGON_ID= objEntity.LOGON_ID;
                _Entity.CONDT_NAME01= objEntity.CONDT_NAME01;
                _Entity.WHERE_CLAUSE= objEntity.WHERE_CLAUSE;
                _Entity.ORDER_CLAUSE= objEntity.ORDER_CLAUSE;
                _Entity.ORDINAL= objEntity.ORDINAL;
                _Entity.ACTIVE_BIT= objEntity.ACTIVE_BIT;
                // Audit dates are formatted to strings through _Convert; the Z-prefixed audit and
                // security columns go into the U-prefixed display fields.
                _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
                _Entity.UZADD_USER= objEntity.ZADD_USER;
                _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
                _Entity.UZCHG_USER= objEntity.ZCHG_USER;
                _Entity.USECURITY_CODE1= objEntity.ZSECURITY_CODE1;
                _Entity.USECURITY_CODE2= objEntity.ZSECURITY_CODE2;
                _Entity.USECURITY_CODE3= objEntity.ZSECURITY_CODE3;
                _Entity.USECURITY_CODE4= objEntity.ZSECURITY_CODE4;
                _Entity.USECURITY_CODE5= objEntity.ZSECURITY_CODE5;
                _Entity.USECURITY_CODE6= objEntity.ZSECURITY_CODE6;
                _Entity.DATA_STATUS_CODE= "Verified";
            }
            return _Entity;
        }

        /// <summary>
        /// UID02176A 모듈의 신규 등록
        /// </summary>
        /// <param name="_Entity">UID02176A 모듈의 엔티티 클래스</param>
        /// <returns>UID02176A 모듈의 엔티티 클래스</returns>
        public UID02176AE AddNew(UID02176AE _Entity)
        {
			if (!_DocsPermission.AccessRight("UID02176A", this.ZZLOGON_ID, "ADDNEW"))
			{
				_Entity.Exceptions.Add(new LogisticException ("UID02176A", "NotAddnewRight",""));
				return _Entity;				
			}
			
			_Entity.ATVT_CODE = "ADDNEW";
			// Verify fills in stored codes and errors; if any exception exists, nothing is
			// written.
			_Entity = Verify(_Entity);
			if (_Entity.Exceptions.Count > 0)
			{
				return _Entity;
			}
			
            //테이블의 Entity class
            ZNCONDTMEntity objEntity = new ZNCONDTMEntity();
            //Key를 만들어서 입력하는 Logic
			ZZHDKeyLib objKeyLib = new ZZHDKeyLib();
			objKeyLib.Trans = this.Trans;
			objKeyLib.PREFIX_CODE = "UID02176A";
			// Process produces the next key for the UID02176A prefix, which is read from DT_NO.
			objKeyLib.Process();
			_Entity.CONDI_NO = objKeyLib.DT_NO;

			// DB및 DTable의 키값의 중복성을 검증하여 오류냄
            objEntity.CONDI_NO= _Entity.CONDI_NO;
            // Loads by key into objEntity; if Verified is set, a row with the generated key
            // already exists and DataExist is reported.
            this.Trans.RetrieveEntity(objEntity);
            if (objEntity.Verified)
            {
                 _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataExist", _Entity.CONDI_NO));
                 return _Entity;
             }

            objEntity.ZADD_DATE = DateTime.Now;
            objEntity.ZADD_USER = this.ZZLOGON_ID;
            // Reset because Verify left TABLE_NAME on a master table. DataAccessRight then
            // supplies the security codes and right stamped on the new row.
            _DataPermission.TABLE_NAME = "ZNCONDTM";
            _DataPermission.DataAccessRight();
            objEntity.ZSECURITY_CODE1 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE1");
            objEntity.ZSECURITY_CODE2 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE2");
            objEntity.ZSECURITY_CODE3 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE3");
            objEntity.ZSECURITY_CODE4 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE4");
            objEntity.ZSECURITY_CODE5 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE5");
            objEntity.ZSECURITY_CODE6 = _DataPermission.ACCESS_AUTH.getValue("SECURITY_CODE6");
            objEntity.ZSECURITY_RIGHT = _DataPermission.ACCESS_AUTH.getInteger("SECURITY_RIGHT");
	        
	        // Copies the audit and security values back for display. The change fields come from a
	        // new object that sets no change date or user.
	        _Entity.UZADD_DATE = _Convert.ToDateTimeString(objEntity.ZADD_DATE);
	        _Entity.UZADD_USER= objEntity.ZADD_USER;
	        _Entity.UZCHG_DATE = _Convert.ToDateTimeString(objEntity.ZCHG_DATE);
	        _Entity.UZCHG_USER= objEntity.ZCHG_USER;
	        _Entity.USECURITY_CODE1= objEntity.ZSECURITY_CODE1;
	        _Entity.USECURITY_CODE2= objEntity.ZSECURITY_CODE2;
	        _Entity.USECURITY_CODE3= objEntity.ZSECURITY_CODE3;
	        _Entity.USECURITY_CODE4= objEntity.ZSECURITY_CODE4;
	        _Entity.USECURITY_CODE5= objEntity.ZSECURITY_CODE5;
	        _Entity.USECURITY_CODE6= objEntity.ZSECURITY_CODE6;
      	
            objEntity.UID_CODE= _Entity.UID_CODE;
            objEntity.CONDI_NO= _Entity.CONDI_NO;
            objEntity.USQL_CODE= _Entity.USQL_CODE;
            objEntity.ROLE_CODE= _Entity.ROLE_CODE;
            objEntity.LOGON_ID= _Entity.LOGON_ID;
            objEntity.CONDT_NAME01= _Entity.CONDT_NAME01;
            objEntity.WHERE_CLAUSE= _Entity.WHERE_CLAUSE;
            objEntity.ORDER_CLAUSE= _Entity.ORDER_CLAUSE;
            objEntity.ORDINAL= _Entity.ORDINAL;
            objEntity.ACTIVE_BIT= _Entity.ACTIVE_BIT;
            // Saves only after every column has been copied from _Entity.
            this.Trans.SaveChanges(objEntity);

			return _Entity;
        }

        /// <summary>
        /// Rewrites an existing record found by CONDI_NO. The empty-key error is added before
        /// Verify, so it is reported together with any field errors.
        /// </summary>
        public UID02176AE Update(UID02176AE _Entity)
        {
			if (!_DocsPermission.AccessRight("UID02176A", this.ZZLOGON_ID, "UPDATE"))
			{
				_Entity.Exceptions.Add(new LogisticException ("UID02176A", "NotUpdateRight",""));
				return _Entity;				
			}
						
			_Entity.ATVT_CODE = "UPDATE";
			if (_Entity.CONDI_NO== "")
            {
                _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataMiss", ""));
            }
            _Entity = Verify(_Entity);
            if (_Entity.Exceptions.Count > 0)
            {
                return _Entity;
            }
            
    		objRetrieveEntity = new CriteriaRetrieve(typeof(ZNCONDTMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("CONDI_NO", _Entity.CONDI_NO);
            _DataPermission.TABLE_NAME = "ZNCONDTM";
            // Limits the lookup to rows the user may update; a row outside that limit is reported
            // as DataNotFd, the same as a missing one.
            _DataPermission.UpdateCondition(objCondition);
            EntityObject objEntity = this.Trans.RetrieveEntity(objRetrieveEntity);
           	if (objEntity != null)
           	{
            	ZNCONDTMEntity _objEntity = (ZNCONDTMEntity)objEntity;
               	if (_objEntity.Verified)
               	{
                    // Stamps the change date and user before copying fields, so the saved row and
                    // the values echoed back carry the new audit data.
                    _objEntity.ZCHG_DATE= DateTime.Now;
                    _objEntity.ZCHG_USER= this.ZZLOGON_ID;
                    _objEntity.UID_CODE= _Entity.UID_CODE;
                    _objEntity.CONDI_NO= _Entity.CONDI_NO;
                    _objEntity.USQL_CODE= _Entity.USQL_CODE;
                    _objEntity.ROLE_CODE= _Entity.ROLE_CODE;
                    _objEntity.LOGON_ID= _Entity.LOGON_ID;
                    _objEntity.CONDT_NAME01= _Entity.CONDT_NAME01;
                    _objEntity.WHERE_CLAUSE= _Entity.WHERE_CLAUSE;
                    _objEntity.ORDER_CLAUSE= _Entity.ORDER_CLAUSE;
                    _objEntity.ORDINAL= _Entity.ORDINAL;
                    _objEntity.ACTIVE_BIT= _Entity.ACTIVE_BIT;
                    this.Trans.SaveChanges(_objEntity);

					_Entity.UZADD_DATE = _Convert.ToDateTimeString(_objEntity.ZADD_DATE);
	                _Entity.UZADD_USER= _objEntity.ZADD_USER;
	                _Entity.UZCHG_DATE = _Convert.ToDateTimeString(_objEntity.ZCHG_DATE);
	                _Entity.UZCHG_USER= _objEntity.ZCHG_USER;
	                _Entity.USECURITY_CODE1= _objEntity.ZSECURITY_CODE1;
	                _Entity.USECURITY_CODE2= _objEntity.ZSECURITY_CODE2;
	                _Entity.USECURITY_CODE3= _objEntity.ZSECURITY_CODE3;
	                _Entity.USECURITY_CODE4= _objEntity.ZSECURITY_CODE4;
	                _Entity.USECURITY_CODE5= _objEntity.ZSECURITY_CODE5;
	                _Entity.USECURITY_CODE6= _objEntity.ZSECURITY_CODE6;
		        }
                else
	            {
            	    _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataNotFd", ""));
	            }
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataNotFd", ""));
            }
			return _Entity;
        }

        /// <summary>
        /// Removes the record with the given CONDI_NO; Verify is not run. An empty key returns at
        /// once with DataMiss.
        /// </summary>
        public UID02176AE Delete(UID02176AE _Entity)
        {
			if (!_DocsPermission.AccessRight("UID02176A", this.ZZLOGON_ID, "DELETE"))
			{
				_Entity.Exceptions.Add(new LogisticException ("UID02176A", "NotDeleteRight",""));
				return _Entity;				
			}
			
			_Entity.ATVT_CODE = "DELETE";
			if (_Entity.CONDI_NO== "")
            {
                _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataMiss", ""));
                return _Entity;
            }

		    objRetrieveEntity = new CriteriaRetrieve(typeof(ZNCONDTMEntity));
            objCondition = objRetrieveEntity.NewCondition();
            objCondition.Equals("CONDI_NO", _Entity.CONDI_NO);
            // Limits the lookup to rows the user may delete, so a row outside that limit is
            // reported as DataNotFd.
            _DataPermission.DeleteCondition(objCondition);
            EntityObject objEntity = this.Trans.RetrieveEntity(objRetrieveEntity);
           	if (objEntity != null)
           	{
               	if (objEntity.Verified)
               	{
               	    // Deletes through the transaction, and the entity is returned with no
               	    // exception.
               	    this.Trans.DeleteEntity(objEntity);
               	}
               	else
               	{
               	    _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataNotFd", ""));
                    return _Entity;
               	}
            }
            else
            {
                _Entity.Exceptions.Add(new LogisticException("CONDI_NO", "DataNotFd", ""));
            }
			return _Entity;
        }

		/// <summary>
        /// UID02176A 모듈의 사용자 정의 함수
        /// </summary>
        /// <param name="objEventArgs">사용자 정의 이벤트 정보</param>
        /// <param name="_Entity">UID02176A 모듈의 Entity</param>
        /// <returns>UID02176A 모듈의 Entity</returns>
        public UID02176AE UserDefine(XEventArgs objEventArgs, UID02176AE _Entity)
        {
				return _Entity;				
        }
    }
}
