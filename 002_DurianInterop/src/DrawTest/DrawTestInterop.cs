using System.Runtime.InteropServices;
using Durian.Interop.TouchScreen;

namespace Durian.Interop.DrawTest
{
    /// <summary>
	/// P/Invoke interop style access to NW_DrawTest.dll
	/// </summary>
	public static class DrawTestInterop
	{
		/// <summary>
		/// Maximum number of funnels
		/// </summary>
		public const int NW_MAX_FUNNELS = 19;

		/// <summary>
		/// The doc comments follow the attributes, so they are not attached to the members.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to access the Debug Level of the current Instance of DrawTest.
		/// </summary>
		/// <returns>The Debug Level.</returns>
		public static extern DebugLevel NWDrawTest_GetDebugLevel();

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to set the Debug Level of the current Instance of DrawTest.
		/// </summary>
		/// <param name="debugLevel">The Debug Level to ensure.</param>
		public static extern void NWDrawTest_SetDebugLevel(DebugLevel debugLevel);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to ensure the setting of the OnDebug <c>Callback</c>
		/// </summary>
		/// <param name="debugCallback">The <c>Callback</c> to ensure.</param>
		public static extern void NWDrawTest_SetOnDebugCallback(MessageCallback debugCallback);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to ensure the setting of the OnConsole <c>Callback</c>
		/// </summary>
		/// <param name="consoleCallback">The <c>Callback</c> to ensure.</param>
		public static extern void NWDrawTest_SetOnConsoleCallback(MessageCallback consoleCallback);

		/// <summary>
		/// All nine callbacks must be kept referenced by the caller from Start until the completion
		/// callback has run. A collected delegate invoked from native code fails unpredictably.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to start the DrawTest operation.
		/// </summary>
		/// <param name="deviceId">The Id of the device controling this instance of the operation.</param>
		/// <param name="drawTestEndCallback">Function pointer called when the DrawTest is finished.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_Start(uint deviceId, DrawTestFunnelStatusCallback drawTestFunnelStatusCallback, DrawTestCornerStatusCallback drawTestCornerStatusCallback, DrawTestModeCallback drawTestModeCallback, DrawTestAngleOffsetCallback drawTestAngleOffsetCallback, DrawTestDeltaCallback drawTestDeltaCallback, DrawTestMsgCallback drawTestMsgCallback, DrawTestLineCallback drawTestLineCallback, DrawTestClearCallback drawTestClearCallback, DrawTestCompleteCallback drawTestEndCallback);

		/// <summary>
		/// The same start, with the completion callback taking the error buffer as a pointer.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		public static extern bool NWDrawTest_Start(uint deviceId, DrawTestFunnelStatusCallback drawTestFunnelStatusCallback, DrawTestCornerStatusCallback drawTestCornerStatusCallback, DrawTestModeCallback drawTestModeCallback, DrawTestAngleOffsetCallback drawTestAngleOffsetCallback, DrawTestDeltaCallback drawTestDeltaCallback, DrawTestMsgCallback drawTestMsgCallback, DrawTestLineCallback drawTestLineCallback, DrawTestClearCallback drawTestClearCallback, DrawTestCompletePointerCallback drawTestEndCallback);

		/// <summary>
		/// This End takes no error code, unlike CheckScopes and LedDeadzone.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to end the DrawTest operation.
		/// </summary>
		/// <param name="deviceId">The Id of the device controling this instance of the operation.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_End(uint deviceId);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to access all the DrawTest algorithm settings.
		/// </summary>
		/// <param name="settings">The settings to fetch.</param>
		/// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
		public static extern bool NWDrawTest_GetSettings(ref DrawTestSettings settings, ref uint size);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to set all the DrawTest algorithm settings.
		/// </summary>
		/// <param name="settings">The settings to ensure.</param>
		/// <param name="size">The number of bytes being copied to and from the contianer specified.</param>
		public static extern bool NWDrawTest_SetSettings(ref DrawTestSettings settings, uint size);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to ensure the setting of the file <c>Callback</c>
		/// </summary>
		/// <param name="fileCallback">The <c>Callback</c> to ensure.</param>
		public static extern void NWDrawTest_SetOnFileCallback(FileCallback fileCallback);

