/*
 * Event data giving progress as a current value out of a maximum, both fixed at construction, with
 * no range check on either.
 */
using System;

namespace Gardenor.Client.Tuner {
    public class ProgressCallbackEventArgs : EventArgs {
        public ProgressCallbackEventArgs(int currentProgressValue, int maxProgressValue) {
            CurrentProgressValue = currentProgressValue;
            MaxProgressValue = maxProgressValue;
        }

        public int CurrentProgressValue { get; private set; }

        public int MaxProgressValue { get; private set; }
    }
}
