using System.Drawing;
using System.Globalization;
using System.Resources;
namespace qqcut.Properties
{
	/// <summary>
	/// Strongly typed access to the pictures in Resources.resx.
	/// </summary>
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;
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
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}
		internal static Bitmap avatar
		{
			get { return (Bitmap)ResourceManager.GetObject("avatar", resourceCulture); }
		}
		internal static Bitmap Zan
		{
			get { return (Bitmap)ResourceManager.GetObject("Zan", resourceCulture); }
		}
		internal static Bitmap Logo
		{
			get { return (Bitmap)ResourceManager.GetObject("Logo", resourceCulture); }
		}
	}
}
