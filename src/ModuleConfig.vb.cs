/*
 * Holds the application title as a read-only static value shared program-wide.
 */
namespace WeldeVia
{
	public static class ModuleConfig
	{

		#region " Properties "
		private static string _ApplicationTitle = "Bulk Sender";
		public static string ApplicationTitle
		{
			get
			{
				return _ApplicationTitle;
			}
		}
		#endregion
	}
}
