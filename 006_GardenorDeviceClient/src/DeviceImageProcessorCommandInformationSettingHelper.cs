/*
 * Reads the field descriptions of two image processor settings from one device. Each method asks
 * the device manager for the command descriptor of a CommandIDSettingInformation identifier and
 * runs that descriptor as a get command with no progress callback. It then parses the returned
 * bytes with FieldInformation.FromBytes.
 */
using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 用于读取控制板图像处理器命令参数信息的设置的类。
	// </summary>
	internal class DeviceImageProcessorCommandInformationSettingHelper : IDeviceImageProcessorCommandInformationSettingHelper
	{
		// <summary>
		// 设备管理器。
		// </summary>
		private readonly DeviceManager dm;
		// <summary>
		// 设备标识。
		// </summary>
		private readonly DeviceID deviceID;

		// <summary>
		// 禁止使用本构造函数。
		// </summary>
		private DeviceImageProcessorCommandInformationSettingHelper()
		{
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorCommandInformationSettingHelper(DeviceManager dm, DeviceID deviceID)
		{
			this.dm = dm;
			this.deviceID = deviceID;
		}

		// <summary>
		// 释放当前实例使用的资源。
		// </summary>
		public void Dispose()
		{
		}
		// <summary>
		// 图像处理器参数。
		// </summary>
		public FieldInformation CameraQuality()
		{
			// The descriptor looked up here decides what the get call below reads. Passing null as
			// the callback means this method never reports progress.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSettingInformation.GET_CAMERA_QUALITY);
			byte[] getData;
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, null);

			return FieldInformation.FromBytes(getData);
		}
		// <summary>
		// 是否使用图像处理器的数值。
		// </summary>
		public FieldInformation IsCameraQualityEffect()
		{
			// Follows the same lookup, read and parse steps as CameraQuality, with a different
			// information identifier.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSettingInformation.GET_IS_CAMERA_QUALITY_EFFECT);
			byte[] getData;
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, null);

			return FieldInformation.FromBytes(getData);
		}
	}
}
