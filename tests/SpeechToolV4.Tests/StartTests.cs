/*
 * Checks start-up and the first menu actions: applying the ini, refusing unknown ini keys, the
 * About box and creating a project. Each test runs the main form through Ui.Run, which writes a
 * four-line ini plus any extra settings beside the exe. Some tests append to that ini and call
 * ReadIni again to see how later lines are handled. Results are read from private fields, the
 * menu, the message texts and the files a new project writes.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpeechToolV4.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartAppliesTheIniAndCreatesTheProjectFolder()
		{
			Ui.Run(ui =>
			{
				// Visible only because DEBUG=YES is passed to Run.
				Assert.True(ui.Get<Button>("buttonDebug").Visible);
				Assert.Equal("Numbers", ui.Get<TabControl>("tabControl1").TabPages[1].Text);
				Assert.True(ui.Get<bool>("RIGHT_TO_LEFT"));
				Assert.True(Directory.Exists(ui.Get<string>("UserProjectFolder")));
				string firstRun = Path.Combine(ui.Projects, "first run");
				// A second USER PROJECT FOLDER line is appended; after ReadIni the later value
				// wins and the folder is created.
				File.AppendAllText(Ui.Ini, "USER PROJECT FOLDER=" + firstRun + "\n");
				ui.Form.ReadIni();
				Assert.Equal(firstRun, ui.Get<string>("UserProjectFolder"));
				Assert.True(Directory.Exists(firstRun));
				Assert.Equal(new[] { "&File", "&Special", "&Help" }, ui.Get<MenuStrip>("menuStrip1").Items.Cast<ToolStripItem>().Select(i => i.Text));
			}, "DEBUG=YES", "RIGHT TO LEFT TRANSLATION FIELDS=YES");
		}

		[Fact]
		public void AnUnknownKeyInTheIniIsRefusedWithItsLineNumber()
		{
			Ui.Run(ui =>
			{
				File.AppendAllText(Ui.Ini, "COLOUR=blue\n");
				ui.Form.ReadIni();
				Assert.Contains("On line 5 in SpeechToolV4.ini", ui.Messages);
				// An unknown key sets the flag that closes the application.
				Assert.True(ui.Get<bool>("BigProblem_CloseApplication"));
			});
		}

		[Fact]
		public void AboutShowsVersionAndCompany()
		{
			Ui.Run(ui =>
			{
				ui.Click("aboutSpeechToolV4ToolStripMenuItem");
				// Exactly one About form must be open after the click.
				Form about = Application.OpenForms.OfType<FormAbout>().Single();
				var labels = about.Controls.OfType<Label>().Select(l => l.Text).ToList();
				Assert.Contains("Version: 4.2.0.0", labels);
				Assert.Contains("BriviVo", labels);
			});
		}

		[Fact]
		public void NewProjectWritesSpeechAndProjectFiles()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("english");
				Assert.True(ui.Get<TabControl>("tabControl1").Visible);
				Assert.True(Directory.Exists(Path.Combine(folder, "wav")));
				string ini = File.ReadAllText(Path.Combine(folder, "english.ini"));
				// The .ini holds one line per sentence, its number, text and an equals sign, plus
				// number rules such as "=10" and "{ten}" joined by a tab.
				Assert.Contains("0004: volume #1 = ", ini);
				Assert.Contains("=10\t{ten}", ini);
				string stpf = File.ReadAllText(Path.Combine(folder, "english.stpf"));
				Assert.Contains("0005\tgood morning\tgood morning\t", stpf);
				Assert.Contains("0005\tGreeting at start-up.", stpf);
				Assert.Equal(16, ui.Grid("dataGridViewSentences").Rows.Count);
			});
		}

		[Fact]
		public void NewProjectRefusesAnEmptyName()
		{
			Ui.Run(ui =>
			{
				ui.ThenName("");
				ui.Click("newProjectToolStripMenuItem");
				Assert.Contains("You must specify a valid name of the project!", ui.Messages);
				// An empty name is refused before any project folder is made.
				Assert.Empty(Directory.GetDirectories(ui.Projects));
			});
		}
	}
}
