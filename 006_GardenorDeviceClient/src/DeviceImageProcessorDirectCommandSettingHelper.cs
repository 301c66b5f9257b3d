/*
 * Reads and writes image processor settings on one device directly through the device manager.
 * Each method first looks up the AlgInfo descriptor for a CommandIDSetting identifier. A get
 * method then runs ImageProcessorGetCommand and decodes its value from fixed byte offsets. A set
 * method builds a zero-filled buffer of info.DataSize bytes, writes the value at its offset and
 * runs ImageProcessorSetCommand. Every method ends by calling progress(1, 1) when a callback is
 * given. Multi-byte values go through BitConverter, so their byte order follows the host.
 */
using System;
using System.Text;

namespace Gardenor.Device.Client
{
	// <summary>
	// 用于直接控制控制板图像处理器命令的参数的设置的类。
	// </summary>
	internal class DeviceImageProcessorDirectCommandSettingHelper : IDeviceImageProcessorCommandSettingHelper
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
		private DeviceImageProcessorDirectCommandSettingHelper()
		{
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorDirectCommandSettingHelper(DeviceManager dm, DeviceID deviceID)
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
		// 获取空的图像处理器命令信息。
		// </summary>
		// <param name="progress">操作进度通知。</param>
		public void GetVoid(ProcessStatusHandler progress = null)
		{
			// The callback goes to the get call as well, so the caller may see the manager's own
			// reports before the final (1, 1). Every get method in this class forwards it the same
			// way.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_VOID);
			byte[] getData;
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, progress);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置空的图像处理器命令信息。
		// </summary>
		// <param name="progress">操作进度通知。</param>
		public void SetVoid(ProcessStatusHandler progress = null)
		{
			// The buffer is sized by the descriptor and left all zero, so the void command sends
			// DataSize zero bytes. For example, a DataSize of 4 sends four zero bytes. A DataSize
			// of 0 sends an empty array.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_VOID);
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[info.DataSize];
			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, setData, progress);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取图像起始行的数值。
		// </summary>
		// <param name="startRow">图像起始行的数值。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetStartRow(out ushort startRow, ProcessStatusHandler progress = null)
		{
			// ToUInt16 reads bytes 0 and 1 of the reply. On a little-endian host, the bytes 0x10,
			// 0x00 give a start row of 16.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_START_ROW);
			byte[] getData;
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, progress);
			// 将字节数组转为具体类型数组
			startRow = BitConverter.ToUInt16(getData, 0);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置图像起始行的数值。
		// </summary>
		// <param name="startRow">图像起始行的数值。</param>
		// <param name="progress">操作进度通知。</param>
		public void SetStartRow(ushort startRow, ProcessStatusHandler progress = null)
		{
			// The start row fills the first two bytes of a buffer sized by the descriptor, and any
			// further bytes stay zero. If DataSize is below 2, Array.Copy throws. The set call
			// gets a null callback, so only the final (1, 1) reaches the caller.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_START_ROW);
			byte[] setData = new byte[info.DataSize];
			// 将具体类型数据转为字节数组
			// 将字节数组填充到设置数组中
			Array.Copy(BitConverter.GetBytes(startRow), 0, setData, 0, 2);

			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, setData, null);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取图像曝光的数值。
		// </summary>
		// <param name="exposure">图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetExposure(out byte exposure, ProcessStatusHandler progress = null)
		{
			// Only byte 0 of the reply is used, and any further bytes are ignored.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_EXPOSURE);
			byte[] getData;
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, progress);
			// 将字节数组转为具体类型数组
			exposure = getData[0];

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置图像曝光的数值。
		// </summary>
		// <param name="exposure">图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		public void SetExposure(byte exposure, ProcessStatusHandler progress = null)
		{
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_EXPOSURE);
			// The exposure byte goes at offset 0 and the rest of the buffer stays zero. A DataSize
			// of 0 would make the index assignment throw.
			byte[] setData = new byte[info.DataSize];
			// 将数据赋值到设置数组中
			setData[0] = exposure;

			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, setData, null);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取是否自动图像曝光的数值。
		// </summary>
		// <param name="isAutoExposure">是否自动图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetAutoExposure(out bool isAutoExposure, ProcessStatusHandler progress = null)
		{
			// BitConverter.ToBoolean treats any nonzero byte 0 as true, so 0x02 also reads as
			// enabled.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_IS_AUTO_EXPOSURE);
			byte[] getData;
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, progress);
			// 将字节数组转为具体类型数组
			isAutoExposure = BitConverter.ToBoolean(getData, 0);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置是否自动图像曝光的数值。
		// </summary>
		// <param name="isAutoExposure">是否自动图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		public void SetAutoExposure(bool isAutoExposure, ProcessStatusHandler progress = null)
		{
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_IS_AUTO_EXPOSURE);
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[info.DataSize];
			// A flag is encoded as 1 or 0 in the first byte. Unlike most set methods here, this
			// one forwards progress to the set call.
			setData[0] = isAutoExposure ? (byte)1 : (byte)0;
			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, setData, progress);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取图像的有效边界。
		// </summary>
		// <param name="left">左边界。</param>
		// <param name="right">右边界。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetEdge(out ushort left, out ushort right, ProcessStatusHandler progress = null)
		{
			// The reply holds two 16-bit values: left in bytes 0 to 1 and right in bytes 2 to 3.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_EDGE);
			byte[] getData;
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, progress);
			// 将字节数组转为具体类型数组
			left = BitConverter.ToUInt16(getData, 0);
			// On a little-endian host, the reply 0x0A, 0x00, 0x20, 0x03 gives left 10 and right
			// 800.
			right = BitConverter.ToUInt16(getData, 2);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置图像的有效边界。
		// </summary>
		// <param name="left">左边界。</param>
		// <param name="right">右边界。</param>
		// <param name="progress">操作进度通知。</param>
		public void SetEdge(ushort left, ushort right, ProcessStatusHandler progress = null)
		{
			// The buffer uses the same layout that GetEdge reads, so DataSize must be at least 4
			// for both copies to succeed.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_EDGE);
			byte[] setData = new byte[info.DataSize];
			// 将具体类型数据转为字节数组
			// 将字节数组填充到设置数组中
			Array.Copy(BitConverter.GetBytes(left), 0, setData, 0, 2);
			// Right is written at offset 2, directly after the two bytes of left.
			Array.Copy(BitConverter.GetBytes(right), 0, setData, 2, 2);

			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, setData, null);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取是否在图像中自动搜索有效区域。
		// </summary>
		// <param name="isAutoActivePosition">是否自动搜索有效边界。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetAutoActivePosition(out bool isAutoActivePosition, ProcessStatusHandler progress = null)
		{
			// ToBoolean again makes any nonzero first byte count as true.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_IS_AUTO_ACTIVE_POSITION);
			byte[] getData;
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, progress);
			// 将字节数组转为具体类型数组
			isAutoActivePosition = BitConverter.ToBoolean(getData, 0);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置是否在图像中自动搜索有效区域。
		// </summary>
		// <param name="isAutoActivePosition">是否自动搜索有效边界。</param>
		// <param name="progress">操作进度通知。</param>
		public void SetAutoActivePosition(bool isAutoActivePosition, ProcessStatusHandler progress = null)
		{
			// Writes 1 or 0 at offset 0. The set call receives no callback.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_IS_AUTO_ACTIVE_POSITION);
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[info.DataSize];
			// 将数据赋值到设置数组中
			setData[0] = isAutoActivePosition ? (byte)1 : (byte)0;

			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, setData, null);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取图像处理器的参数。
		// </summary>
		// <param name="cameraQuality">图像处理器的参数</param>
		// <param name="progress">操作进度通知。</param>
		public void GetCameraQuality(out byte[] cameraQuality, ProcessStatusHandler progress = null)
		{
			// The raw reply array is returned as it is, with no decoding or length check.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_CAMERA_QUALITY);
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out cameraQuality, progress);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置图像处理器的参数。
		// </summary>
		// <param name="cameraQuality">图像处理器的参数</param>
		// <param name="progress">操作进度通知。</param>
		public void SetCameraQuality(byte[] cameraQuality, ProcessStatusHandler progress = null)
		{
			// The caller's array is passed straight to the set call without being fitted to
			// info.DataSize, so its length is whatever the caller supplies. Progress is forwarded
			// here.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_CAMERA_QUALITY);
			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, cameraQuality, progress);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取是否使用图像处理器的数值。
		// </summary>
		// <param name="isCameraQualityEffect">是否使用图像处理器的数值</param>
		// <param name="progress">操作进度通知。</param>
		public void GetCameraQualityEffect(out bool isCameraQualityEffect, ProcessStatusHandler progress = null)
		{
			// Comparing byte 0 with zero gives the same result as ToBoolean, which the other flag
			// getters use.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.GET_IS_CAMERA_QUALITY_EFFECT);
			byte[] getData;
			// 读取图像处理器命令的参数
			this.dm.ImageProcessorGetCommand(this.deviceID, info, out getData, progress);
			// 将字节数组转为具体类型数组
			isCameraQualityEffect = (getData[0] != 0);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 设置是否使用图像处理器的数值。
		// </summary>
		// <param name="isCameraQualityEffect">是否使用图像处理器的数值</param>
		// <param name="progress">操作进度通知。</param>
		public void SetCameraQualityEffect(bool isCameraQualityEffect, ProcessStatusHandler progress = null)
		{
			// The flag is encoded the same way as the other boolean setters. Progress is not
			// forwarded to the set call.
			AlgInfo info = this.dm.GetImageProcessorCommandInfo(this.deviceID, CommandIDSetting.SET_IS_CAMERA_QUALITY_EFFECT);
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[info.DataSize];
			// 将数据赋值到设置数组中
			setData[0] = isCameraQualityEffect ? (byte)1 : (byte)0;

			// 设置图像处理器命令的参数
			this.dm.ImageProcessorSetCommand(this.deviceID, info, setData, null);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
	}
}
