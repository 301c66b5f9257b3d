using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;

using Durian.Interop.Driver;
using Durian.Interop.PointCalibration;

namespace BlackBox.Core.Tasks {
	/// <summary>
	/// The point calibration of the two cameras: the operator touches the jig's pins one after the
	/// other on the task's Ui, the point calibration fits each camera to the pins, and the task
	/// passes when no pin's error is above the limit.
	/// </summary>
	public class CyclopsCalibrationTask : BaseTask {
		private readonly ManualResetEvent touchEvent = new ManualResetEvent(false);
		private readonly PointCalibrationPinStruct[] pins;
		private double touchX;
		private double touchY;

		/// <summary>
		/// The sensor area the pins and touches are given in.
		/// </summary>
		public int Width { get; private set; }
		public int Height { get; private set; }
		public double JigRadius { get; private set; }
		/// <summary>
		/// The largest error a pin may have, in the sensor area's units.
		/// </summary>
		public double MaxError { get; private set; }
		/// <summary>
		/// The pin the operator is to touch next.
		/// </summary>
		public int CurrentPin { get; private set; }
		/// <summary>
		/// The calibration of each camera once the pins are done.
		/// </summary>
		public PointCalibrationOutput[] Outputs { get; private set; }

		public CyclopsCalibrationTask(XElement element)
			: base(element) {
			Width = (int)ReadNumber(element, "width", 1920);
			Height = (int)ReadNumber(element, "height", 1080);
			JigRadius = ReadNumber(element, "jigRadius", 8);
			MaxError = ReadNumber(element, "maxError", 10);
			pins = element.Elements("pin").Select(pin => new PointCalibrationPinStruct {
				X = ReadNumber(pin, "x", double.NaN),
				Y = ReadNumber(pin, "y", double.NaN)
			}).ToArray();
			if(pins.Length == 0 || pins.Any(pin => double.IsNaN(pin.X) || double.IsNaN(pin.Y))) {
				throw new InvalidXmlTaskDescriptionException(string.Format("The task '{0}' needs pins, each with x and y.", Name));
			}
		}

		public PointCalibrationPinStruct[] Pins {
			get { return (PointCalibrationPinStruct[])pins.Clone(); }
		}

		protected override TaskResult Run(ExecutionEnvironment environment) {
			// The two cameras sit in the top corners and see the whole width of their sensors.
			PointCalibrationInput input = new PointCalibrationInput(Width, Height, JigRadius);
			input.SetPosition(0, 0, 0);
			input.SetPosition(1, Width, 0);
			for(int camera = 0; camera < PointCalibrationDefinition.NumberOfCameras; camera++) {
				input.SetAperture(camera, 0, DriverInterop.MAX_PIXELS - 1);
			}
			PointCalibrationInterop.pxi_otm_cali_input(input.Width, input.Height, input.JigRadius,
				input.Position.SelectMany(p => p).ToArray(), input.Aperture.SelectMany(a => a).ToArray());

			for(int i = 0; i < pins.Length; i++) {
				pins[i].Ready = false;
			}
			for(CurrentPin = 0; CurrentPin < pins.Length; CurrentPin++) {
				touchEvent.Reset();
				OnCurrent();
				if(!WaitFor(touchEvent)) {
					return TaskResult.Abort;
				}
				PointCalibrationInterop.pxi_otm_cali_input_pin(CurrentPin, pins[CurrentPin].X, pins[CurrentPin].Y, touchX, touchY);
				pins[CurrentPin].Ready = true;
			}
			OnCurrent();

			if(PointCalibrationInterop.pxi_otm_cali_run(pins.Length) != PointCalibrationState.OutputReady) {
				Message = "The point calibration found no fit for the pins.";
				return TaskResult.Fail;
			}
			List<PointCalibrationOutput> outputs = new List<PointCalibrationOutput>();
			for(int camera = 0; camera < PointCalibrationDefinition.NumberOfCameras; camera++) {
				outputs.Add(new PointCalibrationOutput(camera, pins.Length));
			}
			Outputs = outputs.ToArray();

			double worst = Outputs.SelectMany(o => o.CoefficientErrorX.Concat(o.CoefficientErrorY)).Max(e => Math.Abs(e));
			if(worst > MaxError) {
				Message = string.Format("Point calibration error {0:0.0} is above the limit of {1:0.0}.", worst, MaxError);
				return TaskResult.Fail;
			}
			return TaskResult.Pass;
		}

		/// <summary>
		/// The operator's touch for the current pin, in the sensor area's units.
		/// </summary>
		public void Touch(double x, double y) {
			touchX = x;
			touchY = y;
			touchEvent.Set();
		}
	}
}
