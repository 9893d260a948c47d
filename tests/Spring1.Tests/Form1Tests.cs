/*
 * Drives Form1 as a user and its timer would: each test gets a freshly shown form, then clicks its
 * button or picture boxes, calls its tick and paint handlers, or resizes it. Private fields and
 * handlers are reached by reflection through Field and Call, so a renamed member makes the test
 * throw rather than fail to compile. Tests set the public t directly before painting, which pins a
 * drawing to one moment of the period.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Spring1.Tests
{
    public class Form1Tests : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        // Made as Program.Main makes it, and shown so that Load runs and the drawings paint.
        readonly Form1 form = new Form1();

        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with a newly shown form;
        /// DoEvents pumps the queued messages so Load and the first paints finish before the test
        /// body runs.
        /// </summary>
        public Form1Tests()
        {
            form.Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        /// <summary>
        /// The cast needs T to match the field's declared type, and an unknown name makes GetField
        /// return null so the call throws.
        /// </summary>
        T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, Private).GetValue(form);
        }

        void Call(string name, params object[] args)
        {
            typeof(Form1).GetMethod(name, Private).Invoke(form, args);
        }

        /// <summary>
        /// PictureBox has no PerformClick, so this invokes the protected Control.OnClick, which
        /// raises Click as a real click would.
        /// </summary>
        static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void StartOpensTheWindowFullyStretched()
        {
            var spring = Field<PictureBox>("pbSpring");
            var waves = Field<PictureBox>("pictureBox1");

            Assert.Equal("一端が固定されたばねの振動", form.Text);
            Assert.Equal("実行", Field<Button>("buttonExe").Text);
            Assert.True(spring.Visible && waves.Visible && spring.Bottom <= waves.Top);
            Assert.Equal(0f, form.t);
            // Index 30 is the last spring tick, expected at l + 5 when t is 0.
            Assert.Equal(Form1.l + 5f, Field<float[]>("xs")[30], 3);
        }

        [Fact]
        public void ButtonRunsStopsAndResumes()
        {
            var button = Field<Button>("buttonExe");
            var timer = Field<Timer>("timer1");

            // Three clicks cover all three labels, and resuming shows a different label from the
            // first run.
            button.PerformClick();
            Assert.True(timer.Enabled);
            Assert.Equal("停止", button.Text);
            button.PerformClick();
            Assert.False(timer.Enabled);
            Assert.Equal("再開", button.Text);
            button.PerformClick();
            Assert.True(timer.Enabled);
            Assert.Equal("停止", button.Text);
        }

        [Fact]
        public void TickAdvancesTimeWrapsAtThePeriodAndRedraws()
        {
            int springPaints = 0, wavePaints = 0;
            Field<PictureBox>("pbSpring").Paint += (s, e) => springPaints++;
            Field<PictureBox>("pictureBox1").Paint += (s, e) => wavePaints++;

            // One step before the end: 39.75 plus 0.125 gives 39.875, and the next step reaches 40
            // and must wrap to 0.
            form.t = 39.75f;
            Call("timer1_Tick", this, EventArgs.Empty);
            // DoEvents lets queued paints run before the counts are read; each picture box must
            // paint exactly once per tick.
            Application.DoEvents();
            Assert.Equal(39.875f, form.t);
            Assert.Equal(1, springPaints);
            Assert.Equal(1, wavePaints);

            Call("timer1_Tick", this, EventArgs.Empty);
            Assert.Equal(0f, form.t);
        }

        [Fact]
        public void ClickingEitherDrawingResets()
        {
            var button = Field<Button>("buttonExe");
            foreach (var drawing in new[] { Field<PictureBox>("pbSpring"), Field<PictureBox>("pictureBox1") })
            {
                // The timer is started first so the reset can be seen stopping it and restoring
                // the first label.
                button.PerformClick();
                form.t = 12.5f;
                Click(drawing);
                Assert.Equal(0f, form.t);
                Assert.False(Field<Timer>("timer1").Enabled);
                Assert.Equal("実行", button.Text);
            }
        }

        [Fact]
        public void ResizeRescalesBothDrawings()
        {
            var spring = Field<PictureBox>("pbSpring");
            var waves = Field<PictureBox>("pictureBox1");
            int oldWidth = spring.Width;

            form.ClientSize = new Size(form.ClientSize.Width + 200, form.ClientSize.Height + 100);
            Application.DoEvents();

            Assert.Equal(oldWidth + 200, spring.Width);
            // Both scales follow the new widths: cx0 is the spring box width over 18, and cx the
            // wave box width over 50.
            Assert.Equal(spring.Width / 18f, Field<float>("cx0"), 3);
            Assert.Equal(waves.Width / 50f, Field<float>("cx"), 3);
        }

        // One t in each quarter of the period: the last tick, and the ticks on either side of
        // the boundary between the stretched (or compressed) part and the shifted one.
        [Theory]
        [InlineData(4f, 17, 8.5f, 19, 9.3333f, 13f)]
        [InlineData(14f, 11, 1.8333f, 13, 2.3333f, 8f)]
        [InlineData(24f, 17, 2.8333f, 19, 3.3333f, 7f)]
        [InlineData(34f, 11, 5.5f, 13, 6.3333f, 12f)]
        public void SpringTicksFollowThePhase(float t, int left, float xLeft, int right, float xRight, float xLast)
        {
            form.t = t;
            // Refresh paints before returning, and painting fills xs, so the values read below
            // belong to this t.
            form.Refresh();
            Application.DoEvents();

            var xs = Field<float[]>("xs");
            Assert.Equal(xLeft, xs[left], 3);
            Assert.Equal(xRight, xs[right], 3);
            Assert.Equal(xLast, xs[30], 3);
        }

        [Fact]
        public void DisplacementLineRisesToTheWavefrontThenRunsFlat()
        {
            // 500x120 pixels over x -20..30 and y -6..6: 10 pixels a unit, world (x, y) at
            // pixel ((x + 20) * 10, (6 - y) * 10).
            using (var bitmap = new Bitmap(500, 120))
            using (var g = Graphics.FromImage(bitmap))
            {
                // A new bitmap starts with every pixel zero, so an R above 200 at (8, 4) shows the
                // handler filled a light background, and an R below 100 elsewhere then means a
                // dark line covers that pixel.
                form.t = 4f;
                Call("pictureBox1_Paint", this, new PaintEventArgs(g, new Rectangle(0, 0, 500, 120)));

                Assert.True(bitmap.GetPixel(230, 45).R < 100);  // (3, 1.5) on the rise to (6, 3)
                Assert.True(bitmap.GetPixel(280, 30).R < 100);  // (8, 3) on the flat part
                Assert.True(bitmap.GetPixel(280, 20).R > 200);  // (8, 4) where the rise would go on
            }
        }
    }
}
