using System.Collections.Generic;

namespace WeldeVia
{
	//The bulk being prepared: the accounts it is sent from and how many messages go out before the next account takes over.
	public class Bulk
	{

		#region " Properties "
		private List<WhatsAppWebView> _Instances;
		public List<WhatsAppWebView> Instances
		{
			get
			{
				return _Instances;
			}
			set
			{
				_Instances = value;
			}
		}

		private int _SwitchAfter;
		public int SwitchAfter
		{
			get
			{
				return _SwitchAfter;
			}
			set
			{
				_SwitchAfter = value;
			}
		}
		#endregion
	}
}
