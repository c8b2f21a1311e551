/*
 * Entry point: runs Form2 with visual styles on an STA thread until it closes.
 */
using System;
using System.Windows.Forms;
namespace qqcut
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new Form2());
		}
	}
}
