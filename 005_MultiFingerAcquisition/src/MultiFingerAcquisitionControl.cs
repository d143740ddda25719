/*
 * Shows the live progress of a multi-finger swipe acquisition: the hosting code sets HandType,
 * subscribes to the two internal events, and then feeds the control images, acquisition events,
 * progress values and a final result, often from worker threads. Each method that touches UI
 * elements first checks dispatcher access and, when called off the UI thread, re-invokes itself
 * synchronously through a matching private delegate. When the control loads it hooks the host
 * window's Closing event, lays out texts and finger labels for the chosen hand, and then raises
 * the window-shown event that starts enrollment. The single button acts as Cancel until a
 * successful termination turns it into Close, and its current text decides what a click does.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MultiFingerAcquisition.source.Resources;

namespace MultiFingerAcquisition
{
    /// <summary>
    /// MultiFingerAcquisitionControl contains the User Control of MultiFinger Acquisition dialog box
    /// </summary>
    public partial class MultiFingerAcquisitionControl : System.Windows.Controls.UserControl
    {
        #region Members

        /// <summary>
        /// Chooses the left- or right-hand layout and swipe message; only LEFT and RIGHT are
        /// handled, so any other value leaves the texts and labels as they were.
        /// </summary>
        private HandType m_HandType;
        /// <summary>
        /// Captured on the constructing thread so that SetAcquisitionEventMessage can apply it as
        /// the UI culture of whatever thread delivers events, keeping resource lookups that use the
        /// current UI culture consistent.
        /// </summary>
        private CultureInfo m_cultureinfo;

        #endregion Members

        #region Events

        /// <summary>
        /// Raised from Cancel_Click while the button reads Cancel, and from ClosingUserControl
        /// whenever the host window closes with that handler still attached; both check for null,
        /// so having no subscriber is allowed.
        /// </summary>
        internal event EnrollementCanceledEventHandler m_EnrollementCancelEvent;
        /// <summary>
        /// Raised once from the Loaded handler after the layout is set; the layout code sits inside
        /// the null check, so without a subscriber the hand-specific texts and labels are never
        /// set.
        /// </summary>
        internal event windowFormShownEventHandler m_WindowFormShownEvent;

        #endregion Events

        #region Constructor

        /// <summary>
        /// MultiFingerAcquisitionControl is the constructor of the User Control
        /// </summary>
        public MultiFingerAcquisitionControl()
        {
            // Must run first, because the named elements such as cancel_Button exist only after
            // the markup is loaded.
            InitializeComponent();

            /* By default, cancel button is disabled */
            cancel_Button.IsEnabled = false;

            /* Get current culture info in case we need to update text in another thread */
            m_cultureinfo = Thread.CurrentThread.CurrentCulture;
        }

        #endregion Constructor

        #region User Control Events


        /// <summary>
        /// This method is called when the user closes the window hosting the control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ClosingUserControl(object sender, EventArgs e)
        {
            // Also fires when OnEnrollTerminated closes the window after a failure, since that
            // path does not detach this handler; only the Close branch of Cancel_Click removes it
            // before closing.
            if (m_EnrollementCancelEvent != null)
            {
                m_EnrollementCancelEvent();
            }
        }

        /// <summary>
        /// Called when one or several image have been captured
        /// </summary>
        /// <param name="imageBuffer"></param>
        /// <param name="NbrImage"></param>
        internal void OnImageEventHandler(FingerImage[] imageBuffer, int NbrImage)
        {
            /* Draw every image received */
            for (int i = 0; i < NbrImage; i++)
            {
                // NbrImage, not the array length, bounds the loop, so it must not exceed
                // imageBuffer.Length; each image is marshalled to the UI thread separately by
                // SetCaptureImage.
                SetCaptureImage(imageBuffer[i].Data,imageBuffer[i].Width,imageBuffer[i].Height,imageBuffer[i].FingerId);
            }
        }

        /// <summary>
        ///  Called when an acquisition event has been received 
        /// </summary>
        /// <param name="i_acquisitionEvent"></param>
        internal void OnAcquisitionEvent(ISlapAcquisitionEvent i_acquisitionEvent)
        {
            // Kept as a thin entry point so callers on any thread share one handler with the
            // private message logic.
            SetAcquisitionEventMessage(i_acquisitionEvent);
        }

        /// <summary>
        /// SetACquisitionEventMessage is sending the corresponding string to SetEventMessage function to display it
        /// </summary>
        /// <param name="i_acquisitionEvent">The Acquisition Event received</param>
        private void SetAcquisitionEventMessage(ISlapAcquisitionEvent i_acquisitionEvent)
        {
            /* Default UI culture for every resource is the current culture */
            Thread.CurrentThread.CurrentUICulture = m_cultureinfo;

            // The flags are tested independently and in a fixed order, so one event can add
            // several lines to the list, and the hint image ends up as whatever the last matching
            // flag set. Capture start enables the button asynchronously with BeginInvoke, so the
            // worker does not wait for the UI.
            if (i_acquisitionEvent.CaptureStarted == true)
            {
                // SetInfoMessage ignores its argument and picks the swipe text from m_HandType, so
                // this literal is never displayed.
                SetInfoMessage("Swipe your");
                this.Dispatcher.BeginInvoke((ThreadStart)delegate
                {
                    cancel_Button.IsEnabled = true;
                });
            }
            if (i_acquisitionEvent.PresenceDetected == true)
            {
                SetEventMessage(ResourceMultifinger.FINGERPRINTS_ARE_DETECTED);
            }
            // ImageCaptured is tested again near the end, so a captured event adds both
            // IMAGES_WERE_CAPTURED here and IMAGE_CAPTURED later, and the later test also clears
            // the hint image.
            if (i_acquisitionEvent.ImageCaptured == true)
            {
                SetEventMessage(ResourceMultifinger.IMAGES_WERE_CAPTURED);
            }

            if (i_acquisitionEvent.PreProcDone == true)
            {
                SetEventMessage(ResourceMultifinger.FINGERPRINTS_WERE_PROCESSED);
            }

            if (i_acquisitionEvent.CodingMatchingDone == true)
            {
                // This message is a literal rather than a resource string, so it is not localized
                // like the others.
                SetEventMessage("Swipe your ");
            }

            // Thumbs pass an empty name, which clears the hint image instead of showing a finger
            // box.
            if (i_acquisitionEvent.LowQualityRightThumb == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_RIGHT_THUMB_LOW);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.LowQualityRightIndex == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_RIGHT_INDEX_LOW);
                // Image names map to files under Resources, so "hand_box_right_index" loads
                // Resources/hand_box_right_index.png.
                SetCaptureEventsImage("hand_box_right_index");
            }
            if (i_acquisitionEvent.LowQualityRightMiddle == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_RIGHT_MIDDLE_LOW);
                SetCaptureEventsImage("hand_box_right_middle");
            }
            if (i_acquisitionEvent.LowQualityRightRing == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_RIGHT_RING_LOW);
                SetCaptureEventsImage("hand_box_right_ring");
            }
            if (i_acquisitionEvent.LowQualityRightLittle == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_RIGHT_LITTLE_LOW);
                SetCaptureEventsImage("hand_box_right_little");
            }
            if (i_acquisitionEvent.LowQualityLeftThumb == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_LEFT_THUMB_LOW);
                SetCaptureEventsImage("");
            }
            if (i_acquisitionEvent.LowQualityLeftIndex == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_LEFT_INDEX_LOW);
                SetCaptureEventsImage("hand_box_left_index");
            }
            if (i_acquisitionEvent.LowQualityLeftMiddle == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_LEFT_MIDDLE_LOW);
                SetCaptureEventsImage("hand_box_left_middle");
            }
            if (i_acquisitionEvent.LowQualityLeftRing == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_LEFT_RING_LOW);
                SetCaptureEventsImage("hand_box_left_ring");
            }
            if (i_acquisitionEvent.LowQualityLeftLittle == true)
            {
                SetEventMessage(ResourceMultifinger.QUALITY_LEFT_LITTLE_LOW);
                SetCaptureEventsImage("hand_box_left_little");
            }

            // A wrong finger count shows the reload picture instead of a finger box.
            if (i_acquisitionEvent.WrongFingerNumber == true)
            {
                SetEventMessage(ResourceMultifinger.FINGER_NUMBER_IS_WRONG);
                SetCaptureEventsImage("red_green_reload");
            }

            if (i_acquisitionEvent.DuplicateFinger == true)
            {
                SetEventMessage(ResourceMultifinger.DUPLICATE_FINGER);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.InconsistentFingers == true)
            {
                SetEventMessage(ResourceMultifinger.INCONSISTENT_FINGERS);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.DeviceDirty == true)
            {
                SetEventMessage(ResourceMultifinger.DEVICE_DIRTY);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.FakeFingerDetected == true)
            {
                // Orange marks swipe and spoofing problems here; messages passed without a colour
                // are drawn in black.
                SetEventMessage(ResourceMultifinger.FAKE_FINGER_DETECTED,Colors.Orange);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.HandTooFast == true)
            {
                SetEventMessage(ResourceMultifinger.HAND_SWIPED_TOO_FAST,Colors.Orange);
                SetCaptureEventsImage("");
            }
            if (i_acquisitionEvent.HandTooInclined == true)
            {
                SetEventMessage(ResourceMultifinger.HAND_SWIPED_TOO_INCLINED, Colors.Orange);
                SetCaptureEventsImage("");
            }
            if (i_acquisitionEvent.HandTooSlow == true)
            {
                SetEventMessage(ResourceMultifinger.HAND_SWIPED_TOO_SLOW);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.GlassScratched == true)
            {
                SetEventMessage(ResourceMultifinger.GLASS_PRISM_PAD_SCRATCHED);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.HandTooDeep == true)
            {
                SetEventMessage(ResourceMultifinger.HAND_SWIPED_TOO_DEEP);
                SetCaptureEventsImage("");
            }
            if (i_acquisitionEvent.HandNotDeepEnough == true)
            {
                SetEventMessage(ResourceMultifinger.HAND_SWIPED_NOT_DEEP_ENOUGH, Colors.Orange);
                SetCaptureEventsImage("");
            }

            if (i_acquisitionEvent.TemperatureHigh == true)
            {
                SetEventMessage(ResourceMultifinger.TEMPERATURE_HIGH);
                SetCaptureEventsImage("");
            }
            if (i_acquisitionEvent.TemperatureTooHigh == true)
            {
                SetEventMessage(ResourceMultifinger.TEMPERATURE_TOO_HIGH);
                SetCaptureEventsImage("");
            }
            if (i_acquisitionEvent.BadWaveDirection == true)
            {
                SetEventMessage(ResourceMultifinger.BAD_WAVE_DIRECTION, Colors.Orange);
                SetCaptureEventsImage("");
            }

            // Second test of ImageCaptured; it adds IMAGE_CAPTURED and clears any hint image set
            // by earlier flags of the same event.
            if (i_acquisitionEvent.ImageCaptured == true)
            {
               SetEventMessage(ResourceMultifinger.IMAGE_CAPTURED);
               SetCaptureEventsImage("");
            }
            if (i_acquisitionEvent.BadHand == true)
            {
                SetEventMessage(ResourceMultifinger.BAD_HAND, Colors.Orange);
                SetCaptureEventsImage("");
            }
        }
        /// <summary>
        /// SetEventMessage is writing the string in parameter in black
        /// </summary>
        /// <param name="i_item_value">Message to say</param>
        private void SetEventMessage(string i_item_value)
        {
           // Black is the default colour for messages passed without one.
           SetEventMessage(i_item_value, Colors.Black);
        }

        /// <summary>
        /// SetEventMessage is writing the string in parameter in the corresponding color
        /// </summary>
        /// <param name="i_item_value">Message to say</param>
        /// <param name="i_color">Message color</param>
        private void SetEventMessage(string i_item_value, Color i_color)
        {
            // Invoke blocks the calling worker until the item is added, so messages keep their
            // arrival order.
            if (!msgAsyncList.Dispatcher.CheckAccess())
            {
                SetAcquisitionEventMessageCallback d = new SetAcquisitionEventMessageCallback(SetEventMessage);
                this.Dispatcher.Invoke(d, new object[] { i_item_value, i_color });
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Foreground = new SolidColorBrush(i_color);
            item.Content = i_item_value;
            // FindResource throws if the style key cannot be found in the resource lookup chain.
            item.Style = this.FindResource("ListViewItemStyle1") as Style;

            msgAsyncList.Items.Add(item);

            // Selecting and scrolling to the newest item keeps the latest message visible as the
            // list grows.
            msgAsyncList.SelectedItem = msgAsyncList.Items.GetItemAt(msgAsyncList.Items.Count - 1);


            msgAsyncList.ScrollIntoView(msgAsyncList.SelectedItem);

            // Make the latest item bold and the last 3 items progressively smaller
            {
                // Restyles only the last three items: sizes 20, 16 and 12, with the newest bold.
                // On each new message the previous third item slides to fourth place and keeps
                // size 12, so all older items stay at 12. With only two items, i reaches 3,
                // exceeds Count and the loop stops.
                int value = 20;
                for (int i = 1; i < 4; i++)
                {
                    if (i > msgAsyncList.Items.Count)
                    break;
                    item = (ListViewItem)msgAsyncList.Items.GetItemAt(msgAsyncList.Items.Count - i);
                    if (i == 1)
                    {
                        item.FontWeight = FontWeights.Bold;
                    }
                    else
                    {
                        item.FontWeight = FontWeights.Normal;
                    }
                    item.FontSize = value;
                    value -= 4;
                }
            }
        }

        /// <summary>
        /// SetInfoMessage is changing the label on the dialog box, it's a header message before the name of finger to swipe
        /// </summary>
        /// <param name="i_info_value"></param>
        private void SetInfoMessage(string i_info_value)
        {
            // The argument is passed along when marshalling but never shown; the label text comes
            // from m_HandType.
            if (!SwipeDirectionMessage.Dispatcher.CheckAccess())
            {
                SetAcquisitionInfoMessageCallback d = new SetAcquisitionInfoMessageCallback(SetInfoMessage);
                this.Dispatcher.Invoke(d, new object[] { i_info_value });
                return;
            }
            if (m_HandType == HandType.LEFT)
            {
                SwipeDirectionMessage.Content = source.Resources.ResourceMultifinger.SWIPE_YOUR_LEFT_HAND;
            }
            if (m_HandType == HandType.RIGHT)
            {
                SwipeDirectionMessage.Content = source.Resources.ResourceMultifinger.SWIPE_YOUR_RIGHT_HAND;
            }
        }

        /// <summary>
        /// SetCaptureEventsImage changing the image of the event corresponding to the image name in parameter
        /// </summary>
        /// <param name="value">Name of the image to display</param>
        private void SetCaptureEventsImage(string value)
        {
            // An empty name clears the image; any other name is loaded from Resources/<name>.png
            // through a relative URI.
            if (!msg_image.Dispatcher.CheckAccess())
            {
                SetCaptureEventImageCallback d = new SetCaptureEventImageCallback(SetCaptureEventsImage);
                this.Dispatcher.Invoke(d, new object[] { value });
                return;
            }
            if (value != "")
                msg_image.Source = new BitmapImage(new Uri(@"Resources/" + value + ".png", UriKind.Relative));
            else
                msg_image.Source = null;

        }

        /// <summary>
        /// OnEnollementEvent is calling SetProgressBar
        /// </summary>
        /// <param name="i_progress">new progress value</param>
        public void OnEnollementEvent(int i_progress)
        {
            // Public route for progress updates; it simply forwards to SetProgressBar, which
            // handles the thread switch.
            SetProgressBar(i_progress);
        }
        /// <summary>
        /// SetProgressBar is changing the progress bar feedback
        /// </summary>
        /// <param name="i_progress">new progress value</param>
        internal void SetProgressBar(int i_progress)
        {
            if (!progressBar.Dispatcher.CheckAccess())
            {
                SetProgressBarCallback d = new SetProgressBarCallback(SetProgressBar);
                this.Dispatcher.Invoke(d, new object[] { i_progress });
                return;
            }
            // The text shows the raw value, e.g. 45 gives "45%", while the ProgressBar coerces
            // Value into its own Minimum to Maximum range.
            progressBarText.Text = i_progress.ToString() + "%";
            progressBar.Value = i_progress;
        }

        /// <summary>
        /// SetCaptureImage is changing the image corresponding to the finger
        /// </summary>
        /// <param name="_ImageData"></param>
        /// <param name="_Width"></param>
        /// <param name="_Height"></param>
        /// <param name="_fingerId"></param>
        internal void SetCaptureImage(Byte[] _ImageData, int _Width, int _Height, FingerPosition _fingerId)
        {
            // Every exception, including one raised by the UI-thread re-entry, is swallowed here,
            // so a bad buffer leaves the finger slot unchanged without any message.
            try
            {
                if (!this.Dispatcher.CheckAccess())
                {
                    SetCaptureImageCallback d = new SetCaptureImageCallback(SetCaptureImage);
                    this.Dispatcher.Invoke(d, new object[] { _ImageData, _Width, _Height, _fingerId });
                }
                else
                {
                    // Gray8 uses one byte per pixel, so the stride equals the width and the buffer
                    // must hold at least Width times Height bytes; otherwise Create throws and the
                    // catch below ignores it.
                    BitmapSource fingerImg = BitmapSource.Create(
                                                        _Width,            //Int32 pixelWidth,
                                                        _Height,            //Int32 pixelHeight,
                                                            8,                    //Double dpiX,
                                                            8,                    //Double dpiY,
                                                            System.Windows.Media.PixelFormats.Gray8,            //PixelFormat pixelFormat,
                                                            null,                    //BitmapPalette palette,
                                                            _ImageData,                    //IEnumerable< Array > pixels,
                                                            _Width);            //Int32 stride );

                    // Each slot serves one finger of each hand, matching the labels set on load:
                    // slot 0 is right index or left little, slot 3 is right little or left index.
                    // Thumbs and any other position fall through to default and are not drawn.
                    switch (_fingerId)
                    {
                        case FingerPosition.RIGHT_INDEX:
                        case FingerPosition.LEFT_LITTLE:
                            imageFinger0.Source = fingerImg;
                            break;
                        case FingerPosition.RIGHT_MIDDLE:
                        case FingerPosition.LEFT_RING:
                            imageFinger1.Source = fingerImg;
                            break;
                        case FingerPosition.RIGHT_RING:
                        case FingerPosition.LEFT_MIDDLE:
                            imageFinger2.Source = fingerImg;
                            break;
                        case FingerPosition.RIGHT_LITTLE:
                        case FingerPosition.LEFT_INDEX:
                            imageFinger3.Source = fingerImg;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// MultiFingerAcquisitionControl_Loaded is the event that initialize text in the User Control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MultiFingerAcquisitionControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Subscribe user control to Close Event of The Window
            Window Parent = Window.GetWindow(this);
            // Hooking Closing here means that closing the window by any means raises the cancel
            // event while the handler is attached.
            Parent.Closing += ClosingUserControl;

            //Start enrolement when windows shown
            if (m_WindowFormShownEvent != null)
            {
                // Any exception from setting up the layout or from the window-shown handler, which
                // starts enrollment, is reported in a message box rather than propagated.
                try
                {
                    cancel_Button.Content = source.Resources.ResourceMultifinger.BUTTON_CANCEL;
                    // The left hand is swiped left to right, so its slots run little, ring,
                    // middle, index; the right hand runs index, middle, ring, little.
                    if (m_HandType == HandType.LEFT)
                    {
                        //set the right message
                        SwipeDirectionMessage.Content = source.Resources.ResourceMultifinger.SWIPE_YOUR_LEFT_HAND;

                        //swipe direction image
                        SwipeDirectionImage.Source = new BitmapImage(new Uri(@"Resources/hand_left_to_right.png", UriKind.Relative));

                        //set the right labels
                        LabelFinger0.Content = source.Resources.ResourceMultifinger.LEFT_LITTLE;
                        LabelFinger1.Content = source.Resources.ResourceMultifinger.LEFT_RING;
                        LabelFinger2.Content = source.Resources.ResourceMultifinger.LEFT_MIDDLE;
                        LabelFinger3.Content = source.Resources.ResourceMultifinger.LEFT_INDEX;
                    }
                    if (m_HandType == HandType.RIGHT)
                    {
                        //set the right message
                        SwipeDirectionMessage.Content = source.Resources.ResourceMultifinger.SWIPE_YOUR_RIGHT_HAND;

                        //swipe direction image
                        SwipeDirectionImage.Source = new BitmapImage(new Uri(@"Resources/hand_right_to_left.png", UriKind.Relative));

                        //set the right labels
                        LabelFinger0.Content = source.Resources.ResourceMultifinger.RIGHT_INDEX;
                        LabelFinger1.Content = source.Resources.ResourceMultifinger.RIGHT_MIDDLE;
                        LabelFinger2.Content = source.Resources.ResourceMultifinger.RIGHT_RING;
                        LabelFinger3.Content = source.Resources.ResourceMultifinger.RIGHT_LITTLE;

                    }

                    // Raised only after the labels and images are set, so enrollment starts with
                    // the layout in place.
                    m_WindowFormShownEvent();
                }
                catch (Exception SdkException)
                {
                    MessageBox.Show(SdkException.Message, "Multi Finger Acquisition Component", MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }
        }

        /// <summary>
        /// Called when the enrollment has been terminated
        /// </summary>
        /// <param name="i_b_success">True if no errors</param>
        internal void OnEnrollTerminated(bool i_b_success)
        {
            // Marshalled synchronously, so the calling thread waits until the button or window has
            // been updated.
            if (!this.Dispatcher.CheckAccess())
            {
                EnrollTerminatedCallback d = new EnrollTerminatedCallback(OnEnrollTerminated);
                this.Dispatcher.Invoke(d, new object[] { i_b_success });
            }
            else
            {

                // On success the button becomes a close button, otherwise the window is closed
                Window Parent = Window.GetWindow(this);
                if (Parent != null)
                {
                    // Success keeps the window open and turns the button into Close with the ok
                    // image; failure closes the window at once, which also raises the cancel event
                    // through the still-attached Closing handler.
                    if (i_b_success == true)
                    {
                        cancel_Button.Content = source.Resources.ResourceMultifinger.BUTTON_CLOSE;
                        SetCaptureEventsImage("ok");
                    }
                    else
                        Parent.Close();
                }
            }
        }

        /// <summary>
        /// Called when button is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            Button button = sender as Button;
            // The mode is read from the button's localized text: BUTTON_CANCEL set on load means
            // cancel, and any other content, such as BUTTON_CLOSE after success, closes the
            // window.
            if ((string)button.Content == source.Resources.ResourceMultifinger.BUTTON_CANCEL)
            {
                // Disabling the button stops a second click from raising the cancel event again;
                // it is queued with BeginInvoke, so the cancel event below fires before the button
                // is actually disabled.
                this.Dispatcher.BeginInvoke((ThreadStart)delegate
                {
                    cancel_Button.IsEnabled = false;
                });
                if (m_EnrollementCancelEvent != null)
                {
                    m_EnrollementCancelEvent();
                }
            }
            else
            {
                Window Parent = Window.GetWindow(this);
                if (Parent != null)
                {
                    // Detaching first stops the Closing handler from raising the cancel event when
                    // a finished enrollment is closed.
                    Parent.Closing -= ClosingUserControl;
                    Parent.Close();
                }
            }
        }

        #endregion User Control Events

        #region Properties

        /// <summary>
        /// Read by the Loaded handler and by SetInfoMessage, so it must be set before the control
        /// loads for the layout to match the hand.
        /// </summary>
        public HandType HandType
        {
            get { return m_HandType; }
            set { m_HandType = value; }
        }

        #endregion Properties

        #region Delegates

        /// <summary>
        /// Each delegate mirrors the signature of the method that re-invokes itself through the
        /// dispatcher; a mismatch would make Invoke fail at run time.
        /// </summary>
        private delegate void EnrollTerminatedCallback(bool i_b_success);

        private delegate void SetAcquisitionEventMessageCallback(string i_item_value, Color i_color);

        private delegate void SetAcquisitionInfoMessageCallback(string i_info_value);

        private delegate void SetCaptureEventImageCallback(string value);

        private delegate void SetCaptureImageCallback(Byte[] _ImageData, int _Width, int _Height, FingerPosition _fingerId);

        private delegate void SetProgressBarCallback(int i_progress);

        #endregion Delegates
    }
}
