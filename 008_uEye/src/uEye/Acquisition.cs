using System;

namespace uEye
{
	/// <summary>
	/// Each method here forwards to one native call on m_CameraHandle and returns the driver's code
	/// cast to Defines.Status, so a non-zero result is passed to the caller unchanged.
	/// </summary>
	public class Acquisition : IBaseCamera
    {
		#region Initialisation
        /// <summary>
		/// Initializes a new instance of the Acquisition class using the default
		/// </summary>
		/// <param name="hCam">Device ID or Driver instance</param>
        public Acquisition(ref Int32 hCam) : 
            base(ref hCam) {}

        /// <summary>
        /// Initializes a new instance of the <see cref="Acquisition" /> class.
        /// </summary>
        public Acquisition(): base() {}
		#endregion

        #region Public Function
        /// <summary>
        /// The is_CaptureVideo() function is used for two different purposes, depending on the Wait parameter. The Wait parameter can be set to IS_WAIT to open the live display of the current image capture of the camera. This will only work if a valid IS_MEMORY object (frame memory) has been allocated before. At program end the system must call the function StopLiveVideo() with the Wait parameter IS_FORCE_VIDEO_STOP. The DirectX display window will be created automatically. Currently it is in full-screen mode. After starting the DirectX display window you will have to wait until the DirectX rendering is active and the PC monitor has switched to non exclusive mode. After that only the uEye API calls that are documented for this purpose may be used. To prevent this, instead of IS_WAIT IS_DONT_WAIT can be set as the wait option, which causes the is_CaptureVideo() call to return immediately.
        /// If the wait option is set to IS_TRIGGER, the behaviour will depend on the method by which a trigger event is to be generated (to start frame capturing, as with IS_WAIT and IS_DONT_WAIT): If the camera is set to the external trigger mode by setting the TriggerMode parameter of parameter.Set() to IS_SET_TRIGGER_HI_LO or IS_SET_TRIGGER_LO_HI (depending on the trigger polarity), the trigger pulses are applied at pin 6 of the 6-pole Hirose socket. External trigger mode will be disabled automatically in this mode. If no trigger is applied the function will block any further commands from the PC. It will then need to time out before the trigger can be reset or the function will need to be cancelled via is_ExitImageQueue(). The IS_TRIGGER option is to be used if the trigger is issued from software rather than via the hardware pin (Trigger mode IS_SET_TRIGGER_SOFTWARE).
        /// The function call will return immediately after the capturing has been successfully initialized.
        /// </summary>
        /// <param name="s32Wait">0: don't wait, -1: wait, >0: time out in milliseconds</param>
        /// <returns>Error code  </returns>
        public Defines.Status Capture(Int32 s32Wait)
        {
            Int32 s32Ret = 0;

            // s32Wait goes to the driver as given: 0 returns at once, -1 blocks, and a positive
            // value is a timeout in milliseconds.
            s32Ret = Interface.C.CaptureVideo(this.m_CameraHandle, s32Wait);

            return ((Defines.Status)s32Ret);
        }

        /// <summary>
        /// The is_CaptureVideo() function is used for two different purposes, depending on the Wait parameter. The Wait parameter can be set to IS_WAIT to open the live display of the current image capture of the camera. This will only work if a valid IS_MEMORY object (frame memory) has been allocated before. At program end the system must call the function StopLiveVideo() with the Wait parameter IS_FORCE_VIDEO_STOP. The DirectX display window will be created automatically. Currently it is in full-screen mode. After starting the DirectX display window you will have to wait until the DirectX rendering is active and the PC monitor has switched to non exclusive mode. After that only the uEye API calls that are documented for this purpose may be used. To prevent this, instead of IS_WAIT IS_DONT_WAIT can be set as the wait option, which causes the is_CaptureVideo() call to return immediately.
        /// If the wait option is set to IS_TRIGGER, the behaviour will depend on the method by which a trigger event is to be generated (to start frame capturing, as with IS_WAIT and IS_DONT_WAIT): If the camera is set to the external trigger mode by setting the TriggerMode parameter of parameter.Set() to IS_SET_TRIGGER_HI_LO or IS_SET_TRIGGER_LO_HI (depending on the trigger polarity), the trigger pulses are applied at pin 6 of the 6-pole Hirose socket. External trigger mode will be disabled automatically in this mode. If no trigger is applied the function will block any further commands from the PC. It will then need to time out before the trigger can be reset or the function will need to be cancelled via is_ExitImageQueue(). The IS_TRIGGER option is to be used if the trigger is issued from software rather than via the hardware pin (Trigger mode IS_SET_TRIGGER_SOFTWARE).
        /// The function call will return immediately after the capturing has been successfully initialized.
        /// </summary>
        /// <param name="param">Capture behavior</param>
        /// <returns>Error code  </returns>
        public Defines.Status Capture(Defines.DeviceParameter param)
        {
            // The enum is turned into its integer value, so a DeviceParameter member can be used
            // anywhere a raw wait value is accepted.
            return Capture(System.Convert.ToInt32(param));
        }

        /// <summary>
        /// The is_CaptureVideo() function starts a video capture by alloting the acquired images to the image memories in the allocated image memory sequence. Image acquisition stops, when the images are transferred to the image memories or when is_StopLiveVideo() is called, or when a DirectX image acquisition is started.
        /// The function call will return immediately after the capturing has been successfully initialized and blocks further function calls to the active image memories until video capturing is completed.
        /// </summary>
        /// <returns>Error code  </returns>
        public Defines.Status Capture()
        {
            // Passing 0 means "don't wait", so this call returns once capture has started, not
            // when a frame has arrived.
            return Capture(0);
        }

