using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using qqcut;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Opens Form2 as Program does, in a new working folder whose setting.ini names a new output
/// folder, and reaches its controls and private handlers.
/// </summary>
class Window
{
	public readonly string Work;
	public readonly string Output;
	public readonly Form2 Form;

	/// <summary>
	/// With a working folder given, it starts again there and keeps its setting.ini.
	/// </summary>
	public Window(string work = null)
	{
		Work = work ?? Path.Combine(Path.GetTempPath(), "qqcut-" + Guid.NewGuid().ToString("N"));
		Output = Path.Combine(Work, "out");
		Directory.CreateDirectory(Output);
		Directory.SetCurrentDirectory(Work);
		if (work == null)
			File.WriteAllText("setting.ini", Output + "\n");
		Form = new Form2();
		Form.Show();
		Application.DoEvents();
	}

	public T Control<T>(string name) where T : Control
	{
		return (T)Form.Controls[name];
	}

	public T Field<T>(string name)
	{
		return (T)typeof(Form2).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
	}

	public void Call(string method, params object[] args)
	{
		try
		{
			typeof(Form2).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);
		}
		catch (TargetInvocationException e)
		{
			throw e.InnerException;
		}
	}

	/// <summary>
	/// Loads a picture as the load button does after its file dialog: fileName, then reloadPic.
	/// </summary>
	public void Load(string mode, int width, int height)
	{
		Control<RadioButton>(mode).PerformClick();
		string file = Picture(width, height);
		typeof(Form2).GetField("fileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, file);
		Call("reloadPic", file);
	}

	/// <summary>
	/// A picture of 50-pixel bands: red steps with the row band, green with the column band.
	/// </summary>
	public string Picture(int width, int height)
	{
		Bitmap b = new Bitmap(width, height);
		for (int y = 0; y < height; y++)
			for (int x = 0; x < width; x++)
				b.SetPixel(x, y, Color.FromArgb(y / 50 * 37 % 200 + 40, x / 50 * 53 % 200 + 40, 200));
		string file = Path.Combine(Work, "photo" + width + "x" + height + ".png");
		b.Save(file);
		return file;
	}

	/// <summary>
	/// Cuts as the cut button does; it ends by opening a folder or the forum, which Mono can't.
	/// </summary>
	public void Cut()
	{
		using (new Dialogs())
			Assert.Throws<System.ComponentModel.Win32Exception>(() => Control<Button>("buttonCutPic").PerformClick());
	}

	public void Drag(int fromX, int fromY, int toX, int toY)
	{
		Call("pictureBoxTop_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, fromX, fromY, 0));
		Call("pictureBoxTop_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, toX, toY, 0));
		Call("pictureBoxTop_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, toX, toY, 0));
	}

	public Bitmap OutputPicture(string name)
	{
		return new Bitmap(Path.Combine(Output, name));
	}

	/// <summary>
	/// Asserts that the w x h area of actual at (ax, ay) shows what expected shows at (ex, ey), at
	/// every tenth pixel whose 17-pixel square in expected is one colour (JPEG blurs the edges).
	/// </summary>
	public static void AssertShows(Image expected, int ex, int ey, Bitmap actual, int ax, int ay, int w, int h)
	{
		Bitmap e = new Bitmap(expected);
		int compared = 0;
		for (int y = 8; y < h - 8; y += 10)
			for (int x = 8; x < w - 8; x += 10)
			{
				Color c = e.GetPixel(ex + x, ey + y);
				if (e.GetPixel(ex + x - 8, ey + y - 8) != c || e.GetPixel(ex + x + 8, ey + y + 8) != c || e.GetPixel(ex + x - 8, ey + y + 8) != c || e.GetPixel(ex + x + 8, ey + y - 8) != c)
					continue;
				Color a = actual.GetPixel(ax + x, ay + y);
				Assert.True(Math.Abs(a.R - c.R) < 20 && Math.Abs(a.G - c.G) < 20 && Math.Abs(a.B - c.B) < 20, $"at {x},{y}: {a} where {c} is shown");
				compared++;
			}
		Assert.True(compared > w * h / 500, "too few pixels compared");
	}
}

/// <summary>
/// Answers each modal window that opens while it lives: a message box is closed and its text
/// kept; any other dialog is handed to Answer, which closes it by default.
/// </summary>
class Dialogs : IDisposable
{
	public readonly List<string> Messages = new List<string>();
	public Action<Form> Answer = f => f.Close();
	readonly HashSet<Form> seen = new HashSet<Form>();
	readonly Timer timer = new Timer { Interval = 50 };

	public Dialogs()
	{
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
			{
				FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				if (text != null)
				{
					Messages.Add((string)text.GetValue(f));
					f.Close();
				}
				else
				{
					Answer(f);
				}
			}
		};
		timer.Start();
	}

	public void Dispose()
	{
		timer.Dispose();
	}
}
