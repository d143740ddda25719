/*
 * Asks for the extended ID of one template, sending TemplateID as four bytes in the host's byte
 * order through BitConverter.
 */
using System;

namespace AlroRio
{
    internal class GetExtendedIDRequest : Request
    {
        public GetExtendedIDRequest()
        {
            CommandID = 0x738;
            RequestType = Ralsalio3DRequestEnum.GetExtendedID;
        }

        protected override byte[] GetRequestSpecificData()
        {
            return BitConverter.GetBytes(TemplateID);
        }

        public int TemplateID { get; set; }
    }
}
