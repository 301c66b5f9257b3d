using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板图像处理器命令上下文的封装类：通过缓存执行的命令。
	// </summary>
	internal partial class DeviceImageProcessorByCacheCommandContextHelper
	{
		// <summary>
		// 获取图像起始行的数值。
		// </summary>
		// <param name="startRow">图像起始行的数值。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetStartRow(out ushort startRow, ProcessStatusHandler progress = null)
		{
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDContext.GET_START_ROW, out getData);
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
			// 准备设置图像处理器命令的参数
			byte[] setData = BitConverter.GetBytes(startRow);

			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDContext.SET_START_ROW, setData);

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
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDContext.GET_EXPOSURE, out getData);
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
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDContext.SET_EXPOSURE, setData);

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
			byte[] getData;
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDContext.GET_EDGE, out getData);
			// 将字节数组转为具体类型数组
			left = BitConverter.ToUInt16(getData, 0);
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
			// 准备设置图像处理器命令的参数，左边界在前，右边界在后
			byte[] setData = new byte[4];
			Array.Copy(BitConverter.GetBytes(left), 0, setData, 0, 2);
			Array.Copy(BitConverter.GetBytes(right), 0, setData, 2, 2);

			// 设置图像处理器命令的参数
			this.dm.SetExecuteImageProcessorCommandByCache(this.deviceID, CommandIDContext.SET_EDGE, setData);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
		// <summary>
		// 获取有效区域内每列的最大值。
		// </summary>
		// <param name="activeInnerMax">有效区域内每列的最大值。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetActiveInnerMax(out byte[] activeInnerMax, ProcessStatusHandler progress = null)
		{
			this.GetResult(CommandIDContext.GET_ACTIVE_INNER_MAX, out activeInnerMax, progress);
		}
		// <summary>
		// 获取参考区域内每列的最大值。
		// </summary>
		// <param name="referenceInnerMax">参考区域内每列的最大值。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetReferenceInnerMax(out byte[] referenceInnerMax, ProcessStatusHandler progress = null)
		{
			this.GetResult(CommandIDContext.GET_REFERENCE_INNER_MAX, out referenceInnerMax, progress);
		}
		// <summary>
		// 获取图像处理器算法的输出。
		// </summary>
		// <param name="algorithmOutput">图像处理器算法的输出。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetAlgorithmOutput(out byte[] algorithmOutput, ProcessStatusHandler progress = null)
		{
			this.GetResult(CommandIDContext.GET_ALGORITHM_OUTPUT, out algorithmOutput, progress);
		}
		// <summary>
		// 获取当前上下文对应的图像处理器参数。
		// </summary>
		// <param name="setting">图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetCurrentSetting(out byte[] setting, ProcessStatusHandler progress = null)
		{
			this.GetResult(CommandIDContext.GET_CURRENT_SETTING, out setting, progress);
		}
		// <summary>
		// 获取每列有效区域的位置和宽度。
		// </summary>
		// <param name="activePositionAndWidth">每列有效区域的位置和宽度，两个字节一组。</param>
		// <param name="progress">操作进度通知。</param>
		public void GetActivePositionAndWidth(out byte[] activePositionAndWidth, ProcessStatusHandler progress = null)
		{
			this.GetResult(CommandIDContext.GET_ACTIVE_POSITION_AND_WIDTH, out activePositionAndWidth, progress);
		}
		// <summary>
		// 读取一个只读结果命令的数据。
		// </summary>
		// <param name="commandID">结果命令的标识。</param>
		// <param name="data">结果数据。</param>
		// <param name="progress">操作进度通知。</param>
		private void GetResult(byte commandID, out byte[] data, ProcessStatusHandler progress)
		{
			// 获取图像处理器命令的参数
			this.dm.GetExecuteImageProcessorCommandByCache(this.deviceID, commandID, out data);

			// 报告操作进度
			if (progress != null)
			{
				progress(1, 1);
			}
		}
	}
}
