using System;

namespace velraNex
{
	/// <summary>
	/// Summary description for CParameter.
	/// </summary>
	public class CParameter
	{
		public CParameter()
		{
		}

		#region callable methods

		/************************************************************************************************/
		//
		//
		// Exposed ParameterSet Memory Functions
		//
		//
		//
		//
		/************************************************************************************************/

		// load parameters

		unsafe public int Load(String strFilename)
        {
			int result = DEFINES.IS_SUCCESS;

			// load

			Char[] pChar = new Char[255];

			// The 255-char array is replaced at once by the filename's chars plus a
			// terminator, and a null name throws.
			pChar = (strFilename + "\0").ToCharArray();

			uint u32Mode = DEFINES.IS_PARAMETERSET_CMD_LOAD_FILE; 

			if (strFilename.Length > 0 )
			{
				// This only runs for a non-empty name, so pChar[0] exists.
				fixed(Char* ssz = &pChar[0])
				{
					result = CInterface.ParameterSet(u32Mode, ssz,0);
				}
			}
			else
			{
					// An empty name passes null to the driver.
					result = CInterface.ParameterSet(u32Mode, null, 0);
			}

			return result;
		}

		// save parameters

		unsafe public int Save(String strFilename)
		{
			int result = DEFINES.IS_SUCCESS;

			// save

            Char[] pChar = new Char[255];

            pChar = (strFilename + "\0").ToCharArray();

            uint u32Mode = DEFINES.IS_PARAMETERSET_CMD_SAVE_FILE;

			if (strFilename.Length > 0 )
			{
				fixed(Char* ssz = &pChar[0])
				{
					result = CInterface.ParameterSet(u32Mode, ssz,0);
				}
			}
			else
			{
					result = CInterface.ParameterSet(u32Mode, null, 0);
			}

			return result;
		}
        //--------------

        // load camera's eeprom parameter set

		unsafe public int Load()
        {
			int result = DEFINES.IS_SUCCESS;

            uint u32Mode = DEFINES.IS_PARAMETERSET_CMD_LOAD_EEPROM;

			// The EEPROM commands use no file, so the pointer is null and the size is 0.
			result = CInterface.ParameterSet(u32Mode, null, 0);

			return result;
		}

		// save camera's eeprom parameter set

		unsafe public int Save()
		{
			int result = DEFINES.IS_SUCCESS;

			uint u32Mode = DEFINES.IS_PARAMETERSET_CMD_SAVE_EEPROM;

			result = CInterface.ParameterSet(u32Mode, null, 0);

			return result;
		}


		// reset camera parameters to default

		/************************************************************************************************/
		//
		//
		// Exposed Parameter Functions
		//
		//
		//
		//
		/************************************************************************************************/

		// restore default parameters
		public int ResetToDefault()
		{
			int result = DEFINES.IS_SUCCESS;

			result = CInterface.ResetToDefault();
            
			return result;
		}
		#endregion
	}
}
