namespace AlroRio
{
    /// <summary>
    /// The error code an error packet carries as the first int of its payload.
    /// </summary>
    public enum Ralsalio3DErrorCodeEnum
    {
        BII_ERR_OK = 0,
        BII_ERR_3DF_ENROLLMENT_FAILED = 1,
        BII_ERR_3DF_SIMILAR_FACE_FOUND = 2
    }
}
