/*
 * Adapts a QualityEvent delegate to IQualityEventHandler by forwarding each OnQualityEvent code to
 * CallbackAction.
 */
namespace Ralsalio.ValsaRen.Maci {
    using System.Runtime.InteropServices;

    [GuidAttribute("65664FA1-3050-48F6-8A5B-062C7A8E41A9")]
    public class QualityEventHandler : IQualityEventHandler {

        public QualityEvent CallbackAction { get; set; }

        public QualityEventHandler() { }

        public QualityEventHandler(QualityEvent action) {
            CallbackAction = action;
        }

        /// <summary>
        /// CallbackAction must be assigned first; the parameterless constructor leaves it null.
        /// </summary>
        public override void OnQualityEvent(int quality_event) {
            this.CallbackAction(quality_event);
        }

    }

}
