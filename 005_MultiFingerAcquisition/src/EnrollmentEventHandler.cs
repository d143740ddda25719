/*
 * Public callback signature that passes one 32-bit capture index to its handler.
 */
using System;

namespace MultiFingerAcquisition
{
    public delegate void EnrollmentEventHandler(Int32 CaptureIndex);
}
