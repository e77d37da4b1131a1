/*
 * Runs the program's real entry point on its own STA thread, reached by reflection because Program
 * and Main are not public. It checks the main window's starting title, menus, buttons and labels,
 * then clicks Exit, which must let Main return.
 */
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VideoScreenshot.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsTheMainWindowAndExitEndsTheProgram()
		{
			var main = typeof(PlayForm).Assembly.GetType("VideoScreenshot.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
			var program = new Thread(() => main.Invoke(null, null));
			program.SetApartmentState(ApartmentState.STA);
			program.Start();

			PlayForm form = null;
			// The form is found among the open forms once it is visible. The checks run through
			// its Invoke because its controls belong to the program's thread, not to Ui's thread.
			Ui.WaitFor(() => (form = Application.OpenForms.OfType<PlayForm>().FirstOrDefault(f => f.Visible)) != null, "the main window");
			form.Invoke((MethodInvoker)(() =>
			{
				Assert.Equal("Video Screenshot - www.framegrab.example", form.Text);
				var menu = Ui.Field<MenuStrip>(form, "menuStrip");
				Assert.Equal(new[] { "File", "Playback", "Help" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
				Assert.Equal("Open Video", Ui.Field<Button>(form, "openVideoButton").Text);
				Assert.Equal("Take Screenshot", Ui.Field<Button>(form, "takeScreenshotButton").Text);
				Assert.True(Ui.Field<PictureBox>(form, "playPictureBox").Visible);
				Assert.Equal(0, Ui.Field<TrackBar>(form, "trackBar").Value);
				Assert.Equal("00:00:00.00", Ui.Field<Label>(form, "timeLabel").Text);
				Ui.Field<ToolStripItem>(form, "exitToolStripMenuItem").PerformClick();
			}));

			// Join returns false if Main has not returned within 10 seconds of Exit.
			Assert.True(program.Join(10000), "the program ended");
		}
	}
}
