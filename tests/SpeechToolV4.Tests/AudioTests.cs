/*
 * Checks recording, importing, playing and removing a word's audio by driving the main form
 * through Ui.Run. Each test makes a fresh project, switches to the recordings tab, clicks a grid
 * cell and presses buttons. The results are read back from the project's wav folder, the row
 * colours, the saved ini and the growth of the played-samples file. Played forces a collection,
 * waits for pending finalizers and sleeps, so that every player's last samples reach that file
 * before its length is read.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SpeechToolV4.Tests
{
	public class AudioTests
	{
		/// <summary>What the sound card stand-in has been given; a player hands on its last samples when it is finalised.</summary>
		static long Played()
		{
			System.GC.Collect();
			System.GC.WaitForPendingFinalizers();
			System.Threading.Thread.Sleep(300);
			return File.Exists(Ui.Played) ? new FileInfo(Ui.Played).Length : 0;
		}

		[Fact]
		public void RecordWritesTheWordsFileAndSaveCarriesItsCode()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("greek");
				ui.Tab(2);
				ui.Select("dataGridViewRecordings", 12, 1);
				ui.Click("buttonRecord");
				ui.Select("dataGridViewRecordings", 11, 1);
				ui.Click("buttonRecord");
				// Codes follow click order, not row order: row 12 got 0000001 and row 11 got
				// 0000002.
				Assert.True(new FileInfo(Path.Combine(folder, "wav", "0000002.wav")).Length > 500);
				// Green is the back colour of a row whose word has a recording.
				Assert.Equal(Color.LightGreen, ui.Grid("dataGridViewRecordings").Rows[12].DefaultCellStyle.BackColor);
				ui.Click("saveProjectToolStripMenuItem");
				string ini = File.ReadAllText(Path.Combine(folder, "greek.ini"));
				Assert.Contains("0001: desktop = 0000001", ini);
				Assert.Contains("0003: battery low = 0000002", ini);
			});
		}

		[Fact]
		public void BrowseCopiesAnAudioFileInUnderAFreshNumber()
		{
			Ui.Run(ui =>
			{
				string folder = ui.NewProject("czech");
				string wav = Path.Combine(ui.Projects, "mine.wav");
				File.WriteAllBytes(wav, new byte[600]);
				ui.Tab(2);
				ui.Select("dataGridViewRecordings", 14, 1);
				// The answer is queued before the click, because the file dialog opens modally
				// inside Click and only the timer can answer it.
				ui.ThenFile(wav);
				ui.Click("buttonBrowse");
				// The length matches the 600 written bytes, so the file is copied as it is, under
				// the project's first free code.
				Assert.Equal(600, new FileInfo(Path.Combine(folder, "wav", "0000001.wav")).Length);
				Assert.Equal(Color.LightGreen, ui.Grid("dataGridViewRecordings").Rows[14].DefaultCellStyle.BackColor);
			});
		}

		[Fact]
		public void PlayPlaysAWordAndEachWordOfASentenceWithItsNumber()
		{
			Ui.Run(ui =>
			{
				ui.NewProject("finnish");
				ui.Tab(2);
				ui.Select("dataGridViewRecordings", 15, 1);
				ui.Click("buttonRecord");
				ui.Select("dataGridViewRecordings", 4, 1);
				ui.Click("buttonRecord");
				long before = Played();
				ui.Click("buttonPlay");
				long word = Played() - before;
				Assert.True(word > 0);
				ui.Tab(0);
				ui.Select("dataGridViewSentences", 3, 2);
				before = Played();
				ui.Click("buttonPlay");
				// The sentence at row 3 must play exactly two recordings, each as long as the
				// single word measured above.
				Assert.Equal(2 * word, Played() - before);
			});
		}

		[Fact]
		public void RemoveAudioClearsTheWordAndSentencesListsItsLines()
		{
			Ui.Run(ui =>
			{
				ui.NewProject("turkish");
				ui.Tab(2);
				ui.Select("dataGridViewRecordings", 12, 1);
				ui.Click("buttonRecord");
				ui.Click("buttonSentences");
				Assert.Contains("Audio file: 0000001.wav\n\nThe word is used in this sentence:\n0001", ui.Messages);
				// Registered before the click; without it the confirmation box would be answered
				// No.
				ui.Reply("Do you really want to remove the recording?", "Yes");
				ui.Click("buttonRemoveAudio");
				Assert.Equal(Color.White, ui.Grid("dataGridViewRecordings").Rows[12].DefaultCellStyle.BackColor);
				// 0000000 is the code a word holds when it has no audio file.
				Assert.Equal("0000000", ui.Get<System.Collections.Generic.List<Word>>("WordListStorage")[12].AUDIOFILENAME);
			});
		}

	}
}
