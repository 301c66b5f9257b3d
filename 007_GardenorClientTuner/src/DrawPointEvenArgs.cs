/*
 * Event data carrying a point plus a flag that marks it as a preview; both values are set only by
 * the constructors.
 */
using System;

using System.Drawing;

namespace Gardenor.Client.Tuner {
    public class DrawPointEvenArgs : EventArgs {

        /// <summary>
        /// The point-only form forwards with Preview set to false.
        /// </summary>
        public DrawPointEvenArgs(Point point) : this(point, false) { }

        public DrawPointEvenArgs(Point point, bool preview) {
            this.Point = point;
            this.Preview = preview;
        }

        public Point Point { get; private set; }

        public bool Preview { get; private set; }
    }
}
