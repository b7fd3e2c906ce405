/*
 * Process-wide static state: a list of WhatsAppWebView instances, a settable default instance and
 * a settable current Bulk, all visible to every caller.
 */
using System.Collections.Generic;

namespace WeldeVia
{
	public static class WhatsappBulkSenderModule
	{

		#region " Properties "
		/// <summary>
		/// The list is created once and handed out by reference, so callers add to it and clear it
		/// in place.
		/// </summary>
		private static List<WhatsAppWebView> _WhatsAppInstances = new List<WhatsAppWebView>();
		public static List<WhatsAppWebView> WhatsAppInstances
		{
			get
			{
				return _WhatsAppInstances;
			}
		}

		private static WhatsAppWebView _DefaultWhatsAppInstance;
		public static WhatsAppWebView DefaultWhatsAppInstance
		{
			get
			{
				return _DefaultWhatsAppInstance;
			}
			set
			{
				_DefaultWhatsAppInstance = value;
			}
		}

		private static Bulk _CurrentBulk;
		public static Bulk CurrentBulk
		{
			get
			{
				return _CurrentBulk;
			}
			set
			{
				_CurrentBulk = value;
			}
		}
		#endregion
	}
}
