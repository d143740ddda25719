/*
 * Wraps a callback-based face-reader API (Ralsalio3DFaceReader) in a COM-visible command object
 * whose methods block until each operation finishes. Every operation builds a callback that stores
 * the response's error code in a captured local or field and sets a flag, starts the reader call,
 * then sleeps in a loop until that flag is set. A successful connect stores the device info and a
 * connected flag, and disconnect, user registration and enrollment check that flag before doing
 * anything. Enrollment captures a template, either behind an enrollment window or directly, then
 * registers it on the reader through COM_SetUser.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AlroRio;

namespace LorsaFen
{
    [Guid("4371CF38-2545-4EA3-A174-62DE1D55ECFE")]
    [ComVisible(true)]
    public class CLorsaFen_Command : IRalsalio3DFace_Command
    {

        /// <summary>
        /// Created once per instance in the constructor and passed as the first argument of every
        /// reader call in this class.
        /// </summary>
        Guid _guid;

        /// <summary>
        /// Set true only by a Success response to Connect and cleared by any terminal Disconnect
        /// outcome or exception; COM_Disconnect, COM_SetUser and COM_Enroll return early while it
        /// is false.
        /// </summary>
        bool _bConnected;
        Ralsalio3DFaceReader.DeviceInfo _deviceInfo;

        /// <summary>
        /// Written by the DoEnrollment callback and read back by COM_Enroll after the window or
        /// direct capture returns; COM_Enroll resets all three beforehand, so a capture that never
        /// reports leaves -132, null and 0.
        /// </summary>
        int _iEnrollmentError;
        byte[] _byteEnrolledTemplate;
        int _lQuality;


        public CLorsaFen_Command()
        {
            _guid = Guid.NewGuid();

        }

        /// <summary>
        /// There is no timeout here: the method waits until Connect throws or a response other than
        /// InProgress arrives. The return value is the connected flag, not the response status.
        /// </summary>
        public bool COM_Connect(string strHost, int iPort, out int iError)
        {
            bool bCanContinue = false;
            // Stays -125 only if Connect throws before the callback reports an error code.
            int iLocalError = -125;
            iError = iLocalError;

            // The callback may run on another thread; it writes the captured locals that the
            // polling loop below reads. InProgress responses are ignored.
            Action<Ralsalio3DFaceReader.Response> ar = r => 
            {
                if (r.Status == Ralsalio3DFaceReader.Response.StatusEnum.Success)
                {
                    _deviceInfo = r.DeviceInfo;
                    iLocalError = (int)r.ErrorCode; 
                    _bConnected = true;
                    bCanContinue = true;
                }
                else if (r.Status != Ralsalio3DFaceReader.Response.StatusEnum.InProgress)
                {
                    iLocalError = (int)r.ErrorCode;
                    bCanContinue = true;
                }
            };

            string LogMessage = "";

            try
            {
                Ralsalio3DFaceReader.Connect(_guid, strHost, iPort, ar);
            }
            catch (Exception E)
            {
                LogMessage = E.Message;
                bCanContinue = true;
            }
      
            // Polls every 10 ms until the callback or the catch block releases it.
            while (!bCanContinue)
            {
                System.Threading.Thread.Sleep(10);
            }

            iError = iLocalError;

            return _bConnected;
        }

        /// <summary>
        /// Always returns true. When not connected it returns at once with error 0. Otherwise any
        /// terminal response or exception clears the connected flag, and the reader's error code
        /// comes back through iError.
        /// </summary>
        public bool COM_Disconnect(out int iError)
        {
            int iLocalError = 0;
            iError = iLocalError;

            if(!_bConnected)
            {
                return true;
            }

            bool bCanContinue = false;
            Action<Ralsalio3DFaceReader.Response> ar = r =>
            {
                if (r.Status == Ralsalio3DFaceReader.Response.StatusEnum.Success)
                {
                    _bConnected = false;
                    iLocalError = (int)r.ErrorCode;
                    bCanContinue = true;
                }
                else if (r.Status != Ralsalio3DFaceReader.Response.StatusEnum.InProgress)
                {
                    iLocalError = (int)r.ErrorCode;
                    _bConnected = false;
                    bCanContinue = true;
                }
            };

            string LogMessage = "";
            try
            {
                Ralsalio3DFaceReader.Disconnect(_guid, _deviceInfo, ar);
            }
            catch (Exception E)
            {
                LogMessage = E.Message;
                _bConnected = false;
                bCanContinue = true;
            }

            while (!bCanContinue)
            {
                System.Threading.Thread.Sleep(10);
            }

            iError = iLocalError;

            // Cleared so the device info of a closed session cannot be reused; a new connect must
            // supply it again.
            _deviceInfo = null;


            return true;
        }

        /// <summary>
        /// Sends a template to the reader with AddUser and returns true only on a Success response.
        /// If not connected it returns false with error -132 without calling the reader.
        /// </summary>
        bool COM_SetUser(byte[] byteTemplate, out int iError)
        {
            int iLocalError = -132;
            iError = iLocalError;

            if (!_bConnected)
            {
                return false;
            }

            bool bCanContinue = false;
            bool bSuccess = false;

            Action<Ralsalio3DFaceReader.Response> ar = r =>
            {
                if (r.Status == Ralsalio3DFaceReader.Response.StatusEnum.Success)
                {
                    iLocalError = (int)r.ErrorCode;
                    bCanContinue = true;
                    bSuccess = true;
                }
                else if (r.Status != Ralsalio3DFaceReader.Response.StatusEnum.InProgress)
                {
                    iLocalError = (int)r.ErrorCode;
                    bCanContinue = true;
                }
            };

            string LogMessage = "";
 
            try
            {
                Ralsalio3DFaceReader.AddUser(_guid, _deviceInfo, byteTemplate, ar);
            }
            catch (Exception E)
            {
                LogMessage = E.Message;
                bCanContinue = true;
            }

            while (!bCanContinue)
            {
                System.Threading.Thread.Sleep(10);
            }

            iError = iLocalError;

            return bSuccess;
        }




        /// <summary>
        /// With bShowEnrollment true the enrollment window is shown, owned by the given handle.
        /// Otherwise DoEnrollment runs directly with no progress display. The captured template,
        /// quality and error are then copied to the out parameters.
        /// </summary>
        public bool COM_Enroll(IntPtr owner, bool bShowEnrollment, int iUserID, string extendedIDStr, out byte[] byteTemplate, out int lQuality, out int iError)
        {

            _byteEnrolledTemplate = null;
            _lQuality = 0;
            _iEnrollmentError = -132;
            iError = _iEnrollmentError;
            byteTemplate = null;
            lQuality = 0;

            if (!_bConnected)
            {
                return false;
            }

            EnrollmentForm oEF = null;

            WindowWrapper winWrapper = null;

            winWrapper = new WindowWrapper(owner);

            if(bShowEnrollment)
            {
                oEF = new EnrollmentForm(this, iUserID, extendedIDStr);

                if (winWrapper != null)
                {
                    oEF.ShowForm(winWrapper);
                }
                else
                {
                    oEF.ShowForm();
                }
            }
            else
            {
                DoEnrollment(null, iUserID, extendedIDStr);
            }

            iError = _iEnrollmentError;
            byteTemplate = _byteEnrolledTemplate;
            lQuality = _lQuality;

            // Applies only when the window was shown. A nonzero error, a missing template or one
            // under 100 bytes shows EnrollmentMesage and skips registration. For example, error 5
            // shows the message and the method returns false.
            if (oEF != null && (_iEnrollmentError != 0 || _byteEnrolledTemplate == null || _byteEnrolledTemplate.Length < 100 ))
            {
                EnrollmentMesage oEM = new EnrollmentMesage();
                if (winWrapper != null)
                {
                    oEM.ShowDialog(winWrapper);
                }
                else
                {
                    oEM.ShowDialog();
                }
                
            }
            else
            {
                if (_byteEnrolledTemplate != null)
                {
                    // Registers the captured template on the reader; a failed registration
                    // fails the enrollment with its error.
                    if (!COM_SetUser(_byteEnrolledTemplate, out _iEnrollmentError))
                    {
                        iError = _iEnrollmentError;
                        return false;
                    }
                }
            }
            // True only when the capture error is 0; a failed registration has already returned
            // false above.
            return iError == 0;
        }

        /// <summary>
        /// Starts template capture and blocks, polling every 500 ms, until a terminal response or
        /// about 29 seconds pass. InProgress frames are forwarded to the form when one is given. If
        /// StartTemplateCapture throws, nothing sets the flag, so the loop waits out the full
        /// timeout and the enrollment fields keep the values COM_Enroll reset.
        /// </summary>
        internal void DoEnrollment(EnrollmentForm form, int iUserID, string extendedIDStr)
        {

            bool bCanContinue = false;

            // InProgress responses carry preview frames and progress for the window; only Success or a
            // terminal status ends the wait.
            Action<Ralsalio3DFaceReader.StartTemplateCaptureResponse> ar = r =>
            {
                if (r.Status == Ralsalio3DFaceReader.Response.StatusEnum.Success)
                {
                    bCanContinue = true;
                    _byteEnrolledTemplate = r.Template;
                    _lQuality = r.TemplateQuality;
                    _iEnrollmentError = (int)r.ErrorCode;
                }
                else if (r.Status == Ralsalio3DFaceReader.Response.StatusEnum.InProgress)
                {
                    if(form != null)
                    {
                        form.SetProgress(r.PreviewImage, r.CaptureInstruction, r.EnrollmentProgress, false);
                    }
                }
                else
                {
                    bCanContinue = true;
                    _iEnrollmentError = (int)r.ErrorCode;
                }
            };

            string LogMessage = "";
            DateTime startTime = DateTime.Now;
            try
            {
                Ralsalio3DFaceReader.StartTemplateCapture(_guid, _deviceInfo, iUserID, ar, extendedIDStr);
            }
            catch (Exception E)
            {
                LogMessage = E.Message;
            }

            while (!bCanContinue)
            {
                DateTime timeNow = DateTime.Now;
                // Keeps elapsed time from going negative when the clock moves backwards. If the
                // clock jumps back an hour, the 29-second window restarts from the new time.
                if(startTime > timeNow)
                {
                    startTime = timeNow;
                }


                TimeSpan ts = timeNow - startTime;

                // On timeout the loop ends without a response, so _iEnrollmentError keeps its
                // earlier value, -132 when called from COM_Enroll.
                if(ts.TotalSeconds > 29)
                {
                    break;
                }

                System.Threading.Thread.Sleep(500);
            }
        }
    }

    /// <summary>
    /// Presents a raw window handle as IWin32Window so WinForms forms and dialogs can take it as
    /// their owner; the handle is stored as given, without any check.
    /// </summary>
    internal class WindowWrapper : IWin32Window
    {

        public WindowWrapper(IntPtr handle)
        {
            _hwnd = handle;
        }

        public IntPtr Handle
        {
            get { return _hwnd; }
        }

        private IntPtr _hwnd;
    }
}
