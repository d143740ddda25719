/*
 * Holds one visitor's fields as a string dictionary keyed by field names such as F_VISITOR_IDNUM.
 * Typed read-only accessors return an empty string for a missing key, and ToXML emits the fields
 * as flat elements. AddStatus and AddExpiryFields fill in status and issue and expiry dates before
 * sending. The VS200 methods work against the visitor database. VS200_InitialiseVisitorRecordId
 * must succeed first: it stores VisitorRecordId, and VS200_UpdateVisitorData and
 * VS200_CompareDepartureVsArrival refuse to run while that ID is below 1. Exit is passed to the
 * lookup and update calls.
 */
using WelteDor;
using WelteDor.Database;
using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Xml;
using JalbeNia.VS200;

namespace JalbeNia.VS100
{
    public class Visitor
    {
        public int CardRef { get; set; }
        /// <summary>
        /// Keys are trimmed field names; values are trimmed or empty, never null when added through
        /// Add.
        /// </summary>
        private Dictionary<string, string> Data { get; set; }
        public byte[] FingerTemplate { get; set; }
        public long VisitorRecordId { get; private set; }
        public DateTime? VisitorVisitDate { get; private set; }
        public long HostRecordId { get; set; }
        public long HostAddressRecordId { get; set; }
        public bool Exit { get; set; }

        public Visitor()
        {
            Data = new Dictionary<string, string>();
        }


        /// <summary>
        /// CardRef becomes -1 while the record IDs become 0, so each has its own unset marker.
        /// </summary>
        public void Clear()
        {
            Data.Clear();
            FingerTemplate = null;
            CardRef = -1;
            VisitorRecordId = 0;
            HostAddressRecordId = 0;
            HostRecordId = 0;
            Exit = false;
        }

        /// <summary>
        /// A blank field name is ignored, and a blank value is stored as empty. A duplicate key
        /// keeps its first value: Add(" F_X ", " A1 ") stores F_X as "A1", and a later Add("F_X",
        /// "B2") changes nothing.
        /// </summary>
        public void Add(string field, string value)
        {
            if (string.IsNullOrWhiteSpace(field)) return;
            if (string.IsNullOrWhiteSpace(value)) value = string.Empty;
            else
                value = value.Trim();

            string f = field.Trim();

            if (!Data.ContainsKey(f))
                Data.Add(f, value);
        }

        /// <summary>
        /// The lookup is exact and untrimmed, so callers must use the stored field names.
        /// </summary>
        private string GetFieldValue(string key)
        {
         if(!Data.ContainsKey(key))
            {
                return string.Empty;
            }
            return Data[key];
        }

        // VISITOR_IDNUM
        public string VisitorID { get { return GetFieldValue("F_VISITOR_IDNUM"); } }

        // VISITOR_F_NAMES
        public string VisitorFirstName { get { return GetFieldValue("F_VISITOR_F_NAMES"); } }

        // F_VISITOR_NAME
        public string VisitorSurname { get { return GetFieldValue("F_VISITOR_NAME"); } }

        // F_VISITOR_PH_CELL
        public string VisitorPhone { get { return GetFieldValue("F_VISITOR_PH_CELL"); } }

        // F_VISITOR_CARREGIS
        public string VisitorCarRegistrationNumber { get { return GetFieldValue("F_VISITOR_CARREGIS"); } }

        // F_VISITOR_DESCR
        public string VisitorCarDescription { get { return GetFieldValue("F_VISITOR_DESCR"); } }

        // F_VISITOR_AGRP
        public string VisitorAG { get { return GetFieldValue("F_VISITOR_AGRP"); } }

        // F_VISITOR_STATUS

        public void AddStatus()
        {
            string key = "F_VISITOR_STATUS";
            // The status "1" is added only when at least one field already exists and no status is
            // set. An empty visitor therefore stays empty, and an existing status is kept.
            if (Data.Keys.Count > 0 && !Data.ContainsKey(key))
                Data.Add(key, "1");
        }

        // F_VISITOR_GENDER
        public string VisitorGender
        {
            get
            {
                return GetFieldValue("F_VISITOR_GENDER");
            }
        }

        // F_VISITOR_STATUS
        public string VisitorStatus
        {
            get
            {
                return GetFieldValue("F_VISITOR_STATUS");
            }
        }

        /// <summary>
        /// Convert this visitor in XML string format
        /// </summary>
        /// <returns></returns>
        public string ToXML()
        {
            // With no fields the result is an empty string, not an empty element.
            if (Data == null || Data.Keys.Count < 1) return string.Empty;

            StringBuilder xml = new StringBuilder();

            foreach (string key in Data.Keys)
                xml.AppendLine(string.Format("<{0}>{1}</{0}>", XmlConvert.EncodeLocalName(key), SecurityElement.Escape(Data[key])));

            return xml.ToString();

        }

        public string VisitorOTP { get { return GetFieldValue("F_VISITOR_PIN"); } }

        public string VisitorPassengers { get { return GetFieldValue("F_VISITOR_PASSENGRS"); } }
       

