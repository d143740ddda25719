/*
 * Holds one fingerprint template as a COM-visible IFingerTemplate: a one-byte Id and the template
 * bytes in Buffer, each stored and returned as given.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// similaire a FingerTemplateType from xml
    /// </summary>
    [ComVisible(true), Guid("156F1893-5A74-4B7A-9D30-1098BEB870FC")]    
    public class FingerTemplate : IFingerTemplate
    {
        private Byte _Id;
        

        /// <summary>
        /// Buffer keeps the assigned array reference, not a copy, and stays null until set.
        /// </summary>
        private Byte[] _Buffer;
       
        public Byte Id
        {
            set
            {
                _Id = value;
            }
            get
            {
                return _Id;
            }
        }

        /// <summary>
        /// Buffer of the template
        /// </summary>
        public Byte[] Buffer
        {
            set
            {
                _Buffer = value;
            }
            get
            {
                return _Buffer;
            }
        }
    }
}
