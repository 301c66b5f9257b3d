/*
 * Exposes hardware gain through native setters that also serve as getters. CScaled sends gain
 * values via CInterface.SetHardwareGain, which has master, red, green and blue slots. CFactor and
 * CConvertScaledToFactor send a fixed mode code plus a value via CInterface.SetHWGainFactor. For
 * reads, a query selector goes where a value would, and the queried value comes back as the call's
 * return value. CBoost switches gain boost through CInterface.SetGainBoost and turns its replies
 * into bools; none of the classes hold state.
 */
using System;

namespace velraNex
{
    #region Set/Get auf 0-100% Basis

    /// <summary>
    /// Klasse zum Setzen/Auslesen der Hardware-Gains im Wertebereich 0-100%.
    /// Es ist lediglich im Set bzw. Get anzugeben, ob der Wert für den 
    /// Master-, Rot-, Grün- oder Blau-Hardwaregain-Wert gesetzt oder gelesen 
    /// werden soll.
    /// </summary>    
    public class CScaled
    {
        #region Member

        #endregion

        #region (De-)Construction

        public CScaled()
        {
           
        }

        #endregion

        #region Public methods
        #region Set

        /// <summary>
        /// Only the first slot carries the value; the red, green and blue slots each get -1.
        /// </summary>
        public int SetMaster(int s32Value)
        {
            int ret = 0;
            ret = CInterface.SetHardwareGain(s32Value, -1, -1, -1);
            return ret;
        }

        public int SetRed(int s32Value)
        {
            int ret = 0;    
            ret = CInterface.SetHardwareGain(-1, s32Value, -1, -1);      
            return ret;
        }

        public int SetGreen(int s32Value)
        {
            int ret = 0;         
            ret = CInterface.SetHardwareGain(-1, -1, s32Value, -1);       
            return ret;
        }

        public int SetBlue(int s32Value)
        {
            int ret = 0;           
            ret = CInterface.SetHardwareGain(-1, -1, -1, s32Value);       
            return ret;
        }
        #endregion

        #region Get
        public int GetMaster(ref int s32Value)
        {
            int ret = 0;
            // The master slot holds a DEFINES query constant rather than a gain. The native return
            // is the value itself, so it goes into s32Value, and the method returns 0 in every
            // case.
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_MASTER_GAIN, -1, -1, -1);
            return ret;
        }

