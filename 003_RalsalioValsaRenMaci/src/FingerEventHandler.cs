/*
 * Adapts a FingerEvent delegate to the IFingerEventHandler base and passes each finger event
 * status on to managed code.
 */
using System.Runtime.InteropServices;namespace Ralsalio.ValsaRen.Maci {

using System;
using System.Runtime.InteropServices;

    [System.Runtime.InteropServices.Guid("ACF21391-B14C-4791-94F4-FD582EFA076F")]
    public class FingerEventHandler : IFingerEventHandler {

        public FingerEvent CallbackAction { get; set; }

        public FingerEventHandler () {}

        public FingerEventHandler(FingerEvent action) { CallbackAction = action; }

    /// <summary>
    /// Runs the delegate synchronously. A null CallbackAction throws NullReferenceException.
    /// </summary>
    public override void OnFingerEvent(FingerEventStatus finger_event) {
            CallbackAction.Invoke ( finger_event );
        }
    }

}
