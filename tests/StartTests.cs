/*
 * Tests the window's start state and the two Form1 picture helpers on small generated bitmaps with
 * known colours.
 */
using System.Drawing;
using System.IO;
using qqcut;
using Xunit;

public class StartTests
{
	[Fact]
	public void StartOpensTheWindowWithItsIconAndMakesTheUploadFolder()
	{
		Window w = new Window();
		Assert.True(w.Form.Visible);
		Assert.Equal(32, w.Form.Icon.Width);
		Assert.True(Directory.Exists(Path.Combine(w.Output, "upload")));
	}

	[Fact]
	public void KiResizeImageScalesToExactlyTheSizeAsked()
	{
		Bitmap src = new Bitmap(100, 50);
		Graphics.FromImage(src).FillRectangle(Brushes.Blue, 50, 0, 50, 50);
		Graphics.FromImage(src).FillRectangle(Brushes.Red, 0, 0, 50, 50);
		Bitmap r = Form1.KiResizeImage(src, 40, 30, 0);
		Assert.Equal(new Size(40, 30), r.Size);
		// Points x 5 and x 35 map to source x near 12 and 88, far from the red-blue border that
		// bicubic scaling blurs.
		Assert.Equal(Color.Red.ToArgb(), r.GetPixel(5, 15).ToArgb());
		Assert.Equal(Color.Blue.ToArgb(), r.GetPixel(35, 15).ToArgb());
	}

	[Fact]
	public void KiCutCopiesTheRegionAndLeavesWhatIsOutsideTheSourceBlank()
	{
		Bitmap src = new Bitmap(100, 100);
		for (int y = 0; y < 100; y++)
			for (int x = 0; x < 100; x++)
				src.SetPixel(x, y, Color.FromArgb(255, x, y, 100));
		// The 30x20 region at (-10, 90) meets the 100x100 source only in its 20x10 part from (0,
		// 90), which is drawn at (10, 0) of the cut.
		Bitmap cut = Form1.KiCut(src, -10, 90, 30, 20);
		Assert.Equal(new Size(30, 20), cut.Size);
		Assert.Equal(src.GetPixel(0, 90), cut.GetPixel(10, 0));
		Assert.Equal(src.GetPixel(19, 99), cut.GetPixel(29, 9));
		Assert.Equal(0, cut.GetPixel(9, 5).A);
		// Row 10 of the cut is source row 100, past the bottom edge.
		Assert.Equal(0, cut.GetPixel(15, 10).A);
		Assert.Equal(0, Form1.KiCut(src, 200, 200, 10, 10).GetPixel(5, 5).A);
	}
}
