/*
 * Holds one puck-setup notification and turns its code into a message type and display text using
 * two static tables. Both tables are indexed by the code's integer value, and each has 17 entries.
 * MsgType reads the type table, and GetPuckSetupNotificationMsg picks a string and fills its
 * placeholder from the notification's integer or float parameter. A code outside a table falls
 * back to PL_MSG_OK or to an empty string instead of throwing.
 */
using System;

namespace Durian.Interop.Driver.PuckSetup
{
    public class PuckSetupNotify
    {
        /// <summary>
        /// Entry i gives the button set for code i and must stay aligned with entry i of
        /// puckSetupMessages, because both lookups use the same index.
        /// </summary>
        private static puckMessages_t[] puckSetupMessageTypes = new puckMessages_t[] 
        { 
            puckMessages_t.PL_MSG_OK,
            puckMessages_t.PL_MSG_OK_CANCEL,
            puckMessages_t.PL_MSG_OK,
            puckMessages_t.PL_MSG_OK_CANCEL,
            puckMessages_t.PL_MSG_OK_CANCEL,
            puckMessages_t.PL_MSG_OK_CANCEL,
            puckMessages_t.PL_MSG_FINISH,
            puckMessages_t.PL_MSG_OK,
            puckMessages_t.PL_MSG_OK_CANCEL,
            puckMessages_t.PL_MSG_PROGRESS,
            puckMessages_t.PL_MSG_OK,
            puckMessages_t.PL_MSG_OK,
            puckMessages_t.PL_MSG_OK_CANCEL,
            puckMessages_t.PL_MSG_PROGRESS,
            puckMessages_t.PL_MSG_OK_CANCEL,
            puckMessages_t.PL_MSG_OK,
            puckMessages_t.PL_MSG_PROGRESS
        };

        /// <summary>
        /// Empty entries produce an empty message. Strings containing a placeholder are formatted
        /// by GetPuckSetupNotificationMsg.
        /// </summary>
        private static string[] puckSetupMessages = new string[] 
        { 
            "",
            "Collecting camera data...\n",
            "Data Acquisition Finished!\n\n"+
            "Please REMOVE the Puck.",
            "Start to Compute Camera Coefficients",
            "",
            "",
            "",
            "Puck-Setup Failed!\n\n"+                       
            " Blurry cameras code = [{0:d}]\0",

            "Find dead zones finished!!\n\n"+       
            "Update FW settings?\n"+
            "(Please remove the PUCK)",

            "Calculating dead zones.\nPlease wait...",

            "Too many outliers found.\n" +
            "Puck linearisation FAIL!!\n\n\n" +
            "Possible solutions:\n\t+ Clean the screen.\n" +
            "\t+ Check aperture (or dead zone) settings\n" +
            "\t\tto avoid spurious edges from noise.",

            "Linearisation Failed!!\n" +
            " Final accuracy (relative to 24\" screen):\n {0:f4}mm\n\n",

            "Linearisation Finished!!\n " +
            "Final accuracy (relative to 24\" screen):\n {0:f4}mm\n\n " +
            "Update FW settings? \n(Please remove the PUCK)",

            "Calculating camera coefficients.\n Please wait...",

            "Z-axis finished!!\n " +
            "Update FW settings? \n" +
            "(Please remove the PUCK)",

            "Z-axis failed!\n " +
            "Blurry cameras code = [{0:d}].\n " +
            "Model doesn't match.\n " +
            "Please try again.\n",

            "Calculating Z-Axis coefficients.\nPlease wait...\n"

        };

        /// <summary>
        /// These fields are public and mutable, and MsgType recomputes its value from Code on every
        /// read.
        /// </summary>
        public puckSetupNotificationCode_t Code;     // notification event type
        public puckSetupState_t State;             // puck setup state
        public int Progress;                             // progress of a progress notification event
        public float FloatParam;                         // parameter for floating point display
        public int IntParam;                             // parameter for integer display

        public PuckSetupNotify(puckSetupNotificationCode_t _code, puckSetupState_t _state, int _progress,
                                 float _floatParam, int _intParam)
        {
            this.Code = _code;
            this.State = _state;
            this.Progress = _progress;
            this.FloatParam = _floatParam;
            this.IntParam = _intParam;
        }

        public puckMessages_t MsgType {
            get {
                return GetPuckSetupMessageType(Code);
            }
        }

        public static puckMessages_t GetPuckSetupMessageType(puckSetupNotificationCode_t code)
        {
            int index = Convert.ToInt32(code);
            // A negative or too-large code skips the table and reaches the default below.
            if (index >= 0 && index < puckSetupMessageTypes.Length) {
                return puckSetupMessageTypes[index];
            } 
            
            return puckMessages_t.PL_MSG_OK;
        }

        public static string GetPuckSetupNotificationMsg(puckSetupNotificationCode_t code, float param1, int param2) {
            int index = Convert.ToInt32(code);
            if (index >= 0 && index < puckSetupMessages.Length) {
                // {0:d} is tested first. Passing a float to a d format would throw
                // FormatException, so the placeholder decides which argument is used. Example:
                // code 7 with param2 3 ends in "Blurry cameras code = [3]".
                if (puckSetupMessages[index].Contains("{0:d}")) {
                    return string.Format(puckSetupMessages[index], param2);
                } else if (puckSetupMessages[index].Contains("{0:f4}")) {
                    // Example: param1 1.5 renders as 1.5000, with the decimal separator taken from
                    // the current culture.
                    return string.Format(puckSetupMessages[index], param1);
                } else {
                    return puckSetupMessages[index];
                }
            }
            // Unknown codes yield an empty string rather than an exception.
            return string.Empty;
        }
    }
}
