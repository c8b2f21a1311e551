/*
 * Tests the settings dialog through Form2's settings button: which folder it opens on, and how OK
 * and a plain close affect Form2's currentPath and setting.ini. It also checks that a restart in
 * the same working folder cuts into the chosen folder.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

public class SettingTests
{
	[Fact]
	public void OkKeepsTheChosenFolderForThisAndTheNextStart()
	{
		Window w = new Window();
		string chosen = Path.Combine(w.Work, "chosen");
		Directory.CreateDirectory(chosen);
		string shown = null;
		using (Dialogs d = new Dialogs())
		{
			d.Answer = f =>
			{
				shown = f.Controls["textBoxFolder"].Text;
				f.Controls["textBoxFolder"].Text = chosen;
				((Button)f.Controls["buttonOK"]).PerformClick();
			};
			w.Control<Button>("buttonSetting").PerformClick();
		}
		Assert.Equal(w.Output, shown);
		Assert.Equal(chosen, w.Field<string>("currentPath"));
		Assert.Equal(chosen, File.ReadAllLines(Path.Combine(w.Work, "setting.ini"))[0]);

		// Passing the working folder keeps setting.ini, so this Form2 starts on the chosen folder.
		Window again = new Window(w.Work);
		again.Load("radioButton3", 800, 1262);
		again.Cut();
		Assert.True(File.Exists(Path.Combine(chosen, "p1.jpg")));
	}

	[Fact]
	public void ClosedWithoutOkKeepsTheFolderInForce()
	{
		Window w = new Window();
		using (new Dialogs())
			w.Control<Button>("buttonSetting").PerformClick();
		Assert.Equal(w.Output, w.Field<string>("currentPath"));
		// Still the single line that Window wrote before starting.
		Assert.Equal(new[] { w.Output }, File.ReadAllLines(Path.Combine(w.Work, "setting.ini")));
	}
}
