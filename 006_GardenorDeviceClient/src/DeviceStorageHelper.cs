using System;

namespace Gardenor.Device.Client
{
	// <summary>
	// 控制板的存储的封装类。
	// </summary>
	public class DeviceStorageHelper : IDisposable
	{
		// <summary>
		// 设备管理器。
		// </summary>
		private readonly DeviceManager dm;

		// <summary>
		// 初始化类的新实例。
		// </summary>
		// <param name="dm">设备管理器。</param>
		public DeviceStorageHelper(DeviceManager dm)
		{
			// Stored only; this class owns no resources, so its Dispose does nothing.
			this.dm = dm;
		}

		// <summary>
		// 加载控制板数据。
		// </summary>
		// <param name="progress">操作进度通知。</param>
		public DeviceData LoadDeviceData(ProcessStatusHandler progress)
		{
			DeviceData dd;
			int currentProgress;
			int maxProgress;
			int i;

			dd = DeviceData.Default;
			currentProgress = 0;
			// Each device gets 200 progress units; for example, 3 devices give 600 in total. With
			// no devices the total is 0 and progress is never reported.
			maxProgress = this.dm.DeviceCount * 200;

			// CCB
			dd.CcbData = CcbData.Default;
			// The CCB parameters are read once and do not count toward progress.
			dd.CcbData.Parameter = this.dm.GetParamCcb();

			// FCB
			// 为 FCB 数据集合分配空间
			dd.FcbDataCollection = new FcbData[this.dm.DeviceCount];
			for (i = 0; i < this.dm.DeviceCount; i++)
			{
				dd.FcbDataCollection[i] = FcbData.Default;
				// DeviceIDCollection is indexed in step with DeviceCount and the FCB array, so
				// index i always refers to the same device.
				dd.FcbDataCollection[i].Parameter = this.dm.GetParamFcb(this.dm.DeviceIDCollection[i]);
				// 从 FCB 中加载算法设置
				this.dm.GetSetting(
					this.dm.DeviceIDCollection[i],
					out dd.FcbDataCollection[i].Setting, (int currentValue, int maxValue) =>
					{
						// 报告操作进度
						if (progress != null)
						{
							// Integer arithmetic scales each device's step into its 200-unit slot;
							// for example, device 2 of 3 at 5 of 10 reports 200 + 100 = 300 of
							// 600. A maxValue of 0 would divide by zero.
							progress(
								currentProgress + currentValue * 200 / maxValue, maxProgress);
						}
					});

				// The lambda captures currentProgress itself, so it must only move forward after
				// GetSetting returns, or callbacks would be offset by one slot.
				currentProgress += 200;
			}

			return dd;
		}
		// <summary>
		// 保存控制板数据。
		// </summary>
		// <param name="dd">控制板数据。</param>
		// <param name="progress">操作进度通知。</param>
		public void SaveDeviceData(DeviceData dd, ProcessStatusHandler progress)
		{
			int currentProgress;
			int maxProgress;
			int i;

			// 参数校核
			if (dd == null ||
				dd.CcbData == null ||
				dd.FcbDataCollection == null ||
				dd.FcbDataCollection.Length != this.dm.DeviceCount)
			{
				// All checks run before anything is written, so invalid input leaves the devices
				// untouched.
				throw new ArgumentException();
			}
			for (i = 0; i < this.dm.DeviceCount; i++)
			{
				// A null FCB entry itself throws NullReferenceException here, before any write
				// takes place.
				if (dd.FcbDataCollection[i].Setting == null)
				{
					throw new ArgumentException();
				}
			}

			currentProgress = 0;
			// Uses the same 200-units-per-device scale as LoadDeviceData.
			maxProgress = this.dm.DeviceCount * 200;

			// 设置 CCB 参数
			this.dm.SetParamCcb(dd.CcbData.Parameter);

			// FCB
			for (i = 0; i < this.dm.DeviceCount; i++)
			{
				// 设置 FCB 参数
				this.dm.SetParamFcb(this.dm.DeviceIDCollection[i], dd.FcbDataCollection[i].Parameter);

				// 设置 FCB 算法
				this.dm.SetCacheOfImageProcessorSetting(this.dm.DeviceIDCollection[i], dd.FcbDataCollection[i].Setting, (int currentValue, int maxValue) =>
				{
					// 报告操作进度
					if (progress != null)
					{
						// Same scaling as in loading; the captured counter gives each device its
						// own 200-unit slot.
						progress(
							currentProgress + currentValue * 200 / maxValue, maxProgress);
					}
				});
				// Persists the cache to its file right after each device's setting is written, so
				// a failure on a later device leaves earlier devices already saved.
				this.dm.CacheSaveToImageProcessorSetting(this.dm.DeviceIDCollection[i]);

				// Advanced only after both writes succeed, for the same closure reason as in
				// loading.
				currentProgress += 200;
			}
		}
		// <summary>
		// 根据设备标识读取控制板图像处理器参数。
		// </summary>
		// <param name="deviceID">设备标识。</param>
		// <param name="setting">控制板图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		public void LoadSetting(DeviceID deviceID, out byte[] setting, ProcessStatusHandler progress)
		{
			// This passes through directly, with no checks or progress scaling of its own.
			this.dm.GetSetting(deviceID, out setting, progress);
		}
		// <summary>
		// 根据设备标识设置控制板图像处理器参数。
		// </summary>
		// <param name="deviceID">设备标识。</param>
		// <param name="setting">控制板图像处理器参数数据。</param>
		// <param name="progress">操作进度通知。</param>
		public void SaveSetting(DeviceID deviceID, byte[] setting, ProcessStatusHandler progress)
		{
			// This passes through directly; validation is left to the device manager.
			this.dm.SetSetting(deviceID, setting, progress);
		}

		// <summary>
		// 释放当前实例使用的资源。
		// </summary>
		public void Dispose()
		{
		}
	}
}
