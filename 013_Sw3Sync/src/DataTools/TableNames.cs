/*
 * Holds a table's ID and name with Exists and Checked flags, all left unset by the constructor.
 */
namespace Sw3_Sync.DataTools
{
    internal class TableNames
    {
        public string TableID{ get; set; }
        public string TableName { get; set; }
        public bool Exists { get; set; }
        public bool Checked { get; set; }
        public TableNames()
        {
        }
    }
}
