/*
 * Tests how Form2 fits a loaded picture into its buffer, warns about small pictures, and switches
 * modes and the zoom ratio. It also tests how dragging moves both previews, reading Form2's
 * private fields and preview images through Window.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

public class WindowJobTests
{
	/// <summary>
	/// Buffer row shown at the top of each preview: in radioButton3 the top preview starts at row
	/// 0, in radioButton1 at row 446.
	/// </summary>
	[Theory]
	[InlineData("radioButton3", 0, 514)]
	[InlineData("radioButton1", 446, 960)]
	public void LoadFitsAWidePictureTo1262HighAndCropsTheFirstPreviews(string mode, int topRow, int bottomRow)
	{
		Window w = new Window();
		w.Load(mode, 800, 1262);
		Bitmap buffer = w.Field<Bitmap>("M_map_bufferpicfull");
		Assert.Equal(new Size(800, 1262), buffer.Size);
		Window.AssertShows(buffer, 0, topRow, new Bitmap(w.Control<PictureBox>("pictureBoxTop").Image), 0, 0, 640, 400);
		// The bottom preview starts 14 columns into the buffer.
		Window.AssertShows(buffer, 14, bottomRow, new Bitmap(w.Control<PictureBox>("pictureBoxBottom").Image), 0, 0, 612, 300);
	}

	[Fact]
	public void LoadFitsANarrowPictureTo640Wide()
	{
		Window w = new Window();
		w.Load("radioButton3", 500, 1500);
		// A 500-wide picture is scaled up so the buffer is 640 wide.
		Assert.Equal(640, w.Field<Bitmap>("M_map_bufferpicfull").Width);
	}

	/// <summary>
	/// radioButton1 already warns at 600x1000; radioButton3 accepts that size and warns only once
	/// the height falls to 900.
	/// </summary>
	[Theory]
	[InlineData("radioButton1", 600, 1000, 1)]
	[InlineData("radioButton3", 600, 1000, 0)]
	[InlineData("radioButton3", 600, 900, 1)]
	public void LoadWarnsOfAPictureSmallerThanTheModeAsks(string mode, int width, int height, int warnings)
	{
		Window w = new Window();
		using (Dialogs d = new Dialogs())
		{
			w.Load(mode, width, height);
			Assert.Equal(warnings, d.Messages.FindAll(m => m.StartsWith("注意！全屏模式下的QQ照片墙")).Count);
		}
	}

	[Fact]
	public void ModesSetTheHelpTextTheRatioBoxAndTheRatio()
	{
		Window w = new Window();
		w.Control<RadioButton>("radioButton2").PerformClick();
		Assert.StartsWith("放大模式", w.Control<RichTextBox>("richTextBox1").Text);
		Assert.True(w.Control<ComboBox>("comboBoxRatio").Visible);
		// Picking radioButton2 with the ratio box untouched gives 1.3.
		Assert.Equal(1.3, w.Field<double>("percent"));
		w.Control<RadioButton>("radioButton3").PerformClick();
		Assert.StartsWith("新手模式", w.Control<RichTextBox>("richTextBox1").Text);
		Assert.False(w.Control<ComboBox>("comboBoxRatio").Visible);
		Assert.Equal(1.0, w.Field<double>("percent"));
		w.Control<RadioButton>("radioButton1").PerformClick();
		Assert.StartsWith("普通模式", w.Control<RichTextBox>("richTextBox1").Text);
		Assert.False(w.Control<ComboBox>("comboBoxRatio").Visible);
	}

	[Fact]
	public void RatioTakesEffectAtTheNextLoadOrRefresh()
	{
		Window w = new Window();
		using (Dialogs d = new Dialogs())
		{
			w.Control<Button>("buttonRefresh").PerformClick();
			Assert.Equal(new[] { "没有选择图片！无法刷新。" }, d.Messages);
		}
		Assert.Null(w.Field<Bitmap>("M_map_bufferpicfull"));
		w.Load("radioButton2", 1280, 2000);
		// At ratio 1.3 the height is 1262 x 1.3 = 1640.6, kept as 1640.
		Assert.Equal(new Size(1049, 1640), w.Field<Bitmap>("M_map_bufferpicfull").Size);
		w.Control<ComboBox>("comboBoxRatio").SelectedItem = "1.1";
		// Changing the ratio alone does not rebuild the buffer.
		Assert.Equal(1640, w.Field<Bitmap>("M_map_bufferpicfull").Height);
		w.Control<Button>("buttonRefresh").PerformClick();
		// After refresh the height is 1262 x 1.1 = 1388.2, kept as 1388.
		Assert.Equal(new Size(887, 1388), w.Field<Bitmap>("M_map_bufferpicfull").Size);
	}

	[Theory]
	[InlineData("2.5")]
	[InlineData("abc")]
	public void RatioThatIsNoNumberOrOutside1To2WarnsAndFallsBackTo1(string ratio)
	{
		Window w = new Window();
		// The bad text is typed first; the check runs when radioButton2 is picked.
		w.Control<ComboBox>("comboBoxRatio").Text = ratio;
		using (Dialogs d = new Dialogs())
		{
			w.Control<RadioButton>("radioButton2").PerformClick();
			Assert.Equal(new[] { "请输入一个1到2之间的小数" }, d.Messages);
		}
		Assert.Equal(1.0, w.Field<double>("percent"));
	}

	[Fact]
	public void DragMovesBothPreviewsAndShowsTheViewOnRelease()
	{
		Window w = new Window();
		w.Load("radioButton3", 800, 1262);
		Bitmap buffer = w.Field<Bitmap>("M_map_bufferpicfull");
		w.Drag(100, 100, 60, 70);
		// The drag moves by (-40, -30) from the start offsets (0, 0) and (-14, -514), giving (-40,
		// -30) for the top and (-54, -544) for the bottom.
		Assert.Equal(new[] { -40, -30, -54, -544 }, Offsets(w));
		Bitmap top = new Bitmap(w.Control<PictureBox>("pictureBoxTop").Image);
		Bitmap bottom = new Bitmap(w.Control<PictureBox>("pictureBoxBottom").Image);
		// The top box stands 74 rows (the gap offset) higher, so its row 110 shows buffer row 30+36.
		Window.AssertShows(buffer, 40, 66, top, 0, 110, 440, 190);
		Window.AssertShows(buffer, 54, 544, bottom, 0, 0, 150, 150);
		Assert.Equal(Color.White.ToArgb(), top.GetPixel(94, 374).ToArgb());
		Assert.Equal(Color.White.ToArgb(), top.GetPixel(535, 84).ToArgb());
		Assert.Equal(Color.White.ToArgb(), bottom.GetPixel(151, 50).ToArgb());

		// With the preview box cleared, a drag of zero length redraws both boxes. The top box's
		// rows from 304 then show buffer rows from 260, and the bottom box shows its buffer region
		// whole.
		w.Control<CheckBox>("checkBoxPreview").Checked = false;
		w.Drag(60, 70, 60, 70);
		Window.AssertShows(buffer, 40, 30 + 230, w.Control<PictureBox>("pictureBoxTop").Image as Bitmap, 0, 304, 140, 96);
		Window.AssertShows(buffer, 54, 544, w.Control<PictureBox>("pictureBoxBottom").Image as Bitmap, 0, 0, 612, 300);
	}

	[Theory]
	[InlineData("radioButton3", -444, -958, 0, -514)]
	[InlineData("radioButton1", -446, -960, -446, -960)]
	public void DragStaysInsideTheClampsOfEachMode(string mode, int farMyTop, int farMyBottom, int nearMyTop, int nearMyBottom)
	{
		Window w = new Window();
		w.Load(mode, 800, 1262);
		w.Drag(0, 0, -2000, -2000);
		// Dragging far left and up stops at -160, which is 640 minus the buffer's 800 width, and
		// at -172 for the bottom, 14 further left; the vertical limits differ by mode.
		Assert.Equal(new[] { -160, farMyTop, -172, farMyBottom }, Offsets(w));
		w.Drag(0, 0, 2000, 2000);
		Assert.Equal(new[] { 0, nearMyTop, -14, nearMyBottom }, Offsets(w));
	}

	[Fact]
	public void GapOffsetRaisesTheTopBoxAndCountsAs0WhenNotANumber()
	{
		Window w = new Window();
		w.Load("radioButton3", 800, 1262);
		// The default gap offset raises the top box by 74 pixels.
		Assert.Equal(-74, w.Control<PictureBox>("pictureBoxTop").Top);
		w.Control<TextBox>("textBoxDelta").Text = "abc";
		w.Control<Button>("buttonRefresh").PerformClick();
		// Text that is not a number counts as 0.
		Assert.Equal(0, w.Control<PictureBox>("pictureBoxTop").Top);
	}

	static int[] Offsets(Window w)
	{
		return new[] { w.Field<int>("M_int_mxTop"), w.Field<int>("M_int_myTop"), w.Field<int>("M_int_mxBottom"), w.Field<int>("M_int_myBottom") };
	}
}
