namespace WeldeVia
{
	//One account that the program can send from. Only its name is part of this project:
	//the web session behind the account is not.
	public class WhatsAppWebView
	{

		#region " Properties "
		private string _AccountName;
		public string AccountName
		{
			get
			{
				return _AccountName;
			}
			set
			{
				_AccountName = value;
			}
		}
		#endregion
	}
}
