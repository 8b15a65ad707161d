// Stand-in for OpenTK's GLControl (OpenTK.GLControl), which NuGet does not serve here. It owns a real
// OpenGL context (OpenTK 2.0's GraphicsContext) on a hidden window of its own, made when the control's
// handle is, and makes it current before Resize, Load and Paint; SwapBuffers reads the frame back with
// GL.ReadPixels and the control paints it. It has only the members frm3D uses.
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        #region フィールド
        private GraphicsMode m_Mode;
        private NativeWindow m_Window;
        private GraphicsContext m_Context;
        private Bitmap m_Frame;
        private bool m_VSync = true;
        #endregion

        #region コンストラクタ
        public GLControl(GraphicsMode mode)
        {
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            m_Mode = mode;
        }
        #endregion

        #region プロパティ
        public float AspectRatio
        {
            get { return ClientSize.Width / (float)Math.Max(ClientSize.Height, 1); }
        }

        public bool VSync
        {
            get { return m_VSync; }
            set
            {
                m_VSync = value;
                if (m_Context != null) m_Context.SwapInterval = value ? 1 : 0;
            }
        }
        #endregion

        #region メソッド
        public void MakeCurrent()
        {
            m_Context.MakeCurrent(m_Window.WindowInfo);
        }

        /// <summary>
        /// 描いた画像を読み取る(OnPaintでｺﾝﾄﾛｰﾙに描く)
        /// </summary>
        public void SwapBuffers()
        {
            MakeCurrent();
            Size size = m_Window.ClientSize;
            Bitmap bmp = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            System.Drawing.Imaging.BitmapData data = bmp.LockBits(new Rectangle(Point.Empty, size), System.Drawing.Imaging.ImageLockMode.WriteOnly, bmp.PixelFormat);
            GL.ReadBuffer(ReadBufferMode.Back);
            // Unlike OpenTK's GLControl, whose SwapBuffers shows the back buffer on the control at
            // once, this stub only copies the frame into a bitmap, so nothing appears until the
            // control paints next.
            GL.ReadPixels(0, 0, size.Width, size.Height, PixelFormat.Bgra, PixelType.UnsignedByte, data.Scan0);
            bmp.UnlockBits(data);
            bmp.RotateFlip(RotateFlipType.RotateNoneFlipY);
            if (m_Frame != null) m_Frame.Dispose();
            m_Frame = bmp;
        }

        /// <summary>
        /// ｺﾝﾃｷｽﾄを作り、ﾊﾝﾄﾞﾙ作成前に抑えたResizeを起こす
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            m_Window = new NativeWindow(Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1), Name, GameWindowFlags.Default, m_Mode, DisplayDevice.Default);
            m_Context = new GraphicsContext(m_Mode, m_Window.WindowInfo);
            MakeCurrent();
            m_Context.LoadAll();
            VSync = m_VSync;
            base.OnHandleCreated(e);
            OnResize(EventArgs.Empty);
        }

        protected override void OnResize(EventArgs e)
        {
            if (m_Context == null) return;
            m_Window.ClientSize = new Size(Math.Max(ClientSize.Width, 1), Math.Max(ClientSize.Height, 1));
            m_Context.Update(m_Window.WindowInfo);
            MakeCurrent();
            base.OnResize(e);
        }

        protected override void OnLoad(EventArgs e)
        {
            MakeCurrent();
            base.OnLoad(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            MakeCurrent();
            base.OnPaint(e);
            if (m_Frame != null) e.Graphics.DrawImageUnscaled(m_Frame, 0, 0);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Context != null)
            {
                m_Context.Dispose();
                m_Window.Dispose();
            }
            if (disposing && m_Frame != null) m_Frame.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
