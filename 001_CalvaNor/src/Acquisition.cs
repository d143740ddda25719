/*
 * Wraps fingerprint enrollment and template comparison in a COM-visible object. Enroll and
 * Authenticate each create an external component by assembly and type name, either in the current
 * AppDomain or in a new one that is unloaded afterwards, as PrivateAppDomain selects. Before
 * enrolling, the caller's settings and every user-facing text are pushed into the component. After
 * a successful enrollment, its templates, quality and grey-scale image are copied into fields that
 * the read-only properties and SaveBitmap expose. The texts live in a LanguageText dictionary
 * seeded with English defaults, which the string properties read and overwrite.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CALLAREL_IRalsalioKit;

namespace CalvaNor
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComDefaultInterface(typeof(CalvaNor.IAcquisition))]
    [Guid("B7777B42-C2FA-4D79-9456-884119C9D2D7")]
    public class Acquisition : IAcquisition
    {
        /// <summary>
        /// Quality reported by the component for the last successful enrollment; it stays 0 until
        /// one succeeds.
        /// </summary>
        private UInt16 _quality                         = 0;
        /// <summary>
        /// Second template and its format from the last successful enrollment, exposed read-only;
        /// they stay TFORMAT_NONE and null until one succeeds.
        /// </summary>
        private TemplateFormat _additionalFPTemplateFormat = TemplateFormat.TFORMAT_NONE;
        private byte[] _additionalFPTemplate            = null;
        /// <summary>
        /// Serves as the requested format going into Enroll and as the format the component reports
        /// coming out; both the public setter and Enroll write it.
        /// </summary>
        private TemplateFormat _templateFormat          = TemplateFormat.TFORMAT_NONE;
        private byte[] _template                        = null;
        /// <summary>
        /// Raw pixel buffer, one byte per pixel, with rows of _iImageWidth bytes laid end to end.
        /// SaveBitmap expects at least width times height bytes here and returns false while it is
        /// null.
        /// </summary>
        private byte[] _image                           = null;
        private int _iImageWidth                        = 0;
        private int _iImageHeight                       = 0;
        /// <summary>
        /// Caption handed to the component before each enrollment; this default is used when the
        /// caller never sets WindowCaption.
        /// </summary>
        private string _windowCapture                   = "Acquisition";
        /// <summary>
        /// Holds every user-facing text; it is created in the constructor, so the string properties
        /// never see null.
        /// </summary>
        private LanguageText _languageText              = null;

        /// <summary>
        /// Seeds the texts with their English defaults and turns consolidation off, so a caller can
        /// enroll without setting anything first.
        /// </summary>
        public Acquisition()
        {
            _languageText = new LanguageText();
            Consolidation = false;
            LiveQualityThreshold = 60;
        }

        public string WindowCaption
        {
            get { return _windowCapture; }
            set { _windowCapture = value; }
        }
        /// <summary>
        /// Passed to the component before each enrollment; it stays false unless the caller sets
        /// it.
        /// </summary>
        public Boolean Consolidation
        {
            get;
            set;
        }
        /// <summary>
        /// Read once at the start of Enroll and Authenticate. True makes each call load its
        /// component into a new AppDomain and unload it before returning; false loads it into the
        /// current domain, which is never unloaded here.
        /// </summary>
        public Boolean PrivateAppDomain
        {
            get;
            set;
        }
        int LiveQualityThreshold
        {
            get;
            set;
        }
        public TemplateFormat AdditionalFPTemplateFormat
        {
            get { return _additionalFPTemplateFormat; }
        }
        public byte[] AdditionalFPTemplate
        {
            get { return _additionalFPTemplate; }
        }
        /// <summary>
        /// Set this before Enroll to choose the format the component produces; a successful Enroll
        /// replaces it with the format the component actually reports.
        /// </summary>
        public TemplateFormat TemplateFormat
        {
            get { return _templateFormat; }
            set { _templateFormat = value; }
        }
        /// <summary>
        /// Null until an enrollment succeeds; a failed Enroll leaves the previous result in place.
        /// </summary>
        public byte[] Template
        {
            get { return _template; }
        }
        /// <summary>
        /// Like the other result properties, this changes only when Enroll returns true.
        /// </summary>
        public UInt16 Quality
        {
            get { return _quality; }
        }

        /// <summary>
        /// Writes the image from the last successful enrollment as an 8-bit grey-scale BMP file. It
        /// returns false when no image has been captured or when the save throws.
        /// </summary>
        public bool SaveBitmap(string strFileName)
        {
            if (_image == null)
                return false;

            // Indexed 8-bit pixels take one byte per pixel, but bitmap rows are padded to Stride,
            // so the image is copied one row of width bytes at a time.
            System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(_iImageWidth, _iImageHeight, System.Drawing.Imaging.PixelFormat.Format8bppIndexed);
            System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(new System.Drawing.Rectangle(0, 0, _iImageWidth, _iImageHeight), System.Drawing.Imaging.ImageLockMode.ReadWrite, bitmap.PixelFormat);
            for (int y = 0; y < _iImageHeight; y++)
            {
                // For a width of 401 the bitmap stride is 404, so row 2 is read from source offset
                // 802 and written at Scan0 plus 808. Copying the whole buffer in one call would
                // shift every row after the first.
                Marshal.Copy(_image, y * _iImageWidth, new IntPtr(bitmapData.Scan0.ToInt64() + (long)y * bitmapData.Stride), _iImageWidth);
            }
            bitmap.UnlockBits(bitmapData);

            // An 8-bit indexed bitmap does not start with a grey palette, so entry i is set to
            // grey level i and each byte then shows as its own brightness, 0 black and 255 white.
            // The Palette getter returns a copy, which is why the edited palette has to be
            // assigned back.
            System.Drawing.Imaging.ColorPalette palette = bitmap.Palette;
            for (int i = 0; i < 256; i++)
            {
                palette.Entries[i] = System.Drawing.Color.FromArgb(i, i, i);
            }

            bitmap.Palette = palette;

            bool bReturnValue = false;

            // Any save error, such as a bad path or denied access, is caught and becomes a false
            // result; the bitmap is disposed on both paths.
            try
            {
                bitmap.Save(strFileName, System.Drawing.Imaging.ImageFormat.Bmp);
                bReturnValue = true;
            }
            catch (Exception e)
            {
                string str = e.Message;
            }
            bitmap.Dispose();
            return bReturnValue;
        }

        /// <summary>
        /// Loads the assembly named dllName into the given domain and creates the type whose full
        /// name is dllName followed by componentName. It returns the object, or a proxy to it when
        /// the domain is a separate one. A missing assembly or type throws, and both callers catch
        /// that.
        /// </summary>
        private object InstantiateComponent(string dllName, string componentName, AppDomain domain)
        {
            return domain.CreateInstanceAndUnwrap(dllName, dllName + componentName);
        }

        /// <summary>
        /// Unloading drops every assembly and object loaded into the domain, so any proxy to a
        /// component inside it can no longer be used afterwards.
        /// </summary>
        private void UnloadComponent(AppDomain domain)
        {
            AppDomain.Unload(domain);
        }

        /// <summary>
        /// Runs one enrollment through a newly created component, passing hWndOwner and bFVP
        /// straight to it. Returns true only when the component reports success, and only then
        /// replaces every result field. A missing component, a false result or any exception leaves
        /// the earlier results as they were and returns false.
        /// </summary>
        public bool Enroll(IntPtr hWndOwner, bool bFVP)
        {
            AppDomain domain = null;
            CALLAREL_IRalsalioKit.IComponent component = null;
            bool bReturnValue = false;
            // Copied once so the unload step below matches the domain choice made here, even if
            // the property changes while the component runs.
            Boolean bPrivateAppDomain = PrivateAppDomain;

            try
            {
                // A new domain is made for each call; when private domains are off, the current
                // domain is used as it is.
                domain = bPrivateAppDomain ? AppDomain.CreateDomain("Seltalor3RalsalioEnroll") : AppDomain.CurrentDomain;

                if (domain == null)
                    return false;

                // The type name is the assembly name plus the suffix, here
                // "AlleTro.RalsalioAcquisition.Component". A type that does not implement
                // IComponent gives null, and the call returns false.
                component = InstantiateComponent("AlleTro.RalsalioAcquisition", ".Component", domain) as CALLAREL_IRalsalioKit.IComponent;

                if (component != null)
                {
                    // Settings and texts must be pushed before component.Enroll, because each call
                    // works with a new component instance that knows none of this object's state.
                    component.TemplateFormat                = TemplateFormat;
                    component.Consolidation                 = Consolidation;
                    component.WindowCaption                 = WindowCaption;
                    InitialiseLanguage(component);
                    bReturnValue = component.Enroll(hWndOwner, bFVP);

                    // All results are read here, while the component and its domain are still
                    // alive; after the unload below, the proxy can no longer be queried.
                    if (bReturnValue)
                    {
                        _quality                            = component.Quality;
                        _additionalFPTemplate               = component.AdditionalFPTemplate;
                        _additionalFPTemplateFormat         = component.AdditionalFPTemplateFormat;
                        _iImageHeight                       = component.ImageHeight;
                        _iImageWidth                        = component.ImageWidth;
                        _image                              = component.Image;
                        _template                           = component.Template;
                        // Assigned through the property, so the format requested before the call
                        // is overwritten by the one the component reports.
                        TemplateFormat                      = component.TemplateFormat;
                    }
                }
            }
            catch (Exception e)
            {
                string strErr = e.Message;
            }
            // Unloading sits in its own try so that it also runs after a failed enrollment, and an
            // unload error cannot change the result already decided.
            try
            {
                if (bPrivateAppDomain)
                    UnloadComponent(domain);
            }
            catch
            {
            }
            return bReturnValue;
        }

        /// <summary>
        /// Copies every text from this object's LanguageText into the component, one property each.
        /// The composed RETRY_ACQ_MSG has no property here; the component receives its two parts,
        /// RETRY_ACQ_MSG_1 and RETRY_ACQ_MSG_2, instead.
        /// </summary>
        private void InitialiseLanguage(CALLAREL_IRalsalioKit.IComponent component)
        {
           component.BUTTON_ACCEPT                         = BUTTON_ACCEPT;
           component.BUTTON_CANCEL                         = BUTTON_CANCEL;
           component.BUTTON_RETRY                          = BUTTON_RETRY;
           component.BUTTON_STOP                           = BUTTON_STOP;
           component.BUTTON_VALIDATE                       = BUTTON_VALIDATE;
           component.FINGER_DETECTED                       = FINGER_DETECTED;
           component.FINGER_MISPLACED                      = FINGER_MISPLACED;
           component.FINGER_OK                             = FINGER_OK;
           component.LATENT                                = LATENT;
           component.LIVE_OK                               = LIVE_OK;
           component.LIVE_QUALITY_THRESHOLD                = LIVE_QUALITY_THRESHOLD;
           component.MOVE_FINGER_DOWN                      = MOVE_FINGER_DOWN;
           component.MOVE_FINGER_LEFT                      = MOVE_FINGER_LEFT;
           component.MOVE_FINGER_RIGHT                     = MOVE_FINGER_RIGHT;
           component.MOVE_FINGER_UP                        = MOVE_FINGER_UP;
           component.NO_FINGER                             = NO_FINGER;
           component.PRESS_FINGER_HARDER                   = PRESS_FINGER_HARDER;
           component.REMOVE_FINGER                         = REMOVE_FINGER;
           component.RETRY_ACQ_CANCEL_CAPTION              = RETRY_ACQ_CANCEL_CAPTION;
           component.RETRY_ACQ_CANCEL_MSG                  = RETRY_ACQ_CANCEL_MSG;
           component.RETRY_ACQ_CAPTION                     = RETRY_ACQ_CAPTION;
           component.RETRY_ACQ_ENROLLMENT_CAPTION          = RETRY_ACQ_ENROLLMENT_CAPTION;
           component.RETRY_ACQ_ENROLLMENT_MSG              = RETRY_ACQ_ENROLLMENT_MSG;
           component.RETRY_ACQ_FINGERS_NO_MATCH_CAPTION    = RETRY_ACQ_FINGERS_NO_MATCH_CAPTION;
           component.RETRY_ACQ_FINGERS_NO_MATCH_MSG        = RETRY_ACQ_FINGERS_NO_MATCH_MSG;
           component.RETRY_ACQ_INTERNAL_CAPTION            = RETRY_ACQ_INTERNAL_CAPTION;
           component.RETRY_ACQ_INTERNAL_MSG                = RETRY_ACQ_INTERNAL_MSG;
           component.RETRY_ACQ_LICENCE_CAPTION             = RETRY_ACQ_LICENCE_CAPTION;
           component.RETRY_ACQ_LICENCE_MSG                 = RETRY_ACQ_LICENCE_MSG;
           component.RETRY_ACQ_MSG_1                       = RETRY_ACQ_MSG_1;
           component.RETRY_ACQ_MSG_2                       = RETRY_ACQ_MSG_2;
           component.RETRY_ACQ_NO_HIT_CAPTION              = RETRY_ACQ_NO_HIT_CAPTION;
           component.RETRY_ACQ_NO_HIT_MSG                  = RETRY_ACQ_NO_HIT_MSG;
           component.RETRY_ACQ_TIMEOUT_CAPTION             = RETRY_ACQ_TIMEOUT_CAPTION;
           component.RETRY_ACQ_TIMEOUT_MSG                 = RETRY_ACQ_TIMEOUT_MSG;
           component.SENSOR_MAY_BE_DIRTY                   = SENSOR_MAY_BE_DIRTY;
        }

        /// <summary>
        /// Asks a comparer component whether the two templates match with at least iMinScore, using
        /// the same domain handling as Enroll. Returns false when the comparer cannot be created,
        /// reports no match, or throws. Apart from PrivateAppDomain, no state of this object is
        /// read or changed, so enrolled results play no part.
        /// </summary>
        public bool Authenticate(byte[] byteTemplate1, byte[] byteTemplate2, int iMinScore)
        {
            AppDomain domain                                = null;
            CALLAREL_IRalsalioKit.IComparer comparer               = null;
            bool bReturnValue                               = false;
            Boolean bPrivateAppDomain                       = PrivateAppDomain;

            try
            {
                domain = bPrivateAppDomain ? AppDomain.CreateDomain("Seltalor3RalsalioComparer") : AppDomain.CurrentDomain;

                if (domain == null)
                    return false;

                // This resolves to the type "DorroTra.Comparer" in the assembly of
                // the same name.
                comparer = InstantiateComponent("DorroTra", ".Comparer", domain) as CALLAREL_IRalsalioKit.IComparer;

                // Both templates and the score are passed to the comparer unchanged, with no
                // checks made here.
                if (comparer != null)
                    bReturnValue = comparer.Authenticate(byteTemplate1, byteTemplate2, iMinScore);
            }
            catch (Exception e)
            {
                string strErr = e.Message;
            }
            // Same cleanup as in Enroll: once a private domain has been created, it is unloaded on
            // every path, and unload errors are ignored.
            try
            {
                if (bPrivateAppDomain)
                    UnloadComponent(domain);
            }
            catch
            {
            }
            return bReturnValue;
        }

        #region properties

        /// <summary>
        /// Each text property reads from and writes to the LanguageText entry of the same name.
        /// Setting a null, empty or whitespace value is ignored, so the previous text stays.
        /// </summary>
        public string BUTTON_ACCEPT
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_ACCEPT); }
            set { _languageText.SetText(LanguageTextID.BUTTON_ACCEPT, value); }
        }
        public string BUTTON_CANCEL
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_CANCEL); }
            set { _languageText.SetText(LanguageTextID.BUTTON_CANCEL, value); }
        }
        public string BUTTON_RETRY
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_RETRY); }
            set { _languageText.SetText(LanguageTextID.BUTTON_RETRY, value); }
        }
        public string BUTTON_STOP
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_STOP); }
            set { _languageText.SetText(LanguageTextID.BUTTON_STOP, value); }
        }
        public string BUTTON_VALIDATE
        {
            get { return _languageText.GetText(LanguageTextID.BUTTON_VALIDATE); }
            set { _languageText.SetText(LanguageTextID.BUTTON_VALIDATE, value); }
        }
        public string FINGER_DETECTED
        {
            get { return _languageText.GetText(LanguageTextID.FINGER_DETECTED); }
            set { _languageText.SetText(LanguageTextID.FINGER_DETECTED, value); }
        }
        public string FINGER_MISPLACED
        {
            get { return _languageText.GetText(LanguageTextID.FINGER_MISPLACED); }
            set { _languageText.SetText(LanguageTextID.FINGER_MISPLACED, value); }
        }
        public string FINGER_OK
        {
            get { return _languageText.GetText(LanguageTextID.FINGER_OK); }
            set { _languageText.SetText(LanguageTextID.FINGER_OK, value); }
        }
        public string LATENT
        {
            get { return _languageText.GetText(LanguageTextID.LATENT); }
            set { _languageText.SetText(LanguageTextID.LATENT, value); }
        }
        public string LIVE_OK
        {
            get { return _languageText.GetText(LanguageTextID.LIVE_OK); }
            set { _languageText.SetText(LanguageTextID.LIVE_OK, value); }
        }
        /// <summary>
        /// The getter returns the bare label, because the "label: value" form is built only when
        /// GetText receives a value, which this property never passes.
        /// </summary>
        public string LIVE_QUALITY_THRESHOLD
        {
            get { return _languageText.GetText(LanguageTextID.LIVE_QUALITY_THRESHOLD); }
            set { _languageText.SetText(LanguageTextID.LIVE_QUALITY_THRESHOLD, value); }
        }
        public string MOVE_FINGER_DOWN
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_DOWN); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_DOWN, value); }
        }
        public string MOVE_FINGER_LEFT
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_LEFT); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_LEFT, value); }
        }
        public string MOVE_FINGER_RIGHT
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_RIGHT); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_RIGHT, value); }
        }
        public string MOVE_FINGER_UP
        {
            get { return _languageText.GetText(LanguageTextID.MOVE_FINGER_UP); }
            set { _languageText.SetText(LanguageTextID.MOVE_FINGER_UP, value); }
        }
        public string NO_FINGER
        {
            get { return _languageText.GetText(LanguageTextID.NO_FINGER); }
            set { _languageText.SetText(LanguageTextID.NO_FINGER, value); }
        }
        public string PRESS_FINGER_HARDER
        {
            get { return _languageText.GetText(LanguageTextID.PRESS_FINGER_HARDER); }
            set { _languageText.SetText(LanguageTextID.PRESS_FINGER_HARDER, value); }
        }
        public string REMOVE_FINGER
        {
            get { return _languageText.GetText(LanguageTextID.REMOVE_FINGER); }
            set { _languageText.SetText(LanguageTextID.REMOVE_FINGER, value); }
        }
        public string RETRY_ACQ_CANCEL_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_CANCEL_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_CANCEL_CAPTION, value); }
        }
        public string RETRY_ACQ_CANCEL_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_CANCEL_MSG); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_CANCEL_MSG, value); }
        }
        public string RETRY_ACQ_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_CAPTION, value); }
        }
        public string RETRY_ACQ_ENROLLMENT_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_CAPTION, value); }
        }
        public string RETRY_ACQ_ENROLLMENT_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_MSG); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_ENROLLMENT_MSG, value); }
        }
        public string RETRY_ACQ_FINGERS_NO_MATCH_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_CAPTION, value); }
        }
        public string RETRY_ACQ_FINGERS_NO_MATCH_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_MSG); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_MSG, value); }
        }
        public string RETRY_ACQ_INTERNAL_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_INTERNAL_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_INTERNAL_CAPTION, value); }
        }
        public string RETRY_ACQ_INTERNAL_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_INTERNAL_MSG); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_INTERNAL_MSG, value); }
        }
        public string RETRY_ACQ_LICENCE_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_LICENCE_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_LICENCE_CAPTION, value); }
        }
        public string RETRY_ACQ_LICENCE_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_LICENCE_MSG); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_LICENCE_MSG, value); }
        }
        public string RETRY_ACQ_MSG_1
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_MSG_1); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_MSG_1, value); }
        }
        public string RETRY_ACQ_MSG_2
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_MSG_2); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_MSG_2, value); }
        }
        public string RETRY_ACQ_NO_HIT_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_NO_HIT_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_NO_HIT_CAPTION, value); }
        }
        public string RETRY_ACQ_NO_HIT_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_NO_HIT_MSG); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_NO_HIT_MSG, value); }
        }
        public string RETRY_ACQ_TIMEOUT_CAPTION
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_TIMEOUT_CAPTION); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_TIMEOUT_CAPTION, value); }
        }
        public string RETRY_ACQ_TIMEOUT_MSG
        {
            get { return _languageText.GetText(LanguageTextID.RETRY_ACQ_TIMEOUT_MSG); }
            set { _languageText.SetText(LanguageTextID.RETRY_ACQ_TIMEOUT_MSG, value); }
        }
        public string SENSOR_MAY_BE_DIRTY
        {
            get { return _languageText.GetText(LanguageTextID.SENSOR_MAY_BE_DIRTY); }
            set { _languageText.SetText(LanguageTextID.SENSOR_MAY_BE_DIRTY, value); }
        }
        #endregion
    }

    /// <summary>
    /// Keys for the text dictionary, numbered from 1 upward in declaration order. A new member also
    /// needs an entry in InitializeDictionary; otherwise SetText ignores it and GetText returns an
    /// empty string.
    /// </summary>
    public enum LanguageTextID
    {
        BUTTON_ACCEPT = 1,
        BUTTON_CANCEL,
        BUTTON_RETRY,
        BUTTON_STOP,
        BUTTON_VALIDATE,
        FINGER_DETECTED,
        FINGER_MISPLACED,
        FINGER_OK,
        LATENT,
        LIVE_OK,
        LIVE_QUALITY_THRESHOLD,
        MOVE_FINGER_DOWN,
        MOVE_FINGER_LEFT,
        MOVE_FINGER_RIGHT,
        MOVE_FINGER_UP,
        NO_FINGER,
        PRESS_FINGER_HARDER,
        REMOVE_FINGER,
        RETRY_ACQ_CANCEL_CAPTION,
        RETRY_ACQ_CANCEL_MSG,
        RETRY_ACQ_CAPTION,
        RETRY_ACQ_ENROLLMENT_CAPTION,
        RETRY_ACQ_ENROLLMENT_MSG,
        RETRY_ACQ_FINGERS_NO_MATCH_CAPTION,
        RETRY_ACQ_FINGERS_NO_MATCH_MSG,
        RETRY_ACQ_INTERNAL_CAPTION,
        RETRY_ACQ_INTERNAL_MSG,
        RETRY_ACQ_LICENCE_CAPTION,
        RETRY_ACQ_LICENCE_MSG,
        /// <summary>
        /// Composite key only: it has no stored text and no property, SetText refuses it, and
        /// GetText assembles it from RETRY_ACQ_MSG_1 and RETRY_ACQ_MSG_2 on request.
        /// </summary>
        RETRY_ACQ_MSG,
        RETRY_ACQ_MSG_1,
        RETRY_ACQ_MSG_2,
        RETRY_ACQ_NO_HIT_CAPTION,
        RETRY_ACQ_NO_HIT_MSG,
        RETRY_ACQ_TIMEOUT_CAPTION,
        RETRY_ACQ_TIMEOUT_MSG,
        SENSOR_MAY_BE_DIRTY,
    }

    /// <summary>
    /// Looks up user-facing texts by LanguageTextID, holding exactly the ids the dictionary is
    /// seeded with. Callers can replace texts but can never add or remove ids.
    /// </summary>
    internal class LanguageText
    {
        private Dictionary<LanguageTextID,string> _dic;

        public LanguageText()
        {
            _dic = new Dictionary<LanguageTextID, string>();
            InitializeDictionary();
        }

        /// <summary>
        /// Dictionary.Add throws on a repeated key, so each id may appear only once here, and the
        /// ids listed are the only ones SetText will ever accept.
        /// </summary>
        private void InitializeDictionary()
        {
            _dic.Add(LanguageTextID.BUTTON_ACCEPT                   ,"Accept");
            _dic.Add(LanguageTextID.BUTTON_CANCEL                   ,"Cancel");
            _dic.Add(LanguageTextID.BUTTON_RETRY                    ,"Retry");
            _dic.Add(LanguageTextID.BUTTON_STOP                     ,"Stop");
            _dic.Add(LanguageTextID.BUTTON_VALIDATE                 ,"OK");
            _dic.Add(LanguageTextID.FINGER_DETECTED                 ,"Finger was detected");
            _dic.Add(LanguageTextID.FINGER_MISPLACED                ,"Finger is misplaced");
            _dic.Add(LanguageTextID.FINGER_OK                       ,"Finger accepted");
            _dic.Add(LanguageTextID.LATENT                          ,"Latent");
            _dic.Add(LanguageTextID.LIVE_OK                         ,"Don't remove your finger");
            _dic.Add(LanguageTextID.LIVE_QUALITY_THRESHOLD          ,"Live Quality Threshold");
            _dic.Add(LanguageTextID.MOVE_FINGER_DOWN                ,"Move finger down");
            _dic.Add(LanguageTextID.MOVE_FINGER_LEFT                ,"Move finger left");
            _dic.Add(LanguageTextID.MOVE_FINGER_RIGHT               ,"Move finger right");
            _dic.Add(LanguageTextID.MOVE_FINGER_UP                  ,"Move finger up");
            _dic.Add(LanguageTextID.NO_FINGER                       ,"No finger");
            _dic.Add(LanguageTextID.PRESS_FINGER_HARDER             ,"Press finger harder");
            _dic.Add(LanguageTextID.REMOVE_FINGER                   ,"Remove your finger");
            _dic.Add(LanguageTextID.RETRY_ACQ_CANCEL_CAPTION        ,"Acquisition Canceled");
            _dic.Add(LanguageTextID.RETRY_ACQ_CANCEL_MSG            ,"The acquisition has been canceled.");
            _dic.Add(LanguageTextID.RETRY_ACQ_CAPTION               ,"Bad quality finger");
            _dic.Add(LanguageTextID.RETRY_ACQ_ENROLLMENT_CAPTION    ,"Enrollment problem");
            _dic.Add(LanguageTextID.RETRY_ACQ_ENROLLMENT_MSG        ,"A problem occurred during the enrollment operation.");
            _dic.Add(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_CAPTION, "No match");
            _dic.Add(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_MSG  ,"The fingers do not match.");
            _dic.Add(LanguageTextID.RETRY_ACQ_INTERNAL_CAPTION      ,"Device problem");
            _dic.Add(LanguageTextID.RETRY_ACQ_INTERNAL_MSG          ,"There is an internal device problem.");
            _dic.Add(LanguageTextID.RETRY_ACQ_LICENCE_CAPTION       ,"No licence");
            _dic.Add(LanguageTextID.RETRY_ACQ_LICENCE_MSG           ,"The VERIF licence is missing.");
            _dic.Add(LanguageTextID.RETRY_ACQ_MSG_1                 ,"Low quality.");
            _dic.Add(LanguageTextID.RETRY_ACQ_MSG_2                 ,"Do you want to re-acquire this image?");
            _dic.Add(LanguageTextID.RETRY_ACQ_NO_HIT_CAPTION        ,"Fingers do not match");
            _dic.Add(LanguageTextID.RETRY_ACQ_NO_HIT_MSG            ,"Three fingers do not match. Do you want to re-acquire this image?");
            _dic.Add(LanguageTextID.RETRY_ACQ_TIMEOUT_CAPTION       ,"Timeout");
            _dic.Add(LanguageTextID.RETRY_ACQ_TIMEOUT_MSG           ,"The timeout is reached.");
            _dic.Add(LanguageTextID.SENSOR_MAY_BE_DIRTY             ,"The sensor may be dirty");
        }

        /// <summary>
        /// Replaces the text for messageID only when the new text is not null, empty or whitespace,
        /// the id is not the composed RETRY_ACQ_MSG, and the id already has an entry. Any other
        /// call changes nothing and reports nothing.
        /// </summary>
        public void SetText(LanguageTextID messageID, string strText)
        {
            if(!String.IsNullOrWhiteSpace(strText) && 
                messageID != LanguageTextID.RETRY_ACQ_MSG &&
                _dic.ContainsKey(messageID))
                _dic[messageID] = strText;
        }

        /// <summary>
        /// Returns the stored text for messageID, or an empty string for an id with no entry. value
        /// is used only by the two ids that format a number; when it is left at its default,
        /// LIVE_QUALITY_THRESHOLD comes back as the bare label.
        /// </summary>
        public string GetText(LanguageTextID messageID, int value = -9997)
        {
            string strText = String.Empty;

            // Built from the current MSG_1 and MSG_2 texts, so any replacement of them shows up
            // here. With value 35 and the default texts this gives "Low quality. (35). Do you want
            // to re-acquire this image?"; the value is printed whatever it is, the default
            // included.
            if (messageID == LanguageTextID.RETRY_ACQ_MSG)
                return String.Format("{0} ({1}). {2}", GetText(LanguageTextID.RETRY_ACQ_MSG_1), value, GetText(LanguageTextID.RETRY_ACQ_MSG_2));
            else if (!_dic.ContainsKey(messageID))
                return strText;
            else 
            {
                strText = _dic[messageID];

                // With value 60 this gives "Live Quality Threshold: 60"; every other stored id
                // ignores value.
                if (messageID == LanguageTextID.LIVE_QUALITY_THRESHOLD && value != -9997)
                    return String.Format("{0}: {1}", strText, value);
                else
                    return strText;
            }
        }
    }

	/// <summary>
	/// Attributes shared by all set/get property of Acquisition class
	/// </summary>
	[ComVisible(true)]
	[Guid("A2908A03-B788-42AF-935C-A6F92217179D")]
	public interface IAcquisition
	{
        string WindowCaption 
        { 
            get; set; 
        }
        Boolean Consolidation
        {
            get; set;
        }
        /// <summary>
        /// Chooses between a new AppDomain for each call and the current one; Enroll and
        /// Authenticate read it once per call.
        /// </summary>
        Boolean PrivateAppDomain
        {
            get; set;
        }
        TemplateFormat AdditionalFPTemplateFormat
        {
            get;
        }
        byte[] AdditionalFPTemplate
        {
            get;
        }
        TemplateFormat TemplateFormat
        {
            get; set;
        }
        byte[] Template
        {
            get;
        }
        UInt16 Quality
        {
            get;
        }
        /// <summary>
        /// Returns true only on a successful enrollment, after which Template,
        /// AdditionalFPTemplate, their formats, Quality and the image used by SaveBitmap hold the
        /// new results.
        /// </summary>
        bool Enroll(IntPtr hWndOwner, bool bFVP);
        /// <summary>
        /// Returns false until an enrollment has succeeded on this instance.
        /// </summary>
        bool SaveBitmap(string strFileName);
        /// <summary>
        /// Compares two caller-supplied templates against a minimum score and does not use the
        /// enrolled results.
        /// </summary>
        bool Authenticate(byte[] byteTemplate1, byte[] byteTemplate2, int iMinScore);
        string BUTTON_ACCEPT 
        {
            get; set; 
        }
        string BUTTON_CANCEL 
        {
            get; set; 
        }
        string BUTTON_RETRY
        {
            get; set; 
        }
        string BUTTON_STOP
        {
            get; set; 
        }
        string BUTTON_VALIDATE
        {
            get; set; 
        }
        string FINGER_DETECTED
        {
            get; set; 
        }
        string FINGER_MISPLACED
        {
            get; set; 
        }
        string FINGER_OK
        {
            get; set; 
        }
        string LATENT
        {
            get; set; 
        }
        string LIVE_OK
        {
            get; set; 
        }
        string LIVE_QUALITY_THRESHOLD
        {
            get; set; 
        }
        string MOVE_FINGER_DOWN
        {
            get; set; 
        }
        string MOVE_FINGER_LEFT
        {
            get; set; 
        }
        string MOVE_FINGER_RIGHT
        {
            get; set; 
        }
        string MOVE_FINGER_UP
        {
            get; set; 
        }
        string NO_FINGER
        {
            get; set; 
        }
        string PRESS_FINGER_HARDER
        {
            get; set; 
        }
        string REMOVE_FINGER
        {
            get; set; 
        }
        string RETRY_ACQ_CANCEL_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_CANCEL_MSG
        {
            get; set; 
        }
        string RETRY_ACQ_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_ENROLLMENT_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_ENROLLMENT_MSG
        {
            get; set; 
        }
        string RETRY_ACQ_FINGERS_NO_MATCH_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_FINGERS_NO_MATCH_MSG
        {
            get; set; 
        }
        string RETRY_ACQ_INTERNAL_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_INTERNAL_MSG
        {
            get; set; 
        }
        string RETRY_ACQ_LICENCE_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_LICENCE_MSG
        {
            get; set; 
        }
        string RETRY_ACQ_MSG_1
        {
            get; set; 
        }
        string RETRY_ACQ_MSG_2
        {
            get; set; 
        }
        string RETRY_ACQ_NO_HIT_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_NO_HIT_MSG
        {
            get; set; 
        }
        string RETRY_ACQ_TIMEOUT_CAPTION
        {
            get; set; 
        }
        string RETRY_ACQ_TIMEOUT_MSG
        {
            get; set; 
        }
        string SENSOR_MAY_BE_DIRTY
        {
            get; set; 
        }
    }
}
