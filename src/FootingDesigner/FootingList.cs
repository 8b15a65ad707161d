/*
 * Lays out one page of footing sections as a grid on the paper frame. The frame width is split
 * into equal columns, and its height, less a 20 mm strip at frame.Y, into equal rows. Each
 * non-null footing from Footings[Page - 1, column, row] is drawn centred in its cell with its code
 * below it. Draw then calls Plan.DrawTitle, which writes into the reserved strip.
 */
using System;
using System.Drawing;
using SYRALIO;

namespace FootingDesigner
{
	/// <summary>
	/// 基礎断面ﾘｽﾄ。Footings[ﾍﾟｰｼﾞ, 列, 段]のうちPageの断面を、図枠の内側を列×段に分けた枠の中央に描き、下に符号を書く。
	/// </summary>
	public class FootingList
	{
		#region フィールド
		private Drawing m_Drawing = null;
		private string m_DrawingTitle = string.Empty;
		private string m_DrawingNumber = string.Empty;
		private string m_Paper = "A3";
		private float m_Scale = 20f;
		private Footing[,,] m_Footings = null;
		/// <summary>
		/// Draw reads index Page - 1, so 0 or a page past the first dimension throws and is
		/// rethrown as ApplicationException.
		/// </summary>
		private int m_Page = 1;					// 1から
		#endregion

		#region コンストラクタ
		public FootingList(Fd fd, DrawingPanel dp, Drawing drawing)
		{
			m_Drawing = drawing;
		}
		#endregion

		#region プロパティ
		public string DrawingTitle
		{
			get { return m_DrawingTitle; }
			set { m_DrawingTitle = value; }
		}

		public string DrawingNumber
		{
			get { return m_DrawingNumber; }
			set { m_DrawingNumber = value; }
		}

		public string Paper
		{
			get { return m_Paper; }
			set { m_Paper = value; }
		}

		public float Scale
		{
			get { return m_Scale; }
			set { m_Scale = value; }
		}

		public Footing[,,] Footings
		{
			get { return m_Footings; }
			set { m_Footings = value; }
		}

		public int Page
		{
			get { return m_Page; }
			set { m_Page = value; }
		}
		#endregion

		#region メソッド
		/// <summary>
		/// 断面ﾘｽﾄを描く。図枠の下20mmは図題に空ける。
		/// </summary>
		public void Draw()
		{
			try
			{
				float s = m_Scale;
				RectangleF frame = DrawingArea.GetFrame(m_Paper, s);
				int columns = m_Footings.GetLength(1);
				int rows = m_Footings.GetLength(2);
				float w = frame.Width / columns;
				// Paper millimetres times the scale denominator give drawing units, so at 1/20 the
				// title strip is 400 units. Rows stack down from frame.Bottom, which leaves the
				// strip at frame.Y.
				float h = (frame.Height - 20f * s) / rows;
				float th = m_Drawing.TextHeight * s;
				for (int j = 0; j < columns; j++)
				{
					for (int k = 0; k < rows; k++)
					{
						Footing footing = m_Footings[m_Page - 1, j, k];
						if (footing == null) continue;
						// This is the column centre: with 3 columns, j = 1 gives X + 1.5w, the
						// middle of the frame.
						float x = frame.X + w * (j + 0.5f);
						float top = frame.Bottom - h * k;
						footing.Drawing = m_Drawing;
						footing.Origin = new PointF(x, top - h / 2);
						footing.DrawSection(true);
						// Moving left a quarter text height per character roughly centres the code
						// under the section. It sits one text height above the cell's lower edge.
						m_Drawing.AddText(DxfLayerEnum.TEXT.ToString(), footing.Code, m_Drawing.TextHeight, new PointF(x - 0.25f * th * footing.Code.Length, top - h + th), m_Drawing.TextStyle, 0f);
					}
				}
				Plan.DrawTitle(m_Drawing, m_Paper, s, m_DrawingTitle, m_DrawingNumber);
			}
			catch (Exception ex)
			{
				// Only the message is kept, tagged with the method name.
				throw new ApplicationException(ex.Message + "(FootingList.Draw)");
			}
		}
		#endregion
	}
}
