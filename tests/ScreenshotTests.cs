/*
 * Takes real screenshots of the test clip through File > Take Screenshot and checks the files
 * written: single shots in each format and size, continuous shots at an interval, and an animated
 * GIF. Shoot fills in the Options dialog on the UI thread and clicks OK. The program then shows a
 * message box, and each test answers it with Ui.Answer before the next step.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Declarations.Media;
using Xunit;

namespace VideoScreenshot.Tests
{
	public class ScreenshotTests
	{
		/// <summary>
		/// File > Take Screenshot with the options set as given, then OK in the Options dialog.
		/// </summary>
		private static void Shoot(Window window, string folder, Action<OptionsForm> choose)
		{
			window.Click("takeScreenshotToolStripMenuItem");
			var options = (OptionsForm)Ui.Modal("Options");
			Ui.Do(() =>
			{
				choose(options);
				options.outputFolderTextBox.Text = folder;
				Ui.Find<System.Windows.Forms.Button>(options, b => b.Text == "OK").PerformClick();
			});
		}

		/// <summary>
		/// The window's clip has played past one second, so neither the frame nor the time in file
		/// names is zero.
		/// </summary>
		private static Window PausedVideo()
		{
			var window = Window.WithClip();
			Ui.WaitFor(() => window.Player.Time > 1000, "a second of the video");
			return window;
		}

		[Fact]
		public void SingleScreenshotSavesTheFrameInTheChosenFormatAndSize()
		{
			using (var window = PausedVideo())
			{
				var folder = Media.NewFolder();
				Shoot(window, folder, o => { });
				var message = Ui.Answer("Information");
				// After a single shot the video is left paused.
				Assert.Equal(MediaState.Paused, window.Video.State);
				var jpg = Directory.GetFiles(folder).Single();
				// File names are the clip name plus the play time with underscores for colons,
				// sometimes with hundredths, as in clip - 00_00_01.52.jpg.
				Assert.Matches(@"/clip - 00_00_0\d(\.\d\d)?\.jpg$", jpg);
				Assert.Equal("Screenshot is completed. Output file is \"" + jpg + "\".", message);
				using (var image = Image.FromFile(jpg))
				{
					Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
					Assert.Equal(new Size(320, 240), image.Size);
				}

				// A second shot to the same name asks before overwriting. No keeps the file; Yes
				// replaces it, here with a quality-10 JPEG under 10,000 bytes.
				Shoot(window, folder, o => { });
				Assert.Contains("already exists", Ui.Answer("Question", "No"));
				Shoot(window, folder, o => o.qualityNumericUpDown.Value = 10);
				Ui.Answer("Question", "Yes");
				Ui.Answer("Information");
				Assert.True(new FileInfo(jpg).Length < 10000, "quality 10 makes a small file");

				// The PNG keeps the JPEG's base name. The BMP goes to a fresh folder, and the
				// dialog keeps that format for the next shot.
				Shoot(window, folder, o => o.pngRadioButton.Checked = true);
				Ui.Answer("Information");
				Shoot(window, Media.NewFolder(), o => o.bmpRadioButton.Checked = true);
				Ui.Answer("Information");
				var png = Path.ChangeExtension(jpg, ".png");
				using (var image = Image.FromFile(png))
				{
					Assert.Equal(ImageFormat.Png.Guid, image.RawFormat.Guid);
					Assert.Equal(new Size(320, 240), image.Size);
				}

				var scaled = Media.NewFolder();
				// With the ratio off, a 4:3 frame in 400 x 400 fills 400 × 3 / 4 = 300 rows. That
				// leaves 50-pixel black bars, checked at row 10 against the centre.
				Shoot(window, scaled, o =>
				{
					o.keepAspectRatioCheckBox.Checked = false;
					o.widthNumericUpDown.Value = 400;
					o.heightNumericUpDown.Value = 400;
				});
				Ui.Answer("Information");
				using (var image = new Bitmap(Directory.GetFiles(scaled).Single()))
				{
					Assert.Equal(ImageFormat.Bmp.Guid, image.RawFormat.Guid);
					Assert.Equal(new Size(400, 400), image.Size);
					Assert.Equal(Color.Black.ToArgb(), image.GetPixel(200, 10).ToArgb());
					Assert.NotEqual(Color.Black.ToArgb(), image.GetPixel(200, 200).ToArgb());
				}
			}
		}

		[Fact]
		public void ContinuousShotsTakeOneFrameEachIntervalUntilTheEnd()
		{
			using (var window = PausedVideo())
			{
				// The clip is paused, then moved by scrolling to 40 and then 50, so shooting
				// starts at second 3. The half-second sleeps let each seek settle.
				window.Key('p');
				Ui.WaitFor(() => window.Video.State == MediaState.Paused, "the pause");
				var bar = window.Get<System.Windows.Forms.TrackBar>("trackBar");
				foreach (var value in new[] { 40, 50 })
				{
					Ui.Do(() => { bar.Value = value; Ui.Call(bar, "OnScroll", EventArgs.Empty); });
					System.Threading.Thread.Sleep(500);
				}
				var folder = Media.NewFolder();
				Shoot(window, folder, o =>
				{
					o.continuousRadioButton.Checked = true;
					o.pngRadioButton.Checked = true;
					// With a one-second interval from second 3, shots fall at 3, 4 and 5 s before
					// the end of the 6-second clip, giving three PNGs.
					o.intervalNumericUpDown.Value = 1;
				});

				Assert.Equal("3 screenshots are completed. Output folder is \"" + folder + "\\\".", Ui.Answer("Information"));
				Assert.Equal(new[] { "clip - 00_00_03.png", "clip - 00_00_04.png", "clip - 00_00_05.png" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));
				var progress = window.Get<ProcessForm>("processForm");
				// The progress bar ends at value 3 of maximum 10, matching the three shots taken,
				// and the progress window is hidden afterwards.
				Assert.Equal(10, Ui.Do(() => progress.progressBar.Maximum));
				Assert.Equal(3, Ui.Do(() => progress.progressBar.Value));
				Assert.False(Ui.Do(() => progress.Visible));
			}
		}

		[Fact]
		public void AnimatedGifHasOneFramePerShotWithTheDelayAndLoop()
		{
			using (var window = PausedVideo())
			{
				// The temporary folder's PNGs are listed before and after, so the GIF shot must
				// leave no new PNG behind.
				var temporary = Directory.GetFiles(Path.GetTempPath(), "*.png");
				var folder = Media.NewFolder();
				Shoot(window, folder, o =>
				{
					o.animatedGIFRadioButton.Checked = true;
					o.shotsNumberNumericUpDown.Value = 3;
					o.intervalNumericUpDown.Value = 1;
					o.delayNumericUpDown.Value = 200;
					o.repeatCheckBox.Checked = false;
					// Width 160 with the ratio kept gives height 160 × 3 / 4 = 120. The 200 ms
					// delay is stored as 20 hundredths, and repeat off writes a repeat count of 1.
					o.widthNumericUpDown.Value = 160;
				});
				Assert.EndsWith(".gif\".", Ui.Answer("Information"));
				Assert.Equal(temporary, Directory.GetFiles(Path.GetTempPath(), "*.png"));

				using (var gif = SixLabors.ImageSharp.Image.Load(Directory.GetFiles(folder).Single()))
				{
					Assert.Equal(3, gif.Frames.Count);
					Assert.Equal(160, gif.Width);
					Assert.Equal(120, gif.Height);
					Assert.All(gif.Frames, f => Assert.Equal(20, SixLabors.ImageSharp.MetadataExtensions.GetGifMetadata(f.Metadata).FrameDelay));
					Assert.Equal(1, SixLabors.ImageSharp.MetadataExtensions.GetGifMetadata(gif.Metadata).RepeatCount);
				}

				// The dialog keeps the earlier choices, so only repeat changes and the count
				// becomes 0. The newest file by write time is this second GIF.
				Shoot(window, folder, o => o.repeatCheckBox.Checked = true);
				Ui.Answer("Information");
				using (var gif = SixLabors.ImageSharp.Image.Load(Directory.GetFiles(folder).OrderBy(File.GetLastWriteTime).Last()))
				{
					Assert.Equal(0, SixLabors.ImageSharp.MetadataExtensions.GetGifMetadata(gif.Metadata).RepeatCount);
				}
			}
		}
	}
}
