// Small working replacement of the absent Kernos framework (the virtual keyboard dialog),
// written from this program's calls.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Ralsanex.Kernos.UI.VirtualKeyboard
{
	/// <summary>
	/// Modal dialog entering one value: shows the title and label, takes the typed value and
	/// hands it to the validation callback (sender: this keyboard, whose KeyboardSettings.Tag is
	/// the control the entry is for). A refused value keeps the dialog open with the callback's
	/// error message; an accepted one closes it with DialogResult.OK and EnteredValue.
	/// One instance can be shown again and again.
	/// </summary>
	public class VirtualKeyboard : Form
	{
		#region Member variables
		private KeyboardSettings m_keyboardSettings = new KeyboardSettings();
		private string m_enteredValue = string.Empty;
		private Label m_lblEdit;
		private TextBox m_tbValue;
		private Label m_lblError;
		private Button m_bttnOk;
		private Button m_bttnCancel;
		#endregion

		#region Constructors
		/// <summary>
		/// Builds the dialog; ShowKeyboard fills and shows it.
		/// </summary>
		public VirtualKeyboard()
		{
			m_lblEdit = new Label();
			m_tbValue = new TextBox();
			m_lblError = new Label();
			m_bttnOk = new Button();
			m_bttnCancel = new Button();
			SuspendLayout();

			m_lblEdit.Location = new Point(12, 12);
			m_lblEdit.Size = new Size(376, 20);
			m_lblEdit.Name = "m_lblEdit";

			m_tbValue.Location = new Point(12, 36);
			m_tbValue.Size = new Size(376, 22);
			m_tbValue.Name = "m_tbValue";
			m_tbValue.TabIndex = 0;

			m_lblError.Location = new Point(12, 64);
			m_lblError.Size = new Size(376, 36);
			m_lblError.ForeColor = Color.Red;
			m_lblError.Name = "m_lblError";

			m_bttnOk.Location = new Point(212, 106);
			m_bttnOk.Size = new Size(84, 26);
			m_bttnOk.Name = "m_bttnOk";
			m_bttnOk.Text = "OK";
			m_bttnOk.TabIndex = 1;
			m_bttnOk.Click += new EventHandler(m_bttnOk_Click);

			m_bttnCancel.Location = new Point(304, 106);
			m_bttnCancel.Size = new Size(84, 26);
			m_bttnCancel.Name = "m_bttnCancel";
			m_bttnCancel.Text = "Cancel";
			m_bttnCancel.TabIndex = 2;
			m_bttnCancel.DialogResult = DialogResult.Cancel;

			ClientSize = new Size(400, 144);
			Controls.AddRange(new Control[] { m_lblEdit, m_tbValue, m_lblError, m_bttnOk, m_bttnCancel });
			AcceptButton = m_bttnOk;
			CancelButton = m_bttnCancel;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Name = "VirtualKeyboard";
			ResumeLayout(false);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The entry on show (or last shown).
		/// </summary>
		public KeyboardSettings KeyboardSettings
		{
			get { return m_keyboardSettings; }
		}

		/// <summary>
		/// The accepted value, as the validation callback left it.
		/// </summary>
		public string EnteredValue
		{
			get { return m_enteredValue; }
		}
		#endregion

		#region Methods
		/// <summary>
		/// Shows the entry settings asks for, modal to owner. OK once a value was accepted
		/// (read it from EnteredValue), Cancel otherwise.
		/// </summary>
		public DialogResult ShowKeyboard(IWin32Window owner, KeyboardSettings settings)
		{
			m_keyboardSettings = settings;
			m_enteredValue = settings.Value;
			Text = settings.Title;
			m_lblEdit.Text = settings.Label;
			m_tbValue.Text = settings.Value;
			m_lblError.Text = string.Empty;
			m_tbValue.SelectAll();
			ActiveControl = m_tbValue;
			return ShowDialog(owner);
		}

		/// <summary>
		/// Closes the dialog if it is open, as a cancel.
		/// </summary>
		public void CloseDialog()
		{
			if (Visible)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Validates the typed value: closes with OK when the callback accepts it, else shows
		/// the callback's message and lets the user try again.
		/// </summary>
		private void m_bttnOk_Click(object sender, EventArgs e)
		{
			ValidationArgs args = new ValidationArgs(m_tbValue.Text);
			string refusal = checkKeyboardType(m_tbValue.Text);
			if (refusal != null)
			{
				args.IsValid = false;
				args.ErrorMessage = refusal;
			}
			else if (m_keyboardSettings.ValidationMethod != null)
				m_keyboardSettings.ValidationMethod(this, args);
			if (args.IsValid)
			{
				m_enteredValue = args.EnteredValue == null ? string.Empty : args.EnteredValue.ToString();
				DialogResult = DialogResult.OK;
			}
			else
			{
				m_lblError.Text = args.ErrorMessage;
				m_tbValue.SelectAll();
				m_tbValue.Focus();
			}
		}
		#endregion

		#region Keyboard type
		/// <summary>
		/// Null when the value reads as an entry of the keyboard type (a binary, hexadecimal,
		/// decimal or whole number; any text on the full keyboard), else the message refusing it.
		/// </summary>
		private string checkKeyboardType(string value)
		{
			KeyboardType type = m_keyboardSettings.KeyboardType;
			string digits = value.Replace(" ", string.Empty).ToUpperInvariant();
			double number;
			if ((type & KeyboardType.Binary) != 0)
			{
				return isOfDigits(digits, "01") ? null : "Enter a binary value (0 and 1).";
			}
			if ((type & KeyboardType.Hexadecimal) != 0)
			{
				return isOfDigits(digits, "0123456789ABCDEF") ? null : "Enter a hexadecimal value (0 to 9, A to F).";
			}
			if ((type & KeyboardType.ALLOW_NUMBERS) != 0 && !double.TryParse(value.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
			{
				return "Enter a number.";
			}
			long whole;
			if (type == KeyboardType.Integer && !long.TryParse(value.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out whole))
			{
				return "Enter a whole number.";
			}
			return null;
		}

		private static bool isOfDigits(string value, string digits)
		{
			foreach (char c in value)
			{
				if (digits.IndexOf(c) < 0)
				{
					return false;
				}
			}
			return value.Length > 0;
		}
		#endregion
	}
}
