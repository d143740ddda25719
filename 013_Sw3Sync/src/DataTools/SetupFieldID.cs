/*
 * Answers whether a given column of a given table belongs to a fixed setup list or a fixed default
 * list, using hard-coded tables of upper-case field names. The constructor calls PopulateData for
 * four table IDs, which creates the three dictionaries when missing and fills them through
 * per-table Populate methods; each of those returns early if its table is already present, so
 * repeat calls add nothing. IsSetupFieldID and IsDefaultFieldID upper-case both IDs and test only
 * key presence, so lookups ignore case and the stored bool values play no part, except in
 * DefaultAllFields, where the value marks a table whose every field counts as default.
 */
using System;
using System.Collections.Generic;

namespace Sw3_Sync.DataTools
{
    internal class SetupFieldID
    {
        /// <summary>
        /// Maps table ID to its setup field IDs; the internal setter lets other code in the
        /// assembly replace or change it after construction, and IsSetupFieldID reads whatever it
        /// then holds.
        /// </summary>
        internal Dictionary<string, Dictionary<string, bool>> SetupFields{ get; set; }
        /// <summary>
        /// Per-table default field IDs, consulted only when the table is not flagged true in
        /// DefaultAllFields.
        /// </summary>
        private Dictionary<string, Dictionary<string, bool>> DefaultFields { get; set; }
        /// <summary>
        /// Tables where every field counts as default when the value is true; only DBT_FP_VIS is
        /// added, with true.
        /// </summary>
        private Dictionary<string, bool> DefaultAllFields { get; set; }

        /// <summary>
        /// Fills both lists for DBT_CD and DBT_VISITOR but only default data for DBT_RD and
        /// DBT_FP_VIS, so IsSetupFieldID returns false for every field of the last two.
        /// </summary>
        public SetupFieldID()
        {
            PopulateData("DBT_CD");
            PopulateData("DBT_VISITOR");
            PopulateData("DBT_RD");
            PopulateData("DBT_FP_VIS");
        }

        /// <summary>
        /// Returns true only if the upper-cased table is listed and holds the upper-cased field;
        /// for example ("dbt_cd", "f_cd_lic_7_dt") is true. A null table ID throws from ToUpper; a
        /// null field ID throws once the table is found.
        /// </summary>
        public bool IsSetupFieldID(string strTableID, string strFieldID)
        {
            if (!SetupFields.ContainsKey(strTableID.ToUpper()))
            {
                return false;
            }
            Dictionary<string, bool> tableFields = SetupFields[strTableID.ToUpper()];
            if (tableFields == null)
            {
                return false;
            }
            return tableFields.ContainsKey(strFieldID.ToUpper());
        }

        /// <summary>
        /// Checks the all-fields flag first, so for DBT_FP_VIS any field, even a null one, returns
        /// true; otherwise it falls back to the per-table list, e.g. ("DBT_VISITOR",
        /// "F_VISITOR_EMAIL") is true while ("DBT_CD", "F_CD_NUM") is false.
        /// </summary>
        public bool IsDefaultFieldID(string strTableID, string strFieldID)
        {
            if (DefaultAllFields.ContainsKey(strTableID.ToUpper()) && DefaultAllFields[strTableID.ToUpper()])
            {
                return true;
            }
            if (!DefaultFields.ContainsKey(strTableID.ToUpper()))
            {
                return false;
            }
            Dictionary<string, bool> tableFields = DefaultFields[strTableID.ToUpper()];
            if (tableFields == null)
            {
                return false;
            }
            return tableFields.ContainsKey(strFieldID.ToUpper());
        }

