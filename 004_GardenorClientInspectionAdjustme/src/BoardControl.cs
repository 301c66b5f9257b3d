/*
 * A user control tied to one device: the protected constructor hands the key, string provider and
 * lock to EventControl and keeps the DeviceID, which only that constructor can set.
 */
using System.Windows.Forms;
using Gardenor.Device;

namespace Gardenor.Client.InspectionAdjustmentTool {
    public class BoardControl : EventControl {
        private DeviceID _DeviceID;

        public BoardControl() {

        }

        protected BoardControl(string deviceKey, DeviceID deviceId, StringProvider stringProvider, object _lock)
            : base(deviceKey, stringProvider, _lock) {
            this.DeviceID = deviceId;
        }

        public DeviceID DeviceID {
            get { return this._DeviceID; }
            private set { this._DeviceID = value; }
        }
    }
}
