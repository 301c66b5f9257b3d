using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 通过缓存操作控制板图像处理器命令的封装类。
	// </summary>
	internal class DeviceImageProcessorByCacheCommandHelper : IDeviceImageProcessorByCacheCommandHelper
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
		private DeviceImageProcessorByCacheCommandHelper()
		{
			// Throws so that every instance is built with a device manager and device identifier,
			// which all members below depend on.
			throw new ArgumentException();
		}
		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		// <param name="deviceID">设备标识。</param>
		public DeviceImageProcessorByCacheCommandHelper(DeviceManager dm, DeviceID deviceID)
		{
			this.dm = dm;
			this.deviceID = deviceID;
			// Both child helpers share the same manager and identifier, so they always address the
			// same device as this instance.
			this.Context = new DeviceImageProcessorByCacheCommandContextHelper(dm, deviceID);
			this.Setting = new DeviceImageProcessorByCacheCommandSettingHelper(dm, deviceID);
		}

		// <summary>
		// 释放当前实例使用的资源。
		// </summary>
		public void Dispose()
		{
			// The context helper is disposed before the setting helper; both are owned by this
			// instance and are not exposed for replacement.
			this.Context.Dispose();
			this.Setting.Dispose();
		}
		// <summary>
		// 获取控制板图像处理器命令上下文控制板封装类。
		// </summary>
		public IDeviceImageProcessorCommandContextHelper Context { get; private set; }
		// <summary>
		// 获取控制板图像处理器命令控制板封装类。
		// </summary>
		public IDeviceImageProcessorCommandSettingHelper Setting { get; private set; }
		// <summary>
		// 将控制板图像处理器参数从缓存文件加载到缓存。
		// </summary>
		public void LoadSetting()
		{
			// Acts only on the cache for this device; it loads the stored cache file into the
			// in-memory cache without contacting the board.
			this.dm.CacheLoadFromImageProcessorSetting(this.deviceID);
		}
		// <summary>
		// 将控制板图像处理器参数保存到缓存文件。
		// </summary>
		public void SaveSetting()
		{
			// Writes the current cache contents for this device to the cache file; values changed
			// through the Set methods persist only after this call.
			this.dm.CacheSaveToImageProcessorSetting(this.deviceID);
		}
		// <summary>
		// 获取根据设备标识读取控制板图像处理器参数。
		// </summary>
		// <param name="data">控制板图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetSetting(out byte[] data, ProcessStatusHandler progress = null)
		{
			// Reads from the cache for this device; the progress handler is passed straight to the
			// device manager.
			this.dm.GetCacheOfImageProcessorSetting(this.deviceID, out data, progress);
		}
		// <summary>
		// 根据设备标识设置控制板图像处理器参数。
		// </summary>
		// <param name="data">控制板图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		public void SetSetting(byte[] data, ProcessStatusHandler progress = null)
		{
			this.dm.SetCacheOfImageProcessorSetting(this.deviceID, data, progress);
		}
		// <summary>
		// 将控制板图像处理器上下文从缓存文件加载到缓存。
		// </summary>
		public void LoadContext()
		{
			this.dm.CacheLoadFromImageProcessorContext(this.deviceID);
		}
		// <summary>
		// 将控制板图像处理器上下文保存到缓存文件。
		// </summary>
		public void SaveContext()
		{
			this.dm.CacheSaveToImageProcessorContext(this.deviceID);
		}
		// <summary>
		// 获取根据设备标识读取控制板图像处理器校正参数。
		// </summary>
		// <param name="data">控制板图像处理器校正参数。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetContext(out byte[] data, ProcessStatusHandler progress = null)
		{
			this.dm.GetCacheOfImageProcessorContext(this.deviceID, out data, progress);
		}
		// <summary>
		// 根据设备标识设置控制板图像处理器校正参数。
		// </summary>
		// <param name="data">控制板图像处理器校正参数。</param>
		// <param name="progress">操作进度通知。</param>
		public void SetContext(byte[] data, ProcessStatusHandler progress = null)
		{
			this.dm.SetCacheOfImageProcessorContext(this.deviceID, data, progress);
		}
	}
}
