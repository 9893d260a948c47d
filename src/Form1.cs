/*
 * Animates a spring whose left end is fixed at x = 0, driving two panels from one time value t.
 * timer1_Tick advances t and calls Refresh, which repaints pbSpring with the coil positions from
 * DrawSpring and pictureBox1 with the travelling waves and displacement profile from Display. Both
 * paint handlers recompute their world-to-pixel scale from the current box size, so a resize only
 * needs a repaint. Form1_Load must run before the first paint, because it sets the spring panel's
 * x range and the cycle length.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Spring1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Speed of the moving front: DrawSpring and Display both use xOffset = c * t.
        /// </summary>
        public const float c = 1f;
        public const float l = 10f; // 固定端(壁)から左側に移動前の右端までの距離
        /// <summary>
        /// Displacement of the free end at t = 0. Display halves it for each of the two travelling
        /// waves.
        /// </summary>
        float a = 5f;       // 振巾

        /// <summary>
        /// xs holds nDiv + 1 coil positions, and xs[0] is always the fixed end.
        /// </summary>
        const int nDiv = 30;
        float[] xs = new float[nDiv + 1];

        //Graphicsの初期化
        float xmin0;     //ばねのwindowの左端
        float xmax0;  //ばねのwindowの右端
        /// <summary>
        /// The spring panel spans y from -ymax0 to ymax0, and the coils are drawn from -1 to 1.
        /// </summary>
        float ymax0 = 2f;
        float cx0;
        float cy0;

        /// <summary>
        /// -20 to 30 is -2l to 3l, so the guide lines at -l, 0, l and 2l all fit.
        /// </summary>
        float xmin = -20f;     //windowの左端
        float xmax = 30f;      //windowの右端
        float ymax = 6f;       //y軸方向の最大値　yminは-ymax
        float cx;      //x軸拡大倍率
        float cy;      //y軸拡大倍率

        public float t = 0; //変数

        /// <summary>
        /// 40 = 4l / c, which is one pass through the four branches of DrawSpring and Display.
        /// </summary>
        float period;       //windowの周期
        float dt = 0.125f;  //変数の増分

        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            xmin0 = -1f;     //ばねのwindowの左端
            // 17 leaves room beyond the farthest end position, l + a = 15, which is reached at t =
            // 0.
            xmax0 = l + a + 2f;  //ばねのwindowの右端
            period = 40f;
        }

        private void pbSpring_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            SizeF size = g.VisibleClipBounds.Size;

            // For example, 529 pixels over 18 units gives about 29.4 pixels per unit.
            cx0 = size.Width / (xmax0 - xmin0);
            cy0 = size.Height / (2 * ymax0);

            // TranslateTransform is prepended, so it is applied before the scale. The negative y
            // scale puts +ymax0 at the top edge.
            g.ScaleTransform(cx0, -cy0);
            g.TranslateTransform(-xmin0, -ymax0);

            g.Clear(Color.White);
            //左半分
            g.FillRectangle(Brushes.LightCyan, xmin0, -ymax0, -xmin0, 2*ymax0);
            //右半分
            g.FillRectangle(Brushes.LightCyan, l, -ymax0, xmax0 - l, 2 * ymax0);

            // Dividing by the scale keeps the line one pixel wide after the transform.
            Pen dashPen = new Pen(Color.Gray, 1 / cx0);
            g.DrawLine(dashPen, 0, ymax0, 0, -ymax0);
            dashPen.Dispose();

            DrawSpring(g);
        }
        
        /// <summary>
        /// Splits the coils at a moving front. Coils up to floor(front / d) are spaced d(1 ± a/l),
        /// and the rest are shifted uniformly. Both formulas give the same value at the front, so
        /// there is no jump.
        /// </summary>
        private void DrawSpring(Graphics g)
        {
            float xOffset = c * t;//右固定端の右方向への移動量
            float d = l / nDiv;  //ばねの自然長の等分分割した長さ

            xs[0] = 0f;
            // At t = 0 the front is at l, so all 30 coils are stretched by 1.5 and xs[30] = 15. At
            // t = 10 every coil sits at d * i. Branches two to four compress and then stretch
            // again.
            if (xOffset <= l)
            {
                int i;
                for (i = 1; i <= (int)((l - xOffset) / d); i++)
                {
                    xs[i] = d * i * (1f + a / l);
                }
                for (i = (int)((l - xOffset) / d) + 1; i <= nDiv; i++)
                {
                    xs[i] = d * i + a / l * (l - xOffset);
                }
            }
            else if (xOffset <= 2 * l)
            {
                int i;
                for (i = 1; i <= (int)((xOffset - l) / d); i++)
                {
                    xs[i] = d * i * (1f - a / l);
                }
                for (i = (int)((xOffset - l) / d) + 1; i <= nDiv; i++)
                {
                    xs[i] = d * i - a / l * (xOffset - l);
                }
            }
            else if (xOffset <= 3 * l)
            {
                int i;
                for (i = 1; i <= (int)((3 * l - xOffset) / d); i++)
                {
                    xs[i] = d * i * (1f - a / l);
                }
                for (i = (int)((3 * l - xOffset) / d) + 1; i <= nDiv; i++)
                {
                    xs[i] = d * i - a / l * (3 * l - xOffset);
                }
            }
            else //x > 3*l
            {
                int i;
                for (i = 1; i <= (int)((xOffset - 3 * l) / d); i++)
                {
                    xs[i] = d * i * (1f + a / l);
                }
                for (i = (int)((xOffset - 3 * l) / d) + 1; i <= nDiv; i++)
                {
                    xs[i] = d * i + a / l * (xOffset - 3 * l);
                }
            }

            Pen S1Pen = new Pen(Color.Black, 1 / cx0);
            int j;
            for (j = 0; j <= nDiv; j++)
            {
                // Each coil is drawn as a vertical tick.
                g.DrawLine(S1Pen, xs[j], -1f, xs[j], 1f);
            }
            S1Pen.Dispose();
        }

        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            SizeF size = g.VisibleClipBounds.Size;

            // Same mapping as pbSpring_Paint, but over the wider window of this panel.
            cx = size.Width / (xmax - xmin);
            cy = size.Height / (2 * ymax);

            g.ScaleTransform(cx, -cy);
            g.TranslateTransform(-xmin, -ymax);

            g.Clear(Color.White);
            //左半分
            g.FillRectangle(Brushes.LightCyan, xmin, -ymax, -xmin, 2 * ymax);
            //右半分
            g.FillRectangle(Brushes.LightCyan, l, -ymax, xmax - l, 2 * ymax);


            Pen dashPen = new Pen(Color.LightGray, 1 / cx);

            g.DrawLine(dashPen, -l, -ymax, -l, ymax);
            g.DrawLine(dashPen, 0, -ymax, 0, ymax);
            g.DrawLine(dashPen, l, -ymax, l, ymax);
            g.DrawLine(dashPen, 2*l, -ymax, 2 * l, ymax);
            g.DrawLine(dashPen, xmin, 0, xmax , 0);
            dashPen.Dispose();
            Display(g);
        }

        /// <summary>
        /// Draws two triangle waves of amplitude a/2 moving in opposite directions, and over them
        /// the bold displacement profile of the spring.
        /// </summary>
        private void Display(Graphics g)
        {
            float xOffset = c * t;//右固定端の右方向への移動量
            float T = 2 * l;   //一定区間における固定端の主期
            float a2 = a / 2;  //ばねの振巾

            Pen penA = new Pen(Color.Blue, 1 / cx);
            PointF[] P = new PointF[6];
            PointF[] Pbold = new PointF[3];
            penA.Color = Color.DodgerBlue;
            // The vertices are 2l apart and alternate between -a/2 and +a/2. The whole wave slides
            // left by xOffset.
            P[0] = new PointF(-T - xOffset, 0);
            P[1] = new PointF(-l - xOffset, -a2);
            P[2] = new PointF(    l - xOffset, +a2);
            P[3] = new PointF( 3 * l - xOffset, -a2);
            P[4] = new PointF(5 * l - xOffset, +a2);
            P[5] = new PointF(7 * l - xOffset, -a2);
            g.DrawLines(penA, P);
            penA.Color = Color.Orange;
            // The mirror image of the blue wave, sliding right.
            P[0] = new PointF(3 * l + xOffset, -a2);
            P[1] = new PointF(l + xOffset, a2);
            P[2] = new PointF(-l + xOffset, -a2);
            P[3] = new PointF(-3 * l + xOffset, +a2);
            P[4] = new PointF(-5 * l + xOffset, -a2);
            P[5] = new PointF(-6 * l + xOffset, 0);
            g.DrawLines(penA, P);

            // The profile goes from the fixed end with slope ±a/l up to the front, then runs flat
            // to x = l. It uses the same four branches as DrawSpring. For example, at xOffset = 15
            // the front is at 5 and the height is -2.5.
            Pbold[0] = new PointF(0, 0);
           
            //実線部分(ばねをBで表すと、BからAの部分)を太線で書く
            if (xOffset <= l)
            {
                Pbold[1] = new PointF(l - xOffset, a / l * (l - xOffset));
                Pbold[2] = new PointF( l, a / l * (l - xOffset));
            }
            else if (xOffset <= T)
            {
                Pbold[1] = new PointF(xOffset - l, -a / l * (xOffset - l));
                Pbold[2] = new PointF(l, -a / l * (xOffset - l));
            }
            else if (xOffset <= 3 * l)
            {
                Pbold[1] = new PointF(3 * l - xOffset, -a / l * (3 * l - xOffset));
                Pbold[2] = new PointF(l, -a / l * (3 * l - xOffset));
            }
            else
            {
                Pbold[1] = new PointF(xOffset - 3 * l, a / l * (xOffset - 3 * l));
                Pbold[2] = new PointF(l, a / l * (xOffset - 3 * l));
            }
            penA.Color = Color.Black;
            // After the scale this gives a line two pixels wide.
            penA.Width = 2f / cx;
            g.DrawLines(penA, Pbold);
            penA.Dispose();
        }

        private void buttonExe_Click(object sender, EventArgs e)
        {
            // One button toggles the animation and labels the action that the next click will
            // take.
            if (timer1.Enabled)
            {
                timer1.Enabled = false;
                buttonExe.Text = "再開";
            }
            else
            {
                timer1.Enabled = true;
                buttonExe.Text = "停止";
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // 320 ticks of 0.125 reach 40. The tolerance makes the wrap still happen at 40 if
            // float accumulation lands slightly below it.
            t += dt;
            if (t >= period - 0.0001f) t = 0;
            Refresh();
        }

        private void Form1_Resize(object sender, EventArgs e)
        {
            // Both scales depend on the control sizes, so a repaint is needed.
            Refresh();
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // Clicking either picture box rewinds to t = 0 and stops the timer.
            t = 0;
            timer1.Enabled = false;
            buttonExe.Text = "実行";
            Refresh();
        }
    }
}