		/// <summary>
		/// This has no I1 return attribute, so the result is marshalled as a four-byte BOOL. The
		/// native export must match that width.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to fetch the current Funnel status from the instance at <paramref name="deviceId"/> for funnel <paramref name="p_nFunnel"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_nFunnel">The funnel to fetch.</param>
		/// <param name="p_eFunnelStatus">The new value of the funnel status.</param>
		/// <param name="p_eCountStatus">The new value of the count status.</param>
		public static extern bool NWDrawTest_GetFunnelStatus(uint deviceId, uint p_nFunnel, out DrawTestState p_eFunnelStatus, out DrawTestState p_eCountStatus);

		/// <summary>
		/// The corner is passed as an int-sized enum, so DrawTestCorner must stay int-backed.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to fetch the active state of the corner <paramref name="p_eCorner"/> on the operation running at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_eCorner">The corner to fetch.</param>
		/// <returns>The new state of the corner.</returns>
		public static extern DrawTestState NWDrawTest_GetCornerStatus(uint deviceId, DrawTestCorner p_eCorner);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to fetch the mode of the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <returns>The new Mode the DrawTest</returns>
		public static extern DrawTestMode NWDrawTest_GetMode(uint deviceId);

		/// <summary>
		/// The camera index is not range-checked here. The delta and offset callbacks carry six
		/// floats, one for each camera slot.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to fetch the rotation of a camera in the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_nCamera">The camera to fetch.</param>
		/// <returns>The new angle of the camera.</returns>
		public static extern float NWDrawTest_GetRotation(uint deviceId, uint p_nCamera);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to change the mode of the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_eMode">The mode to ensure.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_ChangeMode(uint deviceId, DrawTestMode p_eMode);

		/// <summary>
		/// The clear callback passed to Start may be invoked from inside this call.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to clear the instance at <paramref name="deviceId"/> and send a clear callback.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_Clear(uint deviceId);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to reset the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_Reset(uint deviceId);

		/// <summary>
		/// p_bUp is marshalled as one byte to match a native bool; without I1 it would be four
		/// bytes.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to increment a cameras rotation on the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_nCamera">The camera to rotate.</param>
		/// <param name="p_bUp">Rotate upwards?</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_Rotate(uint deviceId, uint p_nCamera, [MarshalAs(UnmanagedType.I1)] bool p_bUp);

		/// <summary>
		/// I1 is needed because the native parameter is a single byte.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to bypass drawtest on the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_bBypass">Bypass?</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_SetBypass(uint deviceId, [MarshalAs(UnmanagedType.I1)] bool p_bBypass);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to check whether the drawtest has passed on the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <returns>Has passed?</returns>
		public static extern bool NWDrawTest_CheckIfPass(uint deviceId);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to start a calibration cydle on the instance at <paramref name="deviceId"/>.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_StartCalibration(uint deviceId);

		/// <summary>
		/// The coordinates are unsigned, so negative screen positions cannot be passed. Cast with
		/// care.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to indicate to the instance at <paramref name="deviceId"/> of a touch down.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_nX">The X co-ordinate of the touch down.</param>
		/// <param name="p_nY">The Y co-ordinate of the touch down.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_TouchDown(uint deviceId, uint p_nX, uint p_nY);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to indicate to the instance at <paramref name="deviceId"/> of a touch move.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_nX">The X co-ordinate of the touch move.</param>
		/// <param name="p_nY">The Y co-ordinate of the touch move.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_TouchMove(uint deviceId, uint p_nX, uint p_nY);

		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		[return: MarshalAs(UnmanagedType.I1)]
		/// <summary>
		/// A public method to indicate to the instance at <paramref name="deviceId"/> of a touch up.
		/// </summary>
		/// <param name="deviceId">The Id of the device running the instance.</param>
		/// <param name="p_nX">The X co-ordinate of the touch up.</param>
		/// <param name="p_nY">The Y co-ordinate of the touch up.</param>
		/// <returns>Completion status.</returns>
		public static extern bool NWDrawTest_TouchUp(uint deviceId, uint p_nX, uint p_nY);

		/// <summary>
		/// The exception callback delegate must likewise outlive any native use of it.
		/// </summary>
		[DllImport("NW_DrawTest.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		/// <summary>
		/// A public method to ensure the setting of the OnException <c>Callback</c>
		/// </summary>
		/// <param name="exceptionCallback">The <c>Callback</c> to ensure.</param>
		public static extern void NWDrawTest_SetOnExceptionCallback(ExceptionCallback exceptionCallback);
	}
}
