/*
 * Declares the native entry points for packing and unpacking data, licence keys and visitor
 * operations, plus FieldData, the id/value pair passed in arrays. All use stdcall and the default
 * ANSI string marshalling. Output text travels through a StringBuilder with a ref size: the caller
 * passes the buffer capacity in and reads back the length written, as the wrappers in Tools do.
 * Error text comes back in a caller-owned byte array whose usable length is passed alongside.
 * Every function returns an int status code that Tools maps to ErrorType.
 */
using System.Runtime.InteropServices;    
using System.Text;

namespace WelteDor.Seltalor3
{
    /// <summary>
    /// A C# struct has sequential layout by default, so the two fields map in order to two pointers
    /// to null-terminated ANSI strings.
    /// </summary>
    public struct FieldData
    {
        [MarshalAs(UnmanagedType.LPStr)]
        public string field_id;

        [MarshalAs(UnmanagedType.LPStr)]
        public string field_value;

        public FieldData(string id, string value)
        {
            field_id = id;
            field_value = value;
        }
    };
   
    public sealed class LibWrap
    {
        /// <summary>
        /// bool parameters marshal as a 4-byte Win32 BOOL by default.
        /// </summary>
        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_ExtractDataWebService(bool bWebService, byte[] byteCompactData, int iCompactDataSize, StringBuilder productKey, ref int iProductKeySize, StringBuilder xml, ref int iXmlSize);

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_CompactDataWebService(bool bWebService, string productKey, string xml, byte[] compactData, ref int iCompactDataSize);

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_ExtractDataDevice(byte[] byteCompactData, int iCompactDataSize, StringBuilder xml, ref int iXmlSize);

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_CompactDataDevice(string xml, byte[] compactData, ref int iCompactDataSize);

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_GetActivationKey(string productKey, StringBuilder activationKey, ref int iActivationKeySize);

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_CheckActivationKey(string productKey, string activationKey);

        /// <summary>
        /// Takes the FieldData array with its count in iDataSize, then three byte arrays, each
        /// followed by its length, and an error buffer with its size.
        /// </summary>
        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VisitorSave(
            string strActivation,
            string ip,
            [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Struct, SizeConst = 64)]
            FieldData[] data,
            int iDataSize,
            byte[] bytePhoto,
            int iPhotoSize,
            byte[] bytepDrivingLicence,
            int iDrivingLicenceSize,
            byte[] byteVehicleLicence,
            int iVehicleLicenceSize,
            byte[] byteError,
            int iErrorSize
        );

        /// <summary>
        /// Error text is written into byteError within iErrorSize bytes, as in VisitorSave.
        /// </summary>
        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VisitorEvent(
            string strActivation,
            string ip,
            int iReaderRef,
            int iOutputRef,
            bool bGoingOut,
            string strIDNumber,
            byte[] byteError,
            int iErrorSize
        );

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VisitorPing(string strActivation, string ip);

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_GetAreaGroups(int iAreaGroupType, string strActivation, string ip, StringBuilder xml, ref int iXmlSize, byte[] byteError, int iErrorSize);

        /// <summary>
        /// Several values come back by ref: the card reference, the reader port and the save flag
        /// as an int, plus reader IP and enrol ID text with their lengths; Tools turns the flag
        /// into a bool by comparing it with 1.
        /// </summary>
        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_GetEnrolmentData(int iSolnovanCardRangeReaderRef, string strActivation, string ip, int iSolnovanEnrolReaderRef, int iAppType, string IDNumber, ref int iCardRef, StringBuilder readerIP, ref int iReaderIPSize, ref int iReaderPort, StringBuilder enrolID, ref int iEnrolIDSize, ref int bSave, byte[] byteError, int iErrorSize);

        /// <summary>
        /// Here xml comes before the activation string, an order the Tools wrapper rearranges from
        /// its own parameter list.
        /// </summary>
        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VisitorVS100(	int iSolnovanCardRangeReaderRef, string xml, string strActivation, string ip, byte[] template, int iTemplateSize, int iTemplateType, int iAppType, int iCardRef, int iEnrolReaderRef, int iAccessReaderRef, int iOutputRef, string cloudVisitorId, int iCloudVisitorVisitDate, ref int iSavedCardRef, byte[] byteError, int iErrorSize);
        
        /// <summary>
        /// The new card reference is returned through iCardRef; OTP and visitor id are passed as
        /// text.
        /// </summary>
        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VS200_OTP_NewVisitor(int iSolnovanCardRangeReaderRef, string strActivation, string ip, int iAreaGroup, int iCancelledCardRef, string FirstName, string Surname, string Phone, string OTP, string cloudVisitorId, int iCloudVisitorVisitDate, ref int iCardRef);

        /// <summary>
        /// Log XML comes back through the StringBuilder and its size, with no separate error
        /// buffer.
        /// </summary>
        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VS200_GetLogs(string strActivation, string ip, StringBuilder xml, ref int iXmlSize);

        [DllImport("CALLAREL_VisitorTools.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int Seltalor3_VS200_SetLogs(string strActivation, string ip, int iLogDate, int iCloudRef);
    };
}
