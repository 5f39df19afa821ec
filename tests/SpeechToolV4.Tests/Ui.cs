using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SpeechToolV4;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SpeechToolV4.Tests
{
	/// <summary>
	/// Runs FormMain as the program does: the ini beside the exe, BriviVo's stand-in served on
	/// localhost, the recorder and xdg-open stand-ins on PATH, the sound card stand-in for ALSA.
	/// Modal dialogs are answered by a timer from the dialog loop, so no test waits on one.
	/// </summary>
	sealed class Ui
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
		public static readonly string Root = FindRoot();
		public static readonly string Served = Path.Combine(Path.GetTempPath(), "speechtool-brivivo-" + Process.GetCurrentProcess().Id);
		public static readonly string Played = "/tmp/speechtool-played.raw";
		static readonly int Port = StartServer();

		public FormMain Form;
		public string Projects;
		public readonly List<string> Messages = new List<string>();
		readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		readonly Dictionary<string, string> replies = new Dictionary<string, string>();

		static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "stubs"))) { dir = Path.GetDirectoryName(dir.TrimEnd('/')); }
			return dir;
		}

		static int StartServer()
		{
			Directory.CreateDirectory(Served);
			foreach (string f in Directory.GetFiles(Path.Combine(Root, "stubs", "brivivo"))) { File.Copy(f, Path.Combine(Served, Path.GetFileName(f)), true); }
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			var server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory " + Served) { UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true });
			AppDomain.CurrentDomain.ProcessExit += (s, e) => { try { server.Kill(); } catch (Exception) { } };
			SetEnv("PATH", Path.Combine(Root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
			SetEnv("ALSA_CONFIG_PATH", "/usr/share/alsa/alsa.conf:" + Path.Combine(Root, "stubs", "alsa.conf"));
			for (int i = 0; i < 100; i++)
			{
				try { new WebClient().DownloadString("http://localhost:" + port + "/sentences.txt"); break; }
				catch (WebException) { Thread.Sleep(100); }
			}
			return port;
		}

		[System.Runtime.InteropServices.DllImport("libc")]
		static extern int setenv(string name, string value, int overwrite);

		/// <summary>Mono's own setter leaves the native environment, which xdg-open's and ALSA's look-ups read, as it was.</summary>
		static void SetEnv(string name, string value)
		{
			Environment.SetEnvironmentVariable(name, value);
			setenv(name, value, 1);
		}

		public static string Ini { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SpeechToolV4.ini"); } }

		/// <summary>Writes the ini beside the exe, opens FormMain on a UI thread and runs body.</summary>
		public static void Run(Action<Ui> body, params string[] settings)
		{
			var ui = new Ui();
			ui.Projects = Path.Combine(Path.GetTempPath(), "speechtool-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(ui.Projects);
			File.WriteAllLines(Ini, new[] {
				"SENTENCE LIST ON THE WEB=http://localhost:" + Port + "/sentences.txt",
				"DESCRIPTION LIST ON THE WEB=http://localhost:" + Port + "/descriptions.txt",
				"USER PROJECT FOLDER=" + ui.Projects,
				"AUDIO RECORDER=soundrecorder" }.Concat(settings));
			Exception error = null;
			var t = new Thread(() =>
			{
				var timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += (s, e) => ui.Answer();
				timer.Start();
				try
				{
					ui.Form = new FormMain();
					ui.Form.Show();
					Application.DoEvents();
					body(ui);
				}
				catch (Exception ex) { error = ex; }
				finally
				{
					timer.Stop();
					ui.Form.saved = true;
					ui.Form.Close();
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
					Directory.Delete(ui.Projects, true);
				}
			});
			t.SetApartmentState(ApartmentState.STA);
			t.Start();
			t.Join();
			if (error != null) { throw new Exception(error.Message, error); }
		}

		void Answer()
		{
			Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
			if (top == null) { return; }
			if (top.GetType().Name == "MessageBoxForm")
			{
				string text = (string)top.GetType().GetField("msgbox_text", Any).GetValue(top);
				Messages.Add(text);
				string button = replies.Where(r => text.Contains(r.Key)).Select(r => r.Value).FirstOrDefault();
				var buttons = ((Button[])top.GetType().GetField("buttons", Any).GetValue(top)).Where(b => b != null).ToList();
				(buttons.FirstOrDefault(b => b.Text == button) ?? buttons.FirstOrDefault(b => b.Text == "No") ?? buttons.Last()).PerformClick();
			}
			else if (answers.Count > 0) { answers.Dequeue()(top); }
			else { Messages.Add("unanswered " + top.Text); top.DialogResult = DialogResult.Cancel; }
		}

		/// <summary>The next message box whose text holds these words is answered with button.</summary>
		public void Reply(string words, string button) { replies[words] = button; }

		/// <summary>The next dialog that is not a message box is answered by answer.</summary>
		public void Then(Action<Form> answer) { answers.Enqueue(answer); }

		public void ThenFile(string path)
		{
			Then(f =>
			{
				object dialog = f.GetType().GetField("owner", Any).GetValue(f);
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
				((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
			});
		}

		public void ThenName(string name)
		{
			Then(f =>
			{
				((TextBox)f.GetType().GetField("textBoxProjectName", Any).GetValue(f)).Text = name;
				((Button)f.GetType().GetField("button1Ok", Any).GetValue(f)).PerformClick();
			});
		}

		public T Get<T>(string field) { return (T)typeof(FormMain).GetField(field, Any).GetValue(Form); }

		public void Click(string control)
		{
			object c = typeof(FormMain).GetField(control, Any).GetValue(Form);
			if (c is ToolStripItem) { ((ToolStripItem)c).PerformClick(); } else { ((Button)c).PerformClick(); }
			Application.DoEvents();
		}

		public DataGridView Grid(string name) { return Get<DataGridView>(name); }

		public void Tab(int index) { Get<TabControl>("tabControl1").SelectedIndex = index; Application.DoEvents(); }

		/// <summary>Clicks a cell as a user does: the grid's own mouse handling at the cell's display rectangle.</summary>
		public void Select(string grid, int row, int column)
		{
			DataGridView g = Grid(grid);
			System.Drawing.Rectangle r = g.GetCellDisplayRectangle(column, row, false);
			var click = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
			typeof(DataGridView).GetMethod("OnMouseDown", Any).Invoke(g, new object[] { click });
			typeof(DataGridView).GetMethod("OnMouseUp", Any).Invoke(g, new object[] { click });
			Application.DoEvents();
			Xunit.Assert.Equal(new System.Drawing.Point(column, row), g.CurrentCellAddress);
		}

		/// <summary>Types text into a cell as a user does: click it, edit, leave.</summary>
		public void Edit(string grid, int row, int column, string text)
		{
			DataGridView g = Grid(grid);
			Select(grid, row, column);
			g.BeginEdit(true);
			g.EditingControl.Text = text;
			g.EndEdit();
			Application.DoEvents();
		}

		/// <summary>File > New project with this name and the shipped number file.</summary>
		public string NewProject(string name)
		{
			ThenName(name);
			ThenFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NumberFiles", "english.ibsa"));
			Click("newProjectToolStripMenuItem");
			return Path.Combine(Projects, name);
		}
	}
}
