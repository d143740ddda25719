/*
 * Converts vector wrappers backed by native memory into plain .NET arrays, for callers such as the
 * COM key methods. Each overload allocates an array of vec.Count elements and fills it with the
 * vector's CopyTo. Only the ByteVector overload catches exceptions and returns null. Every other
 * overload lets them propagate, including the NullReferenceException for a null vec. The
 * ByteVectorVector overload flattens two levels into an object[] whose entries are byte[].
 */
using System;
using System.Collections.Generic;

namespace Ralsalio.ValsaRen.Maci {
/// <summary>
/// SWIG Vectors tools
/// </summary>
static class VectorTools
{
    public static byte[] ToArray(ByteVector vec)
    {
        // Any exception is swallowed and turned into a null result, including the
        // NullReferenceException from a null vec. Callers must check for null, because nothing is
        // thrown.
        try
        {
            Byte[] res = new Byte[vec.Count];
            vec.CopyTo(res);
            return res;
        }
        catch (Exception e)
        {
        	string msg = e.Message;
            return null;
        }
    }

    /// <summary>
    /// Copies the outer vector into ByteVector wrappers first, then copies each of those into its
    /// own byte[]. For example, inner vectors of 2 and 0 bytes give an object[] of length 2 holding
    /// a 2-byte array and an empty array.
    /// </summary>
    public static object[] ToArray(ByteVectorVector vec)
    {
        ByteVector[] vecs = new ByteVector[vec.Count];
        vec.CopyTo(vecs);

        object[] res = new object[vec.Count];
        for (int i = 0; i < vec.Count; i++)
        {
            Byte[] bytes = new Byte[vecs[i].Count];
            vecs[i].CopyTo(bytes);
            res[i] = bytes;
        }
        return res;
    }

    /// <summary>
    /// The remaining overloads follow one pattern: size the array by Count, then call CopyTo. An
    /// empty vector yields an empty array, not null.
    /// </summary>
    public static string[] ToArray(StringVector vec)
    {
        string[] res = new string[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static uint[] ToArray(UnsignedIntVector vec)
    {
        uint[] res = new uint[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static TerminalPeripheral[] ToArray(TerminalPeripheralVector vec)
    {
        TerminalPeripheral[] res = new TerminalPeripheral[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static DesfireFile[] ToArray(DesfireFileVector vec)
    {
        DesfireFile[] res = new DesfireFile[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static DesfireApplication[] ToArray(DesfireApplicationVector vec)
    {
        DesfireApplication[] res = new DesfireApplication[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static AccessSchedule[] ToArray(AccessScheduleVector vec)
    {
        AccessSchedule[] res = new AccessSchedule[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static HolidaySchedule[] ToArray(HolidayScheduleVector vec)
    {
        HolidaySchedule[] res = new HolidaySchedule[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static TimeRange[] ToArray(TimeRangeVector vec)
    {
        TimeRange[] res = new TimeRange[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static VideoPhoneParameters[] ToArray(VideoPhoneParametersVector vec)
    {
        VideoPhoneParameters[] res = new VideoPhoneParameters[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static JobcodeCategory[] ToArray(JobcodeCategoryVector vec)
    {
        JobcodeCategory[] res = new JobcodeCategory[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static FileDetails[] ToArray(FileDetailsPtrVector vec)
    {
        FileDetails[] res = new FileDetails[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static ConfigurationEvent[] ToArray(ConfigurationEventVector vec)
    {
        ConfigurationEvent[] res = new ConfigurationEvent[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static IpRange[] ToArray(IpRangeVector vec)
    {
        IpRange[] res = new IpRange[vec.Count];
        vec.CopyTo(res);
        return res;
    }

    public static WifiSettings[] ToArray(WifiSettingsVector vec)
    {
        WifiSettings[] res = new WifiSettings[vec.Count];
        vec.CopyTo(res);
        return res;
    }
}

}
