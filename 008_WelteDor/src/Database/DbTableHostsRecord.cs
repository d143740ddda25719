/*
 * Plain data holder for one host, with every field, the record id included, typed as string and no
 * behaviour.
 */
#region Using directives

using System.Data.OleDb;

#endregion

namespace WelteDor.Database
{
    public class DbTableHostsRecord
    {
        public string HostRecordId { get; set; }
        public string Name { get; set; }
        public string Surname { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        public string NickName { get; set; }
        public string ID_Number { get; set; }
    }
}
