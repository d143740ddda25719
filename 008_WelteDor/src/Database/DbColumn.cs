/*
 * Describes one expected table column and checks an actual column against it: the instance holding
 * the required shape calls Equals with the column read from the database, and each mismatch
 * becomes a short phrase joined into one message.
 */
using System;
using System.Data.OleDb;

namespace WelteDor.Database
{
    class DbColumn
    {
        #region Properties
        public string Name { get; set; }
        public bool AllowDbNull { get; set; }
        public OleDbType DbType { get; set; }
        public int Length { get; set; }
        public bool PrimaryKey { get; set; }
        public bool UniqueKey { get; set; }

        public bool Exist { get; set; }
        #endregion

        #region Equals
        /// <summary>
        /// Returns true when no rule fails; otherwise error reads, for example, "Column Code: must
        /// be 'Required', must have at least 50 character(s)" for a nullability mismatch plus a
        /// 20-character actual column checked against 50.
        /// </summary>
        internal bool Equals(DbColumn column, out string error)
        {
            error = string.Empty;

            if (this.AllowDbNull != column.AllowDbNull)
                AddError(ref error, "must be 'Required'");
            
            bool bCheckLength = false;

            // An expected WChar accepts WChar or Char, and only then is the length compared; any
            // other expected type must match exactly.
            if (this.DbType == OleDbType.WChar)
            {
                if (column.DbType != OleDbType.WChar && column.DbType != OleDbType.Char)
                    AddError(ref error, "must be 'Short Text'");
                else
                    bCheckLength = true;
            }
            else if (this.DbType != column.DbType)
            {
                // Date, Integer and Double get readable names for the message; other types use the
                // enum member name.
                string strType = this.DbType.ToString();
                if (this.DbType == OleDbType.Date)
                    strType = "Date/Time";
                else if (this.DbType == OleDbType.Integer)
                    strType = "Number (Long Integer)";
                else if (this.DbType == OleDbType.Double)
                    strType = "Number (Double)";

                AddError(ref error, string.Format("must be '{0}'", strType));
            }

            if (bCheckLength == true)
            {
                if (column.Length < this.Length)
                    AddError(ref error, string.Format("must have at least {0} character(s)", this.Length));
            }

            // Only a missing key is reported, so an extra key on the actual column passes; the
            // unique check is skipped when a primary key is expected.
            if (this.PrimaryKey == true)
            {
                if (column.PrimaryKey == false)
                    AddError(ref error, "must be 'Primary key'");
            }
            else if (this.UniqueKey == true)
            {
                if (column.UniqueKey == false)
                    AddError(ref error, "must be 'Indexed (No Duplicates)'");
            }

            if (string.IsNullOrWhiteSpace(error) == true)
                return true;

            error = string.Format("Column {0}: {1}", this.Name, error);
            return false;
        }

        private void AddError(ref string outError, string inError)
        {
            // Blank phrases are dropped, and the comma separator goes in only after the first
            // phrase.
            if (string.IsNullOrWhiteSpace(inError) == false)
                outError += string.Format("{0}{1}", string.IsNullOrWhiteSpace(outError) ? "" : ", ", inError.Trim());
        }

        #endregion
    }
}