        /// <summary>
        /// Creates any missing dictionary before dispatching, since the Populate methods add to
        /// them directly; a table ID other than the four known ones falls through without change.
        /// </summary>
        private void PopulateData(string strTableID)
        {
            if (SetupFields == null)
            {
                SetupFields = new Dictionary<string, Dictionary<string, bool>>();
            }

            if (DefaultFields == null)
            {
                DefaultFields = new Dictionary<string, Dictionary<string, bool>>();
            }

            if (DefaultAllFields == null)
            {
                DefaultAllFields = new Dictionary<string, bool>();
            }

            if (strTableID.ToUpper().Equals("DBT_CD", StringComparison.OrdinalIgnoreCase))
            {
                PopulateSetup_DBT_CD();
                PopulateDefault_DBT_CD();
            }
            else if (strTableID.ToUpper().Equals("DBT_VISITOR", StringComparison.OrdinalIgnoreCase))
            {
                PopulateSetup_DBT_VISITOR();
                PopulateDefault_DBT_VISITOR();
            }
            else if (strTableID.ToUpper().Equals("DBT_RD", StringComparison.OrdinalIgnoreCase))
            {
                PopulateDefault_DBT_RD();
            }
            else if (strTableID.ToUpper().Equals("DBT_FP_VIS", StringComparison.OrdinalIgnoreCase))
            {
                PopulateDefault_DBT_FP_VIS();
            }

        }

        private void PopulateSetup_DBT_CD()
        {
            // The early return keeps Dictionary.Add from throwing on a second call for the same
            // table; the other Populate methods guard the same way.
            if (SetupFields.ContainsKey("DBT_CD"))
            {
                return;
            }
            Dictionary<string, bool> tableFields = new Dictionary<string, bool>();
            tableFields.Add("F_CD_AG", false);
            tableFields.Add("F_CD_NUM", false);
            tableFields.Add("F_CD_NUM2", false);
            tableFields.Add("F_CD_ISSUE1", false);
            tableFields.Add("F_CD_ISSUE2", false);
            tableFields.Add("F_CD_STAT", false);
            tableFields.Add("F_CD_EXP_ALTS", false);
            tableFields.Add("F_CD_ISSUED", false);
            tableFields.Add("F_CD_EXP", false);
            tableFields.Add("F_CD_EXP_ALTA_DEL", false);
            tableFields.Add("F_CD_EXP_ALTA", false);
            tableFields.Add("F_ZONECOUNT_GROUP", false);
            tableFields.Add("F_CD_COUNT_ALTS", false);
            tableFields.Add("F_CD_COUNT_ALTA_DEL", false);
            tableFields.Add("F_CD_COUNT_ALTA", false);
            tableFields.Add("F_ZONECOUNT_NOW", false);
            tableFields.Add("F_ZONECOUNT_MAX", false);
            tableFields.Add("F_CD_PER_PER", false);
            tableFields.Add("F_CD_PER_NEXT", false);
            tableFields.Add("F_CD_PER_NOW", false);
            tableFields.Add("F_CD_PER_MAX", false);
            tableFields.Add("F_CD_PBACK", false);
            tableFields.Add("F_CD_FREE_MOVE", false);
            tableFields.Add("F_CD_APB_LOC", false);
            tableFields.Add("F_CD_HOSTID", false);
            tableFields.Add("F_CD_PINCODE", false);
            tableFields.Add("F_CD_TG", false);
            tableFields.Add("F_CD_U_TG", false);
            tableFields.Add("F_CD_CAPTURE_GR", false);
            tableFields.Add("F_CD_APBTIME", false);
            tableFields.Add("F_CD_EXT_CNTRL", false);
            tableFields.Add("F_CD_ABS_START", false);
            tableFields.Add("F_CD_ABS_END", false);
            tableFields.Add("F_CD_ABS_GR_ADD", false);
            tableFields.Add("F_CD_ABS_GR_DEL", false);
            tableFields.Add("F_CD_ABS_STAT", false);
            tableFields.Add("F_CD_CNTRL_GRP", false);
            tableFields.Add("F_CD_MASTER_CD", false);
            tableFields.Add("F_CD_TEMP_CD", false);
            tableFields.Add("F_CD_VIRTUAL_CD", false);
            tableFields.Add("F_CD_OUTG", false);
            tableFields.Add("F_CD_IDNUM", false);
            tableFields.Add("F_CD_U_HOST", false);
            tableFields.Add("F_CD_U_ONE_TIME", false);
            tableFields.Add("F_CD_U_SUPERVISOR", false);
            tableFields.Add("F_CD_U_REPORT", false);
            tableFields.Add("F_CD_U_ALARMS", false);
            // Adds TYPE, DT and USE keys for slots numbered 1 to 30, from F_CD_LIC_1_TYPE through
            // F_CD_LIC_30_USE, giving 90 keys on top of the 47 listed above.
            for (int i = 0; i < 30; i++)
			{
			    tableFields.Add(string.Format("F_CD_LIC_{0}_TYPE", i+1), false);
                tableFields.Add(string.Format("F_CD_LIC_{0}_DT", i+1), false);
                tableFields.Add(string.Format("F_CD_LIC_{0}_USE", i+1), false);
	        }
            
            SetupFields.Add("DBT_CD", tableFields);
        }

