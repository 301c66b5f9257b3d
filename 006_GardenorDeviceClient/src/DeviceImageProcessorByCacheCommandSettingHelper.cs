using System;
using System.Text;

namespace Gardenor.Device.Client
{
	// <summary>
	// 用于读取控制板图像处理器命令的参数的设置的类。
	// </summary>
	internal class DeviceImageProcessorByCacheCommandSettingHelper : IDeviceImageProcessorCommandSettingHelper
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
		private DeviceImageProcessorByCacheCommandSettingHelper()
		{
			// Throws so that the parameterless constructor cannot be used; each command needs a
			// device manager and device identifier.
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorByCacheCommandSettingHelper(DeviceManager dm, DeviceID deviceID)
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
			// The returned data is not used; the call only runs the command against the cache.
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_VOID, out getData);

			// 报告操作进度
			if (progress != null)
			{
				// Progress is reported once as complete, and only after the cache call returns; if
				// that call throws, no progress is reported.
				progress(1, 1);
			}
		}
		// <summary>
		// 设置空的图像处理器命令信息。
		// </summary>
		// <param name="progress">操作进度通知。</param>
		public void SetVoid(ProcessStatusHandler progress = null)
		{
			// 准备设置图像处理器命令的参数
			byte[] setData = null;
			
			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_VOID, setData);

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
			// The cache must return at least two bytes, or BitConverter throws; a null buffer
			// throws as well.
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_START_ROW, out getData);
			// 将字节数组转为具体类型数组
			startRow = BitConverter.ToUInt16(getData, 0);

			// 报告操作进度
			if (progress != null)
			{
				// Every method in this class reports a single step, one of one, after its command
				// finishes.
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
			// 准备设置图像处理器命令的参数
			byte[] setData = BitConverter.GetBytes(startRow);
			
			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_START_ROW, setData);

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
			// Only the first byte is read; an empty buffer throws IndexOutOfRangeException.
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_EXPOSURE, out getData);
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
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[] { exposure };
			
			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_EXPOSURE, setData);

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
			// Any nonzero first byte counts as true, so both 1 and 255 mean automatic exposure.
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_IS_AUTO_EXPOSURE, out getData);
			// 将字节数组转为具体类型数组
			isAutoExposure = (getData[0] != 0);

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
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[] { isAutoExposure ? (byte)1 : (byte)0 };
			
			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_IS_AUTO_EXPOSURE, setData);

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
			// Expects at least four bytes: left in bytes 0 and 1, right in bytes 2 and 3.
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_EDGE, out getData);
			// 将字节数组转为具体类型数组
			left = BitConverter.ToUInt16(getData, 0);
			// BitConverter uses the machine byte order, so on little-endian hardware a right edge
			// of 300 is read from bytes 44 and 1.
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
			// 将具体类型数据转为字节数组
			byte[] leftTmp = BitConverter.GetBytes(left);
			// Each ushort gives two bytes, so the payload is exactly four bytes long.
			byte[] rightTmp = BitConverter.GetBytes(right);

			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[leftTmp.Length + rightTmp.Length];
			// Left must come first and right second; this matches the offsets that GetEdge reads.
			Array.Copy(leftTmp, 0, setData, 0, leftTmp.Length);
			// Right is placed at offset 2, right after the two bytes of left; for example left 10
			// and right 300 give bytes 10, 0, 44, 1 on little-endian hardware.
			Array.Copy(rightTmp, 0, setData, leftTmp.Length, rightTmp.Length);
			
			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_EDGE, setData);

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
			// Uses the same nonzero-is-true rule as the other flag reads in this class.
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_IS_AUTO_ACTIVE_POSITION, out getData);
			// 将字节数组转为具体类型数组
			isAutoActivePosition = (getData[0] != 0);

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
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[] { isAutoActivePosition ? (byte)1 : (byte)0 };
			
			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_IS_AUTO_ACTIVE_POSITION, setData);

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
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_CAMERA_QUALITY, out cameraQuality);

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
			// The payload is copied so that later changes to the caller's array do not alter what
			// is passed on; a null array throws at Length.
			byte[] setData = new byte[cameraQuality.Length];
			// 准备设置图像处理器命令的参数
			Array.Copy(cameraQuality, setData, cameraQuality.Length);

			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_CAMERA_QUALITY, setData);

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
			// Only the first byte decides the flag, and an empty buffer throws.
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.GET_IS_CAMERA_QUALITY_EFFECT, out getData);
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
			// 准备设置图像处理器命令的参数
			byte[] setData = new byte[] { isCameraQualityEffect ? (byte)1 : (byte)0 };
			
			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDSetting.SET_IS_CAMERA_QUALITY_EFFECT, setData);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
	}
}
