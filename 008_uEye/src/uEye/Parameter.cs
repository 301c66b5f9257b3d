using System;
using uEye.Interface;
using uEye.Defines;

namespace uEye
{
	/// <summary>
	/// Wraps the driver's ParameterSet for file and EEPROM parameter sets, plus reset to defaults.
	/// </summary>
	public class Parameter : IBaseCamera
    {
		
		#region Initialisierung
        /// <summary>
		/// Initializes a new instance of the Parameter class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Parameter(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Parameter" /> class.
        /// </summary>
        public Parameter(): base() {}
		#endregion


        #region Basic Function
        /// <summary>
        /// The is_ParameterSet() function is used to save and load camera parameter sets. The function can load and save individual files or the EEPROM parameter set.
        /// </summary>
        /// <param name="strFilename">Full path of the parameter file to load</param>
        /// <returns></returns>
        public unsafe Status Load(String strFilename)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_PARAMETERSET_CMD_LOAD_FILE; /* load data from a file; data are in file 'pchFileName */
            Char[] cFilename = new Char[255];

            // The 255-char array made above is replaced here by one the length of the string plus a terminating null.
            cFilename = (strFilename + "\0").ToCharArray();

            if (strFilename.Length > 0)
            {
                // The empty-string case goes to the branch below, which passes a null pointer.
                fixed (Char* p = &cFilename[0])
                {
                    s32Ret = Interface.C.ParameterSet(this.m_CameraHandle, u32Mode, p, 0);
                }
            }
            else
            {
                // An empty name passes a null pointer.
                s32Ret = Interface.C.ParameterSet(this.m_CameraHandle, u32Mode, null, 0);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ParameterSet() function is used to save and load camera parameter sets. The function can load and save individual files or the EEPROM parameter set.
        /// </summary>
        /// <param name="strFilename">Full path where to save the parameter</param>
        /// <returns></returns>
        public unsafe Status Save(String strFilename)
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_PARAMETERSET_CMD_SAVE_FILE;
            Char[] cFilename = new Char[255];

            cFilename = (strFilename + "\0").ToCharArray();

            if (strFilename.Length > 0)
            {
                fixed (Char* p = &cFilename[0])
                {
                    s32Ret = Interface.C.ParameterSet(this.m_CameraHandle, u32Mode, p, 0);
                }
            }
            else
            {
                s32Ret = Interface.C.ParameterSet(this.m_CameraHandle, u32Mode, null, 0);
            }

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ParameterSet() function is used to save and load camera parameter sets. The function can load and save individual files or the EEPROM parameter set.
        /// </summary>
        /// <returns></returns>
        public unsafe Status Load()
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_PARAMETERSET_CMD_LOAD_EEPROM;

            // No file name is used in EEPROM mode, so the pointer is always null.
            s32Ret = Interface.C.ParameterSet(this.m_CameraHandle, u32Mode, null, 0);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ParameterSet() function is used to save and load camera parameter sets. The function can load and save individual files or the EEPROM parameter set.
        /// </summary>
        /// <returns></returns>
        public unsafe Status Save()
        {
            Int32 s32Ret = 0;
            UInt32 u32Mode = DEFINES.IS_PARAMETERSET_CMD_SAVE_EEPROM;

            s32Ret = Interface.C.ParameterSet(this.m_CameraHandle, u32Mode, null, 0);

            return ((Status)s32Ret);
        }

        /// <summary>
        /// The is_ResetToDefault() function is used to reset a uEye camera to the default parameter set.
        /// </summary>
        /// <returns></returns>
        public Status ResetToDefault()
        {
            Int32 s32Ret = 0;
            s32Ret = Interface.C.ResetToDefault(this.m_CameraHandle);

            return ((Status)s32Ret);
        }
        #endregion
    }
}