        public int GetRed(ref int s32Value)
        {
            int ret = 0;
            // The red query selector still goes in the first slot, not in the red slot, with -1 in
            // the other three.
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_RED_GAIN, -1, -1, -1);
            return ret;
        }

        public int GetGreen(ref int s32Value)
        {
            int ret = 0;   
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_GREEN_GAIN, -1, -1, -1);        
            return ret;
        }

        public int GetBlue(ref int s32Value)
        {
            int ret = 0;
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_BLUE_GAIN, -1, -1, -1);
            return ret;
        }

        /// <summary>
        /// Same pattern as GetMaster, only with the IS_GET_DEFAULT_MASTER selector in the first
        /// slot.
        /// </summary>
        public int GetDefaultMaster(ref int s32Value)
        {
            int ret = 0;
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_DEFAULT_MASTER, -1, -1, -1);
            return ret;
        }


        public int GetDefaultRed(ref int s32Value)
        {
            int ret = 0;
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_DEFAULT_RED, -1, -1, -1);
            return ret;
        }

        public int GetDefaultGreen(ref int s32Value)
        {
            int ret = 0;
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_DEFAULT_GREEN, -1, -1, -1);
            return ret;
        }

        public int GetDefaultBlue(ref int s32Value)
        {
            int ret = 0;
            s32Value = CInterface.SetHardwareGain((Int32)DEFINES.IS_GET_DEFAULT_BLUE, -1, -1, -1);
            return ret;
        }

        #endregion

        #endregion
    }
    #endregion Set/Get auf 0-100% Basis

    #region Set/Get auf Factor Basis (x * 0.001)+1

    /// <summary>
    /// - Zum Setzen/Lesen der Hardware-Faktoren
    /// - Es ist lediglich im Set/Get anzugeben, ob der Wert für den 
    ///   Master-, Rot-, Grün- oder Blau-Faktor gesetzt oder gelesen 
    ///   werden soll.
    /// </summary>
    public class CFactor
    {
        public CFactor()
        {
        }

        #region Set

        public int SetMaster(int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32772, s32Factor);
            return ret;
        }

        public int SetRed(int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32773, s32Factor);
            return ret;
        }

        public int SetGreen(int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32774, s32Factor);
            return ret;
        }

        public int SetBlue(int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32775, s32Factor);
            return ret;
        }

        #endregion

        #region Get

        /// <summary>
        /// The mode code comes first and the caller's current s32Factor is sent as the second
        /// argument; the native return then replaces it, and the method returns 0. By method name,
        /// the get codes are 32768 to 32771 for master, red, green and blue, and the default codes
        /// are 32776 to 32779.
        /// </summary>
        public int GetMaster(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32768, s32Factor);
            return ret;
        }

        public int GetRed(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32769, s32Factor);
            return ret;
        }

        public int GetGreen(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32770, s32Factor);
            return ret;
        }

        public int GetBlue(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32771, s32Factor);
            return ret;
        }

        public int GetDefaultMaster(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32776, s32Factor);
            return ret;
        }


        public int GetDefaultRed(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32777, s32Factor);
            return ret;
        }

        public int GetDefaultGreen(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32778, s32Factor);
            return ret;
        }

        public int GetDefaultBlue(ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32779, s32Factor);
            return ret;
        }

        #endregion
    }

    /// <summary>
    /// Funktionen zum Konvertieren prozentualer Werte in Faktoren
    /// </summary>
    public class CConvertScaledToFactor
    {
        public CConvertScaledToFactor()
        {
        }

        #region Methods
        /// <summary>
        /// Sends the channel's scaled value with code 32780 and puts the native return into
        /// s32Factor, so the incoming s32Factor is ignored. Red, green and blue use codes 32781 to
        /// 32783.
        /// </summary>
        public int Master(int s32Master, ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32780, s32Master);
            return ret;
        }

        public int Red(int s32Red, ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32781, s32Red);
            return ret;
        }

        public int Green(int s32Green, ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32782, s32Green);
            return ret;
        }

        public int Blue(int s32Blue, ref int s32Factor)
        {
            int ret = 0;
            s32Factor = CInterface.SetHWGainFactor(32783, s32Blue);
            return ret;
        }



        #endregion
    }

    /// <summary>
    /// Funktionen zum Abfragen des Gain Boost Status, sowie einstellen des Modes
    /// </summary>
    public class CBoost
    {

        public CBoost()
        {

        }

        #region Methods

        /// <summary>
        /// Maps the bool onto DEFINES.IS_SET_GAINBOOST_ON or IS_SET_GAINBOOST_OFF and returns the
        /// native status unchanged.
        /// </summary>
        public int SetEnable(bool bEnable)
        {
            int ret = 0; int BoostEnable =0;
            if (bEnable)
            {
                BoostEnable = (int)DEFINES.IS_SET_GAINBOOST_ON;            }
            else
            {
                BoostEnable = (int)DEFINES.IS_SET_GAINBOOST_OFF;
            }

            ret = CInterface.SetGainBoost(BoostEnable);

            return ret;
        }

        public int GetEnable(ref bool bEnable)
        {
            int ret = 0; int BoostEnable = 0;
           // Queries with IS_GET_GAINBOOST. Only a reply exactly equal to IS_SET_GAINBOOST_ON
           // gives true, so any other reply, including an error code, reads as off, and the method
           // returns 0 regardless.
           BoostEnable = CInterface.SetGainBoost((int)DEFINES.IS_GET_GAINBOOST);
            if (BoostEnable == (int)DEFINES.IS_SET_GAINBOOST_ON)
            {
                bEnable = true;
            }
            else
            {
                bEnable = false;
            }


            return ret;
        }

        public int GetSupported(ref bool bSupported)
        {
            int ret = 0;int BoostSupported = 0;
            BoostSupported = CInterface.SetGainBoost((int)DEFINES.IS_GET_SUPPORTED_GAINBOOST);

            // Convert.ToBoolean treats any nonzero reply as true; for example, replies of 1 and -1
            // both give true and only 0 gives false. The method still returns 0.
            bSupported = System.Convert.ToBoolean(BoostSupported);

            return ret;
        }

        #endregion
    }

    #endregion Set/Get auf Factor Basis
}
