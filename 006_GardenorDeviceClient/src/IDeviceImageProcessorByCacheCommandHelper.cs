using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 通过缓存操作控制板图像处理器命令的封装类的接口。
	// </summary>
	public interface IDeviceImageProcessorByCacheCommandHelper : IDisposable
	{
		// <summary>
		// 获取控制板图像处理器命令上下文控制板封装类。
		// </summary>
		IDeviceImageProcessorCommandContextHelper Context { get; }
		// <summary>
		// 获取控制板图像处理器命令控制板封装类。
		// </summary>
		IDeviceImageProcessorCommandSettingHelper Setting { get; }
		// <summary>
		// 将控制板图像处理器参数从缓存文件加载到缓存。
		// </summary>
		void LoadSetting();
		// <summary>
		// 将控制板图像处理器参数保存到缓存文件。
		// </summary>
		void SaveSetting();
		// <summary>
		// 获取根据设备标识读取控制板图像处理器参数。
		// </summary>
		// <param name="data">控制板图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		void GetSetting(out byte[] data, ProcessStatusHandler progress = null);
		// <summary>
		// 根据设备标识设置控制板图像处理器参数。
		// </summary>
		// <param name="data">控制板图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		void SetSetting(byte[] data, ProcessStatusHandler progress = null);
		// <summary>
		// 将控制板图像处理器上下文从缓存文件加载到缓存。
		// </summary>
		void LoadContext();
		// <summary>
		// 将控制板图像处理器上下文保存到缓存文件。
		// </summary>
		void SaveContext();
		// <summary>
		// 获取根据设备标识读取控制板图像处理器校正参数。
		// </summary>
		// <param name="data">控制板图像处理器校正参数。</param>
		// <param name="progress">操作进度通知。</param>
		void GetContext(out byte[] data, ProcessStatusHandler progress = null);
		// <summary>
		// 根据设备标识设置控制板图像处理器校正参数。
		// </summary>
		// <param name="data">控制板图像处理器校正参数。</param>
		// <param name="progress">操作进度通知。</param>
		void SetContext(byte[] data, ProcessStatusHandler progress = null);
	}
}