        /// <summary>
        /// Issued is today and expired is the following day, both overwritten on every call; the
        /// '/' in the format is the current culture's date separator.
        /// </summary>
        public void AddExpiryFields()
        {
            DateTime d = DateTime.Today;
            var dateIssued = d.ToString("yyyy/MM/dd");
            var key2 = "F_VISITOR_ISSUED";
            if (!Data.ContainsKey(key2))
                Data.Add(key2, dateIssued);
            else
                Data[key2] = dateIssued;

            d = d.AddDays(1);
            var dateExpired = d.ToString("yyyy/MM/dd");
            var key1 = "F_VISITOR_EXPIRED";
            if (!Data.ContainsKey(key1))
                Data.Add(key1, dateExpired);
            else
                Data[key1] = dateExpired;
        }

        /// <summary>
        /// Outputs are reset first, so a failed lookup leaves VisitorRecordId at 0 and
        /// VisitorVisitDate null.
        /// </summary>
        public bool VS200_InitialiseVisitorRecordId(out int iAG)
        {
            iAG = 0;
            VisitorVisitDate = null;
            VisitorRecordId = 0;

            DbTableVisitors dbVis = new DbTableVisitors();
            dbVis.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
            string error = string.Empty;
            long recordId = 0;
            bool bFound = dbVis.FindVisitorRecordIdAndAG_ByOTP(
                                                    Exit,
                                                    VisitorID,
                                                    VisitorOTP,
                                                    out recordId,
                                                    out iAG,                    
                                                    out error);

            if(bFound)
            {
                VisitorRecordId = recordId;

                // The area group found in the database replaces any value the device sent, so
                // VisitorAG and ToXML report the stored group.
                if (Data.ContainsKey("F_VISITOR_AGRP"))
                    Data["F_VISITOR_AGRP"] = iAG.ToString();
                else
                    Data.Add("F_VISITOR_AGRP", iAG.ToString());

                VisitorVisitDate = DateTime.Today;
            }

            return bFound;
        }

        /// <summary>
        /// Each read builds a new record stamped with DateTime.Now, so the caller must keep one
        /// instance if it needs a stable time.
        /// </summary>
        private DbTableVisitors_VS100_Record VS100_UpdateVisitorData_Record
        {
            get
            {
                return new DbTableVisitors_VS100_Record()
                {
                    ID = VisitorID,
                    CarDescription = VisitorCarDescription,
                    CarRegNumber = VisitorCarRegistrationNumber,
                    Dt = DateTime.Now,
                    Name = VisitorFirstName,
                    Passengers = WelteDor.Tools.ToInt(VisitorPassengers),
                    Phone = VisitorPhone,
                    Surname = VisitorSurname
                };
            }
        }

        /// <summary>
        /// Requires a record ID from VS200_InitialiseVisitorRecordId. The listener is optional and
        /// is told of the arrival or departure only after a successful update.
        /// </summary>
        public bool VS200_UpdateVisitorData(ThreadListener listener, out string error)
        {
            error = string.Empty;
            if (VisitorRecordId < 1)
            {
                error = "Unknown visitor record ID";
                return false;
            }

            DbTableVisitors_VS100_Record rec = VS100_UpdateVisitorData_Record;

            DbTableVisitors dbVis = new DbTableVisitors();
            dbVis.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);
            bool bOk = dbVis.UpdateVisitorData( Exit,
                                                VisitorRecordId, 
                                                CardRef, 
                                                rec);
            if(bOk)
            {
                // successfully updated in database
                if(listener != null && rec.Dt != null)
                    listener.Add_Arrival_Departure(Exit, rec.Dt.Value, VisitorRecordId);
                
            }
            else
                error = "An error occured while updating VS200 database";

            rec = null;
            return bOk;
        }

        public bool VS200_CompareDepartureVsArrival(out string error)
        {
            if(VisitorRecordId < 1)
            {
                error = "Unknown VS200 visitor record Id";
                return false;
            }

            // Only identity, name, phone and vehicle fields are compared; the time and passenger
            // count are not set.
            DbTableVisitors_VS100_Record rec = new DbTableVisitors_VS100_Record();
            rec.CarDescription = VisitorCarDescription;
            rec.CarRegNumber = VisitorCarRegistrationNumber;
            rec.ID = VisitorID;
            rec.Name = VisitorFirstName;
            rec.Surname = VisitorSurname;
            rec.Phone = VisitorPhone;

            DbTableVisitors dbVis = new DbTableVisitors();
            dbVis.SetDbData(GlobalData.DbFolder, GlobalData.DbUsername, GlobalData.DbPassword);

            bool bFlagged = dbVis.CompareDepartureVsArrival(VisitorRecordId, rec, out error);
            rec = null;

            // On a mismatch, a database message "X" becomes "Verification failed. X"; with no
            // message it is just "Verification failed".
            if(!bFlagged)
            {
                string tmp = error;
                error = "Verification failed";
                if (!string.IsNullOrWhiteSpace(tmp))
                    error += ". " + tmp;
            }

            return bFlagged;
        }
    }
}
