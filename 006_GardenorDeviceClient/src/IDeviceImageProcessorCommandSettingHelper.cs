using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令的参数的设置的接口。
	// </summary>
	public interface IDeviceImageProcessorCommandSettingHelper : IDisposable
	{
		// <summary>
		// 获取空的图像处理器命令信息。
		// </summary>
		// <param name="progress">操作进度通知。</param>
		void GetVoid(ProcessStatusHandler progress = null);
		// <summary>
		// 设置空的图像处理器命令信息。
		// </summary>
		// <param name="progress">操作进度通知。</param>
		void SetVoid(ProcessStatusHandler progress = null);
		// <summary>
		// 获取图像起始行的数值。
		// </summary>
		// <param name="startRow">图像起始行的数值。</param>
		// <param name="progress">操作进度通知。</param>
		void GetStartRow(out ushort startRow, ProcessStatusHandler progress = null);
		// <summary>
		// 设置图像起始行的数值。
		// </summary>
		// <param name="startRow">图像起始行的数值。</param>
		// <param name="progress">操作进度通知。</param>
		void SetStartRow(ushort startRow, ProcessStatusHandler progress = null);
		// <summary>
		// 获取图像曝光的数值。
		// </summary>
		// <param name="exposure">图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		void GetExposure(out byte exposure, ProcessStatusHandler progress = null);
		// <summary>
		// 设置图像曝光的数值。
		// </summary>
		// <param name="exposure">图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		void SetExposure(byte exposure, ProcessStatusHandler progress = null);
		// <summary>
		// 获取是否自动图像曝光的数值。
		// </summary>
		// <param name="isAutoExposure">是否自动图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		void GetAutoExposure(out bool isAutoExposure, ProcessStatusHandler progress = null);
		// <summary>
		// 设置是否自动图像曝光的数值。
		// </summary>
		// <param name="isAutoExposure">是否自动图像曝光的数值。</param>
		// <param name="progress">操作进度通知。</param>
		void SetAutoExposure(bool isAutoExposure, ProcessStatusHandler progress = null);
		// <summary>
		// 获取图像的有效边界。
		// </summary>
		// <param name="left">左边界。</param>
		// <param name="right">右边界。</param>
		// <param name="progress">操作进度通知。</param>
		void GetEdge(out ushort left, out ushort right, ProcessStatusHandler progress = null);
		// <summary>
		// 设置图像的有效边界。
		// </summary>
		// <param name="left">左边界。</param>
		// <param name="right">右边界。</param>
		// <param name="progress">操作进度通知。</param>
		void SetEdge(ushort left, ushort right, ProcessStatusHandler progress = null);
		// <summary>
		// 获取是否在图像中自动搜索有效区域。
		// </summary>
		// <param name="isAutoActivePosition">是否自动搜索有效边界。</param>
		// <param name="progress">操作进度通知。</param>
		void GetAutoActivePosition(out bool isAutoActivePosition, ProcessStatusHandler progress = null);
		// <summary>
		// 设置是否在图像中自动搜索有效区域。
		// </summary>
		// <param name="isAutoActivePosition">是否自动搜索有效边界。</param>
		// <param name="progress">操作进度通知。</param>
		void SetAutoActivePosition(bool isAutoActivePosition, ProcessStatusHandler progress = null);
		// <summary>
		// 获取图像处理器的参数。
		// </summary>
		// <param name="cameraQuality">图像处理器的参数</param>
		// <param name="progress">操作进度通知。</param>
		void GetCameraQuality(out byte[] cameraQuality, ProcessStatusHandler progress = null);
		// <summary>
		// 设置图像处理器的参数。
		// </summary>
		// <param name="cameraQuality">图像处理器的参数</param>
		// <param name="progress">操作进度通知。</param>
		void SetCameraQuality(byte[] cameraQuality, ProcessStatusHandler progress = null);
		// <summary>
		// 获取是否使用图像处理器的数值。
		// </summary>
		// <param name="isCameraQualityEffect">是否使用图像处理器的数值</param>
		// <param name="progress">操作进度通知。</param>
		void GetCameraQualityEffect(out bool isCameraQualityEffect, ProcessStatusHandler progress = null);
		// <summary>
		// 设置是否使用图像处理器的数值。
		// </summary>
		// <param name="isCameraQualityEffect">是否使用图像处理器的数值</param>
		// <param name="progress">操作进度通知。</param>
		void SetCameraQualityEffect(bool isCameraQualityEffect, ProcessStatusHandler progress = null);
	}
}
