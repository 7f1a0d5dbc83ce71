/*
 * Paints a gradient header strip across the top of the control and draws HeaderText inside it,
 * indented and centred vertically. The strip's height and the text indent grow with the scale
 * factor that ScaleControl accumulates. Each paint also stores the measured text size for
 * TextSize. Painting errors are written to the log and not rethrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VeldeVel
{
    /// <summary>
    /// A panel with a shaded header strip across its top that shows HeaderText. collapseControl
    /// draws its arrow and focus line over this strip.
    /// </summary>
    public class staticHeaderControl : UserControl
    {
        #region Fields
        private string headerText = "";
        private Color textColor = SystemColors.ControlText;
        /// <summary>
        /// Starts at 1 by 1 and is multiplied on each ScaleControl call, so scalings of 1.5 and
        /// then 2 leave 3.
        /// </summary>
        private SizeF currentScaleFactor = new SizeF(1f, 1f);
        /// <summary>
        /// Stays at zero size until the first paint.
        /// </summary>
        private SizeF textSize;
        private RectangleF headerAreaRectangle;
        private RectangleF brushAreaRectangle;
        #endregion

        public staticHeaderControl()
        {
            // ResizeRedraw repaints the whole control on resize, so the strip always spans the
            // current width.
            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
        }

        #region Properties
        [Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string HeaderText
        {
            get { return headerText; }
            set
            {
                headerText = value;
                this.Invalidate();
            }
        }

        public Color TextColor
        {
            get { return textColor; }
            set
            {
                textColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// The scaling applied to the control so far, 1 by 1 when it was never scaled.
        /// </summary>
        [Browsable(false)]
        public SizeF CurrentScaleFactor
        {
            get { return currentScaleFactor; }
        }

        /// <summary>
        /// The header text as measured at the last paint.
        /// </summary>
        [Browsable(false)]
        public SizeF TextSize
        {
            get { return textSize; }
        }
        #endregion

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // For example, a factor of 1.5 makes the header strip 30 high instead of 20.
            currentScaleFactor = new SizeF(currentScaleFactor.Width * factor.Width, currentScaleFactor.Height * factor.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // With a width of 200 this gives a strip at (2, 2) that is 196 wide and 20 high.
            headerAreaRectangle = new RectangleF(2, 2, this.Width - 4, 20 * currentScaleFactor.Height);
            // The gradient area is 7 larger than the filled strip, so the strip shows only the
            // upper part of the gradient and never reaches full ControlDark.
            brushAreaRectangle = new RectangleF(headerAreaRectangle.Location, new SizeF(headerAreaRectangle.Width + 7, headerAreaRectangle.Height + 7));
            try
            {
                using (Brush back = new LinearGradientBrush(brushAreaRectangle, SystemColors.ControlLightLight, SystemColors.ControlDark, LinearGradientMode.Vertical))
                using (Brush text = new SolidBrush(textColor))
                {
                    e.Graphics.FillRectangle(back, headerAreaRectangle);
                    textSize = e.Graphics.MeasureString(headerText, this.Font);
                    // With a strip 20 high and text 13 high, the text is drawn at y = 2 + 3.5 =
                    // 5.5.
                    e.Graphics.DrawString(headerText, this.Font, text, headerAreaRectangle.X + 18 * currentScaleFactor.Width, headerAreaRectangle.Y + (headerAreaRectangle.Height - textSize.Height) / 2);
                }
            }
            catch (Exception ex)
            {
                // Both rectangles are logged with the error, and the exception is not rethrown.
                LogWriter.writeHeaderDebugLog(this, headerAreaRectangle, brushAreaRectangle, ex);
            }
        }
    }
}
