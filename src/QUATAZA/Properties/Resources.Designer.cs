namespace QUATAZA.Properties
{
	/// <summary>
	/// Strongly typed access to Resources.resx: the images of the title-bar buttons, the
	/// Program button and the form backgrounds of each mode.
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;
		private static System.Globalization.CultureInfo resourceCulture;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new System.Resources.ResourceManager("QUATAZA.Properties.Resources", typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap minimize
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("minimize", resourceCulture); }
		}

		internal static System.Drawing.Bitmap minimizeRev
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("minimizeRev", resourceCulture); }
		}

		internal static System.Drawing.Bitmap button_image_n_22
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_image_n_22", resourceCulture); }
		}

		internal static System.Drawing.Bitmap button_image_d_28
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("button_image_d_28", resourceCulture); }
		}

		internal static System.Drawing.Bitmap question
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("question", resourceCulture); }
		}

		internal static System.Drawing.Bitmap questionRev
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("questionRev", resourceCulture); }
		}

		internal static System.Drawing.Bitmap RedX
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RedX", resourceCulture); }
		}

		internal static System.Drawing.Bitmap RedXRev
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("RedXRev", resourceCulture); }
		}

		internal static System.Drawing.Bitmap quataZaG_AMWOM
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("quataZaG_AMWOM", resourceCulture); }
		}

		internal static System.Drawing.Bitmap quataZaG_AMWM
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("quataZaG_AMWM", resourceCulture); }
		}

		internal static System.Drawing.Bitmap quataZaG_RM
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("quataZaG_RM", resourceCulture); }
		}

		internal static System.Drawing.Bitmap quataZaG_TR
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("quataZaG_TR", resourceCulture); }
		}
	}
}
