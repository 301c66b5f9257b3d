/*
 * Thrown before a device is opened when the board's device key is null or empty, so load and save
 * never start without a device.
 */
using System;
using System.Runtime.Serialization;

namespace Gardenor.Client.InspectionAdjustmentTool {
	[Serializable]
	public class DeviceNullException : Exception {
		#region Constructors

		public DeviceNullException() {
		}
		public DeviceNullException( string message )
				: base( message ) {
		}
		public DeviceNullException( string message, Exception innerException )
				: base( message, innerException ) {
		}
		public DeviceNullException( SerializationInfo info, StreamingContext context )
				: base( info, context ) {
		}

		#endregion
	}
}
