using System;
using System.Windows.Forms;

namespace SpeechToolV4
{
	public partial class FormProjectName : Form
	{
		private char[] validCharSet = "_abcdefghijklmnopqrstuvwxyz-0123456789".ToCharArray();

		/// <summary>
		/// The buttons' DialogResult closes the dialog by itself, so the click handlers need not
		/// close it.
		/// </summary>
		public FormProjectName()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Dialog results for the buttons of this window
			this.button1Ok.DialogResult = DialogResult.OK;
			this.button2Cancel.DialogResult = DialogResult.Cancel;
			textBoxProjectName.KeyPress+=new KeyPressEventHandler(textBoxProjectName_KeyPress);
		}

		private void button1Ok_Click(object sender, EventArgs e)
		{
			// Lowering and trimming again covers text placed by Load rather than typed.
			this.ProjName = textBoxProjectName.Text.ToLower().Trim();
		}
		#region Properties
		/// <summary>
		/// The text in the name box. The caller fills it with a prompt before showing the dialog
		/// and reads it back after OK.
		/// </summary>
		public string ProjName
		{
			get
			{
				return textBoxProjectName.Text;
			}
			set
			{
				textBoxProjectName.Text = value;
			}
		}
		#endregion

		private void button2Cancel_Click(object sender, EventArgs e)
		{

		}

		private void FormProjectName_Load(object sender, EventArgs e)
		{
			textBoxProjectName.Text = this.ProjName;
			textBoxProjectName.SelectAll();
		}

		private void textBoxProjectName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Char 8 is Backspace, let through so text can still be deleted.
			if (!IsValidCharacter(e.KeyChar) && e.KeyChar!=(char)8)
				e.Handled = true;
		}
		private bool IsValidCharacter(char key) {
			bool result=false;
			// Lowering first lets uppercase keys pass; the box's lower casing then stores them
			// lowercase.
			string keyCopy=key.ToString().ToLower();
			foreach (char validChar in validCharSet) {
				if (keyCopy[0].Equals(validChar)) { result=true; break;}
			}
			return result;
		}
	}
}
