using System;
using System.Windows.Forms;

namespace WeldeVia
{
	public static class Program
	{

		//Each argument is an account name; the first is the default account.
		//What the dialog hands to the current bulk goes to standard output, for the part that sends.
		[STAThread]
		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				Console.Error.WriteLine("Usage: WeldeVia.exe ACCOUNT [ACCOUNT ...]");
				return 1;
			}
			foreach (string name in args)
			{
				WhatsAppWebView instance = new WhatsAppWebView();
				instance.AccountName = name;
				WhatsappBulkSenderModule.WhatsAppInstances.Add(instance);
			}
			WhatsappBulkSenderModule.DefaultWhatsAppInstance = WhatsappBulkSenderModule.WhatsAppInstances[0];
			WhatsappBulkSenderModule.CurrentBulk = new Bulk();
			Application.EnableVisualStyles();
			DialogResult result = new FrmSendOption().ShowDialog();
			Console.WriteLine(result);
			if (result == DialogResult.OK)
			{
				foreach (WhatsAppWebView instance in WhatsappBulkSenderModule.CurrentBulk.Instances)
				{
					Console.WriteLine(instance.AccountName);
				}
				Console.WriteLine(WhatsappBulkSenderModule.CurrentBulk.SwitchAfter);
			}
			return 0;
		}
	}
}
