/*
 * A panel with a header strip that toggles between an open height and a closed height. A click
 * inside the header, or Ctrl+Left or Ctrl+Right in a child control, changes the height and the
 * open flag together. On Load the header rectangle is computed, the initial Open value is applied,
 * and KeyDown handlers are attached to the child controls. Painting draws a filled triangle that
 * points down when open and right when closed, plus an underline while the control has focus.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace VeldeVel
{
    /// <summary>
    /// ParentControlDesigner lets other controls be dropped into this one at design time.
    /// </summary>
    [Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
    public class collapseControl : staticHeaderControl
    {
        private int openheight = 100;
        private int closedHeight = 24;
        private Color arrowcolor = Color.Black;
        private bool open = true;
        private bool collapsible = true;
        /// <summary>
        /// Only its size is set, in Load.
        /// </summary>
        private RectangleF brushAreaRectangle;
        private PointF firstPoint;
        private PointF secondPoint;
        private PointF thirdPoint;
        private bool showfocusline;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Computed in Load, so a value set earlier through the property is overwritten there.
        /// </summary>
        private RectangleF headerAreaRectangle;
        public RectangleF HeaderAreaRectangle
        {
            get { return headerAreaRectangle; }
            set { headerAreaRectangle = value; }
        }
    
        public collapseControl()
        {
            //
            // Required for WinForms Designer support
            //
            InitializeComponent();

        }

        /// <summary>
        /// Changing this does not resize the control until the panel is next opened, either on Load
        /// or by a toggle.
        /// </summary>
        public int OpenHeight
        {
            get { return openheight; }
            set { openheight = value; }
        }

        /// <summary>
        /// Used unscaled, unlike OpenHeight.
        /// </summary>
        public int ClosedHeight
        {
            get { return closedHeight; }
            set { closedHeight = value; }
        }

        public Color ArrowColor
        {
            get { return arrowcolor; }
            set { arrowcolor=value; }
        }

        /// <summary>
        /// Setting this only flips the flag: the arrow changes on the next repaint, but the height
        /// stays the same until Load or a toggle applies it.
        /// </summary>
        public bool Open
        {
            get { return open; }
            set { open=value; }
        }

        public bool Collapsible
        {
            get { return collapsible; }
            set { collapsible=value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            drawTriangle(e.Graphics, headerAreaRectangle);
            if (showfocusline)
            {
                drawFocusLine(e.Graphics, headerAreaRectangle);
            }
        }

        private void drawFocusLine(Graphics graphics, RectangleF fillArea)
        {
            // Alpha 76 gives a faint version of the text color.
            using (Pen p = new Pen(Color.FromArgb(76, TextColor), 1))
            {
                // The line runs 3 px above the header's bottom edge, starting at 20 scaled px and
                // ending at 12 scaled px plus the text width.
                graphics.DrawLine(p, fillArea.Left + 20 * CurrentScaleFactor.Width,
                    fillArea.Bottom - 3, fillArea.Left + 12 * CurrentScaleFactor.Width + TextSize.Width,
                    fillArea.Bottom - 3);
            }
        }

        private void drawTriangle(Graphics formGraphics, RectangleF fillArea)
        {
            if (open)
            {
                // Open points (4,7), (10,13) and (16,7), times the scale, form a downward-pointing
                // triangle.
                firstPoint = new PointF(fillArea.X + 4 * CurrentScaleFactor.Width, fillArea.Top + 7 * CurrentScaleFactor.Height);
                secondPoint = new PointF(fillArea.X + 10 * CurrentScaleFactor.Width, fillArea.Top + 13 * CurrentScaleFactor.Height);
                thirdPoint = new PointF(fillArea.X + 16 * CurrentScaleFactor.Width, fillArea.Top + 7 * CurrentScaleFactor.Height);
            }
            else
            {
                // Closed points (7,4), (7,16) and (13,10) form a right-pointing triangle.
                firstPoint = new PointF(fillArea.X + 7 * CurrentScaleFactor.Width, fillArea.Top + 4 * CurrentScaleFactor.Height);
                secondPoint = new PointF(fillArea.X + 7 * CurrentScaleFactor.Width, fillArea.Top + 16 * CurrentScaleFactor.Height);
                thirdPoint = new PointF(fillArea.X + 13 * CurrentScaleFactor.Width, fillArea.Top + 10 * CurrentScaleFactor.Height);
            }

            using (System.Drawing.Drawing2D.GraphicsPath p = new System.Drawing.Drawing2D.GraphicsPath())
            using (SolidBrush brush = new SolidBrush(arrowcolor))
            {
                // Repeating the first point closes the outline before filling.
                PointF[] curvePoints = { firstPoint, secondPoint, thirdPoint, firstPoint };
                p.AddLines(curvePoints);
                formGraphics.FillPath(brush, p);
            }
        }

        private void collapseControl_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {

            if (collapsible)
            {
                // The hit test is inclusive on all four edges of the header rectangle.
                if (e.X >= headerAreaRectangle.X && e.X <= headerAreaRectangle.X + headerAreaRectangle.Width && e.Y >= headerAreaRectangle.Y && e.Y <= headerAreaRectangle.Y + headerAreaRectangle.Height)
                {
                    rollUpDown();
                }
            }
        }

        private void collapseControl_Load(object sender, System.EventArgs e)
        {

            try
            {
                // With Width 200, the header is 196 wide at X = (200 - 196) / 2 = 2, and 20 scaled
                // px tall.
                headerAreaRectangle.Width = this.Width - 4;
                headerAreaRectangle.Height = CurrentScaleFactor.Height * 20;

                headerAreaRectangle.X = (this.Width - headerAreaRectangle.Width) / 2;
                headerAreaRectangle.Y = 2;

                brushAreaRectangle.Size = new SizeF(headerAreaRectangle.Width + 7, headerAreaRectangle.Height + 7);
            }
            catch (Exception)
            {
                throw;
            }
            // Resizes the control to match the initial Open value.
            openOrShut();

            // Only direct children and their children are hooked. Deeper descendants, and controls
            // added after Load, do not get the Ctrl+arrow shortcut.
            foreach (Control ctrl in this.Controls)
            {
                ctrl.KeyDown += ctrl_KeyDown;
            }


            foreach (Control ctrl in this.Controls)
            {
                foreach (Control ctrl2 in ctrl.Controls)
                {
                    ctrl2.KeyDown += ctrl_KeyDown;
                }
            }
        }
        private void ctrl_KeyDown(Object sender, System.Windows.Forms.KeyEventArgs e)
        {
            rollupCollapsible(this, e);
        }

        /// <summary>
        /// The header click toggles in both directions, unlike the keyboard, which has one key for
        /// each direction.
        /// </summary>
        private void rollUpDown()
        {

            if (open)
            {
                closePanel(false);
            }
            else
            {
                openPanel(true);
            }
            this.Invalidate();
        }

        /// <summary>
        /// Only Ctrl+Left closes and only Ctrl+Right opens, and only while the panel is
        /// Collapsible; any other key leaves the state unchanged, although every key press still
        /// repaints the control.
        /// </summary>
        private void rollupCollapsible(collapseControl panel, System.Windows.Forms.KeyEventArgs e)
        {

            if (panel.Collapsible && e.KeyCode == System.Windows.Forms.Keys.Left && e.Modifiers == Keys.Control)
            {
                closePanel(false);
            }
            else if (panel.Collapsible && e.KeyCode == System.Windows.Forms.Keys.Right && e.Modifiers == Keys.Control)
            {
                openPanel(true);
            }
            this.Invalidate();
        }

        private void openOrShut()
        {
            if (open)
            {
                openPanel(true);
            }
            else
            {
                closePanel(false);
            }
        }

        private void openPanel(bool openStatus)
        {
            // At a height scale of 1.5, an OpenHeight of 100 gives 150 px.
            float scale = 1f;
            if (CurrentScaleFactor.Height != 1)
            {
                scale *= CurrentScaleFactor.Height;
            }
            this.Height = (int)(openheight * scale);

            open = openStatus;
        }

        private void closePanel(bool openStatus)
        {
            // The closed height is not multiplied by the scale factor.
            this.Height = closedHeight;
            open = openStatus;
        }

        private void collapseControl_Enter(object sender, System.EventArgs e)
        {
            // Entering or leaving the control repaints it, so the focus underline appears or
            // disappears at once.
            showfocusline = true;
            this.Invalidate();
        }

        private void collapseControl_Leave(object sender, System.EventArgs e)
        {
            showfocusline = false;
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // collapseControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.Name = "collapseControl";
            this.Load += new System.EventHandler(this.collapseControl_Load);
            this.Enter += new System.EventHandler(this.collapseControl_Enter);
            this.Leave += new System.EventHandler(this.collapseControl_Leave);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.collapseControl_MouseClick);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
