using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Declarations.Media;
using Declarations.Players;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VideoScreenshot.Tests
{
	/// <summary>
	/// Works the program's windows as a user does, from the test thread: the forms live on one UI
	/// thread with its own message loop, and modal dialogs are answered while they are open.
	/// </summary>
	static class Ui
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		private static readonly Control marshal = StartThread();

		private static Control StartThread()
		{
			Control control = null;
			var ready = new ManualResetEvent(false);
			var thread = new Thread(() =>
			{
				control = new Control();
				control.CreateControl();
				ready.Set();
				Application.Run();
			});
			thread.IsBackground = true;
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			ready.WaitOne();
			return control;
		}

		public static T Do<T>(Func<T> func) { return (T)marshal.Invoke(func); }
		public static void Do(Action action) { marshal.Invoke(action); }

		/// <summary>
		/// Starts an action that may open a modal dialog, without waiting for it.
		/// </summary>
		public static void Post(Action action) { marshal.BeginInvoke(action); }

		public static void WaitFor(Func<bool> condition, string what, int seconds = 20)
		{
			var watch = Stopwatch.StartNew();
			while (!Do(condition))
			{
				if (watch.Elapsed.TotalSeconds > seconds)
				{
					throw new TimeoutException("Waited in vain for " + what);
				}
				Thread.Sleep(50);
			}
		}

		public static Form Modal(string title)
		{
			Form form = null;
			WaitFor(() => (form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.Text == title)) != null, "a dialog titled " + title + " among " + string.Join(", ", Do(() => Application.OpenForms.Cast<Form>().Select(f => f.Text + (f.Visible ? "+" : "-")).ToArray())));
			return form;
		}

		/// <summary>
		/// Presses a button of the open dialog with that title and returns the message it showed.
		/// </summary>
		public static string Answer(string title, string button = "OK")
		{
			var form = Modal(title);
			return Do(() =>
			{
				var message = form.GetType().GetField("msgbox_text", Members);
				Find<Button>(form, b => b.Text == button).PerformClick();
				return message == null ? null : (string)message.GetValue(form);
			});
		}

		public static T Find<T>(Control parent, Func<T, bool> match) where T : Control
		{
			return All(parent).OfType<T>().First(match);
		}

		private static IEnumerable<Control> All(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, Members).GetValue(target);
		}

		public static object Call(object target, string method, params object[] args)
		{
			return target.GetType().GetMethod(method, Members).Invoke(target, args);
		}
	}

	/// <summary>
	/// The main window as the program makes it, shown on the UI thread; disposing closes it.
	/// </summary>
	sealed class Window : IDisposable
	{
		public readonly PlayForm Form = Ui.Do(() => { var form = new PlayForm(); form.Show(); return form; });

		/// <summary>
		/// A main window playing the test video, as after File > Open Video.
		/// </summary>
		public static Window WithClip(string clip = null)
		{
			var window = new Window();
			window.Open(clip ?? Media.Clip);
			window.WaitForFrames();
			return window;
		}

		public T Get<T>(string field) { return Ui.Do(() => Ui.Field<T>(Form, field)); }
		public string Text(string control) { return Ui.Do(() => Ui.Field<Control>(Form, control).Text); }
		public OptionsForm Options { get { return Get<OptionsForm>("optionsForm"); } }
		public IDiskPlayer Player { get { return Get<IDiskPlayer>("m_player"); } }
		public IMediaFromFile Video { get { return Get<IMediaFromFile>("m_media"); } }

		public void Click(string item) { Ui.Post(() => Ui.Field<ToolStripItem>(Form, item).PerformClick()); }
		public void Key(char key) { Ui.Do(() => Ui.Call(Form, "OnKeyPress", new KeyPressEventArgs(key))); }

		public void Open(string file)
		{
			Click("openVideoToolStripMenuItem");
			AnswerFileDialog(file);
		}

		public void AnswerFileDialog(string file)
		{
			var dialog = Ui.Modal("Open");
			Ui.Do(() =>
			{
				Ui.Find<ComboBox>(dialog, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				Ui.Find<Button>(dialog, b => b.Text == "Open").PerformClick();
			});
		}

		/// <summary>
		/// Waits until the video plays and the window has been fitted to its frame size.
		/// </summary>
		public void WaitForFrames()
		{
			Ui.WaitFor(() => Player != null && Player.IsPlaying && Ui.Field<Panel>(Form, "playPanel").Size == Player.GetVideoSize(0), "the video to play");
		}

		/// <summary>
		/// The colour the screen shows at the middle of the video panel.
		/// </summary>
		public System.Drawing.Color ScreenInPanel()
		{
			var panel = Get<Panel>("playPanel");
			var middle = Ui.Do(() => panel.PointToScreen(new System.Drawing.Point(panel.Width / 2, panel.Height / 2)));
			using (var screen = new System.Drawing.Bitmap(1, 1))
			{
				using (var graphics = System.Drawing.Graphics.FromImage(screen))
				{
					graphics.CopyFromScreen(middle, System.Drawing.Point.Empty, screen.Size);
				}
				return screen.GetPixel(0, 0);
			}
		}

		public void Dispose() { Ui.Do(() => { Form.Close(); Form.Dispose(); }); }
	}

	/// <summary>
	/// Media made once for the run with ffmpeg: a 6-second 320 x 240 video and a sound with no video.
	/// </summary>
	static class Media
	{
		public static readonly string Folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "vs-tests-" + Process.GetCurrentProcess().Id)).FullName;
		public static readonly string Clip = Make("clip.mp4", "-f lavfi -i testsrc=size=320x240:rate=25 -t 6 -pix_fmt yuv420p");
		// Narrower than the window's 600 px but tall enough to set its height.
		public static readonly string NarrowClip = Make("narrow.mp4", "-f lavfi -i testsrc=size=480x360:rate=25 -t 6 -pix_fmt yuv420p");
		public static readonly string Sound = Make("sound.mp3", "-f lavfi -i sine=frequency=440 -t 3");

		private static string Make(string name, string args)
		{
			var path = Path.Combine(Folder, name);
			Process.Start(new ProcessStartInfo("ffmpeg", "-loglevel error -y " + args + " \"" + path + "\"") { UseShellExecute = false }).WaitForExit();
			return path;
		}

		public static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Folder, Path.GetRandomFileName())).FullName;
		}
	}
}
