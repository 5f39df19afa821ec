/*
 * Fills the about window's labels from attributes of the running assembly: the company name and
 * the dotted version string. AssemblyVersion returns the same version string so other forms can
 * split it.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace SpeechToolV4
{
	public partial class FormAbout : Form
	{
		public FormAbout()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Indexing [0] requires the assembly to carry an AssemblyCompanyAttribute; without one
			// this line throws.
			string strCompany = ((AssemblyCompanyAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false)[0]).Company;
			string strVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
			this.lblVersion.Text = "Version: " + strVersion;
			this.lblCompany.Text = strCompany;
		}

		/// <summary>
		/// The assembly's version, e.g. "4.2.0.0".
		/// </summary>
		public string AssemblyVersion
		{
			get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
		}
	}
}