        private void PopulateSetup_DBT_VISITOR()
        {
            if (SetupFields.ContainsKey("DBT_VISITOR"))
            {
                return;
            }
            Dictionary<string, bool> tableFields = new Dictionary<string, bool>();
            // F_VISITOR_CD_NUM also appears in the visitor default list, so it counts as both a
            // setup and a default field.
            tableFields.Add("F_VISITOR_CD_NUM", false);
            
            SetupFields.Add("DBT_VISITOR", tableFields);
        }

        private void PopulateDefault_DBT_CD()
        {
            if (DefaultFields.ContainsKey("DBT_CD"))
            {
                return;
            }
            Dictionary<string, bool> tableFields = new Dictionary<string, bool>();
            tableFields.Add("F_CD_F_NAMES", false);
            tableFields.Add("F_CD_NAME", false);
            
            DefaultFields.Add("DBT_CD", tableFields);
        }

        private void PopulateDefault_DBT_VISITOR()
        {
            if (DefaultFields.ContainsKey("DBT_VISITOR"))
            {
                return;
            }
            Dictionary<string, bool> tableFields = new Dictionary<string, bool>();
            tableFields.Add("F_VISITOR_F_NAMES", false);
            tableFields.Add("F_VISITOR_NAME", false);
            tableFields.Add("F_VISITOR_TITLE", false);
            tableFields.Add("F_VISITOR_GENDER", false);
            tableFields.Add("F_VISITOR_IDNUM", false);
            tableFields.Add("F_VISITOR_ADD_1", false);
            tableFields.Add("F_VISITOR_ADD_2", false);
            tableFields.Add("F_VISITOR_CITY", false);
            tableFields.Add("F_VISITOR_PH_WORK", false);
            tableFields.Add("F_VISITOR_PH_CELL", false);
            tableFields.Add("F_VISITOR_EMAIL", false);
            tableFields.Add("F_VISITOR_POST_CODE", false);
            tableFields.Add("F_VISITOR_CD_NUM", false);
            tableFields.Add("F_VISITOR_ISSUED", false);
            tableFields.Add("F_VISITOR_EXPIRED", false);
            tableFields.Add("F_VISITOR_AGRP", false);

            DefaultFields.Add("DBT_VISITOR", tableFields);
        }

        private void PopulateDefault_DBT_RD()
        {
            if (DefaultFields.ContainsKey("DBT_RD"))
            {
                return;
            }
            Dictionary<string, bool> tableFields = new Dictionary<string, bool>();
            tableFields.Add("F_RD_NAME", false);

            DefaultFields.Add("DBT_RD", tableFields);
        }

        private void PopulateDefault_DBT_FP_VIS()
        {
            // Only this table uses DefaultAllFields; the true value is what IsDefaultFieldID
            // tests.
            if (!DefaultAllFields.ContainsKey("DBT_FP_VIS"))
            {
                DefaultAllFields.Add("DBT_FP_VIS", true);
            }
        }


    }
}
