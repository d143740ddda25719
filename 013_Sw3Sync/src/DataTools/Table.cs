/*
 * Describes one database table: ID, name, primary key, field list, and flags for updating it, its
 * triggers, or removing it.
 */
using System.Collections.Generic;

namespace Sw3_Sync.DataTools
{
    internal class Table
    {
        public string TableID { get; set; }
        public string TableName { get; set; }
        public List<Field> Fields { get; set; }
        public bool UpdateTable { get; set; }
        public bool UpdateTriggers { get; set; }
        public bool RemoveTable { get; set; }
        public string PrimaryKey { get; set; }
        public Table()
        {
            // Starts Fields empty so callers can add to it at once.
            Fields = new List<Field>();
        }
    }
}
