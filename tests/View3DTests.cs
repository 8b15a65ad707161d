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
            }
        }
    }
}
