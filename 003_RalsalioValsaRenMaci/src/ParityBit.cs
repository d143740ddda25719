/*
 * Parity setting for COM where PARITY_NOT_SET is -1, leaving NO_PARITY at 0, ODD_PARITY at 1 and
 * EVEN_PARITY at 2.
 */
using System;
using System.Runtime.InteropServices;

namespace Ralsalio.ValsaRen.Maci
{
    [Guid("FF54613A-5255-42DE-A70E-61B18AF6CE4C"), ComVisible(true)]
    public enum ParityBit
    {
        PARITY_NOT_SET = -1, NO_PARITY, ODD_PARITY, EVEN_PARITY
    }
}
