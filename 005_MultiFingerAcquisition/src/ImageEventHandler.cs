/*
 * Public callback that receives an array of finger images together with a finger count as a
 * separate 32-bit value.
 */
using System;

namespace MultiFingerAcquisition
{
    public delegate void ImageEventHandler(FingerImage[] ImageBuffer, Int32 nb_fingers);
}
