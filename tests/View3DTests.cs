using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FootingDesigner;
using OpenTK.Graphics.OpenGL;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The 3D view: frm3D draws the project through OpenGL (Mesa under Xvfb) into its GL control.
    /// </summary>
    public class View3DTests
    {
        [Fact]
        public void View3D_DrawsTheProjectIntoItsGlControl()
        {
            using (frm3D form = new frm3D(new Fd(), DxfOutputTests.NewProject()))
            {
                form.Show();
                Application.DoEvents();
                Control glc = (Control)typeof(frm3D).GetField("glc", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Bitmap bmp = new Bitmap(glc.Width, glc.Height);
                glc.DrawToBitmap(bmp, new Rectangle(Point.Empty, glc.Size));
                int drawn = 0;
                for (int x = 0; x < bmp.Width; x += 2)
                    for (int y = 0; y < bmp.Height; y += 2)
                        if (bmp.GetPixel(x, y).ToArgb() != Color.LightGray.ToArgb()) drawn++;
                // more than 1% of the frame differs from the control's background
                Assert.True(drawn * 4 > bmp.Width * bmp.Height / 100, drawn.ToString());
                // the grid line names are drawn as textures, which are switched off and deleted afterwards
                ((OpenTK.GLControl)glc).MakeCurrent();
                Assert.False(GL.IsEnabled(EnableCap.Texture2D));
                Assert.DoesNotContain(Enumerable.Range(1, 100), id => GL.IsTexture(id));
                // a bar runs from its start to its end whichever way it points: seen from above in
                // 200 x 200 on 100 x 100 pixels, one laid towards -X and a sloped one cover their runs
                GL.Viewport(0, 0, 100, 100);
                GL.MatrixMode(MatrixMode.Projection);
                GL.LoadIdentity();
                GL.Ortho(-100, 100, -100, 100, -100, 100);
                GL.MatrixMode(MatrixMode.Modelview);
                GL.LoadIdentity();
                GL.Disable(EnableCap.Lighting);
                GL.ClearColor(Color.Black);
                GL.Clear(ClearBufferMask.ColorBufferBit | ClearBufferMask.DepthBufferBit);
                GL.Color4(Color.White);
                new SYRALIO.RebarGLX(5, new SYRALIO.Point3D(0, -50, 0), new SYRALIO.Point3D(-80, -50, 0)).Draw();
                new SYRALIO.RebarGLX(5, new SYRALIO.Point3D(0, 0, 0), new SYRALIO.Point3D(60, 60, 0)).Draw();
                System.Func<int, int, bool> covered = (x, y) =>
                {
                    byte[] p = new byte[4];
                    GL.ReadPixels(x, y, 1, 1, PixelFormat.Rgba, PixelType.UnsignedByte, p);
                    return p[0] + p[1] + p[2] > 0;
                };
                Assert.True(covered(30, 25));
                Assert.False(covered(70, 25));
                Assert.True(covered(65, 65));
            }
        }
    }
}
