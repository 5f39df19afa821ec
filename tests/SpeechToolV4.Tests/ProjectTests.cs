/*
 * Checks the project lifecycle: opening, saving, Save As, exit, merging an updated sentence list,
 * loading locals, exports and wav clean-up. Every test builds a project with ui.NewProject. Edits
 * go through grid cells or menu clicks, and the results are read from the grids, the collected
 * message texts, and the .stpf and .ini files. Message boxes are answered only where Reply was set
 * beforehand; any other box gets No.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SpeechToolV4.Tests
{
	public class ProjectTests
	{
		[Fact]
		public void OpenProjectFillsTheTabsAndLoadsEveryDescription()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("english");
				ui.Click("closeProjectToolStripMenuItem");
				Assert.Equal(0, ui.Grid("dataGridViewSentences").Rows.Count);
				ui.ThenFile(Path.Combine(folder, "english.stpf"));
				ui.Click("openProjectToolStripMenuItem");
				// Sentences, number words and properties come back from the .stpf alone, since the
				// project was closed first.
				Assert.Equal(16, ui.Grid("dataGridViewSentences").Rows.Count);
				Assert.Equal(11, ui.Grid("dataGridViewNumbers").Rows.Count);
				Assert.Equal(4, ui.Grid("dataGridViewProperties").Rows.Count);
				Assert.Equal("Index sentence list (stand-in)", ui.Grid("dataGridViewInformation").Rows[3].Cells[1].Value);
				ui.Tab(2);
				Assert.Equal(16, ui.Grid("dataGridViewRecordings").Rows.Count);
				ui.Tab(0);
				ui.Select("dataGridViewSentences", 4, 2);
				ui.Click("buttonDescription");
				// The description box joins the four-digit sentence number and its description
				// with a line break.
				Assert.Contains("Sentence 0005:\nGreeting at start-up.", ui.Messages);
			});
		}

		[Fact]
		public void SaveWritesEditedTranslationsAndProjectNotes()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("swedish");
				// Leading, trailing and repeated spaces are collapsed, so the saved translation is
				// "batteri svagt".
				ui.Edit("dataGridViewSentences", 2, 2, "  batteri   svagt ");
				ui.Edit("dataGridViewSentences", 0, 2, "");
				// An emptied translation falls back to the source text in column 1.
				Assert.Equal("desktop", ui.Grid("dataGridViewSentences").Rows[0].Cells[2].Value);
				ui.Tab(3);
				ui.Edit("dataGridViewProperties", 2, 1, "Swedish voice");
				Assert.False(ui.Form.saved);
				ui.Click("saveProjectToolStripMenuItem");
				Assert.Contains("The project was saved.\n", ui.Messages);
				string stpf = File.ReadAllText(Path.Combine(folder, "swedish.stpf"));
				// Each .stpf sentence line is number, source and translation separated by tabs,
				// with a trailing tab.
				Assert.Contains("0003\tbattery low\tbatteri svagt\t", stpf);
				Assert.Contains("0001\tdesktop\tdesktop\t", stpf);
				Assert.Contains("Project description= Swedish voice", stpf);
				Assert.Contains("0003: battery low =", File.ReadAllText(Path.Combine(folder, "swedish.ini")));
			});
		}

		[Fact]
		public void EditingATranslationKeepsBracesChecksParametersAndRemindsOfThisSpeech()
		{
			Ui.Run(ui =>
			{
				ui.NewProject("french");
				ui.Edit("dataGridViewSentences", 1, 2, "francais");
				Assert.Contains(ui.Messages, m => m.StartsWith("This speech is used in the menu"));
				ui.Edit("dataGridViewSentences", 7, 2, "un");
				ui.Edit("dataGridViewSentences", 3, 2, "volume#1");
				ui.Edit("dataGridViewSentences", 4, 2, "bonjour #");
				var g = ui.Grid("dataGridViewSentences");
				// Row 7's translation is wrapped in braces, "un" becoming "{un}".
				Assert.Equal("{un}", g.Rows[7].Cells[2].Value);
				// A space is put before #, so "volume#1" becomes "volume #1".
				Assert.Equal("volume #1", g.Rows[3].Cells[2].Value);
				// "bonjour #" breaks two rules: its # count differs from the source's, and #
				// stands last. Both error markers are written around the text in the cell.
				Assert.Equal("*** ERROR: NOT EQUAL NUMBER OF PARAMETERS # ***bonjour #<-- ERROR: # ON LAST POSITION", g.Rows[4].Cells[2].Value);
				Assert.Contains("FAULTY PARAMETERS", ui.Messages);
			});
		}

		[Fact]
		public void SaveAsCopiesTheProjectAndItsRecordingsAndKeepsTheOpenOne()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("german");
				ui.Tab(2);
				ui.Select("dataGridViewRecordings", 12, 1);
				ui.Click("buttonRecord");
				string copy = Path.Combine(ui.Projects, "copies");
				Directory.CreateDirectory(copy);
				ui.ThenFile(Path.Combine(copy, "deutsch.stpf"));
				ui.Click("SaveProjectAsToolStripMenuItem");
				// Save As makes a folder named after the chosen file, "deutsch", and copies the
				// .stpf, the .ini and the wav folder into it.
				Assert.True(File.Exists(Path.Combine(copy, "deutsch", "deutsch.stpf")));
				Assert.True(File.Exists(Path.Combine(copy, "deutsch", "deutsch.ini")));
				Assert.True(File.Exists(Path.Combine(copy, "deutsch", "wav", "0000001.wav")));
				// The open project keeps its name and folder; backslashes are turned into slashes
				// before comparing.
				Assert.Equal("german", ui.Get<string>("ProjectName"));
				Assert.Equal(folder, ui.Get<string>("UserProjectFolder").Replace('\\', '/'));
			});
		}

		[Fact]
		public void ExitAsksToSaveAnUnsavedProject()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("dutch");
				ui.Edit("dataGridViewSentences", 4, 2, "goedemorgen");
				ui.Reply("Would you like to save the project?", "Yes");
				ui.Click("exitToolStripMenuItem");
				Assert.Contains("Would you like to save the project?", ui.Messages);
				Assert.Contains("\tgoedemorgen\t", File.ReadAllText(Path.Combine(folder, "dutch.stpf")));
			});
		}

		[Fact]
		public void UpdateSentenceListMergesByLineAndPaintsChangesOrange()
		{
			// The served list is shared by every test, so it is restored in finally even when an
			// assertion fails.
			string list = Path.Combine(Ui.Served, "sentences.txt");
			string original = File.ReadAllText(list);
			try
			{
				Ui.Run(ui =>
				{
					ui.NewProject("italian");
					ui.Edit("dataGridViewSentences", 4, 2, "buongiorno");
					File.WriteAllText(list, original.Replace("battery low", "battery empty") + "0006:\tGood Night\n");
					ui.Click("updateSentenceListToolStripMenuItem");
					Assert.Contains("Updated sentences are painted orange.", ui.Messages);
					var g = ui.Grid("dataGridViewSentences");
					Assert.Equal(17, g.Rows.Count);
					Assert.Equal("battery empty", g.Rows[2].Cells[1].Value);
					// Only rows whose source changed turn orange; row 3 is left as it was.
					Assert.Equal(Color.Orange, g.Rows[2].DefaultCellStyle.BackColor);
					Assert.NotEqual(Color.Orange, g.Rows[3].DefaultCellStyle.BackColor);
					// A translation edited before the update survives the merge.
					Assert.Equal("buongiorno", g.Rows[4].Cells[2].Value);
					Assert.Equal("good night", g.Rows[5].Cells[2].Value);
					Assert.Equal(Color.Orange, g.Rows[5].DefaultCellStyle.BackColor);
					Assert.Equal("{zero}", g.Rows[6].Cells[1].Value);
					Assert.Equal(6, ui.Get<System.Collections.Generic.List<string>>("SentenceDescriptionListStorage").Count);
				});
			}
			finally { File.WriteAllText(list, original); }
		}

		[Fact]
		public void LoadLocalsAddsThemAtTheEndOfBothFiles()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("spanish");
				string locals = Path.Combine(ui.Projects, "locals.txt");
				// The locals file is a title line, a [LOCALS] marker, then number:, source and
				// translation separated by tabs; the second line carries an extra column.
				File.WriteAllText(locals, "Locals for Sweden\n[LOCALS]\n10001:\t<sweden>\t<suecia>\n10002:\t<stockholm>\t<estocolmo>\textra\n");
				ui.ThenFile(locals);
				ui.Click("loadLocaltxtSubmittedByBriviVoToolStripMenuItem");
				var g = ui.Grid("dataGridViewSentences");
				// Locals are appended after every other row, so 10002 ends the grid.
				Assert.Equal("10002", g.Rows[g.Rows.Count - 1].Cells[0].Value);
				string ini = File.ReadAllText(Path.Combine(folder, "spanish.ini"));
				Assert.Contains("Number of local sentences= 2", ini);
				Assert.Contains("10001: <sweden> = ", ini);
				Assert.Contains("10002\t<stockholm>\t<estocolmo>\t", File.ReadAllText(Path.Combine(folder, "spanish.stpf")));
			});
		}

		[Fact]
		public void ExportsWriteTheManuscriptAndTheNumberAlgorithm()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("danish");
				string csv = Path.Combine(ui.Projects, "manuscript.csv");
				ui.ThenFile(csv);
				ui.Click("exportRecordingListToToolStripMenuItem");
				string[] lines = File.ReadAllLines(csv);
				// The manuscript's first line names the project; word lines hold #, a four-digit
				// position and the word, so desktop at recordings row 12 becomes #0013.
				Assert.Equal(";Project name: danish; ", lines[0]);
				Assert.Contains("#0013;desktop; ", lines);
				Assert.Contains("#0001;eight; ", lines);
				ui.Click("exportNumberAlgorithmToolStripMenuItem");
				// The number algorithm export is a line-for-line copy of the number file the
				// project was made from.
				Assert.Equal(File.ReadAllLines(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "NumberFiles", "english.ibsa")),
				             File.ReadAllLines(Path.Combine(folder, "danish.ibsa")));
			});
		}

		[Fact]
		public void RemoveUnusedWavFilesDeletesOnlyFilesNoWordUses()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("polish");
				ui.Tab(2);
				ui.Select("dataGridViewRecordings", 13, 1);
				ui.Click("buttonRecord");
				// A wav file whose code no word holds.
				File.WriteAllText(Path.Combine(folder, "wav", "0000042.wav"), "old");
				ui.Reply("Remove all unused", "Yes");
				// Both confirmations are matched by words taken from their texts as they are
				// spelled.
				ui.Reply("Detele the following", "Yes");
				ui.Click("removeUnusedWAVfilesFromWAVfolderToolStripMenuItem");
				Assert.Contains(ui.Messages, m => m.Contains("0000042.wav"));
				// Only the recorded word's file is left in the wav folder.
				Assert.Equal(new[] { "0000001.wav" }, Directory.GetFiles(Path.Combine(folder, "wav")).Select(Path.GetFileName));
			});
		}

		[Fact]
		public void RightToLeftButtonFlipsARowAndDebugShowsTheHexAndAddsNumberWords()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("arabic");
				// The button only shows because the right-to-left setting is passed to Run.
				Assert.True(ui.Get<Button>("buttonLR").Visible);
				var g = ui.Grid("dataGridViewSentences");
				ui.Select("dataGridViewSentences", 1, 2);
				ui.Click("buttonLR");
				// Clicking the button on row 1 leaves that row's flag false.
				Assert.False(ui.Get<System.Collections.Generic.List<bool>>("RightToLeftSenFlag")[1]);
				ui.Click("buttonDebug");
				Assert.Contains(ui.Messages, m => m.Contains("0x0074"));
				ui.Tab(1);
				ui.Edit("dataGridViewNumbers", 9, 1, "{niner}");
				// Typing into the grid's new row at index 11 adds a number rule =11.
				ui.Edit("dataGridViewNumbers", 11, 0, "=11");
				ui.Edit("dataGridViewNumbers", 11, 1, "{eleven}");
				ui.Click("saveProjectToolStripMenuItem");
				string ini = File.ReadAllText(Path.Combine(folder, "arabic.ini"));
				// Carriage returns are stripped, so the check holds for either line ending.
				Assert.Contains("=9\t{niner}\n=10\t{ten}\n=11\t{eleven}\n", ini.Replace("\r", ""));
				Assert.Equal("{eleven}", ui.Grid("dataGridViewRecordings").Rows[ui.Grid("dataGridViewRecordings").Rows.Count - 1].Cells[1].Value);
				// The new number word also becomes the last row of both the recordings and the
				// sentences grids.
				Assert.Equal("{eleven}", g.Rows[g.Rows.Count - 1].Cells[1].Value);
			}, "DEBUG=YES", "RIGHT TO LEFT TRANSLATION FIELDS=YES");
		}
	}
}
