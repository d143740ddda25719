/*
 * Adapts an EnrollmentEvent delegate to the IEnrollmentEventHandler base, so enrollment
 * notifications carrying finger and capture indexes reach managed code.
 */
using System.Runtime.InteropServices;namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

    [System.Runtime.InteropServices.Guid("A06132E3-20CF-4805-B798-DC31F22F22F4")]
    public class EnrollmentEventHandler : IEnrollmentEventHandler {

        public EnrollmentEvent CallbackAction { get; set; }

        public EnrollmentEventHandler () {}

        public EnrollmentEventHandler(EnrollmentEvent action) { CallbackAction = action; }

    /// <summary>
    /// Throws NullReferenceException if CallbackAction was never set.
    /// </summary>
    public override void OnEnrollmentEvent(int finger_index, int capture_index) {
            CallbackAction.Invoke ( finger_index, capture_index );
        }
    }

}
