/*
 * Main window of a tool that edits a translated sentence list for spoken prompts, records or
 * imports one audio file per distinct word or phrase, and writes a speech file and a tab-separated
 * project file. Settings come first from an ini file next to the executable, through ReadIni,
 * ReadIniFile, ParseLineAndSetProperty and SetProperty. A project is either created by downloading
 * the sentence and description lists and loading a number file, or opened by the section-driven
 * parser in OpenProject; both fill SentenceListStorage, NumberListStorage,
 * LocalSentenceListStorage and SentenceDescriptionListStorage. PopulateWordList then derives
 * WordListStorage, whose audio codes BuildAllAudioStringsAndUpdateAudioContent writes back into
 * each sentence before saveTheProject writes both files. Handlers use one row number to index a
 * grid, its storage list and its right-to-left flag list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace SpeechToolV4
{
	/// <summary>
	/// All project data lives in fields of this single form; ResetSpeechTool clears it and rereads
	/// the ini, so the fields go back to their ini values between projects.
	/// </summary>
	public class FormMain : Form
	{
		//*************************************************
		// Locals are realised as normal speech sentences in the main sentence list.
		// Locals are added to the end of the sentence list.
		// Locals are still kept as separate sentences to be able to identify and
		// remove them.
		//-------------------------------------------------------------------

		// Return values used in parsing methods
		private const int SUCCESS = 0;
		/// <summary>
		/// Negative codes are the errors ReadIniFile can return; a positive return from it is
		/// instead the 1-based number of the line that failed to parse, so these must stay below
		/// zero.
		/// </summary>
		private const int FILE_NOT_FOUND = -1;
		private const int PATH_NOT_FOUND = -2;
		private const int UNKNOWN_PARAMETER = -3;

		// Extensions for project, speech and num and new algorithm files
		private const string EXTENSION_PROJECT = ".stpf";  //project file v. 2.0
		/// <summary>
		/// The speech file sits next to the project file and shares its name; saveTheProject writes
		/// it in ASCII while the project file is written in UTF-8.
		/// </summary>
		private const string EXTENSION_SPEECH = ".ini";    //index speech file
		/// <summary>
		/// exportNumberAlgorithmToolStripMenuItem_Click writes NumberListStorage to ProjectName
		/// plus this extension in the project folder.
		/// </summary>
		private const string EXTENSION_NUMBER_FILE = ".ibsa"; // Io brivivo sound algorithm
		private const string EXTENSION_LOCALS = ".txt";    //local file submitted by BriviVo

		//Column index constants in data grid views
		private const int TRANSLATED_COLUMN = 2;  //in sentences view
		/// <summary>
		/// The recordings grid has the line number in column 0 and the word in column 1; the
		/// right-to-left painter and editor act only on this column.
		/// </summary>
		private const int RECORDINGS = 1;         //in recordings view

		//tab constants for where to put description
		private const int MAIN = 0;             // sentence view
		private const int SENTENCE = 1;         // sentence view
		
		// debugties and dependencies
		bool DEBUG_ON = false;

		// number of sentences, max length of first sentence, gets written to ini-file
		private int NumberOfSentences = 0;
		/// <summary>
		/// Recomputed from the sentence grid by CreateIniFileContent before each save and read back
		/// from an opened project's header; both file headers carry these counts.
		/// </summary>
		private int MaxSentenceLength = 0;
		private int MaxTranslationLength = 0;
		/// <summary>
		/// Set by ReadIni when the ini file is missing or fails to parse; the constructor and
		/// ResetSpeechTool then end the process.
		/// </summary>
		private bool BigProblem_CloseApplication = false;
		
		// Software attributes and variables
		private string DefaultAuthor = "";
		private string SentenceListOnTheWeb = "";
		/// <summary>
		/// These four values come from the [MAIN] section of a downloaded list or the [HEADER] of
		/// an opened project and are written back into both file headers.
		/// </summary>
		private string SentenceListAuthor = "";
		private string SentenceListVersion = "";
		private string SentenceListDate = "";
		private string SentenceListDescription = "";
		/// <summary>
		/// Lowercased before DownloadDescriptionList fetches it.
		/// </summary>
		private string DescriptionListOnTheWeb = "";
		/// <summary>
		/// Current project folder: the ini value at start, the ini base plus the project name after
		/// a create, the chosen file's folder after an open; export and Save As swap it and put it
		/// back.
		/// </summary>
		private string UserProjectFolder = "";
		/// <summary>
		/// Keeps the base folder from the ini, or its fallback, so new projects are created beneath
		/// it even after UserProjectFolder has moved into a project.
		/// </summary>
		private string UserProjectFolderFromIni = "";
		
		// local DataStorage
		private List<Word> WordListStorage = new List<Word>();
		/// <summary>
		/// Sentence with line number n is element n-1 here for the main list; number sentences and
		/// locals are appended after the main sentences.
		/// </summary>
		private List<Sentence> SentenceListStorage = new List<Sentence>();
		/// <summary>
		/// Indexed by sentence number minus one and padded to one entry per plain sentence, meaning
		/// one not starting or ending with a brace or angle bracket.
		/// </summary>
		private List<string> SentenceDescriptionListStorage = new List<string>();
		/// <summary>
		/// Pairs of a number pattern and its braced translation in file order; GetFileNameForInt
		/// searches it from the start.
		/// </summary>
		private List<Numbert> NumberListStorage = new List<Numbert>();
		/// <summary>
		/// Keeps the numbers of locals, which are above 9999; the sentence list itself does not
		/// hold them, so saving looks each number up here by sentence text.
		/// </summary>
		private List<Locals> LocalSentenceListStorage = new List<Locals>();

		// For Hebrew and Arabic translations etc.
		private List<bool> RightToLeftSenFlag = new List<bool>();
		/// <summary>
		/// One flag per recordings row; RightToLeftSenFlag does the same for sentence rows, and
		/// buttonLR_Click flips a single entry.
		/// </summary>
		private List<bool> RightToLeftRecordingsFlag = new List<bool>();
		/// <summary>
		/// Read from the ini; gives each new row its initial flag, picks the joining character used
		/// when splitting text into words, and turns custom cell painting on or off.
		/// </summary>
		private bool RIGHT_TO_LEFT = false;

		// Project name and project values
		private string ProjectName = "";
		/// <summary>
		/// Date, description, version and author appear in the Project notes grid and are changed
		/// through dataGridViewProperties_CellEndEdit.
		/// </summary>
		private string ProjectDate = "";
		private string ProjectDescription = "";
		private string ProjectVersion = "";
		/// <summary>
		/// Used both as the file extension of recordings and as the name of the audio subfolder
		/// inside the project folder; an opened project's PROJECT TYPE replaces it.
		/// </summary>
		private string AudioFileType = "wav"; //default audio type                                 
		                                                           
		// EXE-files                                                  
		private string AudioRecorderFilePath = ""; //c:\Windows\System32
		private string AudioRecorder = "";             // Soundrecorder.exe or quad_recorder.exe 
		/// <summary>
		/// Put in front of the quoted output path when buttonRecord_Click starts the recorder.
		/// </summary>
		private string AudioRecorderParameters = "";
			
		private string AudioEditorFilePath = ""; //c:\Windows\System32, program files ...	
		private string AudioEditor = "";
		private string AudioEditorParameters = "";

		// Folder of ini-file
		// The ini-file is stored in the same folder as the executable
		private string FullPathToIniFile = Application.StartupPath + "\\" + "SpeechToolV4" + ".ini";

		//Audio file naming
		private int AudioFileNumber = 1;

		// Have any sentences been edited
		private bool NoSentenceEdited = true;
		
		//Connection timeout when connecting to host BriviVo
		private int ConnectiontimeOut = 15; // s

		//Is project saved 
		public bool saved = false;

		// If audio has changed -> update audio content in sentences before the editor opens
		private bool AudioChanged = false;

		// Last successfully opened project file
		private string openedFileName = "";

		// Designer controls
		private System.ComponentModel.IContainer components = null;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem openProjectToolStripMenuItem;
		private ToolStripMenuItem saveProjectToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem aboutSpeechToolV4ToolStripMenuItem;
		/// <summary>
		/// Holds five pages at indexes 0 to 4: sentences, numbers, recordings, project notes and
		/// sentence list information; the tab and button handlers switch on these indexes.
		/// </summary>
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private TabPage tabPage3;
		private ToolStripMenuItem newProjectToolStripMenuItem;
		private ToolStripMenuItem wwwbrivivocomToolStripMenuItem;
		private Button buttonRecord;
		private Button buttonPlay;
		private Button buttonBrowse;
		private Label labelNumberToPlay;
		private TextBox textBoxNumberToPlay;
		private DataGridView dataGridViewSentences;
		private DataGridView dataGridViewRecordings;
		private TabPage tabPage4;
		private DataGridView dataGridViewProperties;
		private Button buttonSentences;
		private TabPage tabPage5;
		private DataGridView dataGridViewInformation;
		private DataGridView dataGridViewNumbers;
		private Label labelDownload;
		private ToolStripMenuItem specialToolStripMenuItem;
		private ToolStripMenuItem updateSentenceListToolStripMenuItem;
		private ToolStripMenuItem removeUnusedWAVfilesFromWAVfolderToolStripMenuItem;
		private ToolStripMenuItem SaveProjectAsToolStripMenuItem;
		private Button buttonRemoveAudio;
		private Button buttonDebug;
		private ToolStripMenuItem closeProjectToolStripMenuItem;
		private ToolStripMenuItem exportRecordingListToToolStripMenuItem;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		private DataGridViewTextBoxColumn Column1;
		private DataGridViewTextBoxColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column8;
		private DataGridViewTextBoxColumn Column9;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column6;
		private DataGridViewTextBoxColumn Column7;
		private ToolStripMenuItem exportNumberAlgorithmToolStripMenuItem;
		private Button buttonLR;
		private Button buttonDescription;
		private ToolStripMenuItem loadLocaltxtSubmittedByBriviVoToolStripMenuItem;
		
		// definition for temporary use
		private enum parseState
		{
			IDLE,                     // System initialized, ready to start
			PROJECT,                  // project file
			HEADER,                   // Name = value pairs under the [HEADER]
			INFORMATION,              // Name = value pairs under the [INFORMATION]
			SENTENCES,                // Lines of the [SENTENCES]
			NUMBERS,                  // Lines of the [NUMBERS]
			WORDS,                    // Lines of the [WORDS]
			NUMBER_SENTENCES,         // Lines of sentences associated with numbers
			DESCRIPTION,              // Lines of the [DESCRIPTION]
			/// <summary>
			/// OpenProject switches to this state from any section as soon as a line passes
			/// isLocal, so locals need no header of their own in a project file.
			/// </summary>
			LOCALS,                   // Lines of the [LOCALS]
			/// <summary>
			/// Used only by OpenLocals after a [LOCALS] header; such lines need at least three
			/// fields and carry no audio.
			/// </summary>
			LOAD_LOCALS               // Only load locals from a local file
		}

		//-----------------------------------------------------------------------------------

		//*************************************************************
		// CONSTRUCTORS, DESTRUTORS ETC.
		//

		public FormMain()
		{
			InitializeComponent();
			// InitSpeechTool reads the ini, which may set BigProblem_CloseApplication; the check
			// below then ends the process rather than leave a form without settings.
			InitSpeechTool();
			if (BigProblem_CloseApplication)
			{
				MessageBox.Show("Speech Tool V4 will be closed.");
				// Kill stops the process at once, so FormClosing and its save prompt do not run.
				Process.GetCurrentProcess().Kill();
			}
		}
		
		/// <summary>
		/// Wires grid events, hides project-only controls and disables project menu items, then
		/// reads the ini; the debug branch after ReadIni depends on the DEBUG value just read, so
		/// it must come after it.
		/// </summary>
		void InitSpeechTool()
		{
			
			//Tabs
			this.tabControl1.SelectedIndexChanged += new EventHandler(tabControl1_SelectedIndexChanged);

			//Painting special columns
			this.dataGridViewSentences.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridViewSentences_CellPainting);
			this.dataGridViewSentences.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewSentences_EditingControlShowing);
			this.dataGridViewRecordings.CellPainting += new DataGridViewCellPaintingEventHandler(dataGridViewRecordings_CellPainting);
			this.dataGridViewRecordings.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dataGridViewRecordings_EditingControlShowing);
			
			// Set up events for editing data
			this.dataGridViewSentences.CellEndEdit += new DataGridViewCellEventHandler(dataGridViewSentences_CellEndEdit);
			this.dataGridViewProperties.CellEndEdit += new DataGridViewCellEventHandler(dataGridViewProperties_CellEndEdit);
			// Make sure everything is selected
			this.dataGridViewSentences.SelectionChanged += new EventHandler(dataGridViewSentences_SelectionChanged);
			this.dataGridViewProperties.SelectionChanged += new EventHandler(dataGridViewProperties_SelectionChanged);
			// Check:  Correct description if "This speech speaks" is edited 
			this.dataGridViewSentences.CellBeginEdit += new DataGridViewCellCancelEventHandler(dataGridViewSentences_CellBeginEdit);

			// Alignments on rows in views
			this.dataGridViewSentences.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.dataGridViewRecordings.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

			// Hide tabPanel content when no project is loaded
			tabControl1.Hide(); // Hide the tab view in the project view
			labelDownload.Hide();

			
			// 	File-Menu config
			saveProjectToolStripMenuItem.Enabled = false;
			SaveProjectAsToolStripMenuItem.Enabled = false;
			updateSentenceListToolStripMenuItem.Enabled = false;
			removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Enabled = false;
			exportNumberAlgorithmToolStripMenuItem.Enabled = false;
			closeProjectToolStripMenuItem.Enabled = false;
			exportRecordingListToToolStripMenuItem.Enabled = false;
			loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Enabled = false;

			// Buttons config
			buttonSentences.Hide();
			buttonRemoveAudio.Hide();
			buttonPlay.Hide();
			buttonRecord.Hide();
			buttonBrowse.Hide();
			buttonDescription.Hide();

			// Temp. test numbers
			textBoxNumberToPlay.Hide();
			labelNumberToPlay.Hide();

			// 'Right to left'-button invisible by default
			buttonLR.Visible = false;

			ReadIni();
			// Only in debug mode does the numbers grid become editable and get its end-edit
			// handler, which adds new brace words as sentences.
			if (DEBUG_ON)
			{
				this.dataGridViewNumbers.CellEndEdit += new DataGridViewCellEventHandler(dataGridViewNumbers_CellEndEdit);
				//debug button needs to be visible while developing
				this.buttonDebug.Enabled = true; 
				this.buttonDebug.Visible = true;
				this.tabControl1.TabPages[1].Text = "Numbers";
				this.dataGridViewNumbers.AllowUserToAddRows = true;
				this.dataGridViewNumbers.AllowUserToDeleteRows = true;
				this.dataGridViewNumbers.Columns[1].ReadOnly = false;
				this.dataGridViewNumbers.Columns[0].ReadOnly = false;
			}
			else
			{
				this.buttonDebug.Enabled = false; //debug button is invisble
				this.buttonDebug.Visible = false;
				this.tabControl1.TabPages[1].Text = "Numbers (read only)";
				this.dataGridViewNumbers.AllowUserToAddRows = false;
				this.dataGridViewNumbers.AllowUserToDeleteRows = false;
				this.dataGridViewNumbers.Columns[1].ReadOnly = true;
				this.dataGridViewNumbers.Columns[0].ReadOnly = true;
			}

			//Create the project folder if it doesn't exist
			if (!Directory.Exists(UserProjectFolder))
			{
				// SetProperty normally creates this folder while reading the ini; this repeats the
				// attempt for a folder that still does not exist.
				try
				{
					Directory.CreateDirectory(UserProjectFolder);
				}
				catch (Exception ex)
				{
					MessageBox.Show("Could not create folder:\n" + UserProjectFolder, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					// The exception is rethrown after the message, so a folder that cannot be made
					// aborts construction of the form.
					throw ex;
				}
			}
		}

		/// <summary>
		/// Returns to the no-project state: clears every grid and storage list, rereads the ini so
		/// folder and flags lose changes made while the project was open, and restores menus and
		/// buttons to their startup pattern.
		/// </summary>
		void ResetSpeechTool()
		{
			dataGridViewSentences.Rows.Clear();
			dataGridViewNumbers.Rows.Clear();
			dataGridViewRecordings.Rows.Clear();
			dataGridViewProperties.Rows.Clear();
			dataGridViewInformation.Rows.Clear();
			tabControl1.Hide();
			// DoEvents lets the cleared grids and hidden tabs repaint before the ini is read
			// again.
			Application.DoEvents();

			WordListStorage.Clear();
			SentenceListStorage.Clear();
			NumberListStorage.Clear();
			RightToLeftSenFlag.Clear();
			RightToLeftRecordingsFlag.Clear();
			SentenceDescriptionListStorage.Clear();
			LocalSentenceListStorage.Clear();

			// Reset ini-parameters
			ReadIni();
			
			if (BigProblem_CloseApplication)
			{
				MessageBox.Show("Speech Tool V4 will be closed.");
				Process.GetCurrentProcess().Kill();
			}
			ProjectName = "";
			// CreateNewProject and ResetAudioFileNumberAccordingToFiles set this again for the
			// next project.
			AudioFileNumber = 0;
			
			// Changes the menu view
			SetProjectSaved();
			// Hide download banner
			labelDownload.Hide();

						// Changes the menu view
			saveProjectToolStripMenuItem.Enabled = false;
			// SetProjectSaved above enabled Save As, so it is turned off again here along with the
			// other project items.
			SaveProjectAsToolStripMenuItem.Enabled = false;		
			updateSentenceListToolStripMenuItem.Enabled = false;		
			removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Enabled = false;		
			closeProjectToolStripMenuItem.Enabled = false;
			newProjectToolStripMenuItem.Enabled = true;		
			openProjectToolStripMenuItem.Enabled = true;	
			exportRecordingListToToolStripMenuItem.Enabled = false;
			exportNumberAlgorithmToolStripMenuItem.Enabled = false;
			loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Enabled = false;
			
			// Hide buttons
			buttonSentences.Hide();
			buttonRemoveAudio.Hide();
			buttonPlay.Hide();
			buttonRecord.Hide();
			buttonBrowse.Hide();
			textBoxNumberToPlay.Hide();
			labelNumberToPlay.Hide();
			buttonDescription.Hide();

			//Set debug status
			if (DEBUG_ON)
			{
				//debug button needs to be visible while developing
				this.buttonDebug.Enabled = true;
				this.buttonDebug.Visible = true;
				this.tabControl1.TabPages[1].Text = "Numbers";
			}
			else
			{
				this.buttonDebug.Enabled = false; //debug button is invisble
				this.buttonDebug.Visible = false;
				this.tabControl1.TabPages[1].Text = "Numbers (read only)";
			}
			// True means the recordings tab does not rebuild the word list when it is shown.
			NoSentenceEdited = true;
			SetTitle("");
			Application.DoEvents();
		}

		/// <summary>
		/// Writes to whichever form is active, not necessarily this one, and does nothing while no
		/// form of the application is active.
		/// </summary>
		void SetTitle(string titleText)
		{
			if (Form.ActiveForm != null)
			{
				if (Form.ActiveForm.Text != null)
				{
					Form.ActiveForm.Text = "Speech Tool V4:  " + titleText;
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//
		// END Constructors, destructors etc.
		//************************************************************************

		//************************************************************************
		// FUNCTIONS TO TEXT BOXES AND RIGHT TO LEFT PAINTING 
		//
		void dataGridViewSentences_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Runs when a cell editor appears; only in right-to-left mode and only for the
			// translation column does it set the editor's direction from the row's flag, so typing
			// matches how CellPainting draws that row.
			if (RIGHT_TO_LEFT)
			{
				if (e.Control != null)
				{
					DataGridView datagr = sender as DataGridView;
					// CurrentRow.Index is the grid row, which is also the index into
					// RightToLeftSenFlag.
					int rowIndex = datagr.CurrentRow.Index;
	
					if (datagr.CurrentCell.ColumnIndex == TRANSLATED_COLUMN)
					{
						if (RightToLeftSenFlag[rowIndex] == true) 
						{ 
							e.Control.RightToLeft = RightToLeft.Yes; 
						} 
						else 
						{ 
							e.Control.RightToLeft = RightToLeft.No; 
						}		
					}
				}
			}
		}

		/// <summary>
		/// Same as the sentence editor handler, for the word column of the recordings grid and
		/// RightToLeftRecordingsFlag.
		/// </summary>
		void dataGridViewRecordings_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			if (RIGHT_TO_LEFT)
			{
				if (e.Control != null)
				{
					DataGridView datagr = sender as DataGridView;
					int rowIndex = datagr.CurrentRow.Index;
					
					if (datagr.CurrentCell.ColumnIndex == RECORDINGS)
					{
						if (RightToLeftRecordingsFlag[rowIndex] == true) 
						{ 
							e.Control.RightToLeft = RightToLeft.Yes; 
						} 
						else 
						{ 
							e.Control.RightToLeft = RightToLeft.No; 
						}		
					}
				}
			}
		}
	
		/// <summary>
		/// Takes over drawing of translation cells in right-to-left mode: the background is
		/// painted, the text is drawn right-aligned and right-to-left or with default flags, and
		/// Handled stops the grid drawing the text a second time. Header cells have RowIndex -1 and
		/// are left to the grid.
		/// </summary>
		void dataGridViewSentences_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (RIGHT_TO_LEFT && e.ColumnIndex == TRANSLATED_COLUMN && e.RowIndex >= 0)
			{
				int rowI = e.RowIndex;
				
				// This paints the row
				e.PaintBackground(e.CellBounds, true);
				
				if (RightToLeftSenFlag[rowI] == true)
				{
					// Right plus RightToLeft align the text to the cell's right edge and lay it
					// out from right to left.
					TextRenderer.DrawText(e.Graphics,
					                      e.FormattedValue.ToString(),
					                      e.CellStyle.Font,
					                      e.CellBounds,
					                      e.CellStyle.ForeColor,
					                      TextFormatFlags.Right | TextFormatFlags.RightToLeft);
					e.Handled = true; //THIS IS IMPORTANT - No drawing please!
				}
				else
				{
					TextRenderer.DrawText(e.Graphics,
					                      e.FormattedValue.ToString(),
					                      e.CellStyle.Font,
					                      e.CellBounds,
					                      e.CellStyle.ForeColor,
					                      TextFormatFlags.Default);
					e.Handled = true; //THIS IS IMPORTANT - No drawing please!
				}

			}
		}

		/// <summary>
		/// Same painter for the word column of the recordings grid; here Handled is set once after
		/// either branch.
		/// </summary>
		void dataGridViewRecordings_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (RIGHT_TO_LEFT && e.ColumnIndex == RECORDINGS && e.RowIndex >= 0)
			{
				int rowI = e.RowIndex;
				
				// This paints the row
				e.PaintBackground(e.CellBounds, true);
				
				if (RightToLeftRecordingsFlag[rowI] == true)
				{
					TextRenderer.DrawText(e.Graphics,
					                      e.FormattedValue.ToString(),
					                      e.CellStyle.Font,
					                      e.CellBounds,
					                      e.CellStyle.ForeColor,
					                      TextFormatFlags.Right | TextFormatFlags.RightToLeft);
				}
				else
				{
					TextRenderer.DrawText(e.Graphics,
					                      e.FormattedValue.ToString(),
					                      e.CellStyle.Font,
					                      e.CellBounds,
					                      e.CellStyle.ForeColor,
					                      TextFormatFlags.Default);
				}
				e.Handled = true; //THIS IS IMPORTANT - No drawing please!
			}
		}
		//
		// END functions to text boxes and right to left painting
		//***********************************************************************

		void dataGridViewSentences_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Check:  Correct description if "This speech speaks" is edited 
			int rowNb = int.Parse(this.dataGridViewSentences.CurrentRow.Cells[0].Value.ToString());
			
			// Line number 2 is treated as the sentence naming the language; starting to edit it
			// shows this reminder, and editing goes on once the box is closed.
			if (rowNb == 2)
			{
				string message = "This speech is used in the menu to speak out your language." + System.Environment.NewLine;
				message = message + "This means that \"this speech\" should speak out your project name, like this:\n" + System.Environment.NewLine;
				message = message + "\tthis_speech = \"Svenska\" for swedish"   + System.Environment.NewLine;
				message = message + "\tthis_speech = \"Espanol\" for spanish"   + System.Environment.NewLine;
				message = message + "\tthis_speech = \"British english\" for english used in UK."  + System.Environment.NewLine;
				message = message + "\tthis_speech = \"日本語\" for japanese."  + System.Environment.NewLine;
				MessageBox.Show(message,"Reminder for \"This speech\"",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
		}
			
		/// <summary>
		/// Moves the current cell onto the value column so that a click anywhere on a row starts
		/// editing the value. With full-row selection, SelectedCells[1] is taken to be that cell.
		/// It is set only when it is not already current, since setting it raises this event again.
		/// A click deselects the old row a cell at a time, raising this event after each cell, so
		/// the index is read only while a whole row is selected.
		/// </summary>
		void dataGridViewProperties_SelectionChanged(object sender, EventArgs e)
		{
			if (this.dataGridViewProperties.SelectedCells.Count > 1 && this.dataGridViewProperties.CurrentCell != this.dataGridViewProperties.SelectedCells[1])
			{
				this.dataGridViewProperties.CurrentCell = this.dataGridViewProperties.SelectedCells[1];
			}
		}
		
		void dataGridViewSentences_SelectionChanged(object sender, EventArgs e)
		{
			// Same approach as the properties grid handler: SelectedCells[TRANSLATED_COLUMN] is
			// taken as the translation cell of the selected row, and it is assigned only when not
			// already current.
			if (this.dataGridViewSentences.SelectedCells.Count > TRANSLATED_COLUMN && this.dataGridViewSentences.CurrentCell != this.dataGridViewSentences.SelectedCells[TRANSLATED_COLUMN])
			{
				this.dataGridViewSentences.CurrentCell = this.dataGridViewSentences.SelectedCells[TRANSLATED_COLUMN];
			}
		}

		/// <summary>
		/// Checks an edited translation and stores it. An emptied cell gets the stored text back; a
		/// changed text gets its outer braces or angle brackets restored, its # parameters checked,
		/// tabs and some special characters turned into spaces and runs of spaces collapsed, then
		/// replaces the sentence at that index in SentenceListStorage and in the cell.
		/// </summary>
		void dataGridViewSentences_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			//Handle edited translations
			int rowNb = int.Parse(this.dataGridViewSentences.CurrentRow.Cells[0].Value.ToString());
			// Column 0 holds a 1-based line number, e.g. "0012" gives index 11.
			rowNb = rowNb - 1;
			
			// Locals carry numbers above 9999 that are not positions, so for them the grid row
			// index is used instead.
			if (rowNb > 9999)
			{
				rowNb = this.dataGridViewSentences.CurrentRow.Index;
			}
			
			// s1 is a copy of the stored sentence before the edit, used for restoring an emptied
			// cell and for comparing against the new text.
			Sentence s1 = new Sentence(SentenceListStorage.ElementAt(rowNb).SENTENCE,
			                           SentenceListStorage.ElementAt(rowNb).TRANSLATION,
			                           SentenceListStorage.ElementAt(rowNb).AUDIO);
			
			// An edit that leaves the cell null puts the stored translation back.
			if (this.dataGridViewSentences.Rows[rowNb].Cells[TRANSLATED_COLUMN].Value == null)
			{ 
				this.dataGridViewSentences.Rows[rowNb].Cells[TRANSLATED_COLUMN].Value = s1.TRANSLATION;				 
			}
			else
			{
				// s2 takes the source sentence from column 1 and the trimmed new translation; its
				// audio is "0000000", read elsewhere as no recording, until the next audio rebuild
				// sets it from the word list.
				Sentence s2 = new Sentence(this.dataGridViewSentences.Rows[rowNb].Cells[1].Value.ToString().Trim(),
				                           this.dataGridViewSentences.Rows[rowNb].Cells[TRANSLATED_COLUMN].Value.ToString().Trim(),
				                           "0000000");
				// Under Mono an emptied cell holds "" rather than null; it gets the old text back too.
				if (s2.TRANSLATION == null || s2.TRANSLATION.Length < 1) { s2.TRANSLATION = s1.TRANSLATION; this.dataGridViewSentences.Rows[rowNb].Cells[TRANSLATED_COLUMN].Value = s1.TRANSLATION; }
				
				// Edited items: made on the translation side only
				// To edit also the sentence side please regenerate the file by loading the sentence 
				// list from BriviVo
				// Check for typical errors and give a warning
				if (!s1.TRANSLATION.Equals(s2.TRANSLATION))
				{
					// missing curly braces
					if (s1.TRANSLATION.StartsWith("{") & !s2.TRANSLATION.StartsWith("{")) { s2.TRANSLATION = "{" + s2.TRANSLATION; }
					// Example: "{twenty}" edited to "{tjugo" gets its closing brace back and
					// becomes "{tjugo}".
					if (s1.TRANSLATION.EndsWith("}") & !s2.TRANSLATION.EndsWith("}")) { s2.TRANSLATION = s2.TRANSLATION + "}"; }
					// missing angle braces
					if (s1.TRANSLATION.StartsWith("<") & !s2.TRANSLATION.StartsWith("<")) { s2.TRANSLATION = "<" + s2.TRANSLATION; }
					// Angle brackets mark locals and are restored in the same way as braces.
					if (s1.TRANSLATION.EndsWith(">") & !s2.TRANSLATION.EndsWith(">")) { s2.TRANSLATION = s2.TRANSLATION + ">"; }
					
					// check for # ... parameters are right, removes extra space and add where the are missing
					s2.TRANSLATION = this.ensureThatTranslationIsValid(s2.SENTENCE, s2.TRANSLATION);
					
					//
					//Bug hunt 1.3.1
					s2.TRANSLATION = s2.TRANSLATION.Replace('\t', ' '); //Something wrong with the table and a \t occasionaly turns up
					s2.TRANSLATION = s2.TRANSLATION.Replace(Convert.ToChar(128), ' '); //replace control character 128
					s2.TRANSLATION = s2.TRANSLATION.Replace(Convert.ToChar(12288), ' '); //replace ideographic space
					// One space when done
					while (s2.TRANSLATION.Contains("  ")) { s2.TRANSLATION = s2.TRANSLATION.Replace("  ", " "); }
					// Trim
					s2.TRANSLATION = s2.TRANSLATION.Trim();
					
					//
					// Replace actual old sentence in storage with the edited one
					SentenceListStorage.RemoveAt(rowNb);
					// Remove then Insert keeps the list index the same as the grid row.
					SentenceListStorage.Insert(rowNb, s2);
										
					//
					// Add the edited sentence to the grid view row
					this.dataGridViewSentences.Rows[rowNb].Cells[TRANSLATED_COLUMN].Value = s2.TRANSLATION;
					
					//
					// Clean up and update the content of the project nd speech file
					SetProjectNotSaved();
					// Clearing NoSentenceEdited makes the recordings tab rebuild the word list the
					// next time it is shown, so words introduced by this edit appear there.
					NoSentenceEdited = false;
				}
			}

		}

		/// <summary>
		/// Copies the edited value into the project field named by the row's property text,
		/// compared case-insensitively; any non-null edit marks the project unsaved, even for a
		/// name that matches none of the four. A cell left null is ignored.
		/// </summary>
		void dataGridViewProperties_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			//Handle edited translations
			int rowNb = this.dataGridViewProperties.CurrentCell.RowIndex;
			string attribute = this.dataGridViewProperties.Rows[rowNb].Cells[0].Value.ToString();
			
			if (this.dataGridViewProperties.Rows[rowNb].Cells[1].Value != null)
			{
				if (attribute.ToUpper().Equals("PROJECT DATE AND TIME")) { ProjectDate = this.dataGridViewProperties.Rows[rowNb].Cells[1].Value.ToString(); }
				if (attribute.ToUpper().Equals("PROJECT DESCRIPTION")) { ProjectDescription = this.dataGridViewProperties.Rows[rowNb].Cells[1].Value.ToString(); }
				if (attribute.ToUpper().Equals("PROJECT VERSION")) { ProjectVersion = this.dataGridViewProperties.Rows[rowNb].Cells[1].Value.ToString(); }
				if (attribute.ToUpper().Equals("PROJECT AUTHOR")) { DefaultAuthor = this.dataGridViewProperties.Rows[rowNb].Cells[1].Value.ToString(); }
				
				// Clean up and update the content of the project nd speech file
				SetProjectNotSaved();
			}
		}
		
		/// <summary>
		/// This is wired only when DEBUG_ON is set. The edited row is stored in NumberListStorage
		/// (a row added at the end is added), so Save, Play and the export carry it. Each brace
		/// group in the edited number translation, such as {twenty}, that is not already a
		/// sentence word is added as a new word and as a new number sentence.
		/// </summary>
		void dataGridViewNumbers_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			//Handle edited translations
			int rowNb = this.dataGridViewNumbers.CurrentCell.RowIndex;
			int numbertLength = 0;
			int translationLength = 0;
			string numbert="";
			string stranslated = "";
			
			if (this.dataGridViewNumbers.Rows[rowNb].Cells[0].Value != null)
			{
				numbert = this.dataGridViewNumbers.Rows[rowNb].Cells[0].Value.ToString();
				numbertLength = numbert.Length;
			}
			if (this.dataGridViewNumbers.Rows[rowNb].Cells[1].Value != null)
			{
				stranslated= this.dataGridViewNumbers.Rows[rowNb].Cells[1].Value.ToString();
				translationLength = stranslated.Length;
			}
			
			// if missing 
			if (numbertLength > 0 & translationLength > 0)
			{
				if (rowNb < NumberListStorage.Count) { NumberListStorage[rowNb] = new Numbert(numbert, stranslated); }
				else { NumberListStorage.Add(new Numbert(numbert, stranslated)); }
				string stranslated4WordHunt = stranslated;
				// WordFilter turns digits, # and punctuation into spaces, so only brace groups of
				// words remain to be split.
				stranslated4WordHunt = WordFilter(stranslated4WordHunt);
								
				// Split translated into eq. parameters
				bool dontDoThis = false;
					
				// Splitting on '}' leaves pieces like "{twenty" or " {one"; each is rebuilt below.
				// Example: "{twenty} {one}" gives "{twenty", " {one" and an empty tail, which
				// become "{twenty}", "{one}" and an empty string.
				string[] words = stranslated4WordHunt.Split('}');
				string number;
				string wo;
				foreach (string word in words)
				{
					dontDoThis = false;
					number = word.Replace("{", " "); //remove starting parenthesis
					while (number.Contains("  ")) { number = number.Replace("  ", " "); }
					number = number.Trim();
					// Empty pieces stay empty and fail the length test below, so nothing is added
					// for them.
					if (number.Length > 0) { number = "{" + number + "}"; }
					foreach (Sentence s in SentenceListStorage)
					{
						// Sentences are joined with the joining character first so a multi-word
						// braced sentence is one token when split on spaces; each token is
						// compared after the joining character is turned back into spaces.
						wo = ReplaceSpaceWithUnderscore(s.SENTENCE);
						string[] parameters = wo.Split(' ');
						foreach (string par in parameters)
						{
							if (par.Contains("{")) { Console.WriteLine("wis:"+par); }
							string par2 = ReplaceUnderscoreWithSpace(par);
							if (number.Equals(par2))
							{
								dontDoThis = true;
								break;
							}
						}
						if (dontDoThis) { break; }
					}
					// A brace group found in no sentence gets a recordings row with no audio and a
					// sentence whose source and translation are both the group, so it can be
					// recorded and is saved with the project.
					if (dontDoThis == false & number.Length > 0) 
					{
						// This is a missing sentence!
						RightToLeftRecordingsFlag.Add(RIGHT_TO_LEFT);
						dataGridViewRecordings.Rows.Add((dataGridViewRecordings.RowCount + 1).ToString(),number);
						WordListStorage.Add(new Word(number,"0000000"," "));
						dontDoThis = false;
						// Make a number sentence as well
						RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
						// Sentence rows use four-digit line numbers, e.g. 0057.
						dataGridViewSentences.Rows.Add((dataGridViewSentences.RowCount + 1).ToString().PadLeft(4,'0'), number, number);
						SentenceListStorage.Add(new Sentence(number, number, "0000000"));
					}	
				}
				SetProjectNotSaved();
			}
		}

		/// <summary>
		/// Shows only the buttons that apply to the chosen tab. Nothing changes while the sentence
		/// grid has no rows, which is the case before a project is loaded.
		/// </summary>
		void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (dataGridViewSentences.Rows != null)
			{
				if (dataGridViewSentences.Rows.Count > 0)
				{
					switch (tabControl1.SelectedIndex)
					{
						case 0:                 //Sentences tab
							if (RIGHT_TO_LEFT)
							{ buttonLR.Visible = true; }
							else
							{ buttonLR.Visible = false; }
							
							buttonSentences.Hide();
							buttonRemoveAudio.Hide();
							buttonPlay.Show();
							buttonRecord.Hide();
							buttonBrowse.Hide();
							labelNumberToPlay.Hide();
							textBoxNumberToPlay.Hide();
							buttonDescription.Show();
							

							// Update audio items if audio is changed
							if (AudioChanged)
							{
								// Sentence audio strings are rebuilt from the word list when a
								// recording was added, imported or removed since the last save, so
								// sentencePlay finds the new files.
								BuildAllAudioStringsAndUpdateAudioContent();
							}
							break;

						case 1:             //Numbers tab
							buttonLR.Visible = false;
							buttonSentences.Hide();
							buttonRemoveAudio.Hide();
							buttonRecord.Hide();
							buttonBrowse.Hide();
							buttonDescription.Hide();
							// The play button and the number entry box appear on the numbers tab
							// only in debug mode.
							if (DEBUG_ON)
							{
								buttonPlay.Show();
								labelNumberToPlay.Show();
								textBoxNumberToPlay.Show();
							}
							else
							{
								buttonPlay.Hide();
								labelNumberToPlay.Hide();
								textBoxNumberToPlay.Hide();
							}
							break;
						
						case 2:             //Words tab
							
							
							if (RIGHT_TO_LEFT)
							{ buttonLR.Visible = true; }
							else
							{ buttonLR.Visible = false; }
							
							// This tab lists words for recording: record, import, remove, play and
							// the sentence lookup all act on the selected word row.
							buttonSentences.Show();
							buttonRemoveAudio.Show();
							buttonPlay.Show();
							buttonRecord.Show();
							buttonBrowse.Show();
							labelNumberToPlay.Hide();
							textBoxNumberToPlay.Hide();
							buttonDescription.Hide();
							
							
							// Set it up initially
							if (NoSentenceEdited == false) { PopulateWordList(); }
							break;
						case 3:             //Project notes tab
							buttonLR.Visible = false;
							buttonSentences.Hide();
							buttonRemoveAudio.Hide();
							buttonPlay.Hide();
							buttonRecord.Hide();
							buttonBrowse.Hide();
							buttonDescription.Hide();
							labelNumberToPlay.Hide();
							textBoxNumberToPlay.Hide();
							break;
						case 4:             //Ini-file information
							buttonLR.Visible = false;
							buttonSentences.Hide();
							buttonRemoveAudio.Hide();
							buttonPlay.Hide();
							buttonRecord.Hide();
							buttonBrowse.Hide();
							buttonDescription.Hide();
							labelNumberToPlay.Hide();
							textBoxNumberToPlay.Hide();
							break;
						case 5:             //Local map
							buttonLR.Visible = false;
							buttonSentences.Hide();
							buttonRemoveAudio.Hide();
							buttonPlay.Hide();
							buttonRecord.Hide();
							buttonBrowse.Hide();
							buttonDescription.Hide();
							labelNumberToPlay.Hide();
							textBoxNumberToPlay.Hide();
							break;
						default:
							break;
					}
				}
			}
		}
		
		/// <summary>
		/// Offers to save only when a project is open, i.e. ProjectName is non-empty, and unsaved;
		/// closing is never cancelled here, whatever the answer.
		/// </summary>
		void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			//Handle unsaved projects
			if (!saved && ProjectName.Length > 0)
			{
				DialogResult result = MessageBox.Show("Would you like to save the project?","Project not saved",MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
				if (result == DialogResult.Yes) { //Save files
					saveTheProject(true);
				}
			}	
		}
		
		//************************************************************************
		// PARSING METHODS (ROUTINES FOR READING) START 
		//

		public void ReadIni()
		{
			// Reset first so a good reread clears an earlier failure; each failure code shows its
			// own message and marks the application for closing, a positive code being the line
			// that failed to parse.
			BigProblem_CloseApplication = false;
			int returnCode = ReadIniFile();
			if (returnCode == PATH_NOT_FOUND)
			{
				MessageBox.Show("Path " + FullPathToIniFile + " not found.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				BigProblem_CloseApplication = true;
			}
			if (returnCode == FILE_NOT_FOUND)
			{
				MessageBox.Show(FullPathToIniFile + " not found.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				BigProblem_CloseApplication = true;
			}
			if (returnCode == UNKNOWN_PARAMETER)
			{
				MessageBox.Show("Unknown parameter in " + Path.GetFileName(this.FullPathToIniFile), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				BigProblem_CloseApplication = true;
			}
			if (returnCode > 0)
			{
				MessageBox.Show("On line " + returnCode.ToString() + " in " + Path.GetFileName(this.FullPathToIniFile), "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				BigProblem_CloseApplication = true;
			}
		}

		//-------------------------------------------

		private int ReadIniFile()
		{
			// Return values
			//  0 - File read OK
			// -1 - File ... not found
			// -2 - Path ... not found
			// -3 - Unknown parameter
			// >0 - Int line number in the corrupted file
			
			//readiniFile
			int returnCode = 0;
			string lineOfText;
			bool parsingError = false;
			
			// Very short paths are treated as a missing file.
			if (FullPathToIniFile.Length < 5)
			{ //IF - Path doesn't exist
				return FILE_NOT_FOUND;	
			}
			
			string pathToFile = Path.GetDirectoryName(FullPathToIniFile);
			if (!Directory.Exists(pathToFile))
			{ //IF - Path doesn't exist
				return PATH_NOT_FOUND;
			}
			
			{
				if (!File.Exists(FullPathToIniFile))
				{
					return FILE_NOT_FOUND;
				}
				else
				{
					StreamReader sr = null;
					try
					{
						//Open the File
						sr = File.OpenText(FullPathToIniFile);
						//Read the first line of text
						
						while ((lineOfText = sr.ReadLine()) != null && (parsingError == false))
						{
							// returnCode counts lines read, so at the first failure it holds that
							// line's 1-based number, e.g. 7 for the seventh line.
							returnCode = returnCode + 1;
							if (ParseLineAndSetProperty(lineOfText))
							{ //parsing was successful
							}
							else
							{
								// The loop condition stops at the first bad line, so later lines
								// are not applied.
								parsingError = true;
							}
						}
						
						//close the file
						sr.Close();
					}
					catch (DirectoryNotFoundException e)
					{
						MessageBox.Show(e.ToString());
						return PATH_NOT_FOUND;
					}
					catch (FileNotFoundException e)
					{
						MessageBox.Show(e.ToString());
						return FILE_NOT_FOUND;
					}
					finally
					{
						// The reader is closed again here; closing an already closed reader has no
						// further effect.
						if (sr != null) { sr.Close(); }
					}
					if (parsingError)
					{
						return returnCode;
					}
					return SUCCESS;
				}
			}
		}
		
		//-------------------------------------------

		private bool ParseLineAndSetProperty(string lineOfText)
		{
			// make it more tolerant to spaces
			const char DELIM = '=';
			string[] tokens = null;

			char[] trimedChars = {' '};
			// Lines shorter than two characters, blank lines included, are accepted and ignored.
			if (lineOfText.Length < 2) { return true; } //nothing to do here

			tokens = lineOfText.Split(DELIM);

			if (tokens == null) { return true; } //nothing to do here
			// Lines without '=' are accepted and ignored, so section headers and plain notes need
			// no special handling.
			if (tokens.Length < 2) { return true; }  //nothing to do here
			// A key of fewer than two characters, e.g. the line "=x", is a parse error for the
			// whole file.
			if (tokens[0].Length < 2) { return false; }	//nothing to do here

			// Only keys starting with # are comments; a # line without '=' was already skipped
			// above.
			if (tokens[0].StartsWith("#"))
			{	//this is a comment line, do nothing.
				return true;
			}

			// Values containing '=' were split apart; the pieces are joined again without the '='
			// signs, e.g. "url=a=b" gives the value "ab".
			if (tokens.Length > 2)
			{ //for example link to homepage
				for (int i = 2; i < tokens.Length; i++)
				{
					tokens[1] = tokens[1] + tokens[i];
				}
			}

			// Only spaces are trimmed, so a tab around the key leaves it unrecognised.
			tokens[0] = tokens[0].Trim(trimedChars);
			tokens[1] = tokens[1].Trim(trimedChars);		

			// Keys are matched in upper case, so they are case-insensitive; values keep their
			// case.
			if (SetProperty(tokens[0].ToUpper(), tokens[1]))
			{ //parsing was successfull
				return true;
			}
			else
			{
				return false;
			}
		}
		
		//-------------------------------------------

		private bool SetProperty(string parameter, string parameterValue)
		{
			// The timeout is kept between 3 and 120 seconds; a value that does not parse or falls
			// outside becomes 15. Example: "200" parses but exceeds the maximum, so 15 is used.
			const int CONNECTION_TIMEOUT_MIN = 3;
			const int CONNECTION_TIMEOUT_MAX = 120;			
			const int CONNECTION_TIMEOUT_DEFAULT = 15;
			
			// Values shorter than three characters count as empty and select the default folder
			// under the common application data folder.
			const int USER_PROJECT_FOLDER_LENGTH = 3;

			bool parseSuccessfull = true;
			string[] appVersion; //tmp
			List<string> lstTmp;
			
			// Each known key sets one field; an unknown key returns false, which makes ReadIniFile
			// stop and return that line's number.
			switch (parameter)
			{
				//Possible parameters from the ini-file
				
				//Default author
				case "DEFAULT AUTHOR":
					this.DefaultAuthor = parameterValue;
					break;

				case "SENTENCE LIST ON THE WEB":
					this.SentenceListOnTheWeb = parameterValue;
					break;	
					
				case "DESCRIPTION LIST ON THE WEB":
					this.DescriptionListOnTheWeb = parameterValue;
					break;	

				case "CONNECTION TIMEOUT":
					// An empty value leaves the timeout as it was.
					if (parameterValue != null)
					{
						if (parameterValue.Length > 0)
						{
							// TryParse writes 0 on failure, so the default is set explicitly.
							if (!int.TryParse(parameterValue, out ConnectiontimeOut))
							{
								ConnectiontimeOut = CONNECTION_TIMEOUT_DEFAULT;
							}
							if (ConnectiontimeOut < CONNECTION_TIMEOUT_MIN || ConnectiontimeOut > CONNECTION_TIMEOUT_MAX)
							{
								ConnectiontimeOut = CONNECTION_TIMEOUT_DEFAULT;
							}
						}
					}
					break;
				
				case "USER PROJECT FOLDER":
				{					
					if (parameterValue.Length < USER_PROJECT_FOLDER_LENGTH) //empty
					{
						// For a product version a.b.c.d the default folder contains the segment
						// a.b; a version with two or fewer parts uses a fixed version segment
						// instead.
						appVersion = Application.ProductVersion.Split('.');
						if (appVersion.Count() > 2)
						{
							//Used in SW from 1.5 on
							UserProjectFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + 
							"\\" + Application.CompanyName + "\\" + Application.ProductName + "\\" + appVersion[0] + "." + 
							appVersion[1] + "\\Speech";
						}	
						else
						{
							//Used by 1.4 and earlier
							UserProjectFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + 
							"\\" + Application.CompanyName + "\\" + Application.ProductName + "\\1.5\\Speech";	
						}
						
					}
					else
					{
						UserProjectFolder = parameterValue;
					}

					UserProjectFolderFromIni = UserProjectFolder;
					//Check the folder and if moderate dependencies is fulfilled like the folder is writeable etc.
					try
					{	
						Directory.CreateDirectory(UserProjectFolder); //A folder that does not exist yet, e.g. on first run
						// Writing and deleting a small test file checks that the folder is
						// writable; an IOException switches to the user's documents folder.
						string testFile = "testFile.txt";  //Try to create a file in the folder
						lstTmp = new List<string>();
						lstTmp.Add("test text");
						SaveListOfStringsToFile(UserProjectFolder + "\\"+ testFile, lstTmp, Encoding.ASCII);
						// DoEvents lets pending window messages run between writing and deleting
						// the test file.
						Application.DoEvents();
						File.Delete(UserProjectFolder + "\\"+ testFile);
					}
					catch (IOException)
					{
						UserProjectFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
						UserProjectFolderFromIni = UserProjectFolder;
					}
					
					if (!Directory.Exists(UserProjectFolder)) //Try to create if not exist
					{
						try
						{
							Directory.CreateDirectory(UserProjectFolder);
						}
						catch (Exception exeptionError)
						{
							throw exeptionError;
						}
					}
				}
					break;

				case "RIGHT TO LEFT TRANSLATION FIELDS":
					// A value of one character or none leaves the flag as it was; any longer value
					// other than yes turns it off. DEBUG below follows the same rule.
					if (parameterValue.Length > 1)
					{
						if (parameterValue.Trim().ToUpper().Equals("YES")) { this.RIGHT_TO_LEFT = true;  }
						else { this.RIGHT_TO_LEFT = false; }
					}
					break;
					
				case "DEBUG":
					if (parameterValue.Length > 1)
					{
						if (parameterValue.Trim().ToUpper().Equals("YES")) { this.DEBUG_ON = true;  }
						else { this.DEBUG_ON = false; }
					}
					break;

				// The recorder settings are used by buttonRecord_Click to start the external
				// recorder with a working directory, program name and arguments.
				case "AUDIO RECORDER FILE PATH":
					this.AudioRecorderFilePath = parameterValue;
					break;

				case "AUDIO RECORDER":
					this.AudioRecorder = parameterValue;
					break;
								
				case "AUDIO RECORDER PARAMETERS":
					this.AudioRecorderParameters = parameterValue;
					break;
					
				case "AUDIO EDITOR FILE PATH":
					this.AudioEditorFilePath = parameterValue;
					break;

				case "AUDIO EDITOR":
					this.AudioEditor = parameterValue;
					break;
					
				case "AUDIO EDITOR PARAMETERS":
					this.AudioEditorParameters = parameterValue;
					break;				
				default:
					parseSuccessfull = false;
					break;
			}
			return parseSuccessfull;
		}

		// PARSING METHODS (ROUTINES FOR READING) END
  		//************************************************************************

		//**************************************************
		// Methodes reacting to menu selections
		//

		// Project menu
		//
		void newProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Create a new project
			
			if (!this.CreateNewProject())
			{
				MessageBox.Show("Could not create the project.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			else
			{
			
				//Changes the menu view if project is created
				if (this.saved)
				{
					// CreateNewProject returns true also when the user cancels a dialog, so the
					// saved flag decides whether the menus switch to project mode.
					newProjectToolStripMenuItem.Enabled = false;
					openProjectToolStripMenuItem.Enabled = false;
					closeProjectToolStripMenuItem.Enabled = true;
					SetTitle(UserProjectFolder);
				}
			}
		}
		//
		//-------------------------------------------
		
		void openProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string fileName = "";
			//Load from ProjPath
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "Speech tool project files (*.stpf)|*.stpf|All files (*.*)|*.*";
			fd.InitialDirectory = UserProjectFolder;
			fd.Title = "Select a project file";
			if (fd.ShowDialog() == DialogResult.OK)
			{
				// The file name without extension becomes ProjectName, which OpenProject may
				// replace from the file's PROJECT NAME line; the file's folder becomes the project
				// folder.
				ProjectName = Path.GetFileNameWithoutExtension(fd.FileName);
				UserProjectFolder = Path.GetDirectoryName(fd.FileName); //Setting a new projectpath
				// The dialog's FileName is absolute, so Combine returns it unchanged.
				fileName = System.IO.Path.Combine(UserProjectFolder, fd.FileName);
				
				// Remove old data from all fields
				dataGridViewSentences.Rows.Clear();
				// Only the grids are cleared; the open item is disabled while a project is loaded
				// and enabled again by ResetSpeechTool, which empties the lists.
				dataGridViewRecordings.Rows.Clear();
				dataGridViewProperties.Rows.Clear();
				dataGridViewInformation.Rows.Clear();
				if (!OpenProject(fileName))
				{
				   MessageBox.Show("Loading project: " + Path.GetFileName(fileName), "ERROR");
				}
				else
				{
					openedFileName = fileName;
					//Changes the menu view if project is successfuly loaded
					newProjectToolStripMenuItem.Enabled = false;
					openProjectToolStripMenuItem.Enabled = false;
					closeProjectToolStripMenuItem.Enabled = true;
					SetTitle(UserProjectFolder);
					// OpenProject ends by marking the project unsaved; the file just read matches
					// memory, so it is marked saved again here.
					SetProjectSaved();
				}
			}
		}
		
		//-------------------------------------------
		
		void saveProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Saves to the current folder under the current name and shows a confirmation on
			// success.
			if (saveTheProject(true) == false)
			{
				MessageBox.Show("Could not save the project!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		//-------------------------------------------
		
		void SaveProjectAsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// SaveProjectAs puts back the current folder, name and saved state afterwards, so
			// editing continues on the original project.
			if (SaveProjectAs())
			{
				string temp1 = "The project was saved." + System.Environment.NewLine;
				MessageBox.Show(temp1, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		//-------------------------------------------
		
		void closeProjectToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Close project
			ResetSpeechTool();
		}
		
		//-------------------------------------------
		
		void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Application.Exit raises FormClosing, so the unsaved-project prompt still appears.
			Application.Exit();
		}

		
		//--------------------------------------------------------
		// Special-menu
		// 
		void updateSentenceListToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Download complete content from web-host and updates sentence list.
			// Updated sentences are painted orange.

			updateSentenceListFromWeb();
		}
		
		//-------------------------------------------
		
		void removeUnusedWAVfilesFromWAVfolderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool returnValue = true;
			// Button2 as default makes No the preselected answer; RemoveUnusedAudioFiles asks once
			// more with the list of files before deleting.
			if (MessageBox.Show("Remove all unused WAV-files from this folder:\n" + UserProjectFolder + "\\" + AudioFileType, "Warning - Remove", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2)==DialogResult.Yes)
			{ 
				returnValue = RemoveUnusedAudioFiles();
				if (!returnValue)
				{
					MessageBox.Show("Could not delete all unused audio files: ", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		
		//-------------------------------------------
		
		void exportRecordingListToToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Export data to a text file
			bool returnValue = false;
			// i gives each word line a four-digit number starting at 0001.
			int i = 0; //Temp to create a line number in a cell
			// Folder and name are saved and restored afterwards; the folder is switched to the
			// documents folder only so the dialog starts there.
			string tempUserProjectFolder = UserProjectFolder;
			string tempProjectName = ProjectName;
			string sep = ";";
		
			UserProjectFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			
			SaveFileDialog saveFileDialog1 = new SaveFileDialog();
			saveFileDialog1.Filter = "Speech Tool Manuscript File|*.csv";//Filter files by extension
			saveFileDialog1.Title = "Save the Manuscript as CSV-file";
			
			saveFileDialog1.InitialDirectory = UserProjectFolder;
			// The dialog result is not checked; a cancelled dialog leaves FileName empty, which
			// IsValidFileName rejects, so nothing is written.
			saveFileDialog1.ShowDialog();	
			
			if (IsValidFileName(saveFileDialog1.FileName))
			{ 
				List<string> lstTmp = new List<string>();
			
				// Header lines start with the separator so their values land in the second column
				// of a spreadsheet.
				lstTmp.Add(sep + "Project name: "+ ProjectName + sep + " ");
				lstTmp.Add(sep + "Project date: " + ProjectDate + sep + " ");
				lstTmp.Add(sep + "Sentence version: " + SentenceListVersion + sep + " ");
				lstTmp.Add(sep + "Recording date: " + sep + " ");
				lstTmp.Add(sep + "Name of voice: " + sep + " "+"\n");
				lstTmp.Add("Line:" + sep + "Recordings:" + sep + "Notes and file name:");
				foreach (Word w in WordListStorage)
				{
					i = i + 1;
					// Braces are removed so the manuscript shows plain text, e.g. "{twenty}"
					// becomes "twenty".
					lstTmp.Add("#" + i.ToString().PadLeft(4,'0') + sep + w.WORD.Replace('{',' ').Replace('}',' ').Trim() + sep +" ");
				}	
				
				returnValue = SaveListOfStringsToFile(saveFileDialog1.FileName, lstTmp, Encoding.UTF8);
			}
			
			if (returnValue)
			{
				MessageBox.Show("Successfully saved Manuscript", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			
			// Restore temp variables
			UserProjectFolder = tempUserProjectFolder;
			ProjectName = tempProjectName;
		}

		//-------------------------------------------

		void exportNumberAlgorithmToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Export data to a text file
			List<string> lstTmp = new List<string>();
			// The file goes to the project folder as ProjectName plus the number extension, one
			// tab-separated pattern and translation per line.
			string fileName = UserProjectFolder + "\\" + ProjectName + EXTENSION_NUMBER_FILE;
			bool returnValue = true;
			
			lstTmp = BuildNumbersStrings();
			
			returnValue = SaveListOfStringsToFile(fileName, lstTmp, Encoding.ASCII);

			if (returnValue)
			{
				string message = "The Number algorithm was saved.\nIn the same folder as the project." + System.Environment.NewLine;
				MessageBox.Show(message, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		
		//-------------------------------------------
				
		void loadLocaltxtSubmittedByBriviVoToolStripMenuItem_Click(object sender, EventArgs e)
		{ 
			string fileName = "";
			//Load from ProjPath
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "Speech tool local files (*.txt)|*.txt|All files (*.*)|*.*";
			fd.InitialDirectory = UserProjectFolder;
			fd.Title = "Select a local file";
			if (fd.ShowDialog() == DialogResult.OK)
			{
				fileName = fd.FileName;
				
				// OpenLocals appends the file's locals to the current project's lists and rebuilds
				// the word list; it does not replace the project.
				if (!OpenLocals(fileName))
				{
				   MessageBox.Show("Loading locals: " + Path.GetFileName(fileName), "ERROR");
				}
				else
				{
					//Changes the menu view if project is successfuly loaded
					newProjectToolStripMenuItem.Enabled = false;
					openProjectToolStripMenuItem.Enabled = false;
					closeProjectToolStripMenuItem.Enabled = true;
					SetTitle(UserProjectFolder);
					// The locals are written to the speech file and the project file at once.
					saveTheProject(false);
				}
			}
		}
		
		// About-menu
		//
		void specialToolStripMenuItem_Click(object sender, EventArgs e)
		{
			
		}
		
		//-------------------------------------------
		
		void aboutSpeechToolV4ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			//Displays information form
			FormAbout form2 = new FormAbout();

			// Show is modeless, so the main window stays usable while the about box is open.
			form2.Show();
		}
		//-------------------------------------------
		
		void wwwbrivivocomToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Opens the project's web page through the shell's default browser; one Win32 error
			// code and any other exception each show their message.
			try
			{
				System.Diagnostics.Process.Start("http://www.brivivo.example");
			}
			catch (System.ComponentModel.Win32Exception noBrowser)
			{
				if (noBrowser.ErrorCode == -2147467259)
				{
					MessageBox.Show(noBrowser.Message);
				}
			}
			catch (System.Exception other)
			{
				MessageBox.Show(other.Message);
			}
		}
		
		//*********************************************
		// END Methodes reacting to menu selections
		
		
		//*********************************************
		// Methodes reacting to buttom selections
		//
		
		void buttonDebug_Click(object sender, EventArgs e)
		{
		
			// Debug aid for the sentence tab: shows the stored source, translation and audio of
			// the current row, then each character of the translation and its hex code, ten per
			// line.
			switch (tabControl1.SelectedIndex)
			{
				case 0:             //Sentences tab
					if (dataGridViewSentences != null)
					{
						if (dataGridViewSentences.Rows != null)
						{
							if (dataGridViewSentences.Rows.Count > 0)
							{
								int rowIndex = dataGridViewSentences.CurrentRow.Index;
								int code = 0;
								int iLine = 0;
								string txt = dataGridViewSentences.Rows[rowIndex].Cells[TRANSLATED_COLUMN].Value.ToString();
								string s2 = "\nSentenceListStorage=" + SentenceListStorage.ElementAt(rowIndex).SENTENCE + ", " + SentenceListStorage.ElementAt(rowIndex).TRANSLATION + ", " + SentenceListStorage.ElementAt(rowIndex).AUDIO + System.Environment.NewLine;
								
								string s3 = "";
								string s4 = "";
								foreach (char c in txt)
								{
									// Example: 'A' gives code 65, shown as 0x0041 padded to seven
									// columns.
									code = Convert.ToUInt16(c);
									s3 = s3 + c.ToString().PadLeft(7, ' ');
									// iLine % 10 == 9 ends a line after every tenth character.
									if (iLine % 10 == 9) { s3 = s3 + System.Environment.NewLine; }
									
									s4 = s4 + ("0x" + String.Format("{0:x4}",code)).PadRight(7, ' ');
									
									if (iLine % 10 == 9) { s4 = s4 + System.Environment.NewLine; }
									iLine++;
								}
								s2 = s2 + System.Environment.NewLine + "-----------------------------------------------" + System.Environment.NewLine + System.Environment.NewLine;
								s3 = s3 + System.Environment.NewLine;
								
								MessageBox.Show(s2 + s3 + s4, "Hex", MessageBoxButtons.OK);
							}
						}
					}
					break;
			}
		}

		//-------------------------------------------
		
		void buttonLR_Click(object sender, EventArgs e)
		{
			// Flips the direction flag of the current row on the sentence or recordings tab;
			// deselecting and reselecting the row makes the grid repaint it with the new flag.
			switch (tabControl1.SelectedIndex)
			{
				case 0:             //Sentences tab
					if (dataGridViewSentences != null)
					{
						if (dataGridViewSentences.Rows.Count > 0)
						{
							int rowIndex = dataGridViewSentences.CurrentRow.Index;
							
							// Flip from right to left to and reverse
							RightToLeftSenFlag[rowIndex] = !RightToLeftSenFlag[rowIndex];
							// Refresh the visual grid
							dataGridViewSentences.Rows[rowIndex].Selected = false;
							dataGridViewSentences.Rows[rowIndex].Selected = true;
						}
					}
					break;
				
				case 2:             //Words tab
					if (dataGridViewRecordings != null)
					{
						if (dataGridViewRecordings.Rows.Count > 0)
						{
							int rowIndex = dataGridViewRecordings.CurrentRow.Index;
							
							// Flip from right to left to and reverse
							RightToLeftRecordingsFlag[rowIndex] = !RightToLeftRecordingsFlag[rowIndex];
							// Refresh the visual grid
							dataGridViewRecordings.Rows[rowIndex].Selected = false;
							dataGridViewRecordings.Rows[rowIndex].Selected = true;
						}
					}
					break;
			}
		}
		
		//-------------------------------------------

		void buttonBrowse_Click(object sender, EventArgs e)
		{
			//Check how many active rows are selected		
			int rowIndex = dataGridViewRecordings.CurrentRow.Index;
			string basefilename = WordListStorage.ElementAt(rowIndex).AUDIOFILENAME;
			// Recordings are kept in the audio subfolder of the project folder as a seven-digit
			// number plus the audio extension.
			string fullFilePath = this.UserProjectFolder + "\\" + AudioFileType + "\\";
			
			// A new file number is drawn each time, so the imported file gets a fresh name and the
			// word's earlier file is left in place; the name read above is replaced.
			basefilename = GetNextAudioFileNumber(); //Backup in case of corrupted data	
			
			//Load from ProjPath
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "Audio files (*." + AudioFileType + ")|*." + AudioFileType + "|All files (*.*)|*.*";
			// The dialog starts in the project folder, but any file anywhere can be chosen; it is
			// copied, not moved.
			fd.InitialDirectory = UserProjectFolder + "\\";
			fd.Title = "Select an audio file";
			if (fd.ShowDialog() == DialogResult.OK)
			{
				Application.DoEvents();
				//Copy file to the correct location in the project space and rename as .wav file 
				string fileName = System.IO.Path.Combine(fullFilePath, 
														 basefilename + "." + AudioFileType);												// destination is always .wav.
				// The dialog's FileName is absolute, so Combine returns it unchanged; the copy is
				// skipped when source and destination are the same path.
				string fileName2 = System.IO.Path.Combine(UserProjectFolder, 
				                                         fd.FileName);     // This is currently selected file
				if (!fileName.Equals(fileName2))
				{
					// true lets the copy overwrite an existing file at the destination.
					System.IO.File.Copy(fileName2, fileName, true);
				}
				
				//Extract file name without extension
				string basename = Path.GetFileName(fileName);
				// The word's audio name becomes the number without extension, e.g. "0000042".
				WordListStorage.ElementAt(rowIndex).AUDIOFILENAME = basename.Substring(0, basename.IndexOf('.'));
				//Update the grid view
				this.dataGridViewRecordings.Rows[rowIndex].DefaultCellStyle.BackColor = Color.LightGreen;
				
				SetProjectNotSaved();
				// AudioChanged makes the sentence tab rebuild audio strings when it is next shown.
				AudioChanged = true;
			}
		}
		
		//-------------------------------------------

		void buttonRecord_Click(object sender, EventArgs e)
		{
			// Runs the external recorder with the ini parameters and the quoted output path, waits
			// for it to exit, and accepts the file only if it exists and is larger than 500 bytes;
			// a smaller file is deleted.
			try
			{
				// Get the file name
				int rowIndex = dataGridViewRecordings.CurrentCell.RowIndex;
				
				string str = this.dataGridViewRecordings.Rows[rowIndex].Cells[RECORDINGS].Value.ToString();
				
				string basefilename = WordListStorage.ElementAt(rowIndex).AUDIOFILENAME;
				string SEN_WORD = WordListStorage.ElementAt(rowIndex).SEN_WORD;
				
				// Get a free audio file number and set the correct name
				basefilename = GetNextAudioFileNumber(); //Backup in case of corrupted data	
				// Each attempt draws a new number, even when the take is later discarded.
				string basefilenameInclExtension = basefilename + "." + AudioFileType;
				//
				string filePathToFGs = this.UserProjectFolder + "\\" + AudioFileType + "\\";	//Path where the sentence word is to be saved
	
				System.Diagnostics.Process audioProcess = new System.Diagnostics.Process();
				// The recorder is looked up by file name alone, through the working directory
				// (AudioRecorderFilePath from the ini) and PATH.
				audioProcess.StartInfo.WorkingDirectory = this.AudioRecorderFilePath;  //Where is the program
				audioProcess.StartInfo.FileName = this.AudioRecorder;          //quad_recorder.exe or Soundrecorder.exe
				// Example: with parameters P, project folder F and type wav, the arguments are P
				// "F\wav\0000043.wav".
				audioProcess.StartInfo.Arguments = this.AudioRecorderParameters + " \"" + filePathToFGs + basefilenameInclExtension + "\"";
	            
				audioProcess.StartInfo.CreateNoWindow = false;
				// Start returns at once; WaitForExit below blocks the UI thread until the recorder
				// closes.
				audioProcess.Start();
				
				// This indirectly locks the MessageBox to wait for the audioPRocess
				audioProcess.WaitForExit();
				
				// Update the grid view
				if (File.Exists(filePathToFGs + basefilenameInclExtension))
				{
					FileInfo fi1 = new FileInfo(filePathToFGs + basefilenameInclExtension);
					if (fi1.Length > 500) //Approximately a blank sound file
					{
						this.dataGridViewRecordings.CurrentRow.DefaultCellStyle.BackColor = Color.LightGreen;
						// The word is replaced by a new Word with the same text and sentence word
						// but the new audio name; RemoveAt plus Insert keeps its row index.
						WordListStorage.RemoveAt(rowIndex);
						WordListStorage.Insert(rowIndex, new Word(str, basefilename, SEN_WORD));
						//Update the grid view
						
						SetProjectNotSaved();
						AudioChanged = true;
					}
					else
					{
						//Delete blank sound file
						File.Delete(filePathToFGs + basefilenameInclExtension);
					}
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine("Exception Occurred :{0},{1}", ex.Message, ex.StackTrace);
				MessageBox.Show("Could not record: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		//-------------------------------------------

		void buttonPlay_Click(object sender, EventArgs e)
		{
			switch (tabControl1.SelectedIndex)
			{
				case 0:             //Sentences tab
					sentencePlay();
					break;
				
				case 1:             //Numbers tab
					numberPlay();
					break;
				
				case 2:             //Words tab
					wordPlay(); 
					break;
			}
		}
		
		//-------------------------------------------
		
		void buttonRemoveAudio_Click(object sender, EventArgs e)
		{
			//Clear the audio field
			int rowIndex = dataGridViewRecordings.CurrentRow.Index;
			
			DialogResult dialogResult = MessageBox.Show("Do you really want to remove the recording?", "Remove recording?", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
			if (dialogResult == DialogResult.Yes) 
			{
				// Update the grid view
				this.dataGridViewRecordings.CurrentRow.DefaultCellStyle.BackColor = Color.White;
				// "0000000" is the code the rest of the form reads as no recording; the file
				// itself stays in the audio folder until removed through the unused-files menu.
				WordListStorage[rowIndex].AUDIOFILENAME = "0000000";
				SetProjectNotSaved();
				AudioChanged = true;
			}
		}
		
		//-------------------------------------------

		void buttonSentences_Click(object sender, EventArgs e)
		{

			// WordInformation lists the line numbers of the sentences whose translation contains
			// the selected word.
			string str = WordInformation(this.dataGridViewRecordings.CurrentCell.RowIndex);			
			MessageBox.Show(str,"Audio file and sentences");
		}
		
		/// <summary>
		/// Shows the stored description of the current sentence, or a note on why there is none, on
		/// the sentence tab only.
		/// </summary>
		void buttonDescription_Click(object sender, EventArgs e)
		{
			string sTemp;
			int i = tabControl1.SelectedIndex;
			int j;
			
			switch (i)
			{
				case MAIN:        //Sentences tab
					sTemp = "Sentence ";
					if (dataGridViewSentences != null)
					{
						if (dataGridViewSentences.Rows.Count > 0)
						{
							// j is the 0-based index from the line number column; values above
							// 9999 are treated as locals.
							j = int.Parse(this.dataGridViewSentences.CurrentRow.Cells[0].Value.ToString()) - 1;
							sTemp = sTemp + (j+1).ToString().PadLeft(4, '0')+ ":\n";
							// A description is shown only when the index lies inside the
							// description list and the stored text is non-empty.
							if (j < 10000 && j <= SentenceDescriptionListStorage.Count() - 1 && SentenceDescriptionListStorage.ElementAt(j).Length > 0)
							{
								sTemp = sTemp + SentenceDescriptionListStorage.ElementAt(j);
							}
							else if (j > 9999) { sTemp = sTemp + "\n-No description for Locals!"; }
							else if (SentenceListStorage[j].SENTENCE.StartsWith("{")) { sTemp = sTemp + "\n-No description for Numbers!"; }
						    else { sTemp = sTemp + "\n- No description available!"; }
						}
					}
					MessageBox.Show(sTemp, "Description", MessageBoxButtons.OK, MessageBoxIcon.None);
					break;

				default:
					break;
			}
		}

		//-------------------------------------------

		void numberPlay()
		{
			MessageBox.Show("Not implemented");
		}
		
		/// <summary>
		/// Plays the selected word's recording synchronously, blocking the UI until it ends;
		/// nothing happens for a word with "0000000" as audio or a missing file.
		/// </summary>
		void wordPlay()
		{
			string wavfile = "";
			string wordFullPathFileName = "";
			int rowIndex = dataGridViewRecordings.CurrentRow.Index;
			
			//Grab the directory of 
			wavfile = WordListStorage.ElementAt(rowIndex).AUDIOFILENAME;
			// Contains rather than Equals also catches the code inside a longer audio string.
			if (!wavfile.Contains("0000000")) 
			{
				wavfile = wavfile + "." + AudioFileType;
				wordFullPathFileName = UserProjectFolder + "\\" + AudioFileType + "\\" + wavfile;
					
				//Does sound file exist?
				if (File.Exists(wordFullPathFileName))
				{ 
					//Play sound file
					SoundPlayer sp = new SoundPlayer();
					sp.SoundLocation = wordFullPathFileName;
					sp.PlaySync();
				}
			}
		}
		
		/// <summary>
		/// Turns the current sentence's audio string into a list of existing files and plays them
		/// in order. Tokens are space-separated: "0000000" is skipped, a plain code plays that
		/// file, a token containing "#0" speaks the sentence's own line number digit by digit, and
		/// any other "#n" plays the audio of the sentence that the number table maps n to.
		/// </summary>
		void sentencePlay()
		{
			string wavfile = "";
			
			int rowIndex = int.Parse(this.dataGridViewSentences.CurrentRow.Cells[0].Value.ToString()) - 1;
			
			// Locals have line numbers above 9999, so for them the grid row index is used.
			if (rowIndex > 9999) 
			{
				rowIndex = dataGridViewSentences.CurrentRow.Index;
			}
			
			if (rowIndex >= 0)
			{
				string[] audioparameters = SentenceListStorage.ElementAt(rowIndex).AUDIO.Split(' ');
				List<string> wavefilelist = new List<string>();
				foreach (string ap in audioparameters)
				{
					// new algorithm for number support the format "0000001.wav #501", two spaces in sentence?
					if (!ap.Contains("0000000"))
					{
						wavfile = ap; //Could be anything
						if (wavfile.Length > 1)
						{
							if (wavfile.Contains('#'))
							{
								if (wavfile.Contains("#0")) //It's a number sentence
								{
									//special format "0000001.wav #501", two spaces in sentence?
									string wholeRowNumber = wavfile;
									//The whole row number is in the sentence i.e. "#0"
									wholeRowNumber = (rowIndex + 1).ToString().Trim(); //Start to count at 0
									int len = wholeRowNumber.Length;
									for (int i = 0; i < len; i++)
									{
										int cttemp = 0;
										bool retbool = int.TryParse(wholeRowNumber[i].ToString(), out cttemp);
										if (retbool)
										{
											// Each digit is looked up through the number table; a
											// digit whose file does not exist is left out.
											wavfile = GetFileNameForInt(cttemp);
											string wavefile2 = UserProjectFolder + "\\" + AudioFileType + "\\" +
											                   wavfile + "." + AudioFileType; 							//Could be prg. dependent;
											if (File.Exists(wavefile2))
											{ 
												wavefilelist.Add(wavefile2);
											}
										}
									}
								}
								else //special format "0000001.wav #501"
								{
									wavfile = wavfile.Replace('#', ' ').Trim();
									//divide this in parts
									wavfile = wavfile.Trim();
									int cttemp = 0;
									// A value that does not parse leaves cttemp at 0, so the audio
									// for 0 is looked up.
									int.TryParse(wavfile, out cttemp);
									wavfile = GetFileNameForInt(cttemp);

									string wavefile2 = UserProjectFolder + "\\" + AudioFileType + "\\" + 
											           wavfile + "." + AudioFileType;
									if (File.Exists(wavefile2))
									{ 
										wavefilelist.Add(wavefile2);
									}
								}
							}
							else
							{
								// A plain token is an audio file number; the path is project
								// folder, audio subfolder, number and extension.
								wavfile = UserProjectFolder + "\\" + AudioFileType + "\\" +
								          wavfile + "." + AudioFileType; 							//Could be prg. dependent;
								if (File.Exists(wavfile))
								{ 
									wavefilelist.Add(wavfile);
								}
							}
						}
					}
				}
				foreach (string wavsoundfile in wavefilelist)
				{
					SoundPlayer sp = new SoundPlayer();
					sp.SoundLocation = wavsoundfile;
					// PlaySync plays each file to the end before the next one starts.
					sp.PlaySync();
				}
			}
		}
		
		/// <summary>
		/// Accepts a path whose file-name part is non-empty and free of invalid file-name
		/// characters and whose full path has no invalid path characters; a bare name is resolved
		/// against the current directory by GetFullPath.
		/// </summary>
		bool IsValidFileName(string fileN)
		{
			string fileName = Path.GetFileName(fileN);
			if (fileName.Length < 1) { return false; }
			
			char[] fileNameChars = Path.GetInvalidFileNameChars();
		    char[] pathChars = Path.GetInvalidPathChars();
		    
			foreach (char c in fileNameChars)
		    {
		    	if (Path.GetFileName(fileN).Contains(c)) { return false; }
		    }
			
			foreach (char c in pathChars)
		    {
		    	if (Path.GetFullPath(fileN).Contains(c)) { return false; }
		    }
			
		    return true;
		}
		
		bool isSpaceChar(char c)
		{
			// Built on each call from an ordinary space and seven other characters given by code.
			string spaceChars = " " + Convert.ToChar(12288) + Convert.ToChar(0x1361) + Convert.ToChar(0x1680) + 
								Convert.ToChar(0x2002) + Convert.ToChar(0x2003) + Convert.ToChar(0x303F) + Convert.ToChar(65279);
			bool retbool = false;
		    if (spaceChars.Contains(c)) { retbool = true; }
		    
		    return retbool;
		}

		//ensureThatTranslationIsValid
		string ensureThatTranslationIsValid(string sentence, string translation)
		{
			// Splitting on # gives one more piece than there are # signs, so unequal piece counts
			// mean source and translation use a different number of parameters.
			string[] s1 = sentence.Split('#');
			string[] s2 = translation.Split('#');
			
			string returnValue = "";
			int end = 0;

			bool nextToHash = false;
			bool foundHash = false;
			bool errorInSentence = false;
			
			int i = 0;
			
			//Check for equal number of # on both sides
			if (s1 != null)
			{
				if (s2 != null)
				{ 
					if (s1.Count() != s2.Count())
					{
						// The error text starts the returned string, and the translation is still
						// copied after it.
						returnValue = "*** ERROR: NOT EQUAL NUMBER OF PARAMETERS # ***";
						errorInSentence = true;
					}
				}
			}
			
			// Copies the translation character by character while normalising each #: a space goes
			// before it, a digit must follow, and a space is added after that digit. Example:
			// "ab#1cd" becomes "ab #1 cd".
			end = translation.Length - 1;
			for (i = 0; i <= end; i++)
			{
				returnValue = returnValue + translation[i];
				if (i + 1 <= end)
				{
					// nextToHash is set after a # and its digit; the next character that is not
					// space-like gets a space before it.
					if (nextToHash)
					{
						if (!foundHash)
						{
							if (!isSpaceChar(translation[i + 1]))
							{
								returnValue = returnValue + " ";
								nextToHash = false;
							}
						}
					}
				}
				if (!foundHash)
				{
					if (translation[i] == '#')
					{
						if (i > 0)
						{
							// Inserts the space before the # just appended; a # at position 0 gets
							// none.
							returnValue = returnValue.Insert(returnValue.Length - 1, " ");
							foundHash = true;
						}
					}
				}
				if (foundHash)
				{
					if (i + 1 <= end)
					{
						// A # followed by a non-digit ends the copy with an error marker appended,
						// dropping the rest of the translation.
						if (!char.IsDigit(translation[i + 1]))
						{
							returnValue = returnValue + "<-- ERROR: NO DIGIT AFTER #";
							errorInSentence = true;
							break;
						}
						else
						{
							nextToHash = true;
							foundHash = false;
						}
					}
				}
				// A # as the last character cannot be followed by a digit, so it is flagged as
				// well.
				if (foundHash)
				{
					if(i == end)
					{
						returnValue = returnValue + "<-- ERROR: # ON LAST POSITION";
						errorInSentence = true;
						break;
					}
				}
			}

			//Clean up (concatenate spaces in row)
			while (returnValue.Contains("  ")) { returnValue = returnValue.Replace("  ", " "); }

			// Any error shows one message box; the returned text then carries the marker, and the
			// caller stores it as the translation.
			if (errorInSentence) //Display errors
			{
				MessageBox.Show("FAULTY PARAMETERS", "Falulty parameters in translation", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}

			return returnValue.Trim();
		}
		
		/// <summary>
		/// Increments the shared counter before use and pads it to seven digits, e.g. a counter of
		/// 41 gives "0000042". The counter is not saved; after opening it is rebuilt from the
		/// largest numeric file name in the audio folder.
		/// </summary>
		string GetNextAudioFileNumber()
		{
			//This file number needs to be updated and saveable
			AudioFileNumber = AudioFileNumber + 1;			
			return AudioFileNumber.ToString().PadLeft(7,'0');
		}
		
		/// <summary>
		/// Lists each file with the audio extension in the audio folder, keeps those whose name
		/// without extension equals some word's audio name, shows the rest five per line and
		/// deletes them after a second confirmation. Returns false if any delete raised an
		/// IOException.
		/// </summary>
		bool RemoveUnusedAudioFiles()
		{
			// Get all audio file names currently in use
			string[] fileEntries = Directory.GetFiles(UserProjectFolder + "\\" + AudioFileType + "\\", "*." + AudioFileType);
			
			List<string> deleteFileList = new List<string>();
			string FileName = "";
			string ShowFileName = "";
			bool keepFile = true;
			bool writeOperationTotallyOK = true;
			bool deleteConfirmed = false;
			int ctLine = 0;
			
			foreach (string fileName in fileEntries)
			{
				if (fileName != null)
				{
					if(fileName.Length > 2)
					{
						FileName = Path.GetFileNameWithoutExtension(fileName);
						// keepFile ends true when no word uses the file, and those are the files
						// queued for deletion.
						keepFile = true;
						foreach (Word w in WordListStorage)
						{
							if (w.AUDIOFILENAME.Equals(FileName))
							{
								keepFile = false;
								break;
							}
						}
						if (keepFile == true)
						{
							deleteFileList.Add(fileName);
							ShowFileName = ShowFileName + Path.GetFileName(fileName) + ",   ";
							if (ctLine % 5 == 4) { ShowFileName = ShowFileName + "\n"; }
							ctLine++;
						}
					}
				}
			}
			
			// Files are to be deleted
			if (deleteFileList.Count > 0)
			{
				// Show a warning. Is the in the project folder (wav) that is tagret for delete
				if (MessageBox.Show("Detele the following file(s):\n" + ShowFileName, "Warning! : " + UserProjectFolder+ "\\" + AudioFileType, MessageBoxButtons.YesNo, MessageBoxIcon.Warning)==DialogResult.Yes)
				{
					// Set only after the user agrees, so the success message appears only when
					// something was actually deleted.
					deleteConfirmed = true;
					// Loop through all unused and delete them. Notify any faulty deletions
					foreach (string fileName in deleteFileList)
					{
						try
						{
							File.Delete(fileName);
						}
						catch(System.IO.IOException)
						{
							writeOperationTotallyOK = false;
							MessageBox.Show("Could not delete: " + fileName, "IO-ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			else
			{
				MessageBox.Show("No files to detele!", "Information!", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			// Success detele message
			if (writeOperationTotallyOK && deleteConfirmed)
			{
				MessageBox.Show("Files where removed successfully.", "Ok", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			// True also when nothing was deleted or the user declined.
			return writeOperationTotallyOK;
		}
		
		/// <summary>
		/// Rebuilds the recordings grid and WordListStorage from the sentences. Each translation is
		/// split into words or phrases between # parameters; number sentences, which start with a
		/// brace, keep each brace group as one word. Each word is paired with the audio code and
		/// source token at the same position, then the list is sorted by text, duplicates are
		/// dropped keeping the first, and rows are colored by recording state.
		/// </summary>
		private void PopulateWordList()
		{
			
			// HTML parameter or word example: "<font class='i'> %1 </font>"
			// Same with braces etc.	
			
			
			List<Word> tempStListAll = new List<Word>();
			List<Word> tempWords = new List<Word>();
			string[] wordsInSentence = new string[] {""}; 
			string[] wordsInSentenceAudio = new string[] {""}; 
			string[] wordsInSentenceSentences = new string[] {""}; 
			bool HTML_PARAMETER = false;
			
			// Grid, word list and flags are cleared together so their indexes stay aligned.
			dataGridViewRecordings.Rows.Clear();
			WordListStorage.Clear();
			RightToLeftRecordingsFlag.Clear();
			
			string readWords = "";
			
			//Get all unique words in the sentences
			foreach (Sentence p in SentenceListStorage)
			{
				// DoEvents keeps the window responsive while long lists are processed.
				Application.DoEvents();
				
				string stranslated = "";
				
				// Plain translations are joined with the joining character so that splitting on
				// spaces below yields one token per phrase between # parameters, as
				// ReplaceSpaceWithCharacter shows.
				if (!p.TRANSLATION.StartsWith("{"))
				{ stranslated = ReplaceSpaceWithUnderscore(p.TRANSLATION); }
				else
				{ stranslated = p.TRANSLATION; }
				
				// Ok, don't handle number sentences but sentences in general here
				string sentence = "";
				// A source sentence starting with a brace is a number sentence; its tokens are
				// forced into brace form below.
				if (!p.SENTENCE.StartsWith("{"))
				{ 
					sentence = ReplaceSpaceWithUnderscore(p.SENTENCE);
					HTML_PARAMETER = false;
				}
				else
				{
					sentence = p.SENTENCE;
					HTML_PARAMETER = true;
				}
				
				wordsInSentence = stranslated.Split(' ');
				if (HTML_PARAMETER)
				{
					for (int i1 = 0; i1 < wordsInSentence.Count(); i1++)
					{
						// Each token gets braces on both ends, e.g. "{twenty" becomes "{twenty}"
						// and "one" becomes "{one}".
						if (wordsInSentence[i1].StartsWith("{") && !wordsInSentence[i1].EndsWith("}")) { wordsInSentence[i1] = wordsInSentence[i1] + "}"; }
						if (wordsInSentence[i1].EndsWith("}") && !wordsInSentence[i1].StartsWith("{")) { wordsInSentence[i1] = "{" + wordsInSentence[i1]; }
						if (!wordsInSentence[i1].StartsWith("{") && !wordsInSentence[i1].EndsWith("}")) { wordsInSentence[i1] = "{" + wordsInSentence[i1] + "}"; }
					}
				}
				
				wordsInSentenceSentences = sentence.Split(' ');
				if (HTML_PARAMETER)
				{
					for (int i1 = 0; i1 < wordsInSentenceSentences.Count(); i1++)
					{
						if (wordsInSentenceSentences[i1].StartsWith("{") && !wordsInSentenceSentences[i1].EndsWith("}")) { wordsInSentenceSentences[i1] = wordsInSentenceSentences[i1] + "}"; }
						if (wordsInSentenceSentences[i1].EndsWith("}") && !wordsInSentenceSentences[i1].StartsWith("{")) { wordsInSentenceSentences[i1] = "{" + wordsInSentenceSentences[i1]; }
						if (!wordsInSentenceSentences[i1].StartsWith("{") && !wordsInSentenceSentences[i1].EndsWith("}")) { wordsInSentenceSentences[i1] = "{" + wordsInSentenceSentences[i1] + "}"; }
					}
				}
								
				// Audio strings are joined the same way for plain sentences so their tokens line
				// up with the translation tokens.
				if (!HTML_PARAMETER)
				{ wordsInSentenceAudio = ReplaceSpaceWithUnderscore(p.AUDIO).Split(' '); }
				else
				{ wordsInSentenceAudio = p.AUDIO.Split(' '); }
								
				// ctWordIndex walks the audio and source tokens in step with the translation
				// tokens.
				int ctWordIndex = 0;
				foreach (string sWordInSen in wordsInSentence)
				{
					if (!sWordInSen.StartsWith("{"))
					{ readWords = ReplaceUnderscoreWithSpace(sWordInSen); }
					else
					{ readWords = sWordInSen; }
					readWords = readWords.Trim();
							
					// A single audio code, e.g. "0000000" for an unrecorded sentence, is used for
					// every word; an index past the end also goes back to 0.
					if (wordsInSentenceAudio.Count() == 1)
					{ ctWordIndex = 0; }
					if (ctWordIndex >= wordsInSentenceAudio.Length)
					{ ctWordIndex = 0; }
								
					if(readWords.Length > 0)
					{
						// Tokens containing # are parameters, not words, and are skipped, though
						// the index still advances.
						if (!readWords.Contains('#'))
						{
							// When the source has fewer tokens than the translation, its last
							// token is used as the sentence word.
							if (ctWordIndex < wordsInSentenceSentences.Count())
							{
								if (!readWords.StartsWith("{"))
								{ tempStListAll.Add(new Word(readWords, ReplaceUnderscoreWithSpace(wordsInSentenceAudio[ctWordIndex]), wordsInSentenceSentences[ctWordIndex])); }
								else
								{ tempStListAll.Add(new Word(readWords, wordsInSentenceAudio[ctWordIndex], wordsInSentenceSentences[ctWordIndex])); }
							}
							else
							{
								if (!readWords.StartsWith("{")) 
								{ tempStListAll.Add(new Word(readWords, ReplaceUnderscoreWithSpace(wordsInSentenceAudio[ctWordIndex]), wordsInSentenceSentences[wordsInSentenceSentences.Count() - 1])); }
								else
								{ tempStListAll.Add(new Word(readWords, wordsInSentenceAudio[ctWordIndex], wordsInSentenceSentences[wordsInSentenceSentences.Count() - 1])); }
							}
						}
					}
					ctWordIndex++;
				}      
			}
			
			

			// Sort it	
			tempStListAll.Sort(delegate(Word w1, Word w2)
		           {return Comparer<string>.Default.Compare(w1.WORD, w2.WORD);}
		           );
			
			// Sorting puts equal words next to each other, so comparing with the last kept word
			// removes duplicates; ElementAt(0) needs at least one word.
			tempWords.Add(tempStListAll.ElementAt(0));
			
			// Remove any doubles
			for (int i = 1; i < tempStListAll.Count(); i++)
			{
				if (!tempWords.ElementAt(tempWords.Count() - 1).WORD.Equals(tempStListAll.ElementAt(i).WORD))
				{
					tempWords.Add(tempStListAll.ElementAt(i));
				}
			}
			
			//Only show word's once in the grid, sentences may appear more than once, but are shown for every reading
			//SentenceList is filled with a read file and words build from it. 
			for (int i = 0; i < tempWords.Count(); i++)
			{
				// Grid row i and WordListStorage[i] describe the same word.
				this.dataGridViewRecordings.Rows.Add((i + 1).ToString(), tempWords.ElementAt(i).WORD);

				// An audio name containing #, shorter than seven characters, or containing the
				// first sentence's audio is replaced by the first sentence's audio.
				if (tempWords.ElementAt(i).AUDIOFILENAME.Contains('#') || tempWords.ElementAt(i).AUDIOFILENAME.Trim().Length < 7 || tempWords.ElementAt(i).AUDIOFILENAME.Contains(SentenceListStorage.ElementAt(0).AUDIO.Trim()))
				{
					tempWords.ElementAt(i).AUDIOFILENAME = SentenceListStorage.ElementAt(0).AUDIO.Trim();
				}
				WordListStorage.Add(new Word(tempWords.ElementAt(i).WORD,tempWords.ElementAt(i).AUDIOFILENAME,tempWords.ElementAt(i).SEN_WORD));
				
				// Green marks a word whose audio is neither "0000000" nor the first sentence's
				// audio; the word equal to the first sentence's translation is also green when its
				// audio is not "0000000".
				if (!tempWords.ElementAt(i).AUDIOFILENAME.Contains("0000000") && !tempWords.ElementAt(i).AUDIOFILENAME.Contains(SentenceListStorage.ElementAt(0).AUDIO.Trim()))
				{
					this.dataGridViewRecordings.Rows[this.dataGridViewRecordings.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
				}
				else if (tempWords.ElementAt(i).WORD.Equals(SentenceListStorage.ElementAt(0).TRANSLATION) && !tempWords.ElementAt(i).AUDIOFILENAME.Contains("0000000"))
				{
					this.dataGridViewRecordings.Rows[this.dataGridViewRecordings.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGreen;
				}
				else
				{
					this.dataGridViewRecordings.Rows[this.dataGridViewRecordings.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
				}
				
				//Right/left flags 1.3.1
				RightToLeftRecordingsFlag.Add(RIGHT_TO_LEFT);
			}
		}
		
		/// <summary>
		/// Replaces tabs, some punctuation, # and all digits with spaces and collapses runs of
		/// spaces; braces, letters and other characters remain. Example: "{twenty}#1 {one}" gives
		/// "{twenty} {one}".
		/// </summary>
		private string WordFilter(string input)
		{
			string retString = input;
			char delim = ' ';
			
			// Filter all text except letters
			retString = retString.Replace('\t', delim);
			retString = retString.Replace('$', delim);
			retString = retString.Replace('#', delim);
			retString = retString.Replace('(', delim);
			retString = retString.Replace(')', delim);
			retString = retString.Replace('?', delim);
			retString = retString.Replace('-', delim);
			retString = retString.Replace(':', delim);
			retString = retString.Replace('*', delim);
			retString = retString.Replace('/', delim);
			retString = retString.Replace('=', delim);
			retString = retString.Replace('0', delim);
			retString = retString.Replace('1', delim);
			retString = retString.Replace('2', delim);
			retString = retString.Replace('3', delim);
			retString = retString.Replace('4', delim);
			retString = retString.Replace('5', delim);
			retString = retString.Replace('6', delim);
			retString = retString.Replace('7', delim);
			retString = retString.Replace('8', delim);
			retString = retString.Replace('9', delim);
			
			// Remove doule spaces
			while (retString.Contains("  ")) { retString = retString.Replace("  ", " "); }
						
			return retString.Trim();
		}
		
		/// <summary>
		/// Collects each {...} group of a number translation and appends, for each group no
		/// sentence already has as its source, a sentence whose source and translation are the
		/// group, with no audio. Example: "{twenty} {one}" adds "{twenty}" and "{one}" unless
		/// present.
		/// </summary>
		private void IfUniqueAddToSentences(string numberTranslation)
		{
			bool dontDoThis = false;
			string number = "";
			List<string> numberList = new List<string>();
			
			//Adding missing params.
			//Split params
			
			int strLen = numberTranslation.Length;
			int startLen = 0;
			bool foundStart = false;
			
			for (int i = 0; i < strLen; i++)
			{
				// A new { restarts the group, so "{a {b}" yields only "{b}".
				if (numberTranslation[i].Equals('{')) 
				{ 
					startLen = i;
					foundStart = true;
				}

				if (numberTranslation[i].Equals('}'))
				{
					if (foundStart)
					{
						// Found sentence
						string ss1 = "";
						if (i - startLen + 1 <= strLen)
						{
							ss1 = numberTranslation.Substring(startLen, i - startLen + 1);
						}
						else
						{
							ss1 = numberTranslation.Substring(startLen, strLen); // rest of the line
						}
						numberList.Add(ss1);
						foundStart = false;
					}
				}
			}
			
			foreach (string n in numberList)
			{
				number = n.Trim();
				dontDoThis = false;
				foreach (Sentence s in SentenceListStorage)
				{
					if (s.SENTENCE.Equals(n))
					{
						dontDoThis = true;
						break;
					}
				}
			
				// Each new sentence also gets a grid row and a direction flag, keeping the three
				// lists aligned.
				if ((dontDoThis == false) & number.Length > 0)
				{
					// This is a missing sentence!
					RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
					dataGridViewSentences.Rows.Add((dataGridViewSentences.RowCount + 1).ToString(), number, number);
					SentenceListStorage.Add(new Sentence(number, number, "0000000"));
				}
			}
		}
		
		/// <summary>
		/// Finds in the number table the translation of the number j, then returns the audio code
		/// of the sentence with that text, or "" if there is none. Every table entry is searched.
		/// </summary>
		private string GetFileNameForInt(int j)
		{
			string retString = "";
			string numbert = "";
			for (int i = 0; i < NumberListStorage.Count; i++)
			{
				bool isInt = false;
				int tempInt = 0;
				string numberTranslation = NumberListStorage[i].NUMBERT;
				// '=' becomes a space so a pattern such as "=5" parses as 5; patterns that do not
				// parse as an integer are skipped.
				numberTranslation = numberTranslation.Replace('=', ' ');
				
				isInt = int.TryParse(numberTranslation.Trim(), out tempInt);
				if (isInt)
				{
					if (tempInt == j)
					{
						numbert = NumberListStorage[i].TRANSLATION;
						break;
					}
				}
			}
			
			foreach (Sentence s in SentenceListStorage)
			{
				if (numbert.Equals(s.SENTENCE)) 
				{ 
					retString = s.AUDIO;
					break;
				}
			}
			
			return retString.Trim();
		}
		
		/// <summary>
		/// Builds the text for the Sentences button: the word's audio file, then the line numbers
		/// of all sentences whose translation contains the word as a whole token, ten per line,
		/// plus notes for words taken from numbers or locals.
		/// </summary>
		string WordInformation(int rowInWordsView)
		{
			string retString = "";
			string infoString = "Audio file:";
			int resultWordFoundCounter = 0;
			bool hasNumberPostfix = false;
			bool hasLocalPostfix = false;
						
			string sEnt = "";
			
			string word = WordListStorage.ElementAt(rowInWordsView).WORD.Trim();
			int ct = 0;

			if (WordListStorage.ElementAt(rowInWordsView).AUDIOFILENAME.Contains("0000000")) { infoString = infoString + " - No audio recording for this word"; }
			else { infoString = infoString + " " + WordListStorage.ElementAt(rowInWordsView).AUDIOFILENAME + "." + AudioFileType; }
			infoString = infoString + System.Environment.NewLine + System.Environment.NewLine;
						
			foreach (Sentence s1 in SentenceListStorage)
			{
				// Translations are joined the same way as in PopulateWordList, so each token is a
				// whole word or phrase comparable with the word's text.
				string translation = ReplaceSpaceWithUnderscore(s1.TRANSLATION);
				string[] translationWords = translation.Split(' ');
				foreach (string sFound in translationWords)
				{
					string wordInTranslation = ReplaceUnderscoreWithSpace(sFound).Trim();
					// The line number comes from the sentence grid row with the same index as the
					// sentence.
					sEnt = dataGridViewSentences.Rows[ct].Cells[0].Value.ToString();
					if (wordInTranslation.Equals(word))
					{
						// Formatting number of sentences output
						if (retString.Length > 1 & resultWordFoundCounter > 0)
						{
							retString = retString + ", " + sEnt;
						}
						else
						{
							retString = retString + sEnt;
						}
						resultWordFoundCounter++;
						// A line break follows every tenth hit.
						if (resultWordFoundCounter > 9 && resultWordFoundCounter % 10 == 0)
						{
							retString = retString + System.Environment.NewLine;
						}
					}
				}
				ct++;
			}
			
			// A trailing } marks a word taken from the number list and a trailing > one taken from
			// locals.
			if (word.EndsWith("}")) { hasNumberPostfix = true; }
			if (word.EndsWith(">")) { hasLocalPostfix = true; }
			
			if (retString.Length == 0)
			{
				retString = infoString + System.Environment.NewLine + "The word is not used in any sentence.";
			}
			else
			{
				if (resultWordFoundCounter > 1)
				{
					retString = infoString + "The word is used in the following sentences:" + System.Environment.NewLine + retString;
				}
				else
				{
					retString = infoString + "The word is used in this sentence:" + System.Environment.NewLine + retString;
				}
			}
			if (hasNumberPostfix)
			{
				retString = retString + System.Environment.NewLine + "The word is collected from the numbers list." + System.Environment.NewLine + "See tab Numbers to get a hint on how it's used.";
			}
			if (hasLocalPostfix)
			{
				retString = retString + System.Environment.NewLine + "The word is collected from Locals.";
			}
			
			return retString;
		}
		
		/// <summary>
		/// Joins words with "_" or, in right-to-left mode, with another joining character;
		/// ReplaceUnderscoreWithSpace below undoes it with the same character.
		/// </summary>
		private string ReplaceSpaceWithUnderscore(string line)
		{
			string stemp = "";
			if (RIGHT_TO_LEFT)
			{
				stemp = ReplaceSpaceWithCharacter(line, "٪");
			}
			else
			{
				stemp = ReplaceSpaceWithCharacter(line, "_");	
			}
			return stemp;
		}
		
		private string ReplaceUnderscoreWithSpace(string line)
		{
			string stemp = "";
			if (RIGHT_TO_LEFT)
			{
				stemp = ReplaceCharacterWithSpace(line, "٪");
			}
			else
			{
				stemp = ReplaceCharacterWithSpace(line, "_");
			}
			return stemp;
		}
		
		private string ReplaceCharacterWithSpace(string line, string chr)
		{
			return line.Replace(chr, " ");
		}
		
		/// <summary>
		/// Joins the words between # tokens with chr while keeping each # token space-delimited.
		/// Example: "good morning #1 dear friend" with "_" gives "good_morning #1 dear_friend".
		/// </summary>
		private string ReplaceSpaceWithCharacter(string line, string chr)
		{
			string stemp = "";

			string[] tokens = line.Split(' ');
			
			foreach (string t in tokens)
			{
				if (t.Trim().Contains('#'))
				{
					// Drops the joiner just added before a # token so the token stands alone.
					if (stemp.EndsWith(chr)) { stemp = stemp.Remove(stemp.Length - 1, 1); }
					stemp = stemp + " " + t.Trim() + " ";
				}
				else
				{
					stemp = stemp + t.Trim() + chr;
				}
			}
			
			stemp = stemp.Trim();
			if (stemp.EndsWith(chr)) { stemp = stemp.Remove(stemp.Length - 1, 1); }
			
			// Doubled joiners from extra spaces collapse, e.g. "a  b" gives "a_b".
			while (stemp.Contains(chr + chr)) { stemp = stemp.Replace(chr + chr, chr); }

			return stemp;
		}

		/// <summary>
		/// Sets AudioFileNumber to the largest numeric file name in the audio folder, at least 1,
		/// creating the folder when missing; names that do not parse count as 0. Example:
		/// 0000003.wav and 0000010.wav give 10, so the next new file is 0000011.
		/// </summary>
		private void ResetAudioFileNumberAccordingToFiles()
		{
			//Adapt audio numbers to what's in the project Folder filenames
			if (!Directory.Exists(UserProjectFolder + "\\" + AudioFileType))
			{
				Directory.CreateDirectory(UserProjectFolder + "\\" + AudioFileType);
			}
			
			string[] fileEntries = Directory.GetFiles(UserProjectFolder + "\\" + AudioFileType);
			int numberAudioRecordings = 0;
			AudioFileNumber = 1;  //Keep 1 if no files
			string temp = "";
			if ((fileEntries != null) & fileEntries.Count() > 0)
			{
				foreach (string s in fileEntries)
				{
					// Sort out the file number from file name
					temp = Path.GetFileNameWithoutExtension(s);
					
					int.TryParse(temp, out numberAudioRecordings);
					if (numberAudioRecordings > AudioFileNumber)
					{
						AudioFileNumber = numberAudioRecordings;
					}
				}
			}
		}

		
		/// <summary>
		/// Compares the text exactly with each stored local number printed without padding, e.g.
		/// "10005" matches 10005.
		/// </summary>
		bool uniqueLocalNumber(string s)
		{
			bool retBool = true;
			foreach (Locals l in LocalSentenceListStorage)
			{
				if(s.Equals(l.LOCAL_NUMBER.ToString()))  { retBool = false; break; }
			}
			return retBool; 
		}

		private Stream GetURLStream(string place)
		{
			
			//simulates that the read is done over the web
			if (!place.Contains("http://"))
			{
				try
				{
					if (File.Exists(place))
					{
						// WebClient also reads a local path, so callers read files and downloads
						// the same way.
						WebClient w = new WebClient();
						return w.OpenRead(place);
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}

			WebRequest webreq;
			WebResponse webresp = null;
			
			try
			{
				Application.DoEvents();
				webreq = WebRequest.Create(place); //URL or path
				// Example: a timeout of 15 seconds becomes 15000 milliseconds.
				webreq.Timeout = ConnectiontimeOut * 1000;  // Timeout in ms
				((HttpWebRequest)webreq).UserAgent = "Speech Tool V4 (compatible; http://www.brivivo.example)";
				
				webresp = webreq.GetResponse();
				
				Application.DoEvents();
				Stream s = webresp.GetResponseStream();
				Application.DoEvents();
				labelDownload.Text = "Connected to BriviVo...";
				Application.DoEvents();

				// The caller owns the stream and must close it; the response is not closed here on
				// success.
				return s; //Read the stream
			}
			catch (Exception ex)
			{
				if (webresp != null) { webresp.Close(); }
				MessageBox.Show("Could not establish connection to BriviVo!" + "\nReason: " + ex.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return null;
			}
		}
		
		/// <summary>
		/// Fills the sentence grid, storage and flags from the list for a new project. Lines after
		/// [MAIN] are name=value pairs shown in the information grid; lines after [SENTENCE] are
		/// number, tab, sentence, and each becomes a sentence translated as itself with no audio.
		/// </summary>
		private bool DownLoadSentenceList()
		{
			labelDownload.Show();		

			Application.DoEvents();
			Stream s = GetURLStream(SentenceListOnTheWeb);
			
			if (s != null)
			{
				{
					//open webstream and read stream
					StreamReader sr = new StreamReader(s);
						
					// whereAmI stays -1 until the first section header, so lines before [MAIN] are
					// ignored.
					int whereAmI = -1;
					string line; // as string
					string sentence = "";
					int CurrentSentenceNumber = 1; // sentences begin at 0
					int totalDownloadedBytes = 0;
					do
					{
						line = sr.ReadLine();
						if (line != null)
						{
							// The count adds characters per line, so it approximates bytes and
							// leaves out line ends.
							totalDownloadedBytes = totalDownloadedBytes + line.Length;
							labelDownload.Text = "Downloaded: " + totalDownloadedBytes.ToString() + " bytes";
							Application.DoEvents();
						
							// Headers must match exactly, case and spaces included.
							if (line.Equals("[MAIN]"))
							{
								whereAmI = 0;
								continue;
							}
							
							if (line.Equals("[SENTENCE]"))
							{
								whereAmI = 1;
								continue;
							}
								
							switch (whereAmI)
							{
								case 0: //Header
									string tmp1 = "";
									string tmp2 = "";
									int iN;
									iN = line.IndexOf('=');
									// The value is everything after the first '=', so further '='
									// signs stay in it.
									tmp1 = line.Substring(0, iN);
									tmp2 = line.Substring(iN + 1, line.Length - iN - 1);
									dataGridViewInformation.Rows.Add(tmp1, tmp2);
									switch (tmp1.ToUpper())
									{
										//Bug_2016
										case "AUTHOR":
											SentenceListAuthor = tmp2;
											break;
										case "VERSION":
											SentenceListVersion = tmp2;
											break;
										case "DATE":
											SentenceListDate = tmp2;
											break;
										case "DESCRIPTION":
											SentenceListDescription = tmp2;
											break;
										default:
											break;
									}
									break;
								
								case 1: //Sentences
									string[] strSplitted = line.Split(new Char[1] { '\t' }); //Split the sentence
									// Lines that do not split into exactly two tab-separated
									// fields are skipped.
									if (strSplitted.Length == 2)
									{
										// The number's colon is removed, e.g. "0007:" becomes
										// "0007".
										strSplitted[0] = strSplitted[0].Replace(':',' ').Trim();
										strSplitted[1] = strSplitted[1].Trim();
										sentence = strSplitted[1];
										// Each new sentence is its own translation, so translating
										// starts from the source text.
										dataGridViewSentences.Rows.Add(strSplitted[0], strSplitted[1], sentence);
										SentenceListStorage.Add(new Sentence(strSplitted[1], sentence, "0000000"));
										RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
										CurrentSentenceNumber++;
									}
									break;

								default:
									break;
							}
						}
					}
					while (line != null);
					s.Close();
					labelDownload.Hide();
					return true;
				}
			}
			else
			{ 
				if (SentenceListOnTheWeb.Contains("http://"))
				{
					MessageBox.Show("Could not establish connection to BriviVo!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show("Could not read file: " + SentenceListOnTheWeb, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				return false;
			}
		}

		/// <summary>
		/// Replaces the sentence list with a downloaded one while keeping translations and audio by
		/// position. Current sentences are split into main ones and those ending in } or &gt;; each
		/// downloaded line n takes the translation and audio of old main sentence n and turns
		/// orange if its source changed, and lines beyond the old count become new orange
		/// sentences. The kept number sentences and locals are appended, the word list rebuilt and
		/// descriptions fetched again.
		/// </summary>
		private void updateSentenceListFromWeb()
		{
			Boolean updatesExists = false;

			//Create a storage for sentences and new copy of sentence file
			List<Sentence> lstCurrentUserSentences = new List<Sentence>();
			List<Sentence> lstLocalUserSentences = new List<Sentence>();

			//Create a copy of sentences in storage to compare with			
			foreach (Sentence sen in SentenceListStorage) //Bugfix 2014-09-13
			{ 
				if (!(sen.SENTENCE.EndsWith("}") || sen.SENTENCE.EndsWith(">")))
				{ lstCurrentUserSentences.Add(sen); }
				else
				{ lstLocalUserSentences.Add(sen); }
			}
			
			labelDownload.Show();
			labelDownload.Text = "Connecting to BriviVo server...";
			Application.DoEvents();

			//Download the SentenceList from the website
			Stream s = GetURLStream(SentenceListOnTheWeb);

			// The old lists are cleared only after the stream has opened, so a failed connection
			// leaves the project as it was.
			if (s != null)
			{
				//open webstream and read stream
				dataGridViewSentences.Rows.Clear();
				dataGridViewInformation.Rows.Clear();
				SentenceListStorage.Clear();
				RightToLeftSenFlag.Clear();
				StreamReader sr = new StreamReader(s);
					
				int whereAmI = -1;
				string line; // as string
				int CurrentSentenceNumber = 1; // sentences begin at 0
		
				int totalDownloadedBytes = 0;
		
				do
				{
					line = sr.ReadLine();

					if (line != null)
					{
						totalDownloadedBytes = totalDownloadedBytes + line.Length;
						labelDownload.Text = "Downloaded: " + totalDownloadedBytes.ToString() + " bytes";
						Application.DoEvents();
						
						if (line.Equals("[MAIN]")) 
						{
							whereAmI = 0;
							continue;
						}
						
						if (line.Equals("[SENTENCE]"))
						{
							whereAmI = 1;
							continue;
						}

						switch (whereAmI)
						{
							case 0: //Header
								string tmp1 = "";
								string tmp2 = "";
								int iN;
								iN = line.IndexOf('=');
								tmp1 = line.Substring(0, iN);
								tmp2 = line.Substring(iN + 1, line.Length - iN - 1);
								dataGridViewInformation.Rows.Add(tmp1, tmp2);
								switch (tmp1.ToUpper())
								{
									//Bug_2016
									case "AUTHOR":
										SentenceListAuthor = tmp2;
										break;
									case "VERSION":
										SentenceListVersion = tmp2;
										break;
									case "DATE":
										SentenceListDate = tmp2;
										break;
									case "DESCRIPTION":
										SentenceListDescription = tmp2;
										break;
									default:
										break;
								}
								break;
							case 1: //Sentences
							string[] strSplitted = line.Split(new Char[1] { '\t' }); //Split the sentence
							string strNumber = "";
							string strSentence = "";
							string tempSentence1 = "";
							string tempSentence2 = "";
							if (strSplitted.Count() == 2) 
							{
								strSentence = strSplitted[1].Replace(':',' ').Trim();
								strNumber = strSplitted[0].Replace(':',' ').Trim();
								// The line's own number, not its position, picks the old sentence
								// to copy from, e.g. "0005:" reuses old main sentence 5.
								Int32.TryParse(strNumber, out CurrentSentenceNumber); 
								
								if (CurrentSentenceNumber <= lstCurrentUserSentences.Count())
								{
									tempSentence1 = lstCurrentUserSentences.ElementAt(CurrentSentenceNumber - 1).SENTENCE;

									RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
									dataGridViewSentences.Rows.Add(CurrentSentenceNumber.ToString().PadLeft(4, '0'), strSentence, lstCurrentUserSentences.ElementAt(CurrentSentenceNumber - 1).TRANSLATION);
									if (!tempSentence1.Equals(strSentence))
									{
										// The orange row is addressed by number minus one, which
										// matches the row just added while downloaded numbers run
										// 1, 2, 3 in order.
										dataGridViewSentences.Rows[CurrentSentenceNumber - 1].DefaultCellStyle.BackColor = Color.Orange; updatesExists = true;
									}
									SentenceListStorage.Add(new Sentence(strSentence, lstCurrentUserSentences.ElementAt(CurrentSentenceNumber - 1).TRANSLATION,lstCurrentUserSentences.ElementAt(CurrentSentenceNumber - 1).AUDIO));
								}
								else // forced Locals out of the numbering in new Sentence list etc.
								{	//This is a new sentence format
									// Sentences beyond the old list are lowercased and translated
									// as their own text.
									strSplitted[1] = strSplitted[1].ToLower().Trim();
									tempSentence2 = strSplitted[1];
									
									RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
									dataGridViewSentences.Rows.Add(CurrentSentenceNumber.ToString().PadLeft(4, '0'), strSplitted[1], tempSentence2);
									dataGridViewSentences.Rows[CurrentSentenceNumber - 1].DefaultCellStyle.BackColor = Color.Orange; updatesExists = true;
									SentenceListStorage.Add(new Sentence(strSplitted[1], tempSentence2, "0000000"));
								}
							}
							break;
							default: 
								break;
						}
					}
				}
				while(line != null);
				s.Close();
				labelDownload.Hide();
				
				//Bug_2016
				// Add locals to the end of list as new items
				CurrentSentenceNumber++;
				
				// Locals get their stored number in five digits, or 10000 when none is found;
				// number sentences continue the numbering right after the last downloaded line
				// number.
				foreach (Sentence s1 in lstLocalUserSentences)
				{
					int localNumber;
					RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
					if (s1.SENTENCE.EndsWith(">"))
					{
						localNumber = 10000; // used in forming the string
						foreach (Locals l1 in this.LocalSentenceListStorage)
						{
							if (s1.SENTENCE.Equals(l1.LOCAL_SENTENCE)) { localNumber = l1.LOCAL_NUMBER; break;}
						}
						dataGridViewSentences.Rows.Add(localNumber.ToString().PadLeft(5, '0'), s1.SENTENCE, s1.TRANSLATION);
						SentenceListStorage.Add(s1);
					}
					else
					{
						dataGridViewSentences.Rows.Add(CurrentSentenceNumber.ToString().PadLeft(4, '0'), s1.SENTENCE, s1.TRANSLATION);
						SentenceListStorage.Add(s1);
						CurrentSentenceNumber++;
					}
				}


				PopulateWordList();
				// Disabled after one update; opening a project or loading locals enables it again.
				updateSentenceListToolStripMenuItem.Enabled = false;
				// Descriptions are cleared and fetched again because their list is padded to the
				// new count of main sentences.
				SentenceDescriptionListStorage.Clear();
				DownloadDescriptionList();

				if (updatesExists)
				{
					MessageBox.Show("Updated sentences are painted orange.", "Update info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					SetProjectNotSaved();
				}
				else
				{
					MessageBox.Show("Only descriptions updated.", "Update info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					SetProjectNotSaved();
				}
			}
			else
			{ 
				if (SentenceListOnTheWeb.Contains("http://"))
				{
					MessageBox.Show("Could not establish connection to BriviVo!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show("Could not read file: " + SentenceListOnTheWeb, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Fills SentenceDescriptionListStorage from the description source. The list is first
		/// padded with one empty entry per plain sentence; each line of three tab-separated fields
		/// then sets entry number-minus-one to the third field. Callers clear the list first where
		/// needed.
		/// </summary>
		private bool DownloadDescriptionList()
		{
			bool returnValue = true;
			labelDownload.Show();		
			labelDownload.Text = "Connecting to BriviVo server...";
			Application.DoEvents();

			// The source is lowercased before the request, unlike the sentence source.
			Stream s = GetURLStream(DescriptionListOnTheWeb.ToLower());
			
			if (s != null)
			{
				//Fill list with empty strings for adding indexed descriptions
				foreach (Sentence sList in SentenceListStorage)
				{
					if (!sList.SENTENCE.StartsWith("{") && !sList.SENTENCE.EndsWith("}") && !sList.SENTENCE.StartsWith("<") && !sList.SENTENCE.EndsWith(">"))
					{
						SentenceDescriptionListStorage.Add("");
					}
				}
				
				
				{
					//open webstream and read stream
					StreamReader sr = new StreamReader(s);
					
					string line; // as string

					int CurrentSentenceNumber = 0; // sentences begin at 0
					int totalDownloadedLines = 0;
					do
					{
						line = sr.ReadLine();
						// Format: "{sentencenumber}:{tab}...{tab}{description}"
						if (line != null)
						{
							string[] strSplitted = line.Split(new Char[1] { '\t' }); //Split the sentence
							if (strSplitted.Length == 3)
							{
								if (!strSplitted[0].ToUpper().StartsWith("L")) //Skip locals
								{
									strSplitted[0] = strSplitted[0].Replace(':',' ').Trim();
									CurrentSentenceNumber = int.Parse(strSplitted[0]);
									strSplitted[2] = strSplitted[2].Trim();
								
									// Example: a line "0003:", tab, anything, tab, "Some text"
									// stores "Some text" at index 2.
									SentenceDescriptionListStorage[CurrentSentenceNumber - 1] = strSplitted[2];
									// could go wrong due to number of descriptions
									totalDownloadedLines = totalDownloadedLines + CurrentSentenceNumber;
									labelDownload.Text = "Downloaded: " + totalDownloadedLines.ToString() + " lines";
									Application.DoEvents();
								}
							}
						}
					}
					while(line != null);
					s.Close();
					labelDownload.Hide();
					returnValue = true;
				}
			}
			else
			{
				if (DescriptionListOnTheWeb.Contains("http://"))
				{
					MessageBox.Show("Could not establish connection to BriviVo!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show("Could not read file: " + DescriptionListOnTheWeb, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				returnValue = false;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Runs the new-project steps in order: name dialog, number file dialog, folder creation,
		/// sentence download, description download, properties grid, number file, word list and a
		/// first save. Cancelling either dialog returns true with nothing created, an empty or
		/// invalid name returns false, and a failed download deletes the new folder's files, resets
		/// the form and returns false.
		/// </summary>
		private bool CreateNewProject()
		{
			//Used when createing a new project
			AudioFileNumber = 0;  // First audio file number
			int errors = 0;
			string numberFile = "";
			
			// Make default date and time
			ProjectDate = System.DateTime.Now.ToString();

			string fullPathSentenceFile = "";
			
			//Create a projectname
			FormProjectName pn = new FormProjectName();
			// FormProjectName selects this text on load, so typing replaces it.
			pn.ProjName = "Enter language name in english please";
			DialogResult dr = pn.ShowDialog();
			
			if (dr == DialogResult.OK)
			{
				// The name is lowercased and trimmed; FormProjectName's OK button also lowercases
				// it.
				ProjectName = pn.ProjName.Trim().ToLower();
				if (ProjectName.Length < 1)
				{
					MessageBox.Show("You must specify a valid name of the project!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}
				
				if (!IsValidFileName(ProjectName))
				{
					MessageBox.Show("Project name contains invalid characters.", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				else
				{
					// The project folder is the ini base folder plus the name, e.g. base\swedish.
					fullPathSentenceFile = UserProjectFolderFromIni + "\\" + ProjectName;
					UserProjectFolder = fullPathSentenceFile;
				}
			}
			else
			{ 
				// A cancelled name dialog returns true, so the caller shows no error.
				return true;
			}
			
			
			//Get a number file, the file with numbers and corresponding translations
			OpenFileDialog fd = new OpenFileDialog();
			fd.Filter = "Speech tool number files (*.ibsa)|*.ibsa|All files (*.*)|*.*";
			fd.InitialDirectory = Application.StartupPath + "\\NumberFiles\\";
			fd.Title = "Select a number file";
			if (fd.ShowDialog() == DialogResult.OK)
			{
				numberFile = System.IO.Path.Combine(UserProjectFolderFromIni, fd.FileName);
			}
			else
			{//You must specify a number and sentence file to launch a project!
				MessageBox.Show("You must specify a number algorithm file!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
				ProjectName = "";
				return true;
			}
			

			if (!CreateProjectFolderStructure(fullPathSentenceFile))
			{
				MessageBox.Show("Could not create project folder!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				errors++; //return code
			}
			
			
			// errors counts failed steps; each later step runs only while it is still 0.
			if (errors == 0) //Check if download is possible and set values from files
			{
				//Download the SentenceList from the website
				if (!DownLoadSentenceList())
				{
					MessageBox.Show("Could not download sentence.txt from BriviVo!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					errors++;
				}
			}
				
			if (errors == 0)
			{
				//Download the DescriptionList from the website
				if (!DownloadDescriptionList())
				{
					MessageBox.Show("Could not download description for sentence.txt from BriviVo!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
					errors++;
				}
			}
			
			if (errors == 0)
			{
				// Fill in Project tab dataview
				dataGridViewProperties.Rows.Add("Project date and time", ProjectDate);
				dataGridViewProperties.Rows.Add("Project version", ProjectVersion);
				dataGridViewProperties.Rows.Add("Project description", ProjectDescription);
				dataGridViewProperties.Rows.Add("Project author", DefaultAuthor);
				
				//Load the numberfile
				dataGridViewNumbers.Rows.Clear();
				// OpenNumberFile returns 0 on success or the 0-based index of a line without
				// exactly two fields; the project is still created after the warning.
				int numberFileErrorLine = OpenNumberFile(numberFile);
				if (numberFileErrorLine != 0)
				{
					string message = "Loading number file: " + Path.GetFileName(numberFile) + System.Environment.NewLine;
					message = message + "Error on line: " + numberFileErrorLine.ToString();
					MessageBox.Show(message, "ERROR");
				}
				tabControl1.Show();
				// The word list is built after the number file so brace words added by
				// IfUniqueAddToSentences appear in the recordings grid.
				PopulateWordList();
				//Create project file including speech file
				if (!saveTheProject(false)) 
				{ MessageBox.Show("Could not create project structure!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
			}
			else // errors found
			{
				// On failure the audio subfolder and the files in the project folder are deleted,
				// then the form is reset.
				if (!RemoveProjectFolderStructure(fullPathSentenceFile))
				{
					MessageBox.Show("Could not remove project folder structure:\n" + fullPathSentenceFile, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				ResetSpeechTool();
				errors++;  //return code
			}			
			
			if (errors == 0)
			{ 
				//Activate button when everything is OK
				buttonPlay.Show();
				buttonDescription.Show();
	
				exportNumberAlgorithmToolStripMenuItem.Enabled = true;
				exportRecordingListToToolStripMenuItem.Enabled = true;
				updateSentenceListToolStripMenuItem.Enabled = true;
				removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Enabled = true;
				loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Enabled = true;
				if (RIGHT_TO_LEFT)
				{ buttonLR.Visible = true; }
				else
				{ buttonLR.Visible = false; }
				
				return true;
			}
			return false;
		}
		
		
		/// <summary>
		/// Creates the project folder and its audio subfolder; CreateDirectory does nothing for
		/// folders that already exist.
		/// </summary>
		private bool CreateProjectFolderStructure(string ProjectStructurePath)
		{
			//create the project folders
			bool returnValue = true;
			
			try
			{
				System.IO.Directory.CreateDirectory(ProjectStructurePath);
				System.IO.Directory.CreateDirectory(ProjectStructurePath + "\\" + AudioFileType);
			}
			catch (IOException ex)
			{
				MessageBox.Show("Could not create:\n" + ProjectStructurePath, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
				returnValue = false;
				throw ex;
			}

			return returnValue;
		}
		
		/// <summary>
		/// Deletes the files of the audio subfolder and the subfolder itself, then the files
		/// directly inside the project folder; the project folder itself remains.
		/// </summary>
		private bool RemoveProjectFolderStructure(string ProjectStructurePath)
		{
			bool returnValue = true;
			string[] fileEntries = {""}; // init i most safe fashion
			string nextLaterDir = ProjectStructurePath + "\\" + AudioFileType;
			try
			{
				if (Directory.Exists(ProjectStructurePath))
				{
					if (Directory.Exists(nextLaterDir))
					{
						fileEntries = Directory.GetFiles(nextLaterDir);
						if ((fileEntries != null) & fileEntries.Count() > 0)
						{
							foreach (string s in fileEntries)
							{
								File.Delete(s);
							}
						}
						Directory.Delete(nextLaterDir);
					}
					fileEntries = Directory.GetFiles(ProjectStructurePath);
					if ((fileEntries != null) && fileEntries.Count() > 0)
					{
						foreach (string s in fileEntries)
						{
							File.Delete(s);
						}
					}
				}
			}
			catch (IOException ex)
			{
                returnValue = false;
                throw ex;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Reads tab-separated pattern and translation pairs after trimming edge tabs and
		/// collapsing repeated tabs and spaces. Pairs whose fields are both at least two characters
		/// go to the numbers grid and NumberListStorage, and each brace group of the translation
		/// becomes a sentence if new. A non-empty line without exactly two fields puts its 0-based
		/// index in the return value, and a non-zero value ends the loop.
		/// </summary>
		private int OpenNumberFile(string numberFile)
		{
			//Open file: number file.
			int returnValue = 0;
			System.IO.StreamReader sr = null;
			int fileNumberIterativeControl = 0;
			int fileLineNumber = 0;
			string lineOfText;
			
			try
			{	
				FileStream fs = File.Open(numberFile, FileMode.Open, FileAccess.Read);
				// Encoding.Default is the system default encoding, unlike the UTF-8 used for
				// project files.
				sr = new StreamReader(fs, System.Text.Encoding.Default);	
				while ((lineOfText = sr.ReadLine()) != null && returnValue == 0)
				{
					//prepare to split
					lineOfText = lineOfText.TrimStart('\t');
					lineOfText = lineOfText.TrimEnd('\t');
					while (lineOfText.Contains("\t\t")) { lineOfText = lineOfText.Replace("\t\t", "\t"); }
					lineOfText = lineOfText.Trim();
					while (lineOfText.Contains("  ")) { lineOfText = lineOfText.Replace("  ", " "); }
					
					if (lineOfText.Length > 0)
					{
						string[] strSplitted = lineOfText.Split(new Char[1] { '\t' }); //Split the sentence
						if (strSplitted.Length == 2)
						{
							//get rid of spaces
							strSplitted[0] = strSplitted[0].Trim();
							strSplitted[1] = strSplitted[1].Trim();
							// Pairs with a one-character field, e.g. "5" and "x", are skipped
							// without an error.
							if (strSplitted[0].Length > 1 & strSplitted[1].Length > 1)
							{
								//Add read numbers
								dataGridViewNumbers.Rows.Add(strSplitted[0],strSplitted[1]);
								NumberListStorage.Add(new Numbert(strSplitted[0],strSplitted[1]));
								//Add numbers to sentences list if they don't exist in the product.
								this.IfUniqueAddToSentences(strSplitted[1]);
							}
						}
						else
						{
							returnValue = fileLineNumber;  //return number of line with corruption.
						}
						fileNumberIterativeControl++;
					}
					fileLineNumber++;
				}
				fs.Close();
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return returnValue;
		}

		/// <summary>
		/// Saves a copy under a chosen name: the new project folder is the chosen folder plus the
		/// name, both files are written there and the recordings used by words are copied over. The
		/// original folder, name and saved state are then restored.
		/// </summary>
		private bool SaveProjectAs()
		{
			string tempUserProjectFolder = UserProjectFolder;
			string tempProjectName = ProjectName;
			bool tempSaved = saved;
			
			SaveFileDialog sfd = new SaveFileDialog();
			sfd.Filter = "Speech Tool Project File|*.stpf";
		    sfd.Title = "Save the project as";
		    if (sfd.ShowDialog() == DialogResult.OK)
		    {
				if (IsValidFileName(sfd.FileName))
				{
					//Al folders are in different places so no confusion
					UserProjectFolder = Path.GetDirectoryName(sfd.FileName) + "\\" + Path.GetFileNameWithoutExtension(sfd.FileName);
					ProjectName = Path.GetFileNameWithoutExtension(sfd.FileName);
					
					// Make up folder structure
					if (!CreateProjectFolderStructure(UserProjectFolder))
					{
						MessageBox.Show("Could not create project folder!", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
						UserProjectFolder = tempUserProjectFolder;
						ProjectName = tempProjectName;
						if (tempSaved) { SetProjectSaved(); } else { SetProjectNotSaved(); }
						return false;
					}
					
					//Then save files
					if (!saveTheProject(false))
					{
						UserProjectFolder = tempUserProjectFolder;
						ProjectName = tempProjectName;
						if (tempSaved) { SetProjectSaved(); } else { SetProjectNotSaved(); }
						return false;
					}
					
					//Wav files need to be copied into structure from old project to new since they aren't in wordlist!
					
					List<string> audioFiles = new List<string>();
					string audioFilePath = "";
					
					foreach (Word w in WordListStorage)
					{
						// Only names longer than six characters, i.e. seven-digit numbers, are
						// looked for in the old audio folder.
						if (w.AUDIOFILENAME.Length > 6)
						{
							audioFilePath = tempUserProjectFolder + "\\" + AudioFileType + "\\" + w.AUDIOFILENAME + "." + AudioFileType;
							if (File.Exists(audioFilePath))
							{
								audioFiles.Add(audioFilePath);
							}
						}
					}
					//Now copy and replace those files
					try
					{
						foreach (string s in audioFiles)
						{
							if (s.Length > 0)
							{
								audioFilePath = UserProjectFolder + "\\" + AudioFileType + "\\" + Path.GetFileName(s);
								// An existing file of the same name in the new folder is deleted
								// first, since File.Copy without overwrite fails on it.
								if (File.Exists(audioFilePath))
								{
									File.Delete(audioFilePath);
								}
								File.Copy(s, audioFilePath);
							}
						}
					}
					catch (Exception ex)
					{
						UserProjectFolder = tempUserProjectFolder;
						ProjectName = tempProjectName;
						if (tempSaved) { SetProjectSaved(); } else { SetProjectNotSaved(); }
						throw ex;
					}
				}
				UserProjectFolder = tempUserProjectFolder;
				ProjectName = tempProjectName;
				if (tempSaved) { SetProjectSaved(); } else { SetProjectNotSaved(); return true; }
				return true;
			}
			return false;
		}
			
		/// <summary>
		/// Writes the speech file and the project file into the project folder under ProjectName.
		/// Building the speech content first rewrites each sentence's audio string from the word
		/// list, so the project file written next carries the rebuilt audio. Marks the project
		/// saved and shows a box when asked.
		/// </summary>
		private bool saveTheProject(bool ShowProjectSavedDialog)
		{
			//use a dialog for save file and rename project accordingly.
			List<string> temp = new List<string>();
			string speechFilePath = UserProjectFolder + "\\" + ProjectName + EXTENSION_SPEECH;
			string projectFilePath = UserProjectFolder + "\\" + ProjectName + EXTENSION_PROJECT; 
			bool speechFileOK = true;
			bool projectFileOK = true;
			
			// Create content
			temp = CreateIniFileContent();
			// ASCII encoding writes any non-ASCII character as '?'.
			speechFileOK = SaveListOfStringsToFile(speechFilePath, temp, Encoding.ASCII);
			
			temp = CreateProjectFileContent();
			projectFileOK = SaveListOfStringsToFile(projectFilePath, temp, Encoding.UTF8);	
	
			// The saved state is set only when both writes report success.
			if (speechFileOK & projectFileOK)
			{ 
				SetProjectSaved();
			}
			else
			{
				return false;	
			}
			
			if (ShowProjectSavedDialog)
			{
				string temp1 = "The project was saved." + System.Environment.NewLine;
				MessageBox.Show(temp1, "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			return true;
		}
		
		/// <summary>
		/// Builds the speech file: header counts, project information, [SENTENCES] lines from the
		/// audio rebuild with number sentences and locals left out, then [NUMBERS], [NUMBER
		/// SENTENCES] and [LOCALS], the last two each led by a count line. The length and count
		/// fields refreshed here are also written by CreateProjectFileContent.
		/// </summary>
		private List<string> CreateIniFileContent()
		{
			//Store data inside the hashmap or set class(object) and code iniFile as a string representation
			MaxSentenceLength = GetMaxSentenceLenght();
			MaxTranslationLength = GetMaxTranslationLenght();
			NumberOfSentences = GetNumberOfSentences();
			
			List<string> lstTmp = new List<string>();
			
			//open streamwriter and save	
			FormAbout form2 = new FormAbout();
			
			//Save to speechfile in the project folder
			string[] tmp = form2.AssemblyVersion.Split('.');
			// The version line takes the first three parts of the assembly version, read through a
			// FormAbout instance.
			lstTmp.Add("[HEADER]");
			lstTmp.Add("File created with Speech Tool V4 version " + tmp[0] + "." + tmp[1] + "." + tmp[2]);
			lstTmp.Add("Sentence list= " + SentenceListDescription);
			lstTmp.Add("Version= " + SentenceListVersion);
			lstTmp.Add("Date / Time= " + SentenceListDate);
			lstTmp.Add("# of sentences= " + NumberOfSentences.ToString());
			lstTmp.Add("Max length= " + MaxSentenceLength.ToString());
			lstTmp.Add("Translation length= " + MaxTranslationLength.ToString());
			
			lstTmp.Add("[INFORMATION]");
			lstTmp.Add("Speech project= " + ProjectName + EXTENSION_SPEECH);
			lstTmp.Add("Speech description= " + ProjectDescription);
			lstTmp.Add("Speech version= " + ProjectVersion);
			lstTmp.Add("Project date and time= " + ProjectDate);
			lstTmp.Add("Speech type= ." + AudioFileType);
			lstTmp.Add("Speech author= " + DefaultAuthor);
			
			lstTmp.Add("[SENTENCES]");
			
			// if the word and the first sentence are equal, a wav must exist for linkage in the speech.ini
			// Bugfix: 2016-03-11
			foreach (Word w in WordListStorage)
			{ 
				// The first sentence gets the audio of the word equal to its translation, so lines
				// without recordings can fall back to it.
				if (w.WORD.Equals(SentenceListStorage[0].TRANSLATION))
				{ 
					SentenceListStorage[0].AUDIO = w.AUDIOFILENAME;
				}
			}
			// Force wav-files to be used in notification sentences. Create the sentences list format.
			List<string> temp1 = BuildAllAudioStringsAndUpdateAudioContent();
			foreach (string str1 in temp1)
			{
				string str2 = str1;
				// To avoid non entered voice in first sentence: i.e. (desktop, working area supplied)
				if (SentenceListStorage[0].AUDIO.Length > 6)
				{
					if (str2.Contains("0000000"))
					{
						str2 = str2.Substring(0,str2.LastIndexOf('=')) + "= " + SentenceListStorage[0].AUDIO + " #0";
					}
				}
				while (str2.Contains("  ")) { str2 = str2.Replace("  ", " "); }
				str2 = str2.Trim();
				// 2183 Take away special characters that really aren't supposed to be in sentences
				if (!(str1.Contains("{") & str1.Contains("}")) && !(str1.Contains("<") & str1.Contains(">")))
				{ 
					lstTmp.Add(str2); 
				}
			}
		
			lstTmp.Add("[NUMBERS]");
			List<string> temp2 = BuildNumbersStrings();
			lstTmp.AddRange(temp2);
			

			lstTmp.Add("[NUMBER SENTENCES]");
			List<string> temp3 = BuildNumberSentences();
			lstTmp.Add("Number of sentences= " + temp3.Count().ToString());
			lstTmp.AddRange(temp3);
			
			lstTmp.Add("[LOCALS]");
			List<string> temp4 = BuildLocalSentences();
			lstTmp.Add("Number of local sentences= " + temp4.Count().ToString());
			lstTmp.AddRange(temp4);
			
			return lstTmp;
			
		}

		/// <summary>
		/// Builds the tab-separated project file that OpenProject reads: name=value header and
		/// information lines, then [SENTENCES] as number, source, translation and audio, [WORDS] as
		/// index, word, sentence word and audio, [NUMBERS] pairs and [DESCRIPTION] lines.
		/// OpenProject ignores [WORDS] lines because the word list is rebuilt.
		/// </summary>
		private List<string> CreateProjectFileContent()
		{
			int sentenceCt = 0;
			string sep = "\t";
			string temp = "";
			FormAbout form2 = new FormAbout();
			string[] tmp = form2.AssemblyVersion.Split('.');
			List<string> lstTmp = new List<string>();
			
			//Save to projectfile in the project folder
			lstTmp.Add("[INDEX SPEECH PROJECT FILE]");
			lstTmp.Add("File created with Speech Tool V4 version " + tmp[0] + "." + tmp[1] + "." + tmp[2]);
			lstTmp.Add("[HEADER]");
			lstTmp.Add("Author= " + SentenceListAuthor);
			lstTmp.Add("Version= " + SentenceListVersion);
			lstTmp.Add("Date / Time= " + SentenceListDate);
			lstTmp.Add("Description= " + SentenceListDescription);
			lstTmp.Add("# of sentences= " + NumberOfSentences.ToString());
			lstTmp.Add("Max length= " + MaxSentenceLength.ToString());
			lstTmp.Add("Translation length= " + MaxTranslationLength.ToString());
			
			lstTmp.Add("[INFORMATION]");
			lstTmp.Add("Project author= " + DefaultAuthor);
			lstTmp.Add("Project version= " + ProjectVersion);
			lstTmp.Add("Project date and time= " + ProjectDate);
			lstTmp.Add("Project description= " + ProjectDescription);

			lstTmp.Add("Project name= " + ProjectName + EXTENSION_SPEECH);
			lstTmp.Add("Project type= ." + AudioFileType);

			lstTmp.Add("[SENTENCES]");			
			int localNumber;
			foreach (Sentence s in SentenceListStorage)
			{
				temp = "";
				// Locals keep their five-digit numbers, which isLocal recognises when the file is
				// read back.
				if (s.SENTENCE.StartsWith("<")) //local
				{
					localNumber = 0;
					foreach (Locals l in this.LocalSentenceListStorage)
					{
						if (l.LOCAL_SENTENCE.Equals(s.SENTENCE)) { localNumber = l.LOCAL_NUMBER; break;}
					}
					temp = temp + localNumber.ToString().PadLeft(5,'0') + sep;
				}
				else
				{
					// Other sentences are numbered by position, so number sentences continue after
					// the main ones.
					temp = (sentenceCt + 1).ToString().PadLeft(4,'0') + sep;
				}
				temp = temp + s.SENTENCE.Trim() + sep;
				temp = temp + s.TRANSLATION.Trim() + sep;
				temp = temp + s.AUDIO.Trim();
				
				lstTmp.Add(temp);
				sentenceCt++;
			}

			lstTmp.Add("[WORDS]");
			sentenceCt = 0;
			foreach(Word w in WordListStorage)
			{
				sentenceCt++;
				temp = sentenceCt.ToString() + sep;
				temp = temp + w.WORD + sep;
				temp = temp + w.SEN_WORD + sep;
				temp = temp + w.AUDIOFILENAME;
				
				lstTmp.Add(temp);
			}
			
			lstTmp.Add("[NUMBERS]");
			List<string> temp2 = BuildNumbersStrings();
			
			foreach (string n in temp2)
			{
				lstTmp.Add(n);
			}

			lstTmp.Add("[DESCRIPTION]");
			sentenceCt = 0;
			foreach(string d in SentenceDescriptionListStorage)
			{
				sentenceCt++;
				// Descriptions are numbered from 0001 in list order, matching the 1-based index
				// OpenProject restores them to.
				temp = sentenceCt.ToString().PadLeft(4, '0') + sep + d;
				
				lstTmp.Add(temp);
			}
			return lstTmp;
		}

		/// <summary>
		/// Recomputes each sentence's audio string from its translation and the word list, stores
		/// it back into SentenceListStorage, and returns speech-file lines "nnnn: sentence =
		/// audio".
		/// </summary>
		private List<string> BuildAllAudioStringsAndUpdateAudioContent()
		{
			List<string> back = new List<string>();
			string temp = "";
			int ctSentence = 0;

			// Get the first entry. That sentence determines if user has entered themselfs or null
			foreach (Word w in WordListStorage)
			{
				if (w.WORD.Trim().Equals(SentenceListStorage.ElementAt(0).TRANSLATION.Trim()))
				{
					SentenceListStorage.ElementAt(0).AUDIO = w.AUDIOFILENAME;
					break;
				}
			}
			
			// Build and paste strings: 
			foreach (Sentence s in SentenceListStorage)
			{
				temp = BuildTranslatedAudioString(s.TRANSLATION);
				
				// Put audio into translations
				back.Add((ctSentence + 1).ToString().PadLeft(4,'0') + ": " + s.SENTENCE + " = " + temp);
				SentenceListStorage.ElementAt(ctSentence).AUDIO = temp;
				ctSentence++;
			}
			
			return back;
		}
		
		/// <summary>
		/// Maps a translation to audio codes: it is joined and split as in PopulateWordList, #
		/// tokens are copied as they are, and each other token adds the audio name of the first
		/// word with the same text; tokens without a word add nothing. Example: "good morning #1"
		/// with "good morning" recorded as 0000005 gives "0000005 #1".
		/// </summary>
		private string BuildTranslatedAudioString(string sentence)
		{
			//Build the audio string
			string temp = ReplaceSpaceWithUnderscore(sentence); 
			string temp2 = "";
			string[] words = {""};
			if (!sentence.Contains("{"))
			{
				temp = ReplaceSpaceWithUnderscore(sentence);
			}
			else
			{
				temp = sentence;
			}
			words = temp.Trim().Split(' ');

			temp = "";
			foreach (string word in words)
			{
				string word2 = "";
				
				// Translate if '_' To space
				if (word.Contains("{"))
				{
					word2 = word;
				}
				else
				{
					word2 = ReplaceUnderscoreWithSpace(word);
				}
				if (word2.Contains('#'))
				{
					temp2 = temp2 + word2 + " ";							
				}
				else
				{
					int iCt = 0;
					bool foundWord = false;
					for (; iCt < WordListStorage.Count() && !foundWord; iCt++)
					{
						string wordInWordlist = WordListStorage.ElementAt(iCt).WORD.Trim();
						if (wordInWordlist.Equals(word2))
						{
							foundWord = true;
							// break leaves iCt on the match; the loop's increment would otherwise
							// move past it.
							break;
						}
					}
					
					if (foundWord)
					{
						temp2 = temp2 + WordListStorage.ElementAt(iCt).AUDIOFILENAME + " ";
					}
				}
			}
			temp2 = temp2.Trim();
			return temp2;
		}
		
		/// <summary>
		/// One line per number entry, pattern and translation separated by a tab, the layout
		/// OpenNumberFile and the NUMBERS parser read.
		/// </summary>
		private List<string> BuildNumbersStrings()
		{
			List<string> returnValue = new List<string>();
			foreach (Numbert num in NumberListStorage)
			{
				returnValue.Add(num.NUMBERT + "\t" + num.TRANSLATION);
			}

			return returnValue;
		}
		
		/// <summary>
		/// Lists the sentences wrapped in braces with their audio strings, separated by a tab.
		/// </summary>
		private List<string> BuildNumberSentences()
		{
			List<string> returnValue = new List<string>();
			foreach (Sentence s in SentenceListStorage)
			{
				//Create number audio file that is associated
				if (s.SENTENCE.StartsWith("{") & s.SENTENCE.EndsWith("}"))
				{
					returnValue.Add(s.SENTENCE + "\t" + s.AUDIO.Trim());
				}
			}

			return returnValue;
		}
		
		/// <summary>
		/// Lists sentences wrapped in angle brackets as "nnnnn: sentence = audio" with the stored
		/// local number, 0 if none is found; an unrecorded local points to the first sentence's
		/// audio with #0.
		/// </summary>
		private List<string> BuildLocalSentences()
		{
			List<string> returnValue = new List<string>();
			int localNumber = 0;
			foreach (Sentence s in SentenceListStorage)
			{
				localNumber = 0;
				if (s.SENTENCE.StartsWith("<") & s.SENTENCE.EndsWith(">"))
				{
					foreach (Locals l in this.LocalSentenceListStorage)
					{
						if (s.SENTENCE.Equals(l.LOCAL_SENTENCE)) { localNumber = l.LOCAL_NUMBER; break;}
					}
					if(s.AUDIO.Contains("0000000"))
					{
						returnValue.Add(localNumber.ToString().PadLeft(5,'0') + ": " + s.SENTENCE + " = " + SentenceListStorage.ElementAt(0).AUDIO.Trim() + " #0");
					}
					else
					{
						returnValue.Add(localNumber.ToString().PadLeft(5,'0') + ": " + s.SENTENCE + " = " + s.AUDIO.Trim());
					}
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Creates or truncates the file and writes one line per string in the given encoding;
		/// Encoding.UTF8 also writes a byte order mark. Closing the writer closes the file stream.
		/// </summary>
		private bool SaveListOfStringsToFile(string fileName, List<string> lst, Encoding fileEncoding)
		{
			bool returnValue = true;
			System.IO.StreamWriter sw = null;
			
			try
			{
				FileStream fs = File.Open(fileName, FileMode.Create, FileAccess.Write);
				sw = new StreamWriter(fs, fileEncoding);
				foreach (string s in lst)
				{
					sw.WriteLine(s);
				}
				sw.Close();					
			}
			catch (IOException ex)
			{
				returnValue = false;
				throw ex;
			}
			return returnValue;
		}
		
		/// <summary>
		/// Enables saving and marks the project unsaved; FormClosing offers to save while saved is
		/// false.
		/// </summary>
		private void SetProjectNotSaved()
		{
			saved = false;
			saveProjectToolStripMenuItem.Enabled = true;
			SaveProjectAsToolStripMenuItem.Enabled = true;
			removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Enabled = true;
		}
		
		/// <summary>
		/// Also clears AudioChanged, since saveTheProject has already rebuilt the sentence audio
		/// strings.
		/// </summary>
		private void SetProjectSaved()
		{
			saved = true;
			AudioChanged = false; 
			SaveProjectAsToolStripMenuItem.Enabled = true;
			saveProjectToolStripMenuItem.Enabled = false;
		}

		/// <summary>
		/// Longest text in the grid's source column over all rows, number sentences and locals
		/// included.
		/// </summary>
		private int GetMaxSentenceLenght()
		{
			int max = 0;
			foreach (DataGridViewRow row in dataGridViewSentences.Rows)
			{
				if (row.Cells[1].Value.ToString().Length > max) { max = row.Cells[1].Value.ToString().Length; }
			}
			return max;
		}
		
		private int GetMaxTranslationLenght()
		{
			int max = 0;
			foreach (DataGridViewRow row in dataGridViewSentences.Rows)
			{
				if (row.Cells[TRANSLATED_COLUMN].Value.ToString().Length > max) { max = row.Cells[TRANSLATED_COLUMN].Value.ToString().Length; }
			}
			return max;
		}
		
		/// <summary>
		/// Counts sentences that start with neither a brace nor an angle bracket.
		/// </summary>
		private int GetNumberOfSentences()
		{
			int returnValue = 0;
			
			foreach (Sentence s in SentenceListStorage)
			{
				if (!s.SENTENCE.StartsWith("{") && !s.SENTENCE.StartsWith("<"))
				{
					returnValue++;
				}
			}
			return returnValue;
		}

		private int GetNumberOfNumberWords()
		{
			return this.WordListStorage.Count();
		}

		/// <summary>
		/// Reads a project file line by line as a state machine: a section header switches state, a
		/// line that passes isLocal switches to LOCALS, and every other non-empty line not starting
		/// with [ goes to ParseProjectLineAndSetProperties. Reading stops at the first line that
		/// call rejects, yet the project is still shown; afterwards the word list is rebuilt, the
		/// audio counter reset from the files and the menus switched to project mode.
		/// </summary>
		private bool OpenProject(string projFileName)
		{
			//Open file: project.
			bool returnValue = true;
			System.IO.StreamReader sr = null;
			bool parsingError = false;
			int fileLineNumber = 0;
			string lineOfText = "";
			string lineContent = "";
			parseState parserState = parseState.IDLE;
			
			try
			{	
				FileStream fs = File.Open(projFileName, FileMode.Open, FileAccess.Read);
				sr = new StreamReader(fs, System.Text.Encoding.UTF8);
				while ((lineOfText = sr.ReadLine()) != null && (parsingError == false))
				{
					fileLineNumber++;
					
					//prepare to split
					while (lineOfText.Contains("  ")) { lineOfText = lineOfText.Replace("  ", " "); }
					// Runs of spaces, underscores and tabs are collapsed before parsing, so two
					// adjacent tabs do not produce an empty field.
					while (lineOfText.Contains("__")) { lineOfText = lineOfText.Replace("__", "_"); }
					while (lineOfText.Contains("\t\t")) { lineOfText = lineOfText.Replace("\t\t", "\t"); }
					
					// Headers are matched on a trimmed, uppercased copy; the original line is what
					// gets parsed.
					lineContent = lineOfText.Trim().ToUpper();
					
					if (lineContent.Equals("[INDEX SPEECH PROJECT FILE]")) { parserState = parseState.PROJECT; }
					if (lineContent.Equals("[HEADER]")) { parserState = parseState.HEADER; }
					if (lineContent.Equals("[INFORMATION]")) { parserState = parseState.INFORMATION; }
					if (lineContent.Equals("[SENTENCES]")) { parserState = parseState.SENTENCES; }
					if (lineContent.Equals("[NUMBERS]")) { parserState = parseState.NUMBERS; }
					if (lineContent.Equals("[WORDS]")) { parserState = parseState.WORDS; } //turned off
					if (lineContent.Equals("[NUMBER SENTENCES]")) { parserState = parseState.NUMBER_SENTENCES; } //turned off
					if (lineContent.Equals("[DESCRIPTION]")) 
					{ 
						parserState = parseState.DESCRIPTION;
						//Creates empty entries in the SentenceDescriptionListStorage
						foreach (Sentence sList in SentenceListStorage)
						{
							// Padding happens when the [DESCRIPTION] header is met, so [SENTENCES]
							// must come before it in the file.
							if (!sList.SENTENCE.StartsWith("{") && !sList.SENTENCE.EndsWith("}") && !sList.SENTENCE.StartsWith("<") && !sList.SENTENCE.EndsWith(">"))
							{
								SentenceDescriptionListStorage.Add("");
							}
						}
					}
					if (parserState != parseState.LOCALS)
					{
						if (isLocal(lineContent)) { parserState = parseState.LOCALS; }
					}
					
					if (lineContent.Length > 0)
					{
						if (!lineContent[0].Equals('['))
						{
							if (!ParseProjectLineAndSetProperties(lineOfText, parserState))
							{
								parsingError = true;
							}
						}
					}
				}
				fs.Close();
				
				tabControl1.Show();
				newProjectToolStripMenuItem.Enabled = false;
				//Populate word list
				//Load the word and sentence list for view
				PopulateWordList();
				// A first sentence without a seven-character audio code gets "0000000", read
				// elsewhere as no recording; at least one sentence must have been read.
				if (SentenceListStorage[0].AUDIO.Trim().Length < 7)
				{
					SentenceListStorage[0].AUDIO = "0000000";
				}
				ResetAudioFileNumberAccordingToFiles();
				// The project is marked unsaved here; the open menu handler marks it saved again
				// after success.
				SetProjectNotSaved();
				updateSentenceListToolStripMenuItem.Enabled = true;
				removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Enabled = true;
				
				//Changes the menu view
				openProjectToolStripMenuItem.Enabled = false;
				exportRecordingListToToolStripMenuItem.Enabled = true;
				exportNumberAlgorithmToolStripMenuItem.Enabled = true;
				loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Enabled = true;
			}
			catch (IOException ex)
			{
				returnValue = false;
				throw ex;
			}
			finally
			{
				if (sr != null) { sr.Close(); }
			}
			
			buttonPlay.Show();
			if (DEBUG_ON)
			{ exportNumberAlgorithmToolStripMenuItem.Visible = true; }
			else
			{ exportNumberAlgorithmToolStripMenuItem.Visible = false; }

			if (RIGHT_TO_LEFT)
			{ buttonLR.Visible = true; }
			else
			{ buttonLR.Visible = false; }
			buttonDescription.Show();			
						
			return returnValue;
		}
		
		private bool isLocal(string line)
		{
			// A local line has four tab separated fields and a number above 9999 in the first field
			const int FIELD_COUNT = 4;
			const int LOCAL_NUMBER = 0;
			string[] parameters = line.Split('\t');
			if (parameters != null)
			{
				if (parameters.Count() == FIELD_COUNT)
				{
					// A four-field line whose first field is not an integer makes int.Parse throw.
					if (int.Parse(parameters[LOCAL_NUMBER]) > 9999) { return true; }
				}
			}
			return false;
		}
		
		/// <summary>
		/// Applies one non-header line in the given state and returns false to stop reading. HEADER
		/// and INFORMATION take name=value pairs, SENTENCES, NUMBERS and LOCALS need exact field
		/// counts, DESCRIPTION fills the padded description list, LOAD_LOCALS reads the simpler
		/// locals file, and other states ignore the line.
		/// </summary>
		private bool ParseProjectLineAndSetProperties(string lineOfText, parseState state)
		{
			bool returnValue = true;
			string[] temp = {""};
			string[] tokens = null;
			//Split on '\t' is used when standard sentence format
			const char DELIM = '=';
			char[] charsToTrimSpace = { ' ' };
			int i;
			
			if (lineOfText.Length < 2) { return returnValue; } //nothing to do here
			switch (state)
			{
				case parseState.HEADER:
				case parseState.INFORMATION:
					tokens = lineOfText.Split(DELIM);
					if (tokens == null) { return true; } //nothing to do here
					if (tokens.Length < 2) { return true; }  //nothing to do here
					if (tokens[0].Length < 2) { return false; }	//nothing to do here
					
					// As in the ini parser, extra '=' pieces are joined without their '=' signs.
					for (i = 2; i < tokens.Length; i++)
					{ //for example link to homepage
						tokens[1] = tokens[1] + tokens[i];
					}
					
					tokens[0] = tokens[0].Trim(charsToTrimSpace);
					tokens[1] = tokens[1].Trim(charsToTrimSpace);		
					
					switch (tokens[0].ToUpper())
					{
						//Possible parameters from the speech project file
						case "AUTHOR":
							this.SentenceListAuthor = tokens[1];
							dataGridViewInformation.Rows.Add(tokens[0],tokens[1]);
							break;
						case "VERSION":
							this.SentenceListVersion = tokens[1];
							dataGridViewInformation.Rows.Add(tokens[0],tokens[1]);
							break;
						case "DATE / TIME":
							this.SentenceListDate = tokens[1];
							dataGridViewInformation.Rows.Add(tokens[0],tokens[1]);
							break;
						case "DESCRIPTION":
							this.SentenceListDescription = tokens[1];
							dataGridViewInformation.Rows.Add(tokens[0],tokens[1]);
							break;
						// The three counts must be integers; a bad value stops reading at that
						// line.
						case "# OF SENTENCES":
							if (!int.TryParse(tokens[1], out NumberOfSentences))
							{
								NumberOfSentences = 0;
								returnValue = false;
							}
							break;
						case "MAX LENGTH":
							if (!int.TryParse(tokens[1], out MaxSentenceLength))
							{
								MaxSentenceLength = 0;
								returnValue = false;
							}
							break;
						case "TRANSLATION LENGTH":
							if (!int.TryParse(tokens[1], out MaxTranslationLength))
							{
								MaxTranslationLength = 0;
								returnValue = false;
							}
							break;
						case "PROJECT NAME":
							// The stored name has an extension, which is removed, e.g.
							// "swedish.ini" gives "swedish".
							this.ProjectName = Path.GetFileNameWithoutExtension(tokens[1]);
							break;
						case "PROJECT DATE AND TIME":
							this.ProjectDate = tokens[1];
							dataGridViewProperties.Rows.Add(tokens[0],tokens[1]);
							break;
						case "PROJECT VERSION":
							this.ProjectVersion = tokens[1];
							dataGridViewProperties.Rows.Add(tokens[0],tokens[1]);
							break;
						case "PROJECT DESCRIPTION":
							this.ProjectDescription = tokens[1];
							dataGridViewProperties.Rows.Add(tokens[0],tokens[1]);
							break;
						case "PROJECT AUTHOR":
							this.DefaultAuthor = tokens[1];
							dataGridViewProperties.Rows.Add(tokens[0],tokens[1]);
							break;
						case "PROJECT TYPE":
							// Dots are removed so ".wav" becomes "wav", the form used as extension
							// and audio folder name.
							if (tokens[1].Contains('.')) { tokens[1] = tokens[1].Replace('.',' '); }
							AudioFileType = tokens[1].Trim();
							break;
						default:
							break;
					}
					break;
				
				case parseState.SENTENCES:
					temp = lineOfText.Split('\t');
					// A sentence line is number, source, translation and audio; an audio field
					// under two characters becomes "0000000".
					if (temp.Count() == 4)
					{
						// "number" "english" "audio"
						RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
						dataGridViewSentences.Rows.Add(temp[0].Trim(),temp[1].Trim(),temp[2].Trim());
						if (temp[3].Trim().Length >= 2) 
						{ SentenceListStorage.Add(new Sentence(temp[1].Trim(),temp[2].Trim(),temp[3].Trim()));  }
						else
						{ SentenceListStorage.Add(new Sentence(temp[1].Trim(),temp[2].Trim(),"0000000"));  }
					}
					else
					{
						returnValue = false;
					}
					break;
				
				case parseState.NUMBERS:
					//2183
					while (lineOfText.Contains("  ")) { lineOfText = lineOfText.Replace("  ", " "); }
					// Number lines are lowercased before splitting.
					lineOfText = lineOfText.ToLower();
					temp = lineOfText.Split('\t');
					if (temp.Count() == 2)
					{
						dataGridViewNumbers.Rows.Add(temp[0],temp[1]);
						NumberListStorage.Add(new Numbert(temp[0],temp[1]));
					}
					else
					{
						returnValue = false;
					}
					break;
				
				case parseState.DESCRIPTION:
					if (lineOfText.Length > 0)
					{
						int ct = 0;
						temp = lineOfText.Split('\t');
						if (temp.Count() == 2)
						{
							// The number is 1-based, e.g. "0003" stores at index 2; numbers past
							// the padded list are ignored.
							ct = int.Parse(temp[0].Trim());
							temp[1] = temp[1].Trim();
							
							// A number of 0 or below makes the index negative.
							if (temp[1].Length > 0 && ct <= SentenceDescriptionListStorage.Count())
							{
								SentenceDescriptionListStorage[ct - 1] = temp[1];
							}
						}
					}
					break;
				
				case parseState.LOCALS:
					temp = lineOfText.Split('\t');
					if (temp.Count() == 4)
					{
						temp[0] = temp[0].Trim();
						temp[3] = temp[3].Trim();
						// Audio fields under three characters become "0000000".
						if(temp[3].Length < 3) {temp[3] = "0000000";}
						// A local whose number is already loaded is skipped; otherwise it is added
						// to LocalSentenceListStorage, the sentences and the grid together.
						if(uniqueLocalNumber(temp[0]))
						{
							// The Locals entry keeps the number with any colon removed, while the
							// grid shows the trimmed first field.
							LocalSentenceListStorage.Add(new Locals(int.Parse(temp[0].Replace(':',' ').Trim()),temp[1].Trim(),temp[2].Trim(), temp[3])); //Bug_1653
							SentenceListStorage.Add(new Sentence(temp[1].Trim(),temp[2].Trim(),temp[3]));
							// Add sentences to the grid
							// "number" "english" "audio"
							
							RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
							dataGridViewSentences.Rows.Add(temp[0].Trim(),temp[1].Trim(),temp[2].Trim());
						}
					}
					else
					{
						returnValue = false;
					}
					break;
				
				case parseState.LOAD_LOCALS:
					temp = lineOfText.Split('\t');
					// Locals files may carry more than three fields; those after the third are
					// ignored.
					if (temp.Count() >= 3)
					{
						temp[0] = temp[0].Replace(':',' ').Trim();
						if(uniqueLocalNumber(temp[0]))
						{
							LocalSentenceListStorage.Add(new Locals(int.Parse(temp[0]),temp[1].Trim(),temp[2].Trim(), "0000000")); //Bug_1653
							SentenceListStorage.Add(new Sentence(temp[1].Trim(),temp[2].Trim(),"0000000"));
							// Add sentences to the grid
							// "number" "english" "audio"
							
							RightToLeftSenFlag.Add(RIGHT_TO_LEFT);
							dataGridViewSentences.Rows.Add(temp[0],temp[1].Trim(),temp[2].Trim());
						}
					}
					else
					{
						returnValue = false;
					}
					break;
				
				default:	
					break;
			}
			return returnValue;	
		}
		
		/// <summary>
		/// Reads a locals file: lines after a [LOCALS] header are parsed in LOAD_LOCALS state and
		/// appended to the open project, while lines before it are parsed in IDLE state, which
		/// ignores them. Reading stops at a line with fewer than three fields; the word list is
		/// then rebuilt and the project marked unsaved.
		/// </summary>
		private bool OpenLocals(string fileName)
		{
			//Open file: *.txt Local file.
			bool returnValue = true;
			System.IO.StreamReader sr = null;
			bool parsingError = false;
			int fileLineNumber = 0;
			string lineOfText = "";
			string lineContent = "";
			parseState parserState = parseState.IDLE;
			
			try
			{	
				FileStream fs = File.Open(fileName, FileMode.Open, FileAccess.Read);
				sr = new StreamReader(fs, System.Text.Encoding.UTF8);
				while ((lineOfText = sr.ReadLine()) != null && (parsingError == false))
				{
					fileLineNumber++;
							
					lineContent = lineOfText.Trim().ToUpper();
	
					if (lineContent.Equals("[LOCALS]")) { parserState = parseState.LOAD_LOCALS; }
					
					if (lineContent.Length > 0)
					{
						if (!lineContent[0].Equals('['))
						{
							if (!ParseProjectLineAndSetProperties(lineOfText, parserState))
							{ parsingError = true; }
						}
					}
				}
				fs.Close();
				
				//Populate word list
				//Load the word and sentence list for view
				PopulateWordList();
				SetProjectNotSaved();
				updateSentenceListToolStripMenuItem.Enabled = true;
				removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Enabled = true;
				//Changes the menu view
				openProjectToolStripMenuItem.Enabled = false;
				exportRecordingListToToolStripMenuItem.Enabled = true;
				exportNumberAlgorithmToolStripMenuItem.Enabled = true;
			}
			catch (IOException ex)
			{
				returnValue = false;
				throw ex;
			}
			
			buttonPlay.Show();
			if (DEBUG_ON)
			{ exportNumberAlgorithmToolStripMenuItem.Visible = true; }
			else
			{ exportNumberAlgorithmToolStripMenuItem.Visible = false; }

			if (RIGHT_TO_LEFT)
			{ buttonLR.Visible = true; }
			else
			{ buttonLR.Visible = false; }
			buttonDescription.Show();
			return returnValue;
		}

		//************************************************************************
		// Windows Form Designer layout
		//
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			this.menuStrip1 = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.newProjectToolStripMenuItem = new ToolStripMenuItem();
			this.openProjectToolStripMenuItem = new ToolStripMenuItem();
			this.saveProjectToolStripMenuItem = new ToolStripMenuItem();
			this.SaveProjectAsToolStripMenuItem = new ToolStripMenuItem();
			this.closeProjectToolStripMenuItem = new ToolStripMenuItem();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.specialToolStripMenuItem = new ToolStripMenuItem();
			this.updateSentenceListToolStripMenuItem = new ToolStripMenuItem();
			this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem = new ToolStripMenuItem();
			this.exportRecordingListToToolStripMenuItem = new ToolStripMenuItem();
			this.exportNumberAlgorithmToolStripMenuItem = new ToolStripMenuItem();
			this.loadLocaltxtSubmittedByBriviVoToolStripMenuItem = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.wwwbrivivocomToolStripMenuItem = new ToolStripMenuItem();
			this.aboutSpeechToolV4ToolStripMenuItem = new ToolStripMenuItem();
			this.tabControl1 = new TabControl();
			this.tabPage1 = new TabPage();
			this.dataGridViewSentences = new DataGridView();
			this.Column1 = new DataGridViewTextBoxColumn();
			this.Column2 = new DataGridViewTextBoxColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.tabPage2 = new TabPage();
			this.dataGridViewNumbers = new DataGridView();
			this.Column8 = new DataGridViewTextBoxColumn();
			this.Column9 = new DataGridViewTextBoxColumn();
			this.tabPage3 = new TabPage();
			this.dataGridViewRecordings = new DataGridView();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewTextBoxColumn();
			this.tabPage4 = new TabPage();
			this.dataGridViewProperties = new DataGridView();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			this.tabPage5 = new TabPage();
			this.dataGridViewInformation = new DataGridView();
			this.Column6 = new DataGridViewTextBoxColumn();
			this.Column7 = new DataGridViewTextBoxColumn();
			this.labelNumberToPlay = new Label();
			this.textBoxNumberToPlay = new TextBox();
			this.buttonRemoveAudio = new Button();
			this.buttonSentences = new Button();
			this.buttonBrowse = new Button();
			this.buttonRecord = new Button();
			this.buttonPlay = new Button();
			this.buttonDebug = new Button();
			this.labelDownload = new Label();
			this.buttonLR = new Button();
			this.buttonDescription = new Button();
			this.menuStrip1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSentences)).BeginInit();
			this.tabPage2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewNumbers)).BeginInit();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecordings)).BeginInit();
			this.tabPage4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewProperties)).BeginInit();
			this.tabPage5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInformation)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.Dock = DockStyle.None;
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.specialToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(237, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.newProjectToolStripMenuItem,
			this.openProjectToolStripMenuItem,
			this.saveProjectToolStripMenuItem,
			this.SaveProjectAsToolStripMenuItem,
			this.closeProjectToolStripMenuItem,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new Size(37, 20);
			this.fileToolStripMenuItem.Text = "&File";
			// 
			// newProjectToolStripMenuItem
			// 
			this.newProjectToolStripMenuItem.Name = "newProjectToolStripMenuItem";
			this.newProjectToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.N;
			this.newProjectToolStripMenuItem.Size = new Size(197, 22);
			this.newProjectToolStripMenuItem.Text = "&New project";
			this.newProjectToolStripMenuItem.Click += new EventHandler(this.newProjectToolStripMenuItem_Click);
			// 
			// openProjectToolStripMenuItem
			// 
			this.openProjectToolStripMenuItem.Name = "openProjectToolStripMenuItem";
			this.openProjectToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.O;
			this.openProjectToolStripMenuItem.Size = new Size(197, 22);
			this.openProjectToolStripMenuItem.Text = "&Open project";
			this.openProjectToolStripMenuItem.Click += new EventHandler(this.openProjectToolStripMenuItem_Click);
			// 
			// saveProjectToolStripMenuItem
			// 
			this.saveProjectToolStripMenuItem.Enabled = false;
			this.saveProjectToolStripMenuItem.Name = "saveProjectToolStripMenuItem";
			this.saveProjectToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
			this.saveProjectToolStripMenuItem.Size = new Size(197, 22);
			this.saveProjectToolStripMenuItem.Text = "&Save project";
			this.saveProjectToolStripMenuItem.Click += new EventHandler(this.saveProjectToolStripMenuItem_Click);
			// 
			// SaveProjectAsToolStripMenuItem
			// 
			this.SaveProjectAsToolStripMenuItem.Enabled = false;
			this.SaveProjectAsToolStripMenuItem.Name = "SaveProjectAsToolStripMenuItem";
			this.SaveProjectAsToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.W;
			this.SaveProjectAsToolStripMenuItem.Size = new Size(197, 22);
			this.SaveProjectAsToolStripMenuItem.Text = "S&ave project as";
			this.SaveProjectAsToolStripMenuItem.Click += new EventHandler(this.SaveProjectAsToolStripMenuItem_Click);
			// 
			// closeProjectToolStripMenuItem
			// 
			this.closeProjectToolStripMenuItem.Name = "closeProjectToolStripMenuItem";
			this.closeProjectToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.K;
			this.closeProjectToolStripMenuItem.Size = new Size(197, 22);
			this.closeProjectToolStripMenuItem.Text = "&Close project";
			this.closeProjectToolStripMenuItem.Click += new EventHandler(this.closeProjectToolStripMenuItem_Click);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.ShortcutKeys = Keys.Alt | Keys.F4;
			this.exitToolStripMenuItem.Size = new Size(197, 22);
			this.exitToolStripMenuItem.Text = "E&xit";
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// specialToolStripMenuItem
			// 
			this.specialToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.updateSentenceListToolStripMenuItem,
			this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem,
			this.exportRecordingListToToolStripMenuItem,
			this.exportNumberAlgorithmToolStripMenuItem,
			this.loadLocaltxtSubmittedByBriviVoToolStripMenuItem});
			this.specialToolStripMenuItem.Name = "specialToolStripMenuItem";
			this.specialToolStripMenuItem.Size = new Size(56, 20);
			this.specialToolStripMenuItem.Text = "&Special";
			this.specialToolStripMenuItem.Click += new EventHandler(this.specialToolStripMenuItem_Click);
			// 
			// updateSentenceListToolStripMenuItem
			// 
			this.updateSentenceListToolStripMenuItem.Enabled = false;
			this.updateSentenceListToolStripMenuItem.Name = "updateSentenceListToolStripMenuItem";
			this.updateSentenceListToolStripMenuItem.Size = new Size(326, 22);
			this.updateSentenceListToolStripMenuItem.Text = "&Update sentence list for project  from Index web";
			this.updateSentenceListToolStripMenuItem.Click += new EventHandler(this.updateSentenceListToolStripMenuItem_Click);
			// 
			// removeUnusedWAVfilesFromWAVfolderToolStripMenuItem
			// 
			this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Enabled = false;
			this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Name = "removeUnusedWAVfilesFromWAVfolderToolStripMenuItem";
			this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Size = new Size(326, 22);
			this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Text = "Remove unused WAV-files from WAV-folder";
			this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem.Click += new EventHandler(this.removeUnusedWAVfilesFromWAVfolderToolStripMenuItem_Click);
			// 
			// exportRecordingListToToolStripMenuItem
			// 
			this.exportRecordingListToToolStripMenuItem.Name = "exportRecordingListToToolStripMenuItem";
			this.exportRecordingListToToolStripMenuItem.Size = new Size(326, 22);
			this.exportRecordingListToToolStripMenuItem.Text = "E&xport recording list to CSV  format";
			this.exportRecordingListToToolStripMenuItem.Click += new EventHandler(this.exportRecordingListToToolStripMenuItem_Click);
			// 
			// exportNumberAlgorithmToolStripMenuItem
			// 
			this.exportNumberAlgorithmToolStripMenuItem.Name = "exportNumberAlgorithmToolStripMenuItem";
			this.exportNumberAlgorithmToolStripMenuItem.Size = new Size(326, 22);
			this.exportNumberAlgorithmToolStripMenuItem.Text = "Export Number Algorithm";
			this.exportNumberAlgorithmToolStripMenuItem.Click += new EventHandler(this.exportNumberAlgorithmToolStripMenuItem_Click);
			// 
			// loadLocaltxtSubmittedByBriviVoToolStripMenuItem
			// 
			this.loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Name = "loadLocaltxtSubmittedByBriviVoToolStripMenuItem";
			this.loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Size = new Size(326, 22);
			this.loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Text = "Load locals submitted by BriviVo";
			this.loadLocaltxtSubmittedByBriviVoToolStripMenuItem.Click += new EventHandler(this.loadLocaltxtSubmittedByBriviVoToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.wwwbrivivocomToolStripMenuItem,
			this.aboutSpeechToolV4ToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new Size(44, 20);
			this.helpToolStripMenuItem.Text = "&Help";
			// 
			// wwwbrivivocomToolStripMenuItem
			// 
			this.wwwbrivivocomToolStripMenuItem.Name = "wwwbrivivocomToolStripMenuItem";
			this.wwwbrivivocomToolStripMenuItem.Size = new Size(199, 22);
			this.wwwbrivivocomToolStripMenuItem.Text = "BriviVo on the web";
			this.wwwbrivivocomToolStripMenuItem.Click += new EventHandler(this.wwwbrivivocomToolStripMenuItem_Click);
			// 
			// aboutSpeechToolV4ToolStripMenuItem
			// 
			this.aboutSpeechToolV4ToolStripMenuItem.Name = "aboutSpeechToolV4ToolStripMenuItem";
			this.aboutSpeechToolV4ToolStripMenuItem.Size = new Size(199, 22);
			this.aboutSpeechToolV4ToolStripMenuItem.Text = "About Speech Tool V4";
			this.aboutSpeechToolV4ToolStripMenuItem.Click += new EventHandler(this.aboutSpeechToolV4ToolStripMenuItem_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Location = new Point(0, 30);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new Size(834, 380);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.AutoScroll = true;
			this.tabPage1.BackgroundImageLayout = ImageLayout.Stretch;
			this.tabPage1.Controls.Add(this.dataGridViewSentences);
			this.tabPage1.Location = new Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(826, 354);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Sentences";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// dataGridViewSentences
			// 
			this.dataGridViewSentences.AllowUserToAddRows = false;
			this.dataGridViewSentences.AllowUserToDeleteRows = false;
			this.dataGridViewSentences.AllowUserToResizeRows = false;
			this.dataGridViewSentences.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewSentences.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewSentences.BorderStyle = BorderStyle.None;
			this.dataGridViewSentences.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewSentences.Columns.AddRange(new DataGridViewColumn[] {
			this.Column1,
			this.Column2,
			this.Column3});
			this.dataGridViewSentences.Dock = DockStyle.Fill;
			this.dataGridViewSentences.Location = new Point(3, 3);
			this.dataGridViewSentences.Name = "dataGridViewSentences";
			this.dataGridViewSentences.RowHeadersVisible = false;
			this.dataGridViewSentences.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewSentences.Size = new Size(820, 348);
			this.dataGridViewSentences.TabIndex = 6;
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column1.HeaderText = "Line";
			this.Column1.MinimumWidth = 52;
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Width = 52;
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column2.HeaderText = "Words and sentences";
			this.Column2.MinimumWidth = 100;
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Width = 136;
			// 
			// Column3
			// 
			this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column3.HeaderText = "Translation";
			this.Column3.MinimumWidth = 100;
			this.Column3.Name = "Column3";
			// 
			// tabPage2
			// 
			this.tabPage2.AutoScroll = true;
			this.tabPage2.BackgroundImageLayout = ImageLayout.Stretch;
			this.tabPage2.Controls.Add(this.dataGridViewNumbers);
			this.tabPage2.Location = new Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(826, 354);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Numbers";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// dataGridViewNumbers
			// 
			this.dataGridViewNumbers.AllowUserToAddRows = false;
			this.dataGridViewNumbers.AllowUserToDeleteRows = false;
			this.dataGridViewNumbers.AllowUserToResizeRows = false;
			this.dataGridViewNumbers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewNumbers.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewNumbers.BorderStyle = BorderStyle.None;
			this.dataGridViewNumbers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dataGridViewNumbers.Columns.AddRange(new DataGridViewColumn[] {
			this.Column8,
			this.Column9});
			this.dataGridViewNumbers.Dock = DockStyle.Fill;
			this.dataGridViewNumbers.Location = new Point(3, 3);
			this.dataGridViewNumbers.MultiSelect = false;
			this.dataGridViewNumbers.Name = "dataGridViewNumbers";
			this.dataGridViewNumbers.RowHeadersVisible = false;
			this.dataGridViewNumbers.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewNumbers.Size = new Size(820, 348);
			this.dataGridViewNumbers.TabIndex = 4;
			// 
			// Column8
			// 
			this.Column8.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column8.HeaderText = "Numbers";
			this.Column8.MinimumWidth = 52;
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			this.Column8.Width = 74;
			// 
			// Column9
			// 
			this.Column9.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column9.HeaderText = "Translates to";
			this.Column9.MinimumWidth = 52;
			this.Column9.Name = "Column9";
			this.Column9.ReadOnly = true;
			// 
			// tabPage3
			// 
			this.tabPage3.AutoScroll = true;
			this.tabPage3.BackgroundImageLayout = ImageLayout.Stretch;
			this.tabPage3.Controls.Add(this.dataGridViewRecordings);
			this.tabPage3.Location = new Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new Size(826, 354);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Recordings";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// dataGridViewRecordings
			// 
			this.dataGridViewRecordings.AllowUserToAddRows = false;
			this.dataGridViewRecordings.AllowUserToDeleteRows = false;
			this.dataGridViewRecordings.AllowUserToResizeRows = false;
			this.dataGridViewRecordings.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewRecordings.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewRecordings.BorderStyle = BorderStyle.None;
			this.dataGridViewRecordings.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewRecordings.Columns.AddRange(new DataGridViewColumn[] {
			this.Column4,
			this.Column5});
			this.dataGridViewRecordings.Dock = DockStyle.Fill;
			this.dataGridViewRecordings.Location = new Point(0, 0);
			this.dataGridViewRecordings.Name = "dataGridViewRecordings";
			this.dataGridViewRecordings.RowHeadersVisible = false;
			this.dataGridViewRecordings.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewRecordings.Size = new Size(826, 354);
			this.dataGridViewRecordings.TabIndex = 5;
			// 
			// Column4
			// 
			this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column4.HeaderText = "Line";
			this.Column4.MinimumWidth = 52;
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			this.Column4.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.Column4.Width = 52;
			// 
			// Column5
			// 
			this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column5.HeaderText = "Translated words and sentences";
			this.Column5.MinimumWidth = 52;
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			this.Column5.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// tabPage4
			// 
			this.tabPage4.AutoScroll = true;
			this.tabPage4.BackgroundImageLayout = ImageLayout.Stretch;
			this.tabPage4.Controls.Add(this.dataGridViewProperties);
			this.tabPage4.Location = new Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new Size(826, 354);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Project notes";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// dataGridViewProperties
			// 
			this.dataGridViewProperties.AllowUserToAddRows = false;
			this.dataGridViewProperties.AllowUserToDeleteRows = false;
			this.dataGridViewProperties.AllowUserToResizeRows = false;
			this.dataGridViewProperties.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewProperties.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewProperties.BorderStyle = BorderStyle.None;
			this.dataGridViewProperties.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewProperties.Columns.AddRange(new DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.dataGridViewTextBoxColumn2});
			this.dataGridViewProperties.Dock = DockStyle.Fill;
			this.dataGridViewProperties.Location = new Point(0, 0);
			this.dataGridViewProperties.Name = "dataGridViewProperties";
			this.dataGridViewProperties.RowHeadersVisible = false;
			this.dataGridViewProperties.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewProperties.Size = new Size(826, 354);
			this.dataGridViewProperties.TabIndex = 0;
			// 
			// dataGridViewTextBoxColumn1
			// 
			this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.dataGridViewTextBoxColumn1.HeaderText = "Property";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Width = 71;
			// 
			// dataGridViewTextBoxColumn2
			// 
			this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn2.HeaderText = "Value";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			// 
			// tabPage5
			// 
			this.tabPage5.AutoScroll = true;
			this.tabPage5.BackgroundImageLayout = ImageLayout.Stretch;
			this.tabPage5.Controls.Add(this.dataGridViewInformation);
			this.tabPage5.Location = new Point(4, 22);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new Size(826, 354);
			this.tabPage5.TabIndex = 4;
			this.tabPage5.Text = "Sentence list information (read only)";
			this.tabPage5.UseVisualStyleBackColor = true;
			// 
			// dataGridViewInformation
			// 
			this.dataGridViewInformation.AllowUserToAddRows = false;
			this.dataGridViewInformation.AllowUserToDeleteRows = false;
			this.dataGridViewInformation.AllowUserToResizeRows = false;
			this.dataGridViewInformation.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.dataGridViewInformation.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
			this.dataGridViewInformation.BorderStyle = BorderStyle.None;
			this.dataGridViewInformation.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridViewInformation.Columns.AddRange(new DataGridViewColumn[] {
			this.Column6,
			this.Column7});
			this.dataGridViewInformation.Dock = DockStyle.Fill;
			this.dataGridViewInformation.Location = new Point(0, 0);
			this.dataGridViewInformation.Name = "dataGridViewInformation";
			this.dataGridViewInformation.RowHeadersVisible = false;
			this.dataGridViewInformation.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dataGridViewInformation.Size = new Size(826, 354);
			this.dataGridViewInformation.TabIndex = 0;
			// 
			// Column6
			// 
			this.Column6.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
			this.Column6.HeaderText = "Property";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			this.Column6.Resizable = DataGridViewTriState.True;
			this.Column6.Width = 71;
			// 
			// Column7
			// 
			this.Column7.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column7.HeaderText = "Value";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			this.Column7.Resizable = DataGridViewTriState.True;
			this.Column7.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// labelNumberToPlay
			// 
			this.labelNumberToPlay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.labelNumberToPlay.AutoSize = true;
			this.labelNumberToPlay.Location = new Point(18, 428);
			this.labelNumberToPlay.Name = "labelNumberToPlay";
			this.labelNumberToPlay.Size = new Size(127, 13);
			this.labelNumberToPlay.TabIndex = 3;
			this.labelNumberToPlay.Text = "Enter numbers for testing:";
			// 
			// textBoxNumberToPlay
			// 
			this.textBoxNumberToPlay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.textBoxNumberToPlay.Location = new Point(151, 425);
			this.textBoxNumberToPlay.Name = "textBoxNumberToPlay";
			this.textBoxNumberToPlay.Size = new Size(286, 20);
			this.textBoxNumberToPlay.TabIndex = 2;
			// 
			// buttonRemoveAudio
			// 
			this.buttonRemoveAudio.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonRemoveAudio.Location = new Point(477, 451);
			this.buttonRemoveAudio.Name = "buttonRemoveAudio";
			this.buttonRemoveAudio.Size = new Size(87, 29);
			this.buttonRemoveAudio.TabIndex = 7;
			this.buttonRemoveAudio.Text = "Remove audio";
			this.buttonRemoveAudio.UseVisualStyleBackColor = true;
			this.buttonRemoveAudio.Click += new EventHandler(this.buttonRemoveAudio_Click);
			// 
			// buttonSentences
			// 
			this.buttonSentences.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonSentences.Location = new Point(570, 451);
			this.buttonSentences.Name = "buttonSentences";
			this.buttonSentences.Size = new Size(87, 29);
			this.buttonSentences.TabIndex = 6;
			this.buttonSentences.Text = "Sentences";
			this.buttonSentences.UseVisualStyleBackColor = true;
			this.buttonSentences.Click += new EventHandler(this.buttonSentences_Click);
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonBrowse.Location = new Point(155, 451);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new Size(87, 29);
			this.buttonBrowse.TabIndex = 4;
			this.buttonBrowse.Text = "&Browse...";
			this.buttonBrowse.UseVisualStyleBackColor = true;
			this.buttonBrowse.Click += new EventHandler(this.buttonBrowse_Click);
			// 
			// buttonRecord
			// 
			this.buttonRecord.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonRecord.Location = new Point(248, 451);
			this.buttonRecord.Name = "buttonRecord";
			this.buttonRecord.Size = new Size(87, 29);
			this.buttonRecord.TabIndex = 2;
			this.buttonRecord.Text = "&Record";
			this.buttonRecord.UseVisualStyleBackColor = true;
			this.buttonRecord.Click += new EventHandler(this.buttonRecord_Click);
			// 
			// buttonPlay
			// 
			this.buttonPlay.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonPlay.Location = new Point(344, 451);
			this.buttonPlay.Name = "buttonPlay";
			this.buttonPlay.Size = new Size(87, 29);
			this.buttonPlay.TabIndex = 1;
			this.buttonPlay.Text = "&Play";
			this.buttonPlay.UseVisualStyleBackColor = true;
			this.buttonPlay.Click += new EventHandler(this.buttonPlay_Click);
			// 
			// buttonDebug
			// 
			this.buttonDebug.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonDebug.Location = new Point(663, 416);
			this.buttonDebug.Name = "buttonDebug";
			this.buttonDebug.Size = new Size(87, 29);
			this.buttonDebug.TabIndex = 8;
			this.buttonDebug.Text = "Debug";
			this.buttonDebug.UseVisualStyleBackColor = true;
			this.buttonDebug.Visible = false;
			this.buttonDebug.Click += new EventHandler(this.buttonDebug_Click);
			// 
			// labelDownload
			// 
			this.labelDownload.AutoSize = true;
			this.labelDownload.Location = new Point(213, 8);
			this.labelDownload.Name = "labelDownload";
			this.labelDownload.Size = new Size(142, 13);
			this.labelDownload.TabIndex = 7;
			this.labelDownload.Text = "Connecting to BriviVo...";
			// 
			// buttonLR
			// 
			this.buttonLR.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonLR.Location = new Point(782, 451);
			this.buttonLR.Name = "buttonLR";
			this.buttonLR.Size = new Size(33, 28);
			this.buttonLR.TabIndex = 9;
			this.buttonLR.Text = "&LR";
			this.buttonLR.UseVisualStyleBackColor = true;
			this.buttonLR.Click += new EventHandler(this.buttonLR_Click);
			// 
			// buttonDescription
			// 
			this.buttonDescription.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			this.buttonDescription.Location = new Point(663, 451);
			this.buttonDescription.Name = "buttonDescription";
			this.buttonDescription.Size = new Size(87, 29);
			this.buttonDescription.TabIndex = 10;
			this.buttonDescription.Text = "Description";
			this.buttonDescription.UseVisualStyleBackColor = true;
			this.buttonDescription.Click += new EventHandler(this.buttonDescription_Click);
			// 
			// FormMain
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			this.ClientSize = new Size(846, 492);
			this.Controls.Add(this.buttonDescription);
			this.Controls.Add(this.buttonLR);
			this.Controls.Add(this.buttonSentences);
			this.Controls.Add(this.textBoxNumberToPlay);
			this.Controls.Add(this.labelNumberToPlay);
			this.Controls.Add(this.buttonBrowse);
			this.Controls.Add(this.buttonRemoveAudio);
			this.Controls.Add(this.buttonRecord);
			this.Controls.Add(this.buttonDebug);
			this.Controls.Add(this.buttonPlay);
			this.Controls.Add(this.labelDownload);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new Size(300, 300);
			this.Name = "FormMain";
			this.SizeGripStyle = SizeGripStyle.Show;
			this.Text = "Speech Tool V4";
			this.FormClosing += new FormClosingEventHandler(this.Form1_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewSentences)).EndInit();
			this.tabPage2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewNumbers)).EndInit();
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewRecordings)).EndInit();
			this.tabPage4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewProperties)).EndInit();
			this.tabPage5.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dataGridViewInformation)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
