/*
 * Plain data holders for the Visitors table: a compact row for the card-sync pass, one arrival or
 * departure side, and a full booking row that owns one of each side. They hold values only; all
 * reading and writing is done by the table classes.
 */
using System;
using System.Data.OleDb;

namespace WelteDor.Database
{
    #region DbTableVisitors_VS200_Record
    public class DbTableVisitors_VS200_Record
    {
        public long VisitorRecordId { get; set; }
        /// <summary>
        /// GetVS200 fills this only for cancelled rows. A value of 0 selects the card-write branch
        /// of UpdateSeltalor3SyncDate_Command, and 1 or more selects the cancellation stamp.
        /// </summary>
        public int CancelledCardRef { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public long OTP { get; set; }
        public int AG { get; set; }
        public DateTime VisitDate { get; set; }
    }
    #endregion

    #region DbTableVisitors_VS100_Record
    public class DbTableVisitors_VS100_Record
    {
        public string ID { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public string CarRegNumber { get; set; }
        public string CarDescription { get; set; }
        public int Passengers { get; set; }

        /// <summary>
        /// A null Dt marks a side with no recorded time; ReadArrivalDeparture returns no record in
        /// that case.
        /// </summary>
        public DateTime? Dt { get; set; }
        public DateTime? SynchDt { get; set; }
    }
    #endregion

    #region DbTableVisitorsRecord
    public class DbTableVisitorsRecord
    {
        public string VisitorRecordId { get; set; }
        public string HostRecordId { get; set; }
        public bool IsCancelled { get; set; }
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public string OTP { get; set; }
        public int AG { get; set; }
        public DateTime VisitDate { get; set; }
        public bool ExitOnly { get; set; }
        public DateTime CreatedDt { get; set; }
        public DateTime SavedDt { get; set; }
        public int Sw3_CardRef { get; set; }
        public DateTime Sw3_Dt { get; set; }

        public DbTableVisitors_VS100_Record Arrival { get; set; }
        public DbTableVisitors_VS100_Record Departure { get; set; }

        /// <summary>
        /// Both sides start as empty objects, so Arrival and Departure are not null on a freshly
        /// constructed record.
        /// </summary>
        public DbTableVisitorsRecord()
        {
            this.Arrival = new DbTableVisitors_VS100_Record();
            this.Departure = new DbTableVisitors_VS100_Record();
        }
    }
    #endregion
}
