/*
 * A modal dialog where the user picks which WhatsApp account instances a bulk send will use. On
 * load, both the drop-down and the checked list are filled from
 * WhatsappBulkSenderModule.WhatsAppInstances, with each instance wrapped in a ComboBoxItem so the
 * list shows its account name. When OK is pressed, the chosen instances and the "switch after"
 * count are written to WhatsappBulkSenderModule.CurrentBulk before the form closes with
 * DialogResult.OK. Cancel closes the form and leaves CurrentBulk untouched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WeldeVia
{
	[DesignerGenerated()]
	public class FrmSendOption : Form
	{
		
		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose still runs if disposing the component
			// container throws.
			try
			{
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}
		
		//Required by the Windows Form Designer
		private IContainer components;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.BtnCancel = new Button();
			this.BtnOk = new Button();
			this.GroupBox1 = new GroupBox();
			this.Messages = new Label();
			this.Label1 = new Label();
			this.NumericUpDown1 = new NumericUpDown();
			this.CheckedListBox1 = new CheckedListBox();
			this.RadioBtnRotAcc = new RadioButton();
			this.ComboBox1 = new ComboBox();
			this.RadioBtnDef = new RadioButton();
			this.RadioBtnSaveAcc = new RadioButton();
			this.GroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDown1).BeginInit();
			this.SuspendLayout();
			//
			//BtnCancel
			//
			this.BtnCancel.Location = new System.Drawing.Point(199, 428);
			this.BtnCancel.Margin = new Padding(4, 4, 4, 4);
			this.BtnCancel.Name = "BtnCancel";
			this.BtnCancel.Size = new System.Drawing.Size(152, 39);
			this.BtnCancel.TabIndex = 9;
			this.BtnCancel.Text = "Cancel";
			this.BtnCancel.UseVisualStyleBackColor = true;
			//
			//BtnOk
			//
			this.BtnOk.Location = new System.Drawing.Point(359, 428);
			this.BtnOk.Margin = new Padding(4, 4, 4, 4);
			this.BtnOk.Name = "BtnOk";
			this.BtnOk.Size = new System.Drawing.Size(152, 39);
			this.BtnOk.TabIndex = 8;
			this.BtnOk.Text = "OK";
			this.BtnOk.UseVisualStyleBackColor = true;
			//
			//GroupBox1
			//
			this.GroupBox1.Controls.Add(this.Messages);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.Controls.Add(this.NumericUpDown1);
			this.GroupBox1.Controls.Add(this.CheckedListBox1);
			this.GroupBox1.Controls.Add(this.RadioBtnRotAcc);
			this.GroupBox1.Controls.Add(this.ComboBox1);
			this.GroupBox1.Controls.Add(this.RadioBtnDef);
			this.GroupBox1.Controls.Add(this.RadioBtnSaveAcc);
			this.GroupBox1.Location = new System.Drawing.Point(16, 15);
			this.GroupBox1.Margin = new Padding(4, 4, 4, 4);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Padding = new Padding(4, 4, 4, 4);
			this.GroupBox1.Size = new System.Drawing.Size(495, 421);
			this.GroupBox1.TabIndex = 7;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "What do you want to do? ";
			//
			//Messages
			//
			this.Messages.AutoSize = true;
			this.Messages.Location = new System.Drawing.Point(293, 359);
			this.Messages.Margin = new Padding(4, 0, 4, 0);
			this.Messages.Name = "Messages";
			this.Messages.Size = new System.Drawing.Size(71, 16);
			this.Messages.TabIndex = 7;
			this.Messages.Text = "messages";
			//
			//Label1
			//
			this.Label1.AutoSize = true;
			this.Label1.Location = new System.Drawing.Point(21, 359);
			this.Label1.Margin = new Padding(4, 0, 4, 0);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(127, 16);
			this.Label1.TabIndex = 6;
			this.Label1.Text = "Switch account after ";
			//
			//NumericUpDown1
			//
			this.NumericUpDown1.Location = new System.Drawing.Point(173, 357);
			this.NumericUpDown1.Margin = new Padding(4, 4, 4, 4);
			this.NumericUpDown1.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.NumericUpDown1.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.NumericUpDown1.Name = "NumericUpDown1";
			this.NumericUpDown1.Size = new System.Drawing.Size(112, 22);
			this.NumericUpDown1.TabIndex = 5;
			this.NumericUpDown1.Value = new decimal(new int[] {1, 0, 0, 0});
			//
			//CheckedListBox1
			//
			this.CheckedListBox1.FormattingEnabled = true;
			this.CheckedListBox1.Location = new System.Drawing.Point(25, 162);
			this.CheckedListBox1.Margin = new Padding(4, 4, 4, 4);
			this.CheckedListBox1.Name = "CheckedListBox1";
			this.CheckedListBox1.Size = new System.Drawing.Size(432, 174);
			this.CheckedListBox1.TabIndex = 4;
			//
			//RadioBtnRotAcc
			//
			this.RadioBtnRotAcc.AutoSize = true;
			this.RadioBtnRotAcc.Location = new System.Drawing.Point(25, 134);
			this.RadioBtnRotAcc.Margin = new Padding(4, 4, 4, 4);
			this.RadioBtnRotAcc.Name = "RadioBtnRotAcc";
			this.RadioBtnRotAcc.Size = new System.Drawing.Size(179, 20);
			this.RadioBtnRotAcc.TabIndex = 3;
			this.RadioBtnRotAcc.Text = "Rotate between accounts";
			this.RadioBtnRotAcc.UseVisualStyleBackColor = true;
			//
			//ComboBox1
			//
			this.ComboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ComboBox1.FormattingEnabled = true;
			this.ComboBox1.Location = new System.Drawing.Point(25, 105);
			this.ComboBox1.Margin = new Padding(4, 4, 4, 4);
			this.ComboBox1.Name = "ComboBox1";
			this.ComboBox1.Size = new System.Drawing.Size(432, 24);
			this.ComboBox1.TabIndex = 2;
			this.ComboBox1.Visible = false;
			//
			//RadioBtnDef
			//
			this.RadioBtnDef.AutoSize = true;
			this.RadioBtnDef.Checked = true;
			this.RadioBtnDef.Location = new System.Drawing.Point(25, 38);
			this.RadioBtnDef.Margin = new Padding(4, 4, 4, 4);
			this.RadioBtnDef.Name = "RadioBtnDef";
			this.RadioBtnDef.Size = new System.Drawing.Size(203, 20);
			this.RadioBtnDef.TabIndex = 0;
			this.RadioBtnDef.TabStop = true;
			this.RadioBtnDef.Text = "Send from the default account";
			this.RadioBtnDef.UseVisualStyleBackColor = true;
			//
			//RadioBtnSaveAcc
			//
			this.RadioBtnSaveAcc.AutoSize = true;
			this.RadioBtnSaveAcc.Location = new System.Drawing.Point(25, 76);
			this.RadioBtnSaveAcc.Margin = new Padding(4, 4, 4, 4);
			this.RadioBtnSaveAcc.Name = "RadioBtnSaveAcc";
			this.RadioBtnSaveAcc.Size = new System.Drawing.Size(312, 20);
			this.RadioBtnSaveAcc.TabIndex = 1;
			this.RadioBtnSaveAcc.Text = "Send from saved accounts (do not require login)";
			this.RadioBtnSaveAcc.UseVisualStyleBackColor = true;
			this.RadioBtnSaveAcc.Visible = false;
			//
			//FrmSendOption
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8.0f, 16.0f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(527, 494);
			this.Controls.Add(this.BtnCancel);
			this.Controls.Add(this.BtnOk);
			this.Controls.Add(this.GroupBox1);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmSendOption";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Sending Options";
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.NumericUpDown1).EndInit();
			this.ResumeLayout(false);

		}
		
		/// <summary>
		/// The setter moves the Click handler from the old button to the new one, so assigning a
		/// button in InitializeComponent is what hooks up BtnCancel_Click.
		/// </summary>
		internal virtual Button BtnCancel
		{
			get
			{
				return _BtnCancel;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.BtnCancel_Click;
				if (_BtnCancel != null)
				{
					_BtnCancel.Click -= eventHandler;
				}
				_BtnCancel = value;
				if (_BtnCancel != null)
				{
					_BtnCancel.Click += eventHandler;
				}
			}
		}
		private Button _BtnCancel;
		
		/// <summary>
		/// This works like BtnCancel: whichever button is assigned here gets BtnOk_Click attached.
		/// </summary>
		internal virtual Button BtnOk
		{
			get
			{
				return _BtnOk;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				EventHandler eventHandler = this.BtnOk_Click;
				if (_BtnOk != null)
				{
					_BtnOk.Click -= eventHandler;
				}
				_BtnOk = value;
				if (_BtnOk != null)
				{
					_BtnOk.Click += eventHandler;
				}
			}
		}
		private Button _BtnOk;
		
		internal virtual GroupBox GroupBox1
		{
			get
			{
				return _GroupBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_GroupBox1 = value;
			}
		}
		private GroupBox _GroupBox1;
		
		internal virtual Label Messages
		{
			get
			{
				return _Messages;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Messages = value;
			}
		}
		private Label _Messages;
		
		internal virtual Label Label1
		{
			get
			{
				return _Label1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_Label1 = value;
			}
		}
		private Label _Label1;
		
		internal virtual NumericUpDown NumericUpDown1
		{
			get
			{
				return _NumericUpDown1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_NumericUpDown1 = value;
			}
		}
		private NumericUpDown _NumericUpDown1;
		
		internal virtual CheckedListBox CheckedListBox1
		{
			get
			{
				return _CheckedListBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_CheckedListBox1 = value;
			}
		}
		private CheckedListBox _CheckedListBox1;
		
		internal virtual RadioButton RadioBtnRotAcc
		{
			get
			{
				return _RadioBtnRotAcc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadioBtnRotAcc = value;
			}
		}
		private RadioButton _RadioBtnRotAcc;
		
		internal virtual ComboBox ComboBox1
		{
			get
			{
				return _ComboBox1;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_ComboBox1 = value;
			}
		}
		private ComboBox _ComboBox1;
		
		internal virtual RadioButton RadioBtnDef
		{
			get
			{
				return _RadioBtnDef;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadioBtnDef = value;
			}
		}
		private RadioButton _RadioBtnDef;
		
		internal virtual RadioButton RadioBtnSaveAcc
		{
			get
			{
				return _RadioBtnSaveAcc;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				_RadioBtnSaveAcc = value;
			}
		}
		private RadioButton _RadioBtnSaveAcc;
		#region " Code "
		public FrmSendOption()
		{
			// Load is subscribed before InitializeComponent, but the handler only runs when the
			// form is first shown, after all controls exist.
			Load += FrmSendOption_Load;
			//This call is required by the designer.
			InitializeComponent();
		}

		private void FrmSendOption_Load(object sender, EventArgs e)
		{
			// Both lists are cleared before they are filled, so loading again never adds
			// duplicates. Each list gets its own ComboBoxItem wrappers, in the same order as
			// WhatsAppInstances.
			ComboBox1.Items.Clear();
			foreach (WhatsAppWebView instance in WhatsappBulkSenderModule.WhatsAppInstances)
			{
				ComboBox1.Items.Add(new ComboBoxItem(instance.AccountName, instance));
			}
			CheckedListBox1.Items.Clear();
			foreach (WhatsAppWebView instance in WhatsappBulkSenderModule.WhatsAppInstances)
			{
				CheckedListBox1.Items.Add(new ComboBoxItem(instance.AccountName, instance));
			}
		}

		/// <summary>
		/// All three radio buttons sit in GroupBox1, so they exclude one another and at most one
		/// branch below adds to the list. If none is checked, an empty list is stored.
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			List<WhatsAppWebView> list = new List<WhatsAppWebView>();
			if (RadioBtnDef.Checked)
			{
				list.Add(WhatsappBulkSenderModule.DefaultWhatsAppInstance);
			}
			if (RadioBtnSaveAcc.Checked)
			{
				list.Add((WhatsAppWebView)ComboBox1.SelectedValue);
			}
			if (RadioBtnRotAcc.Checked)
			{
				// If the rotate option is chosen with nothing ticked, the method returns early, so
				// the dialog stays open and CurrentBulk is not changed.
				if (CheckedListBox1.CheckedItems.Count == 0)
				{
					Interaction.MsgBox("Select account from the list.", MsgBoxStyle.Information, ModuleConfig.ApplicationTitle);
					return;
				}
				// Ticked accounts are added in the order they appear in the list.
				foreach (ComboBoxItem item in CheckedListBox1.CheckedItems)
				{
					list.Add(item.Value);
				}
			}
			WhatsappBulkSenderModule.CurrentBulk.Instances = list;
			// The numeric control is limited to 1 through 10000, so SwitchAfter ends up in that
			// range; for example, a value of 25 gives 25.
			WhatsappBulkSenderModule.CurrentBulk.SwitchAfter = Convert.ToInt32(NumericUpDown1.Value);
			// The caller of ShowDialog sees OK only after CurrentBulk has been updated.
			DialogResult = DialogResult.OK;
			Close();
		}

		private void BtnCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}
		#endregion
	}

	/// <summary>
	/// Pairs a display text with a WhatsAppWebView. List controls show the result of ToString,
	/// which is Text.
	/// </summary>
	public class ComboBoxItem
	{

		#region " Properties "
		private string _Text;
		public string Text
		{
			get
			{
				return _Text;
			}
			set
			{
				_Text = value;
			}
		}

		private WhatsAppWebView _Value;
		public WhatsAppWebView Value
		{
			get
			{
				return _Value;
			}
			set
			{
				_Value = value;
			}
		}
		#endregion

		#region " Constructor "
		/// <summary>
		/// The value is cast to WhatsAppWebView. A null value is stored as null, and any other type
		/// throws InvalidCastException.
		/// </summary>
		public ComboBoxItem(string text, object value)
		{
			Text = text;
			Value = (WhatsAppWebView)value;
		}

		public override string ToString()
		{
			return Text;
		}
		#endregion
	}
}
