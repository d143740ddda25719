using System;
using System.Collections.Generic;
using System.Text;

namespace AlroRio
{
    internal class EraseTemplatesRequest : Request
    {
        /// <summary>
        /// A count word is followed by one 8-byte entry per ID: the ID, then -1 for all of that
        /// user's fingers. 3 IDs give 4 + 24 = 28 bytes. A null list sends a count of -1 and
        /// nothing more, while an empty list sends a count of 0.
        /// </summary>
        protected override byte[] GetRequestSpecificData()
        {
            byte[] data = new byte[4 + (this.TemplateIDs != null ? this.TemplateIDs.Count * 8 : 0)];

            // Entry count	 S32	0x0000	number of list elements in either 1 of 2 cases
            Array.Copy(BitConverter.GetBytes((this.TemplateIDs != null ? this.TemplateIDs.Count : -1)), 0, data, 0, 4);

            if (this.TemplateIDs != null)
            {
                for (int i = 0; i < this.TemplateIDs.Count; i++)
                {
                    //	Template1 ID	 U32	0x000C	template with userRecordID

                    Array.Copy(BitConverter.GetBytes(this.TemplateIDs[i]), 0, data, 4 + (i * 8), 4);

                    //  Template1 finger	 U32	0x0010	 if -1 then erase all finger templates associated with user

                    Array.Copy(BitConverter.GetBytes(-1), 0, data, 4 + (i * 8) + 4, 4);
                }
            }
            // 0xFFFFFFFF if the list contains a list of user record ids, See Also userRecordIDList
            //              > 0 if the list contains a list of templates see also templateList

            return data;
        }

        public EraseTemplatesRequest()
        {
            CommandID = 0x0469;
            RequestType = Ralsalio3DRequestEnum.EraseTemplate;
        }

        public List<int> TemplateIDs { get; set; }
    }
}
