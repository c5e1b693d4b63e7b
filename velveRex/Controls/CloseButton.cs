/*
 * Draws a small close glyph: callers set Bounds and IsHot, then call Draw. When hot, the area is
 * filled with the renderer's selected-highlight colour and framed, and a black X is drawn on top
 * in either state.
 */
using System.Drawing;
using System.Windows.Forms;

namespace velveRex.Controls {
    class CloseButton {
        private Rectangle bounds;
        private bool isHot;
        private ToolStripProfessionalRenderer renderer;
        public bool IsHot {
            get {
                return isHot;
            }
            set {
                isHot = value;
            }
        }

        public Rectangle Bounds {
            get {
                return bounds;
            }
            set {
                bounds = value;
            }
        }

        /// <summary>
        /// The renderer is kept only to read its colour table for the hot fill.
        /// </summary>
        internal CloseButton(ToolStripProfessionalRenderer renderer) {
            bounds = Rectangle.Empty;
            isHot = false;
            this.renderer = renderer;
        }

        public void Draw(Graphics graphics) {
            if (isHot) {
                Color highlightColor = renderer.ColorTable.ButtonSelectedHighlight;
                graphics.FillRectangle(new SolidBrush(highlightColor), bounds);
                Rectangle frame = bounds;
                // DrawRectangle covers one pixel past width and height, so shrinking by one keeps
                // the frame inside bounds.
                frame.Width -= 1;
                frame.Height -= 1;
                graphics.DrawRectangle(SystemPens.Highlight, frame);
            }
            using (Pen pen = new Pen(Color.Black, 1.6f)) {
                // For bounds (0,0,16,16) this stroke runs from (3,3) to (11,12).
                graphics.DrawLine(pen, bounds.Left + 3, bounds.Top + 3, bounds.Right - 5, bounds.Bottom - 4);
                graphics.DrawLine(pen, bounds.Right - 5, bounds.Top + 3, bounds.Left + 3, bounds.Bottom - 4);
            }
        }
    }
}
