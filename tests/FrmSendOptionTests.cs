/*
 * Drives the send-option dialog end to end. Each test queues a timer that finds the dialog once
 * Program.Main starts its message loop, then sets the dialog's controls and clicks a button.
 * Console output is captured and compared line by line. The static module state left behind, such
 * as CurrentBulk and DefaultWhatsAppInstance, is checked afterwards. Because that state outlives
 * each test, Run clears the instance list before every start.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace WeldeVia.Tests
{
	//Each test starts the program through Program.Main and answers the dialog as it opens.
	public class FrmSendOptionTests
	{
		/// <summary>
		/// Polls the open forms every 50 ms on the UI thread and runs act on the first match. The
		/// timer stops before act because act can open a modal box, and the next tick would
		/// otherwise run act again.
		/// </summary>
		private static void WhenOpen(Func<Form, bool> match, Action<Form> act)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += (sender, e) =>
			{
				foreach (Form form in Application.OpenForms)
				{
					if (match(form))
					{
						timer.Stop();
						act(form);
						return;
					}
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Restores the real console in finally even when Main fails the assertion. It then turns
		/// CRLF into LF so expected strings can use \n.
		/// </summary>
		private static string Run(Action<FrmSendOption> answer, params string[] names)
		{
			WhatsappBulkSenderModule.WhatsAppInstances.Clear();
			WhenOpen(form => form is FrmSendOption, form => answer((FrmSendOption)form));
			TextWriter stdout = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				Assert.Equal(0, Program.Main(names));
			}
			finally
			{
				Console.SetOut(stdout);
			}
			return output.ToString().Replace("\r\n", "\n");
		}

		[Fact]
		public void OpeningListsEveryAccountInOrder()
		{
			string listed = null;
			Run(dialog =>
			{
				listed = string.Join(",", dialog.CheckedListBox1.Items.Cast<object>().Select(item => item.ToString()));
				dialog.BtnCancel.PerformClick();
			}, "Alice", "Bob", "Carol");
			Assert.Equal("Alice,Bob,Carol", listed);
		}

		[Fact]
		public void OkOnTheDefaultAccountSendsFromItAlone()
		{
			string output = Run(dialog => dialog.BtnOk.PerformClick(), "Alice", "Bob");
			Assert.Equal("OK\nAlice\n1\n", output);
			Assert.Same(WhatsappBulkSenderModule.DefaultWhatsAppInstance, Assert.Single(WhatsappBulkSenderModule.CurrentBulk.Instances));
		}

		[Fact]
		public void RotationTakesTheCheckedAccountsInListOrder()
		{
			string output = Run(dialog =>
			{
				dialog.RadioBtnRotAcc.Checked = true;
				dialog.CheckedListBox1.SetItemChecked(2, true);
				dialog.CheckedListBox1.SetItemChecked(0, true);
				dialog.NumericUpDown1.Value = 7;
				dialog.BtnOk.PerformClick();
			}, "Alice", "Bob", "Carol");
			// The accounts were checked as 2 then 0, yet the output lists Alice before Carol, so
			// the result follows list order, not click order.
			Assert.Equal("OK\nAlice\nCarol\n7\n", output);
		}

		[Fact]
		public void RotationWithNoneCheckedAsksForAnAccountAndStaysOpen()
		{
			string title = null;
			string message = null;
			bool stayedOpen = false;
			string output = Run(dialog =>
			{
				// This poller is registered before the click because PerformClick blocks while the
				// modal box is up. It matches that box, reads it and closes it, which lets the
				// click return.
				WhenOpen(form => !(form is FrmSendOption), box =>
				{
					title = box.Text;
					message = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
					box.Close();
				});
				dialog.RadioBtnRotAcc.Checked = true;
				dialog.BtnOk.PerformClick();
				stayedOpen = dialog.Visible;
				dialog.BtnCancel.PerformClick();
			}, "Alice", "Bob");
			Assert.Equal(ModuleConfig.ApplicationTitle, title);
			Assert.Equal("Select account from the list.", message);
			Assert.True(stayedOpen);
			Assert.Equal("Cancel\n", output);
			Assert.Null(WhatsappBulkSenderModule.CurrentBulk.Instances);
		}

		[Fact]
		public void CancelLeavesTheBulkAsItWas()
		{
			string output = Run(dialog =>
			{
				dialog.RadioBtnRotAcc.Checked = true;
				dialog.CheckedListBox1.SetItemChecked(1, true);
				dialog.NumericUpDown1.Value = 4;
				dialog.BtnCancel.PerformClick();
			}, "Alice", "Bob");
			Assert.Equal("Cancel\n", output);
			Assert.Null(WhatsappBulkSenderModule.CurrentBulk.Instances);
			// Neither the checked account nor the value 4 reaches CurrentBulk when the dialog is
			// cancelled.
			Assert.Equal(0, WhatsappBulkSenderModule.CurrentBulk.SwitchAfter);
		}

		[Fact]
		public void StartingWithNoAccountPrintsTheUsage()
		{
			TextWriter stderr = Console.Error;
			StringWriter error = new StringWriter();
			Console.SetError(error);
			try
			{
				Assert.Equal(1, Program.Main(new string[0]));
			}
			finally
			{
				Console.SetError(stderr);
			}
			Assert.StartsWith("Usage:", error.ToString());
		}
	}
}
