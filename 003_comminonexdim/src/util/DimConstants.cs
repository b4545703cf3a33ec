namespace com.minonex.dim.util
{
	/// <summary>
	/// Values shared by the DIM classes.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	public class DimConstants
	{
		/// <summary>
		/// The default name of a configuration set (none).
		/// </summary>
		public static string CONFIGURATION_SET_NAME_DEFAULT_VALUE;
	}
}
