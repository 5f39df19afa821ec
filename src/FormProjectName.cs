using System;
using System.Windows.Forms;

namespace SpeechToolV4
{
	public partial class FormProjectName : Form
	{

		/// <summary>
		/// The buttons' DialogResult closes the dialog by itself, so the click handlers can stay
		/// empty.
		/// </summary>
		public FormProjectName()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Dialog results for the buttons of this window
			this.OKProjectName.DialogResult = DialogResult.OK;
			this.CancelProjectName.DialogResult = DialogResult.Cancel;
		}

		private void OKProjectName_Click(object sender, EventArgs e)
		{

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

		private void CancelProjectName_Click(object sender, EventArgs e)
		{

		}
	}
}