        /// <summary>
        /// The is_FreezeVideo() function stops the video capture and causes the image acquired last to be transferred to the image memory.
        /// </summary>
        /// <param name="s32Wait">0: command queuing, -1: wait, >0: time out in milliseconds</param>
        /// <returns></returns>
        public Defines.Status Freeze(Int32 s32Wait)
        {
            Int32 s32Ret = 0;

            // With 0 the freeze command is queued rather than waited on, and the image may not be
            // in memory yet when this returns.
            s32Ret = Interface.C.FreezeVideo(this.m_CameraHandle, s32Wait);

            return ((Defines.Status)s32Ret);
        }

        /// <summary>
        /// The is_FreezeVideo() function stops the video capture and causes the image acquired last to be transferred to the image memory.
        /// </summary>
        /// <param name="param">Freeze behavior</param>
        /// <returns>Error code  </returns>
        public Defines.Status Freeze(Defines.DeviceParameter param)
        {
            return Freeze(System.Convert.ToInt32(param));
        }

        /// <summary>
        /// The is_FreezeVideo() function stops the video capture and causes the image acquired last to be transferred to the image memory.
        /// </summary>
        /// <returns></returns>
        public Defines.Status Freeze()
        {
            // Same as Freeze(0): the call does not wait for the frame to be transferred.
            return Freeze(0);
        }

        /// <summary>
        /// The StopLiveVideo() function is used to end live video. The function call will return when live video has been stopped.
        /// With the Wait option IS_FORCE_VIDEO_STOP be sure to call this at the end of your application program. Also, always call StopLiveVideo() with Wait set to IS_FORCE_VIDEO_STOP before the hCam handle is released via ExitCamera()!
        /// </summary>
        /// <param name="s32Wait">0: command queuing, -1: wait, >0: time out in milliseconds</param>
        /// <returns>Error code  </returns>
        public Defines.Status Stop(Int32 s32Wait)
        {
            Int32 s32Ret = 0;

            // Only 0, -1 or a timeout can be passed here. Forcing a stop before the handle is
            // released needs the DeviceParameter overload.
            s32Ret = Interface.C.StopLiveVideo(this.m_CameraHandle, s32Wait);

            return ((Defines.Status)s32Ret);
        }

        /// <summary>
        /// The StopLiveVideo() function is used to end live video. The function call will return when live video has been stopped.
        /// With the Wait option IS_FORCE_VIDEO_STOP be sure to call this at the end of your application program. Also, always call StopLiveVideo() with Wait set to IS_FORCE_VIDEO_STOP before the hCam handle is released via ExitCamera()!
        /// </summary>
        /// <param name="param">Stop behavior</param>
        /// <returns>Error code  </returns>
        public Defines.Status Stop(Defines.DeviceParameter param)
        {
            return Stop(System.Convert.ToInt32(param));
        }

        /// <summary>
        /// The StopLiveVideo() function is used to end live video. The function call will return when live video has been stopped.
        /// With the Wait option IS_FORCE_VIDEO_STOP be sure to call this at the end of your application program. Also, always call StopLiveVideo() with Wait set to IS_FORCE_VIDEO_STOP before the hCam handle is released via ExitCamera()!
        /// </summary>
        /// <returns>Error code  </returns>
        public Defines.Status Stop()
        {
            // A stop with 0 is queued and does not force the stop. It is not enough to call this
            // before releasing the handle.
            return Stop(0);
        }

        /// <summary>
        /// The is_IsVideoFinish() function returns the status of video acquisition.
        /// </summary>
        /// <remarks>
        /// Video capturing is initiated by Capture(). The function returns only after the capturing has been successfully initialized, but video capturing may not have been completed at that point.
        /// The function is exclusively for use in conjunction with Capture().
        /// </remarks>
        /// <param name="bValue">Pointer to a value describing the status. Possible values are: TRUE (1) - video capture complete, FALSE (0) - video capture still active </param>
        /// <returns>Error code  </returns>
        public unsafe Defines.Status IsFinished(out bool bValue)
        {
            Int32 s32Ret = 0;
            // This local gets the driver's flag, because an out bool cannot be handed to native
            // code as an int pointer.
            Int32 s32Value = 0;

            s32Ret = Interface.C.IsVideoFinish(this.m_CameraHandle, &s32Value);

            // Any non-zero value from the driver becomes true; 0 becomes false.
            bValue = System.Convert.ToBoolean(s32Value);

            return ((Defines.Status)s32Ret);
        }

        /// <summary>
        /// The is_HasVideoStarted() function returns whether video acquisition has started.
        /// </summary>
        /// <param name="bValue">TRUE (1) - video capture started, FALSE (0) - video capture not started </param>
        /// <returns>Error code  </returns>
        public unsafe Defines.Status HasStarted(out bool bValue)
        {
            Int32 s32Ret = 0;
            Int32 s32Value = 0;

            s32Ret = Interface.C.HasVideoStarted(this.m_CameraHandle, &s32Value);

            // Any non-zero value means capture has started.
            bValue = System.Convert.ToBoolean(s32Value);

            return ((Defines.Status)s32Ret);
        }
        #endregion
	}
}
