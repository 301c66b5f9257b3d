/*
 * A panel that keeps its picture in an off-screen bitmap and paints that bitmap unscaled at the
 * top-left corner on each repaint. DrawString and Clear draw onto the bitmap while holding a lock
 * on it, then call Invalidate so the change shows. CreateCacheGraphics gives callers a Graphics on
 * the same bitmap; the caller disposes it and triggers the repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Bitmap = System.Drawing.Bitmap;
using Image = System.Drawing.Image;

namespace Gardenor.Client.Tuner {
    class ImagePanel : Panel {
        Image image;

        public ImagePanel() {
            this.DoubleBuffered = true;
            // The first bitmap uses the panel's default size and is cleared to the back color.
            image = new Bitmap(this.Width, this.Height);

            using (var graphics = Graphics.FromImage(image)) {
                graphics.Clear(this.BackColor);
            }
        }

        public bool EnableCustomDraw { get; set; }

        protected override void OnSizeChanged(EventArgs e) {
            base.OnSizeChanged(e);
            // A resize replaces the bitmap with a new one of the new size, so earlier drawing is
            // not carried over.
            image = new Bitmap(Width, Height);
        }

        protected override void OnBackColorChanged(EventArgs e) {
            base.OnBackColorChanged(e);

            using (var g = Graphics.FromImage(image)) {
                g.Clear(this.BackColor);
            }
        }

        protected override void OnPaint(PaintEventArgs e) {
            // Painting waits for any drawing that holds the lock on the current bitmap.
            lock (image) {
                e.Graphics.DrawImageUnscaled(image, Point.Empty);
            }
        }

        /// <summary>
        /// 用原生 <see cref="System.Drawing.Graphics"/> 来绘制，绘制后需要重绘图片实现。
        /// </summary>
        public Graphics CreateCacheGraphics() {
            // The lock covers only creating the Graphics; drawing through it later happens outside
            // the lock.
            Graphics re;
            lock (image) {
                re = Graphics.FromImage(image);
            }

            return re;
        }

        public void DrawString(string s, System.Drawing.Font font, System.Drawing.Brush brush, PointF point) {
            lock (image) {
                using (var g = Graphics.FromImage(image)) {
                    g.DrawString(s, font, brush, point);
                }
            }

            Invalidate();
        }

        public void Clear() {
            lock (image) {
                using (var g = Graphics.FromImage(image)) {
                    g.Clear(this.BackColor);
                }
            }

            Invalidate();
        }
    }
}
