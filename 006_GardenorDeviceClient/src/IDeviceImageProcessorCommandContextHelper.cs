using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令上下文的接口。
	// </summary>
	public interface IDeviceImageProcessorCommandContextHelper : IDisposable
	{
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
		// 获取有效区域内每列的最大值。
		// </summary>
		// <param name="activeInnerMax">有效区域内每列的最大值。</param>
		// <param name="progress">操作进度通知。</param>
		void GetActiveInnerMax(out byte[] activeInnerMax, ProcessStatusHandler progress = null);
		// <summary>
		// 获取参考区域内每列的最大值。
		// </summary>
		// <param name="referenceInnerMax">参考区域内每列的最大值。</param>
		// <param name="progress">操作进度通知。</param>
		void GetReferenceInnerMax(out byte[] referenceInnerMax, ProcessStatusHandler progress = null);
		// <summary>
		// 获取图像处理器算法的输出。
		// </summary>
		// <param name="algorithmOutput">图像处理器算法的输出。</param>
		// <param name="progress">操作进度通知。</param>
		void GetAlgorithmOutput(out byte[] algorithmOutput, ProcessStatusHandler progress = null);
		// <summary>
		// 获取当前上下文对应的图像处理器参数。
		// </summary>
		// <param name="setting">图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		void GetCurrentSetting(out byte[] setting, ProcessStatusHandler progress = null);
		// <summary>
		// 获取每列有效区域的位置和宽度。
		// </summary>
		// <param name="activePositionAndWidth">每列有效区域的位置和宽度，两个字节一组。</param>
		// <param name="progress">操作进度通知。</param>
		void GetActivePositionAndWidth(out byte[] activePositionAndWidth, ProcessStatusHandler progress = null);
	}
}
