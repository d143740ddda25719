/*
 * Holds the user-facing strings for the acquisition UI, keyed by LanguageTextID and filled with
 * English defaults at construction. Callers replace single entries with SetText and read them with
 * GetText. GetText also composes text with a number in two cases: the retry message, which it
 * builds from two stored parts, and the live-quality threshold label.
 */
using System;
using System.Collections.Generic;

namespace AlleTro.RalsalioAcquisition
{
    internal class LanguageText
    {
        /// <summary>
        /// Only the keys added in InitializeDictionary exist, and SetText never adds keys, so the
        /// key set is fixed after construction.
        /// </summary>
        private Dictionary<LanguageTextID, string> _dic;

        public LanguageText()
        {
            _dic = new Dictionary<LanguageTextID, string>();
            InitializeDictionary();
        }

        /// <summary>
        /// Each key is added once, since Dictionary.Add throws on a repeated key. RETRY_ACQ_MSG has
        /// no entry because GetText builds it from MSG_1 and MSG_2.
        /// </summary>
        private void InitializeDictionary()
        {
            _dic.Add(LanguageTextID.BUTTON_ACCEPT, "Accept");
            _dic.Add(LanguageTextID.BUTTON_CANCEL, "Cancel");
            _dic.Add(LanguageTextID.BUTTON_RETRY, "Retry");
            _dic.Add(LanguageTextID.BUTTON_STOP, "Stop");
            _dic.Add(LanguageTextID.BUTTON_VALIDATE, "OK");
            _dic.Add(LanguageTextID.FINGER_DETECTED, "Finger was detected");
            _dic.Add(LanguageTextID.FINGER_MISPLACED, "Finger is misplaced");
            _dic.Add(LanguageTextID.FINGER_OK, "Finger accepted");
            _dic.Add(LanguageTextID.LATENT, "Latent");
            _dic.Add(LanguageTextID.LIVE_OK, "Don't remove your finger");
            _dic.Add(LanguageTextID.LIVE_QUALITY_THRESHOLD, "Live Quality Threshold");
            _dic.Add(LanguageTextID.MOVE_FINGER_DOWN, "Move finger down");
            _dic.Add(LanguageTextID.MOVE_FINGER_LEFT, "Move finger left");
            _dic.Add(LanguageTextID.MOVE_FINGER_RIGHT, "Move finger right");
            _dic.Add(LanguageTextID.MOVE_FINGER_UP, "Move finger up");
            _dic.Add(LanguageTextID.NO_FINGER, "No finger");
            _dic.Add(LanguageTextID.PRESS_FINGER_HARDER, "Press finger harder");
            _dic.Add(LanguageTextID.REMOVE_FINGER, "Remove your finger");
            _dic.Add(LanguageTextID.RETRY_ACQ_CANCEL_CAPTION, "Acquisition Canceled");
            _dic.Add(LanguageTextID.RETRY_ACQ_CANCEL_MSG, "The acquisition has been canceled.");
            _dic.Add(LanguageTextID.RETRY_ACQ_CAPTION, "Bad quality finger");
            _dic.Add(LanguageTextID.RETRY_ACQ_ENROLLMENT_CAPTION, "Enrollment problem");
            _dic.Add(LanguageTextID.RETRY_ACQ_ENROLLMENT_MSG, "A problem occurred during the enrollment operation.");
            _dic.Add(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_CAPTION, "No match");
            _dic.Add(LanguageTextID.RETRY_ACQ_FINGERS_NO_MATCH_MSG, "The fingers do not match.");
            _dic.Add(LanguageTextID.RETRY_ACQ_INTERNAL_CAPTION, "Device problem");
            _dic.Add(LanguageTextID.RETRY_ACQ_INTERNAL_MSG, "There is an internal device problem.");
            _dic.Add(LanguageTextID.RETRY_ACQ_LICENCE_CAPTION, "No licence");
            _dic.Add(LanguageTextID.RETRY_ACQ_LICENCE_MSG, "The VERIF licence is missing.");
            _dic.Add(LanguageTextID.RETRY_ACQ_MSG_1, "Low quality.");
            _dic.Add(LanguageTextID.RETRY_ACQ_MSG_2, "Do you want to re-acquire this image?");
            _dic.Add(LanguageTextID.RETRY_ACQ_NO_HIT_CAPTION, "Fingers do not match");
            _dic.Add(LanguageTextID.RETRY_ACQ_NO_HIT_MSG, "Three fingers do not match. Do you want to re-acquire this image?");
            _dic.Add(LanguageTextID.RETRY_ACQ_TIMEOUT_CAPTION, "Timeout");
            _dic.Add(LanguageTextID.RETRY_ACQ_TIMEOUT_MSG, "The timeout is reached.");
            _dic.Add(LanguageTextID.SENSOR_MAY_BE_DIRTY, "The sensor may be dirty");
        }

        public void SetText(LanguageTextID messageID, string strText)
        {
            // Null, empty or whitespace text keeps the current string. RETRY_ACQ_MSG is refused
            // because it is composed; change RETRY_ACQ_MSG_1 or RETRY_ACQ_MSG_2 instead. IDs
            // without an entry are ignored silently.
            if (!String.IsNullOrWhiteSpace(strText) && messageID != LanguageTextID.RETRY_ACQ_MSG)
            {
                if (_dic.ContainsKey(messageID))
                {
                    _dic[messageID] = strText;
                }
            }
        }

        /// <summary>
        /// The default -9997 marks that no value was passed. An ID without an entry returns an
        /// empty string rather than throwing.
        /// </summary>
        public string GetText(LanguageTextID messageID, int value = -9997)
        {
            // With the default strings and value 42, this yields "Low quality. (42). Do you want
            // to re-acquire this image?". Both parts reflect any SetText overrides.
            if (messageID == LanguageTextID.RETRY_ACQ_MSG)
                return String.Format("{0} ({1}). {2}",
                    GetText(LanguageTextID.RETRY_ACQ_MSG_1), value, GetText(LanguageTextID.RETRY_ACQ_MSG_2));

            string retval = string.Empty;
            if (!_dic.ContainsKey(messageID))
                return retval;


            retval = _dic[messageID];
            // Only the threshold label takes the number, and only when one was passed: value 60
            // gives "Live Quality Threshold: 60". Every other ID ignores value.
            if (messageID == LanguageTextID.LIVE_QUALITY_THRESHOLD && value != -9997)
                return String.Format("{0}: {1}", retval, value);

            return retval;
        }
    }
}
