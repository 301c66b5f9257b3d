using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Gardenor.Common.Controls;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Gardenor.Client.InspectionAdjustmentTool.Tests
{
	/// <summary>
	/// Drives the tool's forms the way a user does: shown windows, button clicks, the message loop
	/// pumped until the job reports Idle. The designer fields are private, so they are reached by name.
	/// </summary>
	internal static class Ui
	{
		static Ui()
		{
			// DeviceManager.Create refuses any other architecture.
			Environment.SetEnvironmentVariable("PROCESSOR_ARCHITECTURE", "x86");
		}

		public static T Get<T>(object owner, string name)
		{
			for (Type type = owner.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
				if (field != null)
				{
					return (T)field.GetValue(owner);
				}
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		public static void Pump(Func<bool> done)
		{
			Stopwatch watch = Stopwatch.StartNew();
			while (!done())
			{
				if (watch.ElapsedMilliseconds > 30000)
				{
					throw new TimeoutException();
				}
				Application.DoEvents();
				Thread.Sleep(5);
			}
			Application.DoEvents();
		}

		public static string Message(BaseForm form)
		{
			return StatusItem(form, "MessageLabel").Text;
		}

		public static bool IsIdle(BaseForm form)
		{
			return StatusItem(form, "StatusLabel").Text == Status.Idle.ToString();
		}

		/// <summary>
		/// Clicks a button of a panel job and waits until the form is Idle again.
		/// </summary>
		public static void Run(BaseForm form, Button button)
		{
			button.PerformClick();
			Pump(() => IsIdle(form));
		}

		/// <summary>
		/// Starts the tool, refreshes the device list and selects the stand-in frame.
		/// </summary>
		public static MainForm OpenDevice()
		{
			MainForm form = new MainForm();
			form.Show();
			Application.DoEvents();
			ComboListControl list = Get<ComboListControl>(form, "DeviceComboListControl");
			Get<Button>(list, "RequestButton").PerformClick();
			ComboBox items = Get<ComboBox>(list, "ItemComboBox");
			if (items.Items.Count == 0)
			{
				throw new InvalidOperationException(Message(form));
			}
			items.SelectedIndex = 0;
			Application.DoEvents();
			return form;
		}

		public static System.Collections.Generic.List<FcbControl> FcbPanels(MainForm form)
		{
			return Get<System.Collections.Generic.List<FcbControl>>(Get<FcbControlContainerControl>(form, "MainFcbControlContainerControl"), "controls");
		}

		public static CcbControl CcbPanel(MainForm form)
		{
			return Get<CcbControl>(Get<CcbControlContainerControl>(form, "MainCcbControlContainerControl"), "control");
		}

		public static ProductControl ProductPanel(MainForm form)
		{
			return Get<ProductControl>(Get<ProductControlContainerControl>(form, "MainProductControlContainerControl"), "control");
		}

		private static ToolStripItem StatusItem(BaseForm form, string name)
		{
			return Get<StatusStrip>(form, "MainStatusStrip").Items[name];
		}
	}
}
