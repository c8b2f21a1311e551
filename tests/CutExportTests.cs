/*
 * Tests the cut and export buttons end to end. Each test loads a generated 800x1262 picture in a
 * mode and presses a button through Window and Dialogs. It then checks the files written to the
 * output folder or its upload subfolder against the previews.
 */
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

public class CutExportTests
{
	/// <summary>
	/// The ten entries the export zip must hold, in any order.
	/// </summary>
	static readonly string[] Pictures = { "p1.jpg", "p2.jpg", "p3.jpg", "p4.jpg", "p5.jpg", "p6.jpg", "p7.jpg", "p8.jpg", "bg.jpg", "avatar.jpg" };

	[Fact]
	public void CutWritesTheTenPicturesOfTheBottomPreviewIntoTheOutputFolder()
	{
		Window w = new Window();
		w.Load("radioButton2", 800, 1262);
		w.Cut();
		Image bottom = w.Control<PictureBox>("pictureBoxBottom").Image;
		for (int i = 0; i < 8; i++)
		{
			Bitmap tile = w.OutputPicture("p" + (i + 1) + ".jpg");
			Assert.Equal(new Size(150, 150), tile.Size);
			// Tile i sits at column i % 4 and row i / 4 of the bottom preview, with a 154-pixel
			// pitch; for example p6 (i = 5) is at (154, 154).
			Window.AssertShows(bottom, i % 4 * 154, i / 4 * 154, tile, 0, 0, 150, 150);
		}
		Assert.Equal(new Size(640, 960), w.OutputPicture("bg.jpg").Size);
		Assert.Equal(new Size(140, 140), w.OutputPicture("avatar.jpg").Size);
	}

	[Fact]
	public void ExportWithACategoryZipsTheTenPicturesBesideAPreview()
	{
		Window w = new Window();
		w.Load("radioButton3", 800, 1262);
		using (Dialogs d = new Dialogs())
		{
			d.Answer = f =>
			{
				((ListBox)f.Controls["listBoxCategory"]).SelectedIndex = 0;
				((Button)f.Controls["buttonOK"]).PerformClick();
			};
			// Export, like Window.Cut, ends in a call that throws Win32Exception under the test
			// host, so the throw is expected.
			Assert.Throws<Win32Exception>(() => w.Control<Button>("buttonExport").PerformClick());
			// The completion message is shown before that throw.
			Assert.Equal(new[] { "打包完成，图片在本程序的upload目录下" }, d.Messages);
		}
		string[] files = Directory.GetFiles(Path.Combine(w.Output, "upload")).OrderBy(f => f).ToArray();
		Assert.Equal(2, files.Length);
		// The prefix from FormCategory plus the first list item, the one that index 0 picks.
		Assert.Matches(@"^\d{14}_风景\.jpg$", Path.GetFileName(files[0]));
		// Sorting puts the .jpg before the .zip, which shares its stem.
		Assert.Equal(Path.ChangeExtension(files[0], ".zip"), files[1]);
		Assert.Equal(new Size(640, 818), new Bitmap(files[0]).Size);
		using (ZipFile zip = new ZipFile(files[1]))
			Assert.Equal(Pictures.OrderBy(n => n), zip.Cast<ZipEntry>().Select(e => e.Name).OrderBy(n => n));
	}

	[Fact]
	public void ExportClosedWithoutACategoryWritesNothing()
	{
		Window w = new Window();
		w.Load("radioButton3", 800, 1262);
		// Dialogs' default Answer closes the category window without pressing OK.
		using (new Dialogs())
			w.Control<Button>("buttonExport").PerformClick();
		Assert.Empty(Directory.GetFiles(w.Output, "*", SearchOption.AllDirectories));
	}

	[Fact]
	public void CutAndExportWithoutAPictureAskForOneAndWriteNothing()
	{
		Window w = new Window();
		using (Dialogs d = new Dialogs())
		{
			// No picture has been loaded in this window.
			w.Control<Button>("buttonCutPic").PerformClick();
			w.Control<Button>("buttonExport").PerformClick();
			Assert.Equal(new[] { "请先选择一张合适的图片", "请先选择一张合适的图片" }, d.Messages);
		}
		Assert.Empty(Directory.GetFiles(w.Output, "*", SearchOption.AllDirectories));
	}

	/// <summary>
	/// Cut right after loading: the pictures hold what the previews show. The top preview's rows
	/// follow the first 446 rows of bg.jpg, which hold the logo in logo mode and the photo's
	/// first rows in the others.
	/// </summary>
	[Theory]
	[InlineData("radioButton3")]
	[InlineData("radioButton1")]
	public void CutBeforeAnyDragHoldsWhatThePreviewsShow(string mode)
	{
		Window w = new Window();
		w.Load(mode, 800, 1262);
		w.Cut();
		Image top = w.Control<PictureBox>("pictureBoxTop").Image;
		// bg.jpg rows 446 to 845 must match the top preview's first 400 rows.
		Window.AssertShows(top, 0, 0, w.OutputPicture("bg.jpg"), 0, 446, 640, 400);
		Window.AssertShows(top, 24, 230, w.OutputPicture("avatar.jpg"), 0, 0, 140, 140);
		Window.AssertShows(w.Control<PictureBox>("pictureBoxBottom").Image, 0, 0, w.OutputPicture("p1.jpg"), 0, 0, 150, 150);
	}
}
