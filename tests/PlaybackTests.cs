/*
 * Plays the generated clips in a real main window and checks what each playback control does to
 * the player, the media state, the labels, the track bar and the screen. Each test opens a clip
 * through Window.WithClip, which returns only once the video plays at its own size. It then drives
 * menus, keys or protected handlers, and waits for changes that arrive from libVLC's thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Declarations.Media;
using Xunit;

namespace VideoScreenshot.Tests
{
	public class PlaybackTests
	{
		[Fact]
		public void OpenVideoPlaysItAndFitsTheWindowToIt()
		{
			using (var window = Window.WithClip())
			{

				// The title becomes the file name and the duration label shows the 6-second clip
				// in whole seconds. The track bar moves only after position events come in.
				Ui.WaitFor(() => window.Form.Text == "clip.mp4" && window.Text("durationLabel") == "00:00:06" && window.Get<TrackBar>("trackBar").Value > 0, "title, duration and track bar");
				Assert.NotEqual("00:00:00.00", window.Text("timeLabel"));
				// The panel is sized to the 320 x 240 frame, and a non-black centre pixel shows
				// libVLC is drawing into it.
				Assert.Equal(new Size(320, 240), window.Get<Panel>("playPanel").Size);
				Assert.NotEqual(Color.Black.ToArgb(), window.ScreenInPanel().ToArgb());
				// The Options size defaults follow the opened video.
				Assert.Equal(320m, window.Options.widthNumericUpDown.Value);
				Assert.Equal(240m, window.Options.heightNumericUpDown.Value);

				// The next video's size comes from the player's thread, but the Options dialog's
				// controls may only change on the UI thread.
				var uiThread = Ui.Do(() => Thread.CurrentThread);
				var offThread = false;
				// The flag is set if the size label's text changes on any thread other than the UI
				// thread captured above.
				Ui.Do(() => window.Options.sizeLabel.TextChanged += (s, e) => offThread |= Thread.CurrentThread != uiThread);
				window.Open(Media.NarrowClip);
				Ui.WaitFor(() => window.Form.Text == "narrow.mp4", "the next video");
				window.WaitForFrames();
				Assert.Equal("Default video size is 480 x 360", window.Options.sizeLabel.Text);
				Assert.False(offThread, "the default size was set off the UI thread");
			}
		}

		[Fact]
		public void PlayPausePausesResumesAndPlaysAgainAfterTheEnd()
		{
			using (var window = Window.WithClip())
			{

				window.Key('p');
				// State is read from the media object; while paused, the play picture box shows.
				Ui.WaitFor(() => window.Video.State == MediaState.Paused, "the pause");
				Assert.True(window.Get<PictureBox>("playPictureBox").Visible);
				// Clicking the picture box that covers the video resumes playback.
				Ui.Do(() => Ui.Call(window.Get<PictureBox>("fillPictureBox"), "OnClick", EventArgs.Empty));
				Ui.WaitFor(() => window.Video.State == MediaState.Playing, "playing again");

				// The wait allows 30 seconds for the 6-second clip to end. Play/Pause must then
				// start it again from the beginning, checked as a time under 3000 ms, with the
				// pause icon shown.
				Ui.WaitFor(() => window.Video.State == MediaState.Ended, "the end", 30);
				window.Click("playPauseToolStripMenuItem");
				Ui.WaitFor(() => window.Video.State == MediaState.Playing && window.Player.Time < 3000, "playing from the start");
				Assert.True(window.Get<PictureBox>("pausePictureBox").Visible);
			}
		}

		[Fact]
		public void StopReturnsToTheNoVideoState()
		{
			using (var window = Window.WithClip())
			{

				window.Click("stopToolStripMenuItem");
				// Stop clears the player field, and the title, labels and track bar return to
				// their starting values.
				Ui.WaitFor(() => window.Player == null, "the video to close");
				Assert.Equal("Video Screenshot - www.framegrab.example", window.Form.Text);
				Assert.Equal("00:00:00.00", window.Text("timeLabel"));
				Assert.Equal("00:00:00.00", window.Text("durationLabel"));
				Assert.Equal(0, window.Get<TrackBar>("trackBar").Value);
				// The screen is sampled until it turns black, because the repaint after Stop is
				// not immediate.
				Ui.WaitFor(() => window.ScreenInPanel().ToArgb() == Color.Black.ToArgb(), "the last frame to go");
			}
		}

		[Fact]
		public void ExitClosesTheVideoAndTheWindow()
		{
			// There is no using block because Exit itself must close the form and clear both the
			// player and media fields.
			var window = Window.WithClip();

			window.Click("exitToolStripMenuItem");
			Ui.WaitFor(() => !window.Form.Visible, "the window to close");
			Assert.Null(window.Player);
			Assert.Null(window.Video);
		}

		[Fact]
		public void DraggingTheTrackBarSeeks()
		{
			using (var window = Window.WithClip())
			{
				// Capital P pauses just as lower case p does.
				window.Key('P');
				Ui.WaitFor(() => window.Video.State == MediaState.Paused, "the pause");

				Ui.Do(() =>
				{
					var bar = window.Get<TrackBar>("trackBar");
					// Setting Value raises no Scroll event, so OnScroll is called directly. Value
					// 50 must seek to about position 0.5, which is second 3 of the 6-second clip.
					bar.Value = 50;
					Ui.Call(bar, "OnScroll", EventArgs.Empty);
				});
				Assert.InRange(window.Player.Position, 0.49f, 0.51f);
				Assert.StartsWith("00:00:03", window.Text("timeLabel"));
			}
		}

		[Fact]
		public void VolumeKeysStepByOneAndMToggles()
		{
			using (var window = Window.WithClip())
			{
				var volume = window.Player.Volume;
				// The underlying LibVLCSharp player is read by reflection to see the mute flag,
				// which IDiskPlayer does not expose.
				var vlc = Ui.Field<LibVLCSharp.Shared.MediaPlayer>(window.Player, "player");

				// Both + and = raise the volume by one, and - lowers it by one. The menu item is
				// posted, so the test waits for its effect.
				window.Key('+');
				window.Key('=');
				Assert.Equal(volume + 2, window.Player.Volume);
				window.Key('-');
				Assert.Equal(volume + 1, window.Player.Volume);
				window.Click("decreaseVolumeToolStripMenuItem");
				Ui.WaitFor(() => window.Player.Volume == volume, "the volume to go down");

				var muted = vlc.Mute;
				window.Key('m');
				Ui.WaitFor(() => vlc.Mute != muted, "mute");
			}
		}

		[Fact]
		public void AddSubtitleFileShowsItOnTheVideo()
		{
			var subtitles = Path.Combine(Media.NewFolder(), "clip.srt");
			// One cue spans the whole clip. Success shows as libVLC selecting a subtitle track,
			// with Spu at 0 or above.
			File.WriteAllText(subtitles, "1\n00:00:00,000 --> 00:00:06,000\nHello\n");
			using (var window = Window.WithClip())
			{
				var vlc = Ui.Field<LibVLCSharp.Shared.MediaPlayer>(window.Player, "player");

				window.Click("addSubtitleFileToolStripMenuItem");
				window.AnswerFileDialog(subtitles);
				Ui.WaitFor(() => vlc.Spu >= 0, "the subtitle track");
			}
		}

		[Fact]
		public void FullScreenCoversTheScreenAndEscapeRestores()
		{
			using (var window = Window.WithClip(Media.NarrowClip))
			{
				// Bounds are recorded before going full screen, so Escape can be checked to
				// restore the form and panel exactly.
				var bounds = Ui.Do(() => window.Form.Bounds);
				var panelBounds = Ui.Do(() => window.Get<Panel>("playPanel").Bounds);

				window.Key('f');
				Ui.Do(() =>
				{
					// Full screen removes the border, covers the primary screen, and hides the
					// menu and control panel.
					Assert.Equal(FormBorderStyle.None, window.Form.FormBorderStyle);
					Assert.Equal(Screen.PrimaryScreen.Bounds, window.Form.Bounds);
					Assert.False(window.Get<MenuStrip>("menuStrip").Visible);
					Assert.False(window.Get<Panel>("controlPanel").Visible);
					// Escape goes through OnKeyDown, not OnKeyPress. The video must keep playing
					// across both switches.
					Ui.Call(window.Form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
				});
				Ui.Do(() =>
				{
					Assert.Equal(FormBorderStyle.Sizable, window.Form.FormBorderStyle);
					Assert.Equal(bounds, window.Form.Bounds);
					Assert.Equal(panelBounds, window.Get<Panel>("playPanel").Bounds);
					Assert.True(window.Get<MenuStrip>("menuStrip").Visible);
				});
				Assert.True(window.Player.IsPlaying);
			}
		}

		[Fact]
		public void ScreenshotNeedsAVideoWithPictures()
		{
			using (var window = new Window())
			{
				// With no video open, both the menu item and the play picture box answer with the
				// same message. The click is posted because it opens a message box.
				window.Click("takeScreenshotToolStripMenuItem");
				Assert.Equal("Please open a video.", Ui.Answer("Information"));
				Ui.Post(() => Ui.Call(window.Get<PictureBox>("playPictureBox"), "OnClick", EventArgs.Empty));
				Assert.Equal("Please open a video.", Ui.Answer("Information"));

				// An audio-only file plays, yet a screenshot of it is refused with its own
				// message.
				window.Open(Media.Sound);
				Ui.WaitFor(() => window.Player != null && window.Player.Time > 500, "the sound to play");
				window.Click("takeScreenshotToolStripMenuItem");
				Assert.Equal("This file has no video data.", Ui.Answer("Information"));
			}
		}
	}
}
