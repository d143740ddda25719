/*
 * Status codes read from the Result reply key, plus local ones; Response casts a nonzero code only
 * if it is defined here, otherwise Result stays UnknownError.
 */
namespace EVLAVIK.Requests
{
    public enum SolnovanResult
    {
        /// <summary>
        /// 101 with a PackageId of at least 1 makes Response poll for the final answer.
        /// </summary>
        InProgess = 101,
        PackageNotFound = 102,
        DatabaseFull = 0x04,

        Success = 0x00,
        UnknownError = -1,
        InvalidParameter = -2,
        InvalidFingerPrint = -3,
        InvalidUserId = -4,
        InvalidUserData = -5,
        Timeout = -6,
        NotSupported = -7,
        RequestNotImplemented = -99,
        PushServerRequestError = -102,
        InvalidPhoto = -103,
        DataParameterError = -104,
        CommandExecutionError = -105,
        CommandErrorNoCommand = -106,
        WriteDataError = -107,
        ReadDataError = -108,
        DataOverflow = -109,
        NotConnected = -111,
        Duplicate = -20051


    }
}
