/*
 * Thrown by CcbControl.SaveSetting when the chip UID on the device differs from the UID recorded
 * at load, which aborts the write.
 */
using System;
using System.Runtime.Serialization;

namespace Gardenor.Client.InspectionAdjustmentTool {
	[Serializable]
	public class DeviceChipUidCheckFailedException : Exception {
		#region Constructors

		public DeviceChipUidCheckFailedException() {
		}
		public DeviceChipUidCheckFailedException( string message )
				: base( message ) {
		}
		public DeviceChipUidCheckFailedException( string message, Exception innerException )
				: base( message, innerException ) {
		}
		/// <summary>
		/// Used by serialization to rebuild the exception.
		/// </summary>
		public DeviceChipUidCheckFailedException( SerializationInfo info, StreamingContext context )
				: base( info, context ) {
		}

		#endregion
	}
}
