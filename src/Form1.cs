using System.Drawing;
using System.Drawing.Drawing2D;
namespace qqcut
{
	/// <summary>
	/// Picture helpers that Form2 calls: resizing and cutting out a region.
	/// </summary>
	public class Form1
	{
		/// <summary>
		/// Returns bmp scaled smoothly to exactly newW x newH. Mode is always 0.
		/// </summary>
		public static Bitmap KiResizeImage(Bitmap bmp, int newW, int newH, int Mode)
		{
			Bitmap b = new Bitmap(newW, newH);
			Graphics g = Graphics.FromImage(b);
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.DrawImage(bmp, new Rectangle(0, 0, newW, newH), new Rectangle(0, 0, bmp.Width, bmp.Height), GraphicsUnit.Pixel);
			g.Dispose();
			return b;
		}
		/// <summary>
		/// Returns a new iWidth x iHeight bitmap holding the region of b at (StartX, StartY); the
		/// parts of the region outside b stay blank.
		/// </summary>
		public static Bitmap KiCut(Bitmap b, int StartX, int StartY, int iWidth, int iHeight)
		{
			Bitmap bmpOut = new Bitmap(iWidth, iHeight);
			Rectangle inside = Rectangle.Intersect(new Rectangle(StartX, StartY, iWidth, iHeight), new Rectangle(0, 0, b.Width, b.Height));
			Graphics g = Graphics.FromImage(bmpOut);
			g.DrawImage(b, new Rectangle(inside.X - StartX, inside.Y - StartY, inside.Width, inside.Height), inside, GraphicsUnit.Pixel);
			g.Dispose();
			return bmpOut;
		}
	}
}
