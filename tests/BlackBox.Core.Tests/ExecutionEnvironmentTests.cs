/*
 * Drives ExecutionEnvironment through device detection and whole flow runs, logging the events it
 * raises as strings and comparing them with the expected order. Each test gets its own temporary
 * output folder; Dispose releases the environment's connection service and deletes the folder.
 * SelectDeviceAndFlow waits for a device and loads its model's flow, Run wires operator actions
 * (resuming pauses, drawing lines, touching pins, passing the free-hand test) to the main task's
 * events and then executes, and NWZ reads the single result file the run leaves. Waits on events
 * go through event handles bounded by Timeout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

using BlackBox.Core;
using BlackBox.Core.Tasks;
using Xunit;

namespace BlackBox.Core.Tests {
	/// <summary>
	/// The station's session through ExecutionEnvironment with the driver, draw test and point
	/// calibration stand-ins. One class, so the tests (sharing the native stand-ins) run one by one.
	/// </summary>
	public class ExecutionEnvironmentTests : IDisposable {
		/// <summary>
		/// Bounds every wait: WaitOne then returns false and the Assert fails rather than hanging.
		/// </summary>
		private static readonly TimeSpan Timeout = TimeSpan.FromSeconds(10);
		/// <summary>
		/// A new GUID per test instance keeps each run's output apart, so NWZ finds only its own
		/// file.
		/// </summary>
		private readonly string folder = Path.Combine(Path.GetTempPath(), "bbcore-" + Guid.NewGuid().ToString("N"));
		private ExecutionEnvironment environment;

		public ExecutionEnvironmentTests() {
			Directory.CreateDirectory(folder);
			TaskCommon.FileOutputPath = folder;
			// Unset, the environment finds a device without a plug file, as SelectDeviceAndFlow
			// needs.
			Environment.SetEnvironmentVariable("NW_DRIVER_PLUG", null);
		}

		public void Dispose() {
			if(environment != null) {
				((IConnectionService)environment.Context["connectionService"]).Dispose();
			}
			Environment.SetEnvironmentVariable("NW_DRIVER_PLUG", null);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void DeviceIsNotFoundThenSelectedThenRemoved() {
			string plug = Path.Combine(folder, "plug");
			// Set, the device follows the plug file: none at first, the named model once it is
			// written, none again once it is deleted.
			Environment.SetEnvironmentVariable("NW_DRIVER_PLUG", plug);
			List<string> seen = new List<string>();
			// Each WaitOne below returns after one handler signals, pairing the three waits with
			// not found, selected and removed.
			AutoResetEvent changed = new AutoResetEvent(false);
			environment = new ExecutionEnvironment(null);
			environment.DeviceNotFound += d => { lock(seen) seen.Add("not found " + (d == null)); changed.Set(); };
			environment.DeviceRemoved += d => { lock(seen) seen.Add("removed " + d.Name); changed.Set(); };
			environment.DeviceSelected += d => { lock(seen) seen.Add("selected " + d.Name); changed.Set(); };

			Assert.True(changed.WaitOne(Timeout));
			File.WriteAllText(plug, "NW Touch 55\n");
			Assert.True(changed.WaitOne(Timeout));
			Assert.Equal("NW Touch 55", environment.Device.Name);
			File.Delete(plug);
			Assert.True(changed.WaitOne(Timeout));

			Assert.Equal(new[] { "not found True", "selected NW Touch 55", "removed NW Touch 55" }, seen);
			Assert.Null(environment.Device);
			Assert.Null(Model.Models["NW Touch 55"].FlowXML);
		}

		/// <summary>
		/// Connects the stand-in touch screen and sets its model's flow from the models file.
		/// </summary>
		private MainTask SelectDeviceAndFlow() {
			ManualResetEvent selected = new ManualResetEvent(false);
			environment = new ExecutionEnvironment(null);
			environment.DeviceSelected += d => selected.Set();
			Assert.True(selected.WaitOne(Timeout));
			// SetFlow reports whether the flow was accepted; the cast expects the flow's root task
			// to be a MainTask.
			Assert.True(environment.SetFlow(Flow.Load(Model.Models[environment.Device.Name].FlowXML)));
			return (MainTask)environment.Task;
		}

		/// <summary>
		/// Draws each line of the draw test from end to end, the middle of the first one bent out by
		/// the given offset.
		/// </summary>
		private static void Draw(BaseDrawTestTask task, int bend) {
			bool first = true;
			foreach(DrawTestLine line in task.Lines) {
				// Each line is cut into 20 steps: step 0 touches down, 1 to 19 move, 20 lifts. For
				// a line from (0,0) to (100,0), step 10 is (50,0), or (50,100) with bend 100.
				for(int i = 0; i <= 20; i++) {
					int x = (int)(line.X1 + (line.X2 - line.X1) * i / 20);
					int y = (int)(line.Y1 + (line.Y2 - line.Y1) * i / 20) + (first && i == 10 ? bend : 0);
					if(i == 0) {
						task.TouchDown(x, y);
					} else if(i < 20) {
						task.TouchMove(x, y);
					} else {
						task.TouchUp(x, y);
					}
				}
				// With a bend only the first line is drawn; the stray stroke alone should fail the
				// test.
				if(bend != 0) {
					return;
				}
				first = false;
			}
		}

		/// <summary>
		/// Runs the flow with an operator who resumes at once, draws with the bend, touches the pins
		/// off by the offset, one way and the other and passes the free-hand drawing; returns the events seen.
		/// </summary>
		private List<string> Run(MainTask main, int bend, double pinOffset, Action<ITask, TaskEventArgs> onFail) {
			List<string> events = new List<string>();
			bool drawn = false;
			main.Update += (sender, type, args) => {
				ITask child = ((ChildUpdateArgs)args).Child;
				// Begin and End updates are logged with the main task's progress, as in "End Draw
				// test 2/4"; Current updates instead trigger the operator's action for that child.
				if(type != TaskUpdateType.Current) {
					events.Add(string.Format("{0} {1} {2}/{3}", type, child.Name, main.CountComplete, main.Count));
				} else if(child is BaseDrawTestTask && !drawn && ((BaseDrawTestTask)child).Lines.Length == 4) {
					drawn = true;
					Draw((BaseDrawTestTask)child, bend);
				} else if(child is CyclopsCalibrationTask) {
					CyclopsCalibrationTask cyclops = (CyclopsCalibrationTask)child;
					if(cyclops.CurrentPin < cyclops.Pins.Length) {
						// Even pins get +offset and odd pins -offset on both axes: with 40, pin 0
						// is touched at (X+40, Y+40), pin 1 at (X-40, Y-40).
						double offset = cyclops.CurrentPin % 2 == 0 ? pinOffset : -pinOffset;
						cyclops.Touch(cyclops.Pins[cyclops.CurrentPin].X + offset, cyclops.Pins[cyclops.CurrentPin].Y + offset);
					}
				} else if(child is FreeHandDrawTestTask) {
					((FreeHandDrawTestTask)child).SetVerdict(TaskResult.Pass);
				}
			};
			// Resume comes from a new thread after 200 ms, so this handler returns first and the
			// log shows the run still alive meanwhile.
			main.Pausing += (sender, args) => {
				events.Add("Pausing " + sender.Name);
				// The flow waits for the operator until it is resumed.
				new Thread(() => {
					Thread.Sleep(200);
					events.Add("still running " + sender.IsRunning);
					environment.Resume();
				}).Start();
			};
			main.TaskFail += (sender, args) => {
				events.Add("TaskFail " + sender.Name);
				// onFail decides how the held flow goes on, for example by calling Continue.
				onFail(sender, args);
			};
			environment.MainTaskComplete += (sender, args) => events.Add("Complete " + args.Result);
			environment.NWZClosed += (sender, args) => events.Add("NWZClosed");
			environment.Execute(false);
			return events;
		}

		private XElement NWZ() {
			return XElement.Load(Directory.GetFiles(folder, "NW_Touch_65_*.nwz").Single());
		}

		[Fact]
		public void FlowFromModelsFileRunsToPass() {
			MainTask main = SelectDeviceAndFlow();
			List<string> events = Run(main, 0, 0, (t, a) => { });

			Assert.Equal(new[] {
				"Begin Fit the module 0/4", "Pausing Fit the module", "still running True", "End Fit the module 1/4",
				"Begin Draw test 1/4", "End Draw test 2/4",
				"Begin Point calibration 2/4", "End Point calibration 3/4",
				"Begin Free-hand drawing 3/4", "End Free-hand drawing 4/4",
				"Complete Pass", "NWZClosed" }, events);
			Assert.Equal("Pass", (string)NWZ().Attribute("result"));
			Assert.Equal(4, NWZ().Elements("task").Count(t => (string)t.Attribute("result") == "Pass"));
		}

		[Fact]
		public void StrayStrokeFailsTheFlowWhichHoldsUntilContinued() {
			MainTask main = SelectDeviceAndFlow();
			string message = null;
			List<string> events = Run(main, 100, 0, (task, args) => {
				message = args.Message;
				Assert.True(environment.Completed);
				// Continue runs 100 ms later on its own thread, so the TaskFail handler can return
				// first.
				new Thread(() => { Thread.Sleep(100); environment.Continue(this, EventArgs.Empty); }).Start();
			});

			// Skip(3) drops the fitting task's begin, pause and resume entries.
			Assert.Equal(new[] { "End Fit the module 1/4", "Begin Draw test 1/4", "End Draw test 2/4", "TaskFail Draw test", "Complete Fail", "NWZClosed" }, events.Skip(3));
			Assert.Contains("left the top line by 100", message);
			Assert.Equal("Fail", (string)NWZ().Attribute("result"));
		}

		[Fact]
		public void PinsTouchedOffTheMarkFailTheCalibration() {
			MainTask main = SelectDeviceAndFlow();
			string message = null;
			// Each pin lands about 56.6 from its mark (40 on each axis), above the limit in the
			// expected message.
			List<string> events = Run(main, 0, 40, (task, args) => {
				message = args.Message;
				environment.Continue(this, EventArgs.Empty);
			});

			Assert.Contains("TaskFail Point calibration", events);
			Assert.Contains("above the limit of 10.0", message);
		}

		[Fact]
		public void AbortWhilePausedEndsTheRunWithAbort() {
			MainTask main = SelectDeviceAndFlow();
			List<string> events = new List<string>();
			main.Pausing += (sender, args) => new Thread(environment.Abort).Start();
			environment.MainTaskComplete += (sender, args) => events.Add("Complete " + args.Result);
			environment.NWZClosed += (sender, args) => events.Add("NWZClosed");
			environment.Execute(false);

			Assert.Equal(new[] { "Complete Abort", "NWZClosed" }, events);
			Assert.Equal("Abort", (string)NWZ().Attribute("result"));
		}

		[Fact]
		public void TerminateDuringARunEndsItThenRaisesTerminated() {
			MainTask main = SelectDeviceAndFlow();
			List<string> events = new List<string>();
			ManualResetEvent terminated = new ManualResetEvent(false);
			// Terminate is called inside the Pausing handler; Terminated is then awaited with a
			// handle rather than read after Execute.
			main.Pausing += (sender, args) => environment.Terminate();
			environment.NWZClosed += (sender, args) => events.Add("NWZClosed");
			environment.Terminated += (sender, args) => { events.Add("Terminated"); terminated.Set(); };
			environment.Execute(false);

			Assert.True(terminated.WaitOne(Timeout));
			Assert.Equal(new[] { "NWZClosed", "Terminated" }, events);
		}

		[Fact]
		public void BadFlowDescriptionThrows() {
			// Loading refuses both an unknown task type and a known one given nothing but its
			// name.
			Assert.Throws<InvalidXmlTaskDescriptionException>(() => Flow.Load(XElement.Parse("<flow name='f'><task type='NoSuchTask' name='t'/></flow>")));
			Assert.Throws<InvalidXmlTaskDescriptionException>(() => Flow.Load(XElement.Parse("<flow name='f'><task type='CyclopsCalibrationTask' name='t'/></flow>")));
		}
	}
}
