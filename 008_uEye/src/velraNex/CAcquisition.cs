/*
 * Thin wrappers over the native video calls in CInterface: each method forwards its wait value, or
 * a pointer to a local, and returns the native status code unchanged. IsFinished and HasStarted
 * turn the native integer flag into a bool.
 */
using System;

namespace velraNex
{
	/// <summary>
	/// Summary description for CAcquisition.
	/// </summary>
	public class CAcquisition
	{
		public CAcquisition()
		{
		}
		#region callable methods

        public int Capture(int s32Wait)
        {
			int result = DEFINES.IS_SUCCESS;

            result = CInterface.CaptureVideo(s32Wait);

			return result;
		}
        // capture single image
        public int Freeze(int s32Wait)
        {
            int result = DEFINES.IS_SUCCESS;

            result = CInterface.FreezeVideo(s32Wait);

			return result;
		}

		// stop live video
        public int Stop(int s32Wait)
        {
			int result = DEFINES.IS_SUCCESS;

            result = CInterface.StopLiveVideo(s32Wait);

			return result;
		}

        unsafe public int IsFinished(ref Boolean bValue)
        {
			int result = DEFINES.IS_SUCCESS;
            Int32 s32Value = 0;

            result = CInterface.IsVideoFinish(&s32Value);
            // Convert.ToBoolean maps any non-zero flag to true, so 0 gives false and 1 or 2 give
            // true.
            bValue = Convert.ToBoolean(s32Value);

			return result;
		}

        unsafe public int HasStarted(ref Boolean bValue)
        {
			int result = DEFINES.IS_SUCCESS;
            Int32 s32Value = 0;

            result = CInterface.HasVideoStarted(&s32Value);
            bValue = Convert.ToBoolean(s32Value);

			return result;
		}
		#endregion
    }
}
