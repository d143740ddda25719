/*
 * Lays out a count and a field array in declared order, with ANSI strings, for native interop.
 */
using System.Runtime.InteropServices;

namespace WelteDor.Seltalor3
{
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct Data
    {
        public int iCount;
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)]
        public FieldData[] fields;
    }
}
