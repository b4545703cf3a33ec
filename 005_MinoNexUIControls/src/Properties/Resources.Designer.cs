namespace MinoNex.UI.Controls.Properties
{
	using System.Globalization;
	using System.Resources;

	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
					resourceMan = new ResourceManager("MinoNex.UI.Controls.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string HelpMissing
		{
			get { return ResourceManager.GetString("HelpMissing", resourceCulture); }
		}
	}
}
