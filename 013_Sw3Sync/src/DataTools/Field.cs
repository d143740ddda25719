namespace Sw3_Sync.DataTools
{
    /// <summary>
    /// Describes one column of a table that may be synchronised.
    /// </summary>
    internal class Field
    {
        /// <summary>
        /// Only checked fields, together with the primary key, are included in the sync scope.
        /// </summary>
        public bool Checked { get; set; }
        /// <summary>
        /// Getting or setting the field id
        /// </summary>
        public string FieldID { get; set; }
        public bool SetupField { get; set; }
        public bool AlreadyIncluded { get; set; }
        public string RealName { get; set; }
        public string FieldType { get; set; }
    }
}
