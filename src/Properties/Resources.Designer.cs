using System.Drawing;
using System.Resources;
namespace qqcut.Properties
{
	/// <summary>
	/// Strongly typed access to the pictures in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("qqcut.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}
		internal static Bitmap avatar
		{
			get { return (Bitmap)ResourceManager.GetObject("avatar"); }
		}
		internal static Bitmap Zan
		{
			get { return (Bitmap)ResourceManager.GetObject("Zan"); }
		}
		internal static Bitmap Logo
		{
			get { return (Bitmap)ResourceManager.GetObject("Logo"); }
		}
	}
}
