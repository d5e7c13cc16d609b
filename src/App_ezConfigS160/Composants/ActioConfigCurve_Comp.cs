/*
 * Shows an editable curve of paired input and output points and lets the mouse drag them while the
 * control is enabled. The pair of arrays is copied in by setActiotransfert and copied out by
 * getActiotransfert, so the caller's arrays and the control's copies never change each other.
 * ToScreen turns a point index into pixels, and painting and hit-testing both use it. Mouse down
 * picks a point into dragged, mouse move rewrites that point and repaints, and mouse up releases
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace App_ezConfigS160.Composants
{
    /// <summary>
    /// Draws the 10-point hand-control curve: input 0x0000 to 0x1000 across, output -100 to 100
    /// up. While enabled, the mouse drags a point: its input stays between its neighbours' and its
    /// output within -100 to 100.
    /// </summary>
    public class ActioConfigCurve_Comp : UserControl
    {
        private const int IN_MAX = 0x1000;
        private const int OUT_MAX = 100;
        private const int MARGIN = 10;
        private const int GRAB = 6;

        private int[] axeIn = new int[10];
        private int[] axeOut = new int[10];
        /// <summary>
        /// Index of the point being dragged, or -1 when none is held; mouse move does nothing while
        /// it is -1.
        /// </summary>
        private int dragged = -1;

        public ActioConfigCurve_Comp()
        {
            // Double buffering keeps the repaint on each drag step from flickering.
            this.DoubleBuffered = true;
            this.BackColor = Color.White;
        }

        public void setActiotransfert(int[] axeIn, int[] axeOut)
        {
            this.axeIn = (int[])axeIn.Clone();
            this.axeOut = (int[])axeOut.Clone();
            Invalidate();
        }

        public void getActiotransfert(out int[] axeIn, out int[] axeOut)
        {
            axeIn = (int[])this.axeIn.Clone();
            axeOut = (int[])this.axeOut.Clone();
        }

        private Point ToScreen(int i)
        {
            int w = ClientSize.Width - 2 * MARGIN;
            int h = ClientSize.Height - 2 * MARGIN;
            // Input grows to the right, and output 100 maps to the top margin while -100 maps to
            // the bottom. For a 200x120 client, w=180 and h=100, so input 2048 gives
            // X=10+2048*180/4096=100 and output 50 gives Y=10+50*100/200=35.
            return new Point(MARGIN + axeIn[i] * w / IN_MAX, MARGIN + (OUT_MAX - axeOut[i]) * h / (2 * OUT_MAX));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Pixel row of output 0, where the horizontal axis is drawn.
            int zero = MARGIN + (ClientSize.Height - 2 * MARGIN) / 2;
            e.Graphics.DrawRectangle(Pens.Gray, MARGIN, MARGIN, ClientSize.Width - 2 * MARGIN, ClientSize.Height - 2 * MARGIN);
            e.Graphics.DrawLine(Pens.Gray, MARGIN, zero, ClientSize.Width - MARGIN, zero);
            Point[] points = new Point[axeIn.Length];
            for (int i = 0; i < points.Length; i++)
                points[i] = ToScreen(i);
            e.Graphics.DrawLines(Enabled ? Pens.Blue : Pens.DarkGray, points);
            foreach (Point p in points)
                e.Graphics.FillEllipse(Enabled ? Brushes.Red : Brushes.DarkGray, p.X - 3, p.Y - 3, 7, 7);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            dragged = -1;
            // The loop runs to the end, so when hit boxes overlap the highest index wins. While
            // disabled the loop stops at once and nothing is grabbed.
            for (int i = 0; i < axeIn.Length && Enabled; i++)
            {
                Point p = ToScreen(i);
                if (Math.Abs(p.X - e.X) <= GRAB && Math.Abs(p.Y - e.Y) <= GRAB)
                    dragged = i;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragged < 0)
                return;
            int w = ClientSize.Width - 2 * MARGIN;
            int h = ClientSize.Height - 2 * MARGIN;
            int low = dragged == 0 ? 0 : axeIn[dragged - 1];
            int high = dragged == axeIn.Length - 1 ? IN_MAX : axeIn[dragged + 1];
            // The input is held between the neighbours' inputs, or 0 and IN_MAX at the ends, so
            // the point cannot pass them. With w=180, e.X=100 gives 90*4096/180=2048.
            axeIn[dragged] = Math.Max(low, Math.Min(high, (e.X - MARGIN) * IN_MAX / w));
            // Reverses the output mapping of ToScreen: with h=100, e.Y=35 gives 100-25*200/100=50,
            // which is then clamped to -100..100.
            axeOut[dragged] = Math.Max(-OUT_MAX, Math.Min(OUT_MAX, OUT_MAX - (e.Y - MARGIN) * 2 * OUT_MAX / h));
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragged = -1;
        }
    }
}
