/*
 * Lets the user load a photo, scale it into one tall buffer, drag two linked preview windows over
 * it, and cut the result into upload images. reloadPic first calls ResetAllValue, then scales the
 * photo to a 640-wide or 1262-high canvas (times the zoom percent) and stores it in
 * M_map_bufferpicfull, which every drawing and cutting method reads. A mouse-down on the top
 * preview records drag anchors and bounds. Mouse-moves then shift both offset pairs, clamp them
 * and redraw, and mouse-up renders persistent preview bitmaps. CutAllPics writes eight tiles, a
 * background, an avatar and an optional preview, and buttonExport_Click zips them into the upload
 * folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using qqcut.Properties;
using ICSharpCode.SharpZipLib.Zip;
using System.Diagnostics;
namespace qqcut
{
	/// <summary>
	/// The mode radios decide the vertical layout. radioButton3 (logo mode) lets the photo start at
	/// its first row, while radioButton1 and radioButton2 keep 446 rows above the top preview for
	/// the background.
	/// </summary>
	public class Form2 : Form
	{
		/// <summary>
		/// Rows between the top preview and the bottom tile area. ResetAllValue restores it to 114,
		/// and the layout offsets, clamps and output heights all add it.
		/// </summary>
		private int m_middle_gap = 114;
		/// <summary>
		/// Virtual screen size the photo is scaled to. ResetAllValue restores 640 by 1262, and
		/// reloadPic multiplies both by percent in zoom mode.
		/// </summary>
		private int _fullScreenWidth;
		private int _fullScreenHeight;
		/// <summary>
		/// Heights of the top preview (400), the full background output (960) and the tile strip
		/// (304).
		/// </summary>
		private int _fullScreenTopHeight;
		private int _fullScreenTopAcutalHeight;
		private int _fullScreenBottomHeight;
		/// <summary>
		/// Parsed from textBoxDelta. It moves the top box up, makes drawPictureTop read that many
		/// rows earlier, and moves the avatar overlay down.
		/// </summary>
		private int m_delta;
		private Bitmap topAvatar = Resources.avatar;
		private Bitmap topZan = Resources.Zan;
		/// <summary>
		/// Top box location before the delta shift, captured in Form2_Load.
		/// </summary>
		private Point Default_Top_Position=new Point();
		/// <summary>
		/// Horizontal inset of the bottom area inside the buffer; the bottom x offset is kept at
		/// -14 or less.
		/// </summary>
		private int _bottomPicPosX;
		/// <summary>
		/// Last mouse positions, used as drag anchors for each box.
		/// </summary>
		private Point M_pot_pTop = default(Point);
		private Point M_pot_pBottom = default(Point);
		/// <summary>
		/// Top offset: the negated buffer position drawn at the box's corner, so -446 means the
		/// view starts at buffer row 446.
		/// </summary>
		private int M_int_mxTop;
		private int M_int_myTop;
		/// <summary>
		/// Lowest allowed top offsets (box size minus buffer size), set at mouse-down.
		/// </summary>
		private int M_int_maxXTop;
		private int M_int_maxYTop;
		/// <summary>
		/// Bottom offset and bounds, with the same sign convention as the top ones.
		/// </summary>
		private int M_int_mxBottom = 0;
		private int M_int_myBottom = 0;
		private int M_int_maxXBottom = 0;
		private int M_int_maxYBottom = 0;
		private string fileName = "";
		private string uploadPath = "";
		/// <summary>
		/// Output folder for cut images, replaced from setting.ini or the settings dialog.
		/// </summary>
		private string currentPath = System.Windows.Forms.Application.StartupPath;
		private Image fullImage;
		private Bitmap resizedfullBmp;
		private double percent;
		/// <summary>
		/// Scaled photo that both previews and all cuts read; disposed when reloadPic replaces it.
		/// </summary>
		private Bitmap M_map_bufferpicfull = null;
		/// <summary>
		/// Backing bitmaps for the previews, redrawn on each mouse-up.
		/// </summary>
		private Bitmap tempTop;
		private Bitmap tempBottom;
		private IContainer components;
		private Button buttonLoad;
		private PictureBox pictureBoxBottom;
		private PictureBox pictureBoxTop;
		private Label label1;
		private Label label2;
		private Button buttonCutPic;
		private RadioButton radioButton1;
		private RadioButton radioButton2;
		private RadioButton radioButton3;
		private RichTextBox richTextBox1;
		private Label label3;
		private Label label4;
		private ComboBox comboBoxRatio;
		private Label label5;
		private Button buttonRefresh;
		private LinkLabel linkLabel1;
		private Label label6;
		private WebBrowser webBrowser2;
		private CheckBox checkBoxPreview;
		private Button buttonExport;
		private TextBox textBoxDelta;
		private Label label7;
		private Label label8;
		private Label label9;
		private Label label10;
		private LinkLabel linkLabel2;
		private Button buttonSetting;
		public Form2()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Restores the unscaled layout and starting offsets before each load, so the zoom percent
		/// applied in reloadPic starts from 640 by 1262 instead of compounding.
		/// </summary>
		private void ResetAllValue()
		{
			_fullScreenWidth=640;
			_fullScreenHeight=1262;
			_fullScreenBottomHeight=304;
			_fullScreenTopHeight=400;
			_fullScreenTopAcutalHeight=960;
			_bottomPicPosX=14;
			// Logo mode starts at the photo's first row. Other modes start 446 rows down, leaving
			// those rows for the background above the preview.
			if (this.radioButton3.Checked)
			{
				this.M_int_mxTop = 0;
				this.M_int_myTop = 0;
			}
			else
			{
				this.M_int_mxTop = 0;
				this.M_int_myTop = -446;
			}
			this.M_int_mxBottom = -this._bottomPicPosX;
			// With the defaults this is -(400+114) = -514 in logo mode and -(846+114) = -960 in the
			// others, so the bottom preview starts directly below the top box and the gap, where
			// reloadPic draws it and MoveBottomPicture clamps it.
			this.M_int_myBottom = -((this.radioButton3.Checked ? this._fullScreenTopHeight : 846) + this.m_middle_gap);
			int tempdelta = 0;
			try
			{
				// Text that is not an integer makes the delta 0.
				tempdelta = int.Parse(this.textBoxDelta.Text);
			}
			catch (Exception e)
			{
				tempdelta = 0;
			}
			m_delta = tempdelta;
			this.pictureBoxTop.Location = Default_Top_Position;
			// Moving the box up by the delta while drawPictureTop reads delta rows earlier keeps
			// the photo in place on the form: buffer row r lands at DefaultY - delta + r + myTop +
			// delta.
			this.pictureBoxTop.Location = new Point(Default_Top_Position.X, Default_Top_Position.Y - this.m_delta);
			this.m_middle_gap = 114;
		}
		/// <summary>
		/// Reads the output folder first because the upload folder is built under it. uploadPath is
		/// fixed here, so later folder changes leave it where it is.
		/// </summary>
		private void Form2_Load(object sender, EventArgs e)
		{
			LoadOutputFolder();
			uploadPath = Path.Combine(currentPath, "upload");
			if (!Directory.Exists(uploadPath))
			{
				Directory.CreateDirectory(uploadPath);
			}
			// Backing bitmaps sized like the boxes set below.
			this.tempTop = new Bitmap(640, 400);
			this.tempBottom = new Bitmap(614, 304);
			this.Size = new Size(1100, 900);
			this.fileName = "";
			// These replace the designer positions; the bottom box sits 114 rows below the top box
			// and 14 columns to the right.
			this.pictureBoxTop.Location = new Point(400, 0);
			this.pictureBoxTop.Size = new Size(640, 400);
			Default_Top_Position = this.pictureBoxTop.Location;
			this.pictureBoxBottom.Location = new Point(414, 400+m_middle_gap);
			this.pictureBoxBottom.Size = new Size(614, 304);
			this.percent = 1.0;
			this.comboBoxRatio.Visible = false;
			this.comboBoxRatio.Text = "1.3";
			this.radioButton3.Checked = true;
			this.richTextBox1.Text = "iPhone版QQ照片墙的背景图分为上下两个部分，默认只能看到下半部分（就是右边上面的那个预览图），上半部分必须在iPhone QQ中往下拉才能看到（我们在这里称为“通常不显示部分”），但上半部分又是必须存在的，因此在我们软件中导入照片后你会发现照片上方不在预览图内，甚至脑袋被切掉的现象。为了方便大家，我们给出3种调整模式，在使用全屏切割前请先点击它们看看各个模式有什么区别吧.2.1版本支持头像切割，在QQ2.1.6上试过可用，不过预览图就懒得改了。 大家来论坛积极上传照片吧，否则作者也没兴趣开发软件了。";
			// Runs after the radio is set to logo mode, so the starting offsets are the logo-mode
			// ones.
			ResetAllValue();			
			this.webBrowser2.Url = new Uri("http://www.talnevan.example/ads2.htm");
			this.webBrowser2.Refresh(WebBrowserRefreshOption.Completely);

		}
		/// <summary>
		/// Resets the layout, reads the photo named by the fileName field, scales it into the
		/// buffer and fills both boxes with their starting crops.
		/// </summary>
		private void reloadPic(string filename)
		{
			ResetAllValue();	
			this.fullImage=Image.FromFile(fileName);
			double screenRatio = (double)this._fullScreenWidth / this._fullScreenHeight;
			double imageRatio = (double)this.fullImage.Width / this.fullImage.Height;
			// In logo mode this warns only when the photo is under 960 rows high, because a
			// shorter height already satisfies the first test. The other modes warn when the photo
			// is under 640 wide or 1262 high.
			if ((this.fullImage.Width < this._fullScreenWidth || this.fullImage.Height < this._fullScreenHeight) && (this.radioButton3.Checked && this.fullImage.Height < this._fullScreenTopAcutalHeight))
				MessageBox.Show("注意！全屏模式下的QQ照片墙，新手模式建议图片大于640*960，其他模式建议大于640*1262，否则切割后的图片质量可能较差");
			if ((this.fullImage.Width < this._fullScreenWidth || this.fullImage.Height < this._fullScreenHeight) && (this.radioButton1.Checked || this.radioButton2.Checked))
				MessageBox.Show("注意！全屏模式下的QQ照片墙，新手模式建议图片大于640*960，其他模式建议大于640*1262，否则切割后的图片质量可能较差");
			// A photo relatively wider than 640:1262 (about 0.507) is scaled to the canvas height:
			// 2000 by 1262 stays 2000 wide. A narrower one is scaled to 640 wide: 1280 by 3000
			// becomes 640 by 1500.
			if (screenRatio < imageRatio)
			{
				double scaleByHeight = (double)this.fullImage.Height / this._fullScreenHeight;
				int resizedWidth = (int)(this.fullImage.Width / scaleByHeight);
				Bitmap bmpSrc = new Bitmap(this.fullImage);
				if (this.percent > 1.0)
				{
					// Zoom mode enlarges the canvas as well, so the later bounds and crop widths
					// follow the larger size.
					this._fullScreenWidth = (int)(this._fullScreenWidth * this.percent);
					this._fullScreenHeight = (int)(this._fullScreenHeight * this.percent);
					resizedWidth = (int)(resizedWidth * this.percent);
				}
				this.resizedfullBmp = Form1.KiResizeImage(bmpSrc, resizedWidth, this._fullScreenHeight, 0);
				bmpSrc.Dispose();
			}
			else
			{
				double scaleByWidth = (double)this.fullImage.Width / this._fullScreenWidth;
				int resizedHeight = (int)(this.fullImage.Height / scaleByWidth);
				Bitmap bmpSrc2 = new Bitmap(this.fullImage);
				// With percent 1.3 the canvas becomes 832 by 1640, and a 1500-row scaled height
				// becomes 1950.
				if (this.percent > 1.0)
				{
					this._fullScreenWidth = (int)(this._fullScreenWidth * this.percent);
					this._fullScreenHeight = (int)(this._fullScreenHeight * this.percent);
					resizedHeight = (int)(resizedHeight * this.percent);
				}
				this.resizedfullBmp = Form1.KiResizeImage(bmpSrc2, this._fullScreenWidth, resizedHeight, 0);
				bmpSrc2.Dispose();
			}
			// Disposing the photo releases its file; the previous buffer is replaced here.
			this.fullImage.Dispose();
			if (this.M_map_bufferpicfull != null)
				this.M_map_bufferpicfull.Dispose();
			//上下两张图片修正
			this.M_map_bufferpicfull = this.resizedfullBmp;
			Bitmap topPic = null;
			Bitmap bottomPic = null;
			if (this.radioButton3.Checked)
			{
				// Logo mode: the top crop starts at row 0 and the bottom crop at row 514 (960
				// minus 446), matching the starting bottom offset.
				topPic = Form1.KiCut(this.resizedfullBmp, 0, 0, this._fullScreenWidth, this._fullScreenTopHeight);
				bottomPic = Form1.KiCut(this.resizedfullBmp, this._bottomPicPosX, this._fullScreenTopAcutalHeight - 446, this._fullScreenWidth - this._bottomPicPosX, this._fullScreenBottomHeight);
			}
			else
			{
				// Other modes: the top crop covers rows 446 to 846, and the bottom crop starts at
				// row 960.
				topPic = Form1.KiCut(this.resizedfullBmp, 0, 446, this._fullScreenWidth, this._fullScreenTopHeight);
				bottomPic = Form1.KiCut(this.resizedfullBmp, this._bottomPicPosX, this._fullScreenTopAcutalHeight, this._fullScreenWidth - this._bottomPicPosX, this._fullScreenBottomHeight);
			}
			this.pictureBoxTop.Image = topPic;
			this.pictureBoxBottom.Image = bottomPic;
		}

		private void buttonLoad_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = "c://";
			openFileDialog.Filter = "图像文件|*.jpg;*.gif;*.png;*.bmp|所有文件|*.*";
			openFileDialog.RestoreDirectory = true;
			openFileDialog.FilterIndex = 1;
			// Cancelling leaves the current photo and offsets untouched.
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.fileName = openFileDialog.FileName;
				//设置显示
				this.reloadPic(this.fileName);
			}
		}
		/// <summary>
		/// Paints straight onto the box surface, which the next repaint discards;
		/// pictureBoxTop_MouseUp makes the view persistent. The source rectangle starts delta rows
		/// above the offset position.
		/// </summary>
		private void drawPictureTop()
		{
			Graphics graphics = this.pictureBoxTop.CreateGraphics();
			graphics.DrawImage(this.M_map_bufferpicfull, new Rectangle(0, 0, this.pictureBoxTop.Width, this.pictureBoxTop.Height), new Rectangle(-this.M_int_mxTop, -this.M_int_myTop-m_delta, this.pictureBoxTop.Width, this.pictureBoxTop.Height), GraphicsUnit.Pixel);
			graphics.Dispose();
		}
		/// <summary>
		/// Needs a loaded buffer; its caller checks first. A 640-wide buffer gives a lowest x of 0,
		/// so there is no horizontal travel, and a 1262-row buffer gives a lowest y of -862.
		/// </summary>
		private void setTopPos(Point location)
		{
			this.M_pot_pTop = location;
			this.M_int_maxXTop = this.pictureBoxTop.Width - this.M_map_bufferpicfull.Width;
			this.M_int_maxYTop = this.pictureBoxTop.Height - this.M_map_bufferpicfull.Height;
		}
		private void setBottomPos(Point location)
		{
			if (this.M_map_bufferpicfull != null)
			{
				this.M_pot_pBottom = location;
				this.M_int_maxXBottom = this.pictureBoxBottom.Width - this.M_map_bufferpicfull.Width;
				this.M_int_maxYBottom = this.pictureBoxBottom.Height - this.M_map_bufferpicfull.Height;
			}
		}
		/// <summary>
		/// Both anchors take the same point, so during a drag the bottom area moves by the same
		/// amount as the top.
		/// </summary>
		private void pictureBoxTop_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.M_map_bufferpicfull != null)
			{
				this.setTopPos(e.Location);
				this.setBottomPos(e.Location);
				this.Cursor = Cursors.SizeAll;
			}
		}
		/// <summary>
		/// With preview on, overlays the avatar and topZan images on the box. The avatar moves down
		/// by the delta; topZan stays fixed.
		/// </summary>
		private void DrawAvatarZan()
		{
			Graphics graphics = this.pictureBoxTop.CreateGraphics();
			if (this.checkBoxPreview.Checked)
			{
				graphics.DrawImage(this.topAvatar, 24, 230+m_delta);
				graphics.DrawImage(this.topZan, 460, 64);
			}
			graphics.Dispose();
		}
		private void pictureBoxTop_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.fileName.Length <= 0)
			{
				return;
			}
			if (e.Button == MouseButtons.Left)
			{
				// Moves by the pointer change since the last event, then clamps.
				int dx = e.X - this.M_pot_pTop.X;
				int dy = e.Y - this.M_pot_pTop.Y;
				this.M_int_mxTop += dx;
				this.M_int_myTop += dy;
				// Keeps x between the lowest offset and 0, so the view never passes the buffer's
				// left or right edge.
				this.M_int_mxTop = Math.Min(0, Math.Max(this.M_int_maxXTop, this.M_int_mxTop));
				// Logo mode with a 1262-row buffer: maxY is -862, and adding 418 gives -444. The
				// view can then start at row 444 at most, and 444+400+114+304 reaches the buffer's
				// last row.
				int bottomRange = this.m_middle_gap + this._fullScreenBottomHeight;
				if (this.radioButton3.Checked)
				{
					this.M_int_myTop = Math.Min(0, Math.Max(this.M_int_maxYTop + bottomRange, this.M_int_myTop));
				}
				else
				{
					// Other modes never let the view start above row 446.
					this.M_int_myTop = Math.Min(-446, Math.Max(this.M_int_maxYTop + bottomRange, this.M_int_myTop));
				}
				this.M_pot_pTop = e.Location;
				
				this.drawPictureTop();
				if (this.M_map_bufferpicfull != null)
				{
					DrawAvatarZan();
				}
				// The bottom area follows with the same movement.
				MoveBottomPicture(e);
				return;
			}
			// Any move without the left button restores the cursor.
			this.Cursor = Cursors.Default;
		}
		/// <summary>
		/// Paints the bottom area and, with preview on, white 4-pixel lines that split it into the
		/// 2 by 4 tile layout CutAllPics uses.
		/// </summary>
		private void drawPictureBottom()
		{
			if (this.M_map_bufferpicfull != null)
			{
				Graphics graphics = this.pictureBoxBottom.CreateGraphics();
				
				graphics.DrawImage(this.M_map_bufferpicfull, new Rectangle(0, 0, this.pictureBoxBottom.Width, this.pictureBoxBottom.Height), new Rectangle(-this.M_int_mxBottom, -this.M_int_myBottom, this.pictureBoxBottom.Width, this.pictureBoxBottom.Height), GraphicsUnit.Pixel);

				
				Rectangle[] rects=new Rectangle[]{
				new Rectangle(150, 0, 4, 304),
				new Rectangle(304, 0, 4, 304),
				new Rectangle(458, 0, 4, 304),
				new Rectangle(0,150,612,4)};
				if (this.checkBoxPreview.Checked)
				{
					graphics.FillRectangles(Brushes.White, rects);
				}
				graphics.Dispose();
			}
		}
		private void pictureBoxBottom_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.fileName.Length <= 0)
			{
				return;
			}
			this.setBottomPos(e.Location);
			this.Cursor = Cursors.SizeAll;
		}
		private void MoveBottomPicture(MouseEventArgs e)
		{
			if (this.fileName.Length <= 0)
			{
				return;
			}
			int dx = e.X - this.M_pot_pBottom.X;
			int dy = e.Y - this.M_pot_pBottom.Y;
			this.M_int_mxBottom += dx;
			this.M_int_myBottom += dy;
			// Keeps the bottom area at least 14 columns in from the buffer's left edge, and its
			// right edge 14 columns short of the buffer's.
			this.M_int_mxBottom = Math.Min(-this._bottomPicPosX, Math.Max(this.M_int_maxXBottom + this._bottomPicPosX, this.M_int_mxBottom));
			if (this.radioButton3.Checked)
			{
				// Logo mode: the bottom area starts no higher than row 514 and, with a 1262-row
				// buffer, no lower than row 958 (1262 minus 304).
				this.M_int_myBottom = Math.Min(-_fullScreenTopHeight - m_middle_gap, Math.Max(this.M_int_maxYBottom, this.M_int_myBottom));
			}
			else
			{
				// Other modes: the bottom area starts no higher than row 960.
				this.M_int_myBottom = Math.Min(-846 - m_middle_gap, Math.Max(this.M_int_maxYBottom, this.M_int_myBottom));
			}
			this.drawPictureBottom();
			this.M_pot_pBottom = e.Location;
		}
		private void pictureBoxBottom_MouseMove(object sender, MouseEventArgs e)
		{
		}
		/// <summary>
		/// Writes all output images to currentPath. A PreviewFileName longer than one character
		/// also writes a composed preview to that path.
		/// </summary>
		private void CutAllPics(string PreviewFileName)
		{
			{
				// The 612 by 304 strip is split into four 150-pixel columns at x 0, 154, 308 and
				// 462 and two rows at y 0 and 154, leaving the 4-pixel gaps the preview lines
				// show.
				Bitmap bottomArea = Form1.KiCut(this.M_map_bufferpicfull, -this.M_int_mxBottom, -this.M_int_myBottom, 612, this._fullScreenBottomHeight);
				Bitmap tile1 = Form1.KiCut(bottomArea, 0, 0, 150, 150);
				Bitmap tile2 = Form1.KiCut(bottomArea, 154, 0, 150, 150);
				Bitmap tile3 = Form1.KiCut(bottomArea, 308, 0, 150, 150);
				Bitmap tile4 = Form1.KiCut(bottomArea, 462, 0, 150, 150);
				Bitmap tile5 = Form1.KiCut(bottomArea, 0, 154, 150, 150);
				Bitmap tile6 = Form1.KiCut(bottomArea, 154, 154, 150, 150);
				Bitmap tile7 = Form1.KiCut(bottomArea, 308, 154, 150, 150);
				Bitmap tile8 = Form1.KiCut(bottomArea, 462, 154, 150, 150);
				tile1.Save(Path.Combine(currentPath, "p1.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				tile2.Save(Path.Combine(currentPath, "p2.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				tile3.Save(Path.Combine(currentPath, "p3.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				tile4.Save(Path.Combine(currentPath, "p4.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				tile5.Save(Path.Combine(currentPath, "p5.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				tile6.Save(Path.Combine(currentPath, "p6.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				tile7.Save(Path.Combine(currentPath, "p7.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
				tile8.Save(Path.Combine(currentPath, "p8.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
			}
			//split background
			Bitmap background= null;
			
			if (this.radioButton3.Checked)
			{
				// Logo mode: a white 640 by 960 image, with the logo scaled into the first 446
				// rows, then 514 rows of photo (top view plus gap) from row 446, 960 rows in
				// total.
				background= new Bitmap(640, _fullScreenTopAcutalHeight);
				Graphics graphics = Graphics.FromImage(background);
				Rectangle bgRect = new Rectangle(0, 0, 640, _fullScreenTopAcutalHeight);
				graphics.FillRectangle(Brushes.White, bgRect);
				Bitmap logo = Resources.Logo;
				Rectangle rect = new Rectangle(0, 0, 640, 560 - m_middle_gap);
				graphics.DrawImage(logo, rect);
				Bitmap topPart = Form1.KiCut(this.M_map_bufferpicfull, -this.M_int_mxTop, -this.M_int_myTop, 640, _fullScreenTopHeight + m_middle_gap);
				graphics.DrawImage(topPart, 0, 560 - m_middle_gap);
			}
			else
			{
				// As in logo mode, the 960-row background starts 446 rows (960-400-114) above the top
				// preview's source row and ends with the gap, where the bottom area starts; at the
				// starting offset -446 it begins at the photo's first row.
				background = Form1.KiCut(this.M_map_bufferpicfull, -this.M_int_mxTop, -this.M_int_myTop-(_fullScreenTopAcutalHeight-_fullScreenTopHeight-m_middle_gap), 640, _fullScreenTopAcutalHeight);
			}
			background.Save(Path.Combine(currentPath, "bg.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
			//头像，一般会被覆盖
			Bitmap topView = new Bitmap(this.pictureBoxTop.Width, this.pictureBoxTop.Height);
			Graphics graphics2 = Graphics.FromImage(topView);
			graphics2.DrawImage(this.M_map_bufferpicfull, new Rectangle(0, 0, this.pictureBoxTop.Width, this.pictureBoxTop.Height), new Rectangle(-this.M_int_mxTop, -this.M_int_myTop, this.pictureBoxTop.Width, this.pictureBoxTop.Height), GraphicsUnit.Pixel);
			Bitmap avatar = Form1.KiCut(topView, 24, 230, 140, 140);
			avatar.Save(Path.Combine(currentPath, "avatar.jpg"), System.Drawing.Imaging.ImageFormat.Jpeg);
			if (PreviewFileName.Length > 1)
			{
				// Preview height 818 = 400 + 114 + 304. The top view goes at row 0, the text in
				// the gap, and the tile strip at x 13, row 514.
				Bitmap previewbmp = new Bitmap(640, this._fullScreenBottomHeight + this.m_middle_gap + this._fullScreenTopHeight);
				Graphics g = Graphics.FromImage(previewbmp);
				Rectangle bgRect2 = new Rectangle(0, 0, 640, this._fullScreenBottomHeight + this.m_middle_gap + this._fullScreenTopHeight);
				g.FillRectangle(Brushes.White, bgRect2);
				g.DrawImage(this.M_map_bufferpicfull, new Rectangle(0, 0, this.pictureBoxTop.Width, this.pictureBoxTop.Height), new Rectangle(-this.M_int_mxTop, -this.M_int_myTop, this.pictureBoxTop.Width, this.pictureBoxTop.Height), GraphicsUnit.Pixel);
				
				g.DrawImage(this.topAvatar, 24, 230+m_delta);
				g.DrawImage(this.topZan, 460, 64);
				Font f=new Font("宋体",14);
				Brush brush=new SolidBrush(Color.Red);
				g.DrawString("QQWallMaker",f, brush,10, 420);
				g.DrawString("工具制作",f, brush,10, 450);
				Bitmap bottombmp = new Bitmap(640, this._fullScreenBottomHeight);
				Graphics g2 = Graphics.FromImage(bottombmp);
				g2.DrawImage(this.M_map_bufferpicfull, new Rectangle(0, 0, this.pictureBoxBottom.Width, this.pictureBoxBottom.Height), new Rectangle(-this.M_int_mxBottom, -this.M_int_myBottom, this.pictureBoxBottom.Width, this.pictureBoxBottom.Height), GraphicsUnit.Pixel);
				Rectangle[] rects=new Rectangle[]{
				new Rectangle(150, 0, 4, 304),
				new Rectangle(304, 0, 4, 304),
				new Rectangle(458, 0, 4, 304),
				new Rectangle(0,150,612,4)};
				g2.FillRectangles(Brushes.White, rects);
				g.DrawImage(bottombmp, 13, this.m_middle_gap + this._fullScreenTopHeight);
				previewbmp.Save(PreviewFileName, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
		}
		/// <summary>
		/// Random.Next excludes maxValue, so (1, 10) yields 1 to 9.
		/// </summary>
		public int getRandomNum(int minValue, int maxValue)
		{
			Random rand = new Random(unchecked((int)DateTime.Now.Ticks));
			return rand.Next(minValue, maxValue);
		}
		private void buttonCutPic_Click(object sender, EventArgs e)
		{
			if (this.M_map_bufferpicfull == null)
			{
				MessageBox.Show("请先选择一张合适的图片");
				return;
			}
			CutAllPics("");
			// About one call in nine (value 3) runs the export flow and opens a web page instead
			// of the output folder.
			if (getRandomNum(1, 10) == 3)
			{
				MessageBox.Show("这张照片墙不错哦，发到论坛上和大家一起分享吧！选一个分类吧，我们会帮你自动打包");
				buttonExport_Click(null,null);
				Process.Start("http://www.talnevan.example/qqwallmaker/bbs/");
				return;
			}
			MessageBox.Show("全屏幕照片墙切割完成，图片在本程序输出目录下，背景名为bg.jpg,头像为avatar.jpg,其他名字为p1-p8.jpg 不同型号的手机QQ用户上传照片时可能需要倒序上传，具体情况请自己百度或访问我们论坛。");
			Process.Start(currentPath);			
		}
		/// <summary>
		/// Normal mode fixes percent at 1.0; the new layout applies at the next load or refresh.
		/// </summary>
		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton1.Checked)
			{
				this.comboBoxRatio.Visible = false;
				this.percent = 1.0;
				this.richTextBox1.Text = "普通模式：普通模式适合于照片上方有空余的“通常不显示部分”（即照片本身上方有45%的空余部分，平时不显示），一般用于事先已经调整完善的照片。";
			}
		}
		private bool checkPercent()
		{
			string text = this.comboBoxRatio.Text;
			// Text that is no number, or a value outside 1.0–2.0, resets percent to 1.0 and returns
			// false. A new percent takes effect only at the next reloadPic.
			double num;
			if (!double.TryParse(text, out num) || num < 1.0 || num > 2.0)
			{
				MessageBox.Show("请输入一个1到2之间的小数");
				this.percent = 1.0;
				return false;
			}
			this.percent = num;
			return true;
		}
		/// <summary>
		/// Validates the combo text at once, falling back to 1.0 on bad input.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButton2.Checked)
			{
				this.checkPercent();
				this.comboBoxRatio.Visible = true;
				this.richTextBox1.Text = "放大模式：放大模式会将照片适当放大，从而让用户可以调节图片显示的位置（放大比例建议输入一个1.1-2之间的倍数），试试看哪个比例适合你的照片吧。缺点是图片本身尺寸比较小的话，也许图像质量会低一些哦。注意!更改倍数后需要重新选择图片或刷新图片。";
			}
		}
		/// <summary>
		/// Shared by the click and checked-changed handlers of radioButton3.
		/// </summary>
		private void setTextLogoMode()
		{
			if (this.radioButton3.Checked)
			{
				this.percent = 1.0;
				this.comboBoxRatio.Visible = false;
				this.richTextBox1.Text = "新手模式：该模式又称为logo模式，不需要照片本身上方留有空余，照片的“通常不显示部分”会用我们的Logo填充，照片的其余部分会从最上方开始出现在右边的预览图中，请自由调节吧。如果你是不太熟悉该怎么制作全屏的QQ名片照片墙的新手，就使用这个模式试试。";
			}
		}
		private void radioButton3_CheckedChanged(object sender, EventArgs e)
		{
			setTextLogoMode();
		}
		/// <summary>
		/// Acts only in zoom mode; the value applies at the next reload.
		/// </summary>
		private void comboBoxRatio_SelectedValueChanged(object sender, EventArgs e)
		{
			if (this.radioButton2.Checked)
			{
				this.checkPercent();
			}
		}
		/// <summary>
		/// Reloads from disk so a changed mode, percent or delta is applied.
		/// </summary>
		private void buttonRefresh_Click(object sender, EventArgs e)
		{
			if (this.fileName.Length == 0)
			{
				MessageBox.Show("没有选择图片！无法刷新。");
				return;
			}
			this.reloadPic(this.fileName);
		}
		/// <summary>
		/// The first line of setting.ini, read from the working directory, becomes the output
		/// folder. A missing or empty file keeps the startup folder, and any read error is ignored.
		/// </summary>
		private void LoadOutputFolder()
		{
			try
			{
				StreamReader sr = new StreamReader("setting.ini");
				String line;
				if ((line = sr.ReadLine()) != null)
				{
					currentPath = line;
				}
				sr.Close();
			}
			catch (Exception e) { }
		}
		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("http://www.talnevan.example/qqwallmaker/bbs/");
		}
		private void radioButton3_Click(object sender, EventArgs e)
		{
			setTextLogoMode();
		}
		private void buttonExport_Click(object sender, EventArgs e)
		{
			if (this.M_map_bufferpicfull == null)
			{
				MessageBox.Show("请先选择一张合适的图片");
				return;
			}
			//加上文件名标记
			FormCategory fc = new FormCategory();
			fc.ShowDialog();
			// An empty category ends the export with nothing written.
			if (fc.fileCategory.Length<1)
			{
				return;
			}
			string tempFilename = fc.filePrefix+fc.fileCategory;
			
			string tempZip = Path.Combine(uploadPath, tempFilename + ".zip");
			string tempPreview = Path.Combine(uploadPath, tempFilename + ".jpg");
			// Cuts first so the ten files zipped below are current; each is stored under its bare
			// name.
			CutAllPics(tempPreview);
			ZipFile z = ZipFile.Create(tempZip);
			z.BeginUpdate();
			z.Add(Path.Combine(currentPath, "p1.jpg"), "p1.jpg");
			z.Add(Path.Combine(currentPath, "p2.jpg"), "p2.jpg");
			z.Add(Path.Combine(currentPath, "p3.jpg"), "p3.jpg");
			z.Add(Path.Combine(currentPath, "p4.jpg"), "p4.jpg");
			z.Add(Path.Combine(currentPath, "p5.jpg"),"p5.jpg");
			z.Add(Path.Combine(currentPath, "p6.jpg"), "p6.jpg");
			z.Add(Path.Combine(currentPath, "p7.jpg"),"p7.jpg");
			z.Add(Path.Combine(currentPath, "p8.jpg"), "p8.jpg");
			z.Add(Path.Combine(currentPath, "bg.jpg"), "bg.jpg");
			z.Add(Path.Combine(currentPath, "avatar.jpg"), "avatar.jpg");
			z.CommitUpdate();
			z.Close();
			MessageBox.Show("打包完成，图片在本程序的upload目录下");
			Process.Start(uploadPath);

		}
		private void pictureBoxTop_Paint(object sender, PaintEventArgs e)
		{

		}
		private void Form2_Paint(object sender, PaintEventArgs e)
		{
		}
		private void pictureBoxBottom_Paint(object sender, PaintEventArgs e)
		{

		}
		/// <summary>
		/// Renders both views into tempTop and tempBottom and assigns them as Image, so the dragged
		/// result survives repaints, unlike the CreateGraphics drawings.
		/// </summary>
		private void pictureBoxTop_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.M_map_bufferpicfull == null)
			{
				return;
			}
			Graphics graphics = Graphics.FromImage(tempTop);
			graphics.DrawImage(this.M_map_bufferpicfull, new Rectangle(0, 0, this.pictureBoxTop.Width, this.pictureBoxTop.Height), new Rectangle(-this.M_int_mxTop, -this.M_int_myTop-m_delta, this.pictureBoxTop.Width, this.pictureBoxTop.Height), GraphicsUnit.Pixel);
			if (this.checkBoxPreview.Checked)
			{
				graphics.DrawImage(this.topAvatar, 24, 230 + m_delta);
				graphics.DrawImage(this.topZan, 460, 64);
			}
			this.pictureBoxTop.Image = this.tempTop;
			Graphics graphics2 = Graphics.FromImage(tempBottom);
			graphics2.DrawImage(this.M_map_bufferpicfull, new Rectangle(0, 0, this.pictureBoxBottom.Width, this.pictureBoxBottom.Height), new Rectangle(-this.M_int_mxBottom, -this.M_int_myBottom, this.pictureBoxBottom.Width, this.pictureBoxBottom.Height), GraphicsUnit.Pixel);
			Rectangle[] rects = new Rectangle[]{
				new Rectangle(150, 0, 4, 304),
				new Rectangle(304, 0, 4, 304),
				new Rectangle(458, 0, 4, 304),
				new Rectangle(0,150,612,4)};
			if (this.checkBoxPreview.Checked)
			{
				graphics2.FillRectangles(Brushes.White, rects);
			}
			graphics.Dispose();
			graphics2.Dispose();
			this.pictureBoxBottom.Image = this.tempBottom;

		}
		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Process.Start("https://donate.talnevan.example/");
		}

		/// <summary>
		/// Later cuts use the dialog's folder as the output folder; uploadPath keeps its earlier
		/// value.
		/// </summary>
		private void buttonSetting_Click(object sender, EventArgs e)
		{
			FormSetting formSetting = new FormSetting();
			formSetting.ShowDialog();
			currentPath = formSetting.outputFolder;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout and event wiring. Form2_Load later overrides the picture box positions
		/// and sizes and the form size.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
			this.buttonLoad = new System.Windows.Forms.Button();
			this.pictureBoxBottom = new System.Windows.Forms.PictureBox();
			this.pictureBoxTop = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.buttonCutPic = new System.Windows.Forms.Button();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxRatio = new System.Windows.Forms.ComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.buttonRefresh = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.webBrowser2 = new System.Windows.Forms.WebBrowser();
			this.checkBoxPreview = new System.Windows.Forms.CheckBox();
			this.buttonExport = new System.Windows.Forms.Button();
			this.textBoxDelta = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.buttonSetting = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).BeginInit();
			this.SuspendLayout();
			// 
			// buttonLoad
			// 
			this.buttonLoad.Location = new System.Drawing.Point(1, 58);
			this.buttonLoad.Name = "buttonLoad";
			this.buttonLoad.Size = new System.Drawing.Size(119, 40);
			this.buttonLoad.TabIndex = 1;
			this.buttonLoad.Text = "选择图片";
			this.buttonLoad.UseVisualStyleBackColor = true;
			this.buttonLoad.Click += new System.EventHandler(this.buttonLoad_Click);
			// 
			// pictureBoxBottom
			// 
			this.pictureBoxBottom.BackColor = System.Drawing.Color.White;
			this.pictureBoxBottom.Location = new System.Drawing.Point(349, 526);
			this.pictureBoxBottom.Name = "pictureBoxBottom";
			this.pictureBoxBottom.Size = new System.Drawing.Size(612, 304);
			this.pictureBoxBottom.TabIndex = 2;
			this.pictureBoxBottom.TabStop = false;
			this.pictureBoxBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxBottom_MouseMove);
			this.pictureBoxBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxBottom_MouseDown);
			this.pictureBoxBottom.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxBottom_Paint);
			// 
			// pictureBoxTop
			// 
			this.pictureBoxTop.BackColor = System.Drawing.Color.White;
			this.pictureBoxTop.Location = new System.Drawing.Point(335, 0);
			this.pictureBoxTop.Name = "pictureBoxTop";
			this.pictureBoxTop.Size = new System.Drawing.Size(640, 400);
			this.pictureBoxTop.TabIndex = 3;
			this.pictureBoxTop.TabStop = false;
			this.pictureBoxTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTop_MouseMove);
			this.pictureBoxTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTop_MouseDown);
			this.pictureBoxTop.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxTop_Paint);
			this.pictureBoxTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTop_MouseUp);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 484);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "1.选择一个模式";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 498);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(168, 13);
			this.label2.TabIndex = 5;
			this.label2.Text = "2.点击“选择图片”来选一张图片";
			// 
			// buttonCutPic
			// 
			this.buttonCutPic.Location = new System.Drawing.Point(1, 122);
			this.buttonCutPic.Name = "buttonCutPic";
			this.buttonCutPic.Size = new System.Drawing.Size(119, 40);
			this.buttonCutPic.TabIndex = 6;
			this.buttonCutPic.Text = "切割图片";
			this.buttonCutPic.UseVisualStyleBackColor = true;
			this.buttonCutPic.Click += new System.EventHandler(this.buttonCutPic_Click);
			// 
			// radioButton1
			// 
			this.radioButton1.AutoSize = true;
			this.radioButton1.Location = new System.Drawing.Point(1, 180);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(73, 17);
			this.radioButton1.TabIndex = 7;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "普通模式";
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton2
			// 
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(1, 205);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(73, 17);
			this.radioButton2.TabIndex = 8;
			this.radioButton2.TabStop = true;
			this.radioButton2.Text = "放大模式";
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			// 
			// radioButton3
			// 
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(1, 232);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(121, 17);
			this.radioButton3.TabIndex = 9;
			this.radioButton3.TabStop = true;
			this.radioButton3.Text = "新手模式（推荐）";
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.Click += new System.EventHandler(this.radioButton3_Click);
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			// 
			// richTextBox1
			// 
			this.richTextBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.richTextBox1.Location = new System.Drawing.Point(1, 260);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.Size = new System.Drawing.Size(300, 200);
			this.richTextBox1.TabIndex = 10;
			this.richTextBox1.Text = "QQ照片墙的背景图分为上下两个部分，默认只能看到下半部分（就是右边上面的那个预览图），上半部分必须在QQ中往下拉才能看到（我们在这里称为“通常不显示部分”），但上半部分又是必须存在的，因此导入照片后你会发现照片上方不在预览图内，甚至脑袋被切掉的现象。为了方便大家，我们给出3种调整模式，在使用全屏切割前请先选一种模式，再按“选择图片”按钮。 ";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 515);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(196, 13);
			this.label3.TabIndex = 11;
			this.label3.Text = "3.用鼠标拖动右边上方的预览图调整";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 531);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(122, 13);
			this.label4.TabIndex = 12;
			this.label4.Text = "4.点击\"切割图片\"完成";
			// 
			// comboBoxRatio
			// 
			this.comboBoxRatio.FormattingEnabled = true;
			this.comboBoxRatio.Items.AddRange(new object[] {
			"1.1",
			"1.3",
			"1.5",
			"1.7"});
			this.comboBoxRatio.Location = new System.Drawing.Point(155, 205);
			this.comboBoxRatio.Name = "comboBoxRatio";
			this.comboBoxRatio.Size = new System.Drawing.Size(93, 21);
			this.comboBoxRatio.TabIndex = 13;
			this.comboBoxRatio.SelectedValueChanged += new System.EventHandler(this.comboBoxRatio_SelectedValueChanged);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(88, 207);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(58, 13);
			this.label5.TabIndex = 14;
			this.label5.Text = "放大倍数:";
			// 
			// buttonRefresh
			// 
			this.buttonRefresh.Location = new System.Drawing.Point(188, 234);
			this.buttonRefresh.Margin = new System.Windows.Forms.Padding(2, 3, 2, 3);
			this.buttonRefresh.Name = "buttonRefresh";
			this.buttonRefresh.Size = new System.Drawing.Size(56, 20);
			this.buttonRefresh.TabIndex = 15;
			this.buttonRefresh.Text = "刷新";
			this.buttonRefresh.UseVisualStyleBackColor = true;
			this.buttonRefresh.Click += new System.EventHandler(this.buttonRefresh_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.AutoSize = true;
			this.linkLabel1.Location = new System.Drawing.Point(-2, 32);
			this.linkLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(259, 13);
			this.linkLabel1.TabIndex = 16;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "点击访问官方论坛，得到或分享精美照片墙图片";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(15, 466);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(67, 13);
			this.label6.TabIndex = 17;
			this.label6.Text = "使用方法：";
			// 
			// webBrowser2
			// 
			this.webBrowser2.Location = new System.Drawing.Point(1, 577);
			this.webBrowser2.MinimumSize = new System.Drawing.Size(20, 20);
			this.webBrowser2.Name = "webBrowser2";
			this.webBrowser2.Size = new System.Drawing.Size(300, 250);
			this.webBrowser2.TabIndex = 19;
			this.webBrowser2.Url = new System.Uri("", System.UriKind.Relative);
			// 
			// checkBoxPreview
			// 
			this.checkBoxPreview.AutoSize = true;
			this.checkBoxPreview.Checked = true;
			this.checkBoxPreview.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxPreview.Location = new System.Drawing.Point(146, 93);
			this.checkBoxPreview.Name = "checkBoxPreview";
			this.checkBoxPreview.Size = new System.Drawing.Size(98, 17);
			this.checkBoxPreview.TabIndex = 20;
			this.checkBoxPreview.Text = "预览最后效果";
			this.checkBoxPreview.UseVisualStyleBackColor = true;
			// 
			// buttonExport
			// 
			this.buttonExport.Location = new System.Drawing.Point(143, 58);
			this.buttonExport.Name = "buttonExport";
			this.buttonExport.Size = new System.Drawing.Size(101, 29);
			this.buttonExport.TabIndex = 21;
			this.buttonExport.Text = "导出上传发布包";
			this.buttonExport.UseVisualStyleBackColor = true;
			this.buttonExport.Click += new System.EventHandler(this.buttonExport_Click);
			// 
			// textBoxDelta
			// 
			this.textBoxDelta.Location = new System.Drawing.Point(263, 119);
			this.textBoxDelta.Name = "textBoxDelta";
			this.textBoxDelta.Size = new System.Drawing.Size(38, 20);
			this.textBoxDelta.TabIndex = 22;
			this.textBoxDelta.Text = "74";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(144, 123);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(103, 13);
			this.label7.TabIndex = 23;
			this.label7.Text = "间隔偏移量调整：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(123, 149);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(194, 13);
			this.label8.TabIndex = 24;
			this.label8.Text = "QQ 2.1.5版之后，上下图片间隔变大";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(124, 164);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(187, 13);
			this.label9.TabIndex = 25;
			this.label9.Text = "默认为偏移74，会被个人描述影响";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(123, 181);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(139, 13);
			this.label10.TabIndex = 26;
			this.label10.Text = "有个人描述的请自己调整";
			// 
			// linkLabel2
			// 
			this.linkLabel2.AutoSize = true;
			this.linkLabel2.Location = new System.Drawing.Point(529, 447);
			this.linkLabel2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(469, 13);
			this.linkLabel2.TabIndex = 28;
			this.linkLabel2.TabStop = true;
			this.linkLabel2.Text = "点击这里支持作者，捐款到支付宝凑齐买安卓手机的钱，方便作者开发测试  (捐1元即可)";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// buttonSetting
			// 
			this.buttonSetting.Location = new System.Drawing.Point(263, 231);
			this.buttonSetting.Name = "buttonSetting";
			this.buttonSetting.Size = new System.Drawing.Size(64, 25);
			this.buttonSetting.TabIndex = 29;
			this.buttonSetting.Text = "其他设置";
			this.buttonSetting.UseVisualStyleBackColor = true;
			this.buttonSetting.Click += new System.EventHandler(this.buttonSetting_Click);
			// 
			// Form2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1132, 869);
			this.Controls.Add(this.buttonSetting);
			this.Controls.Add(this.linkLabel2);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.textBoxDelta);
			this.Controls.Add(this.buttonExport);
			this.Controls.Add(this.checkBoxPreview);
			this.Controls.Add(this.webBrowser2);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.buttonRefresh);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.comboBoxRatio);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.radioButton3);
			this.Controls.Add(this.radioButton2);
			this.Controls.Add(this.radioButton1);
			this.Controls.Add(this.buttonCutPic);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBoxTop);
			this.Controls.Add(this.pictureBoxBottom);
			this.Controls.Add(this.buttonLoad);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "全屏QQ照片墙制作 - www.talnevan.example/qqwallmaker 可合作软件加链接 support@talnevan.example";
			this.Load += new System.EventHandler(this.Form2_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form2_Paint);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxBottom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxTop)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
