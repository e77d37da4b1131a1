/*
 * Plays one video at a time through a libVLC-based player inside a Windows Forms window and saves
 * frames from it as JPEG, BMP or PNG files, or as an animated GIF. OpenVideo closes any current
 * video, then StartPlayer builds the player and media and wires their events. Those events arrive
 * off the UI thread and reach the controls through UISync, which the constructor initializes
 * before any playback. ResizeWindow sizes the window once per video, when the frame size is first
 * known, and records that size in the options dialog as the default screenshot size. The
 * screenshot code compares the user's chosen size against that default to decide whether to resize
 * captured frames with GDI+. CloseVideo resets all of this state and frees the player.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO;
using Implementation;
using Declarations;
using Declarations.Media;
using Declarations.Players;
using Declarations.Events;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;

namespace VideoScreenshot
{
	public class PlayForm : Form
	{
		/// <summary>
		/// The factory is created once in the constructor and serves every video. StartPlayer
		/// builds the player and media for each video, and FreePlayer disposes them and clears the
		/// references, which ReadyVideo checks.
		/// </summary>
		private IMediaPlayerFactory m_factory = null;
		private IDiskPlayer m_player = null;
		private IMediaFromFile m_media = null;

		/// <summary>
		/// Full path and bare name of the open video. Both stay empty until StartPlayer succeeds,
		/// and an empty name makes ReadyVideo refuse every playback and screenshot command.
		/// </summary>
		private string cVideoFile = "";
		private string cVideoFileName = "";

		/// <summary>
		/// Smallest form size. ResizeWindow also centres a narrower video inside a client area of
		/// this width.
		/// </summary>
		private int nMinWidth = 600;
		private int nMinHeight = 400;

		/// <summary>
		/// bResize becomes true once ResizeWindow has seen a real frame size, so sizing happens
		/// once per video. bVideo records that a frame width was reported, and screenshots are
		/// refused without it. bScroll is true only while trackBar_Scroll is seeking. CloseVideo
		/// clears all three.
		/// </summary>
		private bool bResize = false;
		private bool bVideo = false;
		private bool bScroll = false;

		/// <summary>
		/// Window state, border, bounds and video panel bounds, saved on entering full screen and
		/// put back on leaving it.
		/// </summary>
		private FormWindowState formWindowState;
		private FormBorderStyle formBorderStyle;
		private Rectangle formBounds;
		private Rectangle playBounds;

		/// <summary>
		/// Both dialogs are created once and reused, so settings chosen in the options dialog carry
		/// over between screenshots until InitControls resets them.
		/// </summary>
		private OptionsForm optionsForm = new OptionsForm();
		private ProcessForm processForm = new ProcessForm();
	
		public PlayForm()
		{
			InitializeComponent();

			try
			{
				// libVLC command-line options: no interface, config file ignored, no on-screen
				// display, no automatic subtitle files, screensaver disabled, and plugins loaded
				// from ./plugins relative to the working directory.
				var options = new[]
					{
						"-I", "dummy",
						"--ignore-config",
						"--no-osd",
						"--no-sub-autodetect-file",
						"--disable-screensaver",
						"--plugin-path=./plugins",
					};

				m_factory = new MediaPlayerFactory(options, false, false);

				// UISync must hold this form before any player event arrives, since every event
				// handler posts its UI work through it. A failure here or in the factory closes
				// the form and skips the rest of the constructor.
				UISync.Init(this);
			}
			catch
			{
				MessageBox.Show("Failed to init VLC.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.Close();
				return;
			}

			// The two icons share one spot and are always switched as a pair.
			this.pausePictureBox.Left = this.playPictureBox.Left;
			this.pausePictureBox.Top = this.playPictureBox.Top;

			this.pausePictureBox.Visible = false;
			this.playPictureBox.Visible = true;

			this.MinimumSize = new Size(nMinWidth, nMinHeight);
		}

		/// <summary>
		/// Returns the time labels, track bar and options dialog to their defaults for a closed
		/// video: 800 x 600 output, aspect ratio kept, a single JPEG at quality 90, and a GIF delay
		/// of 500 with repeat. fRatio here is 800 / 600 = 1.333. dWidth and dHeight mark the
		/// default size that the screenshot code compares with the chosen size.
		/// </summary>
		private void InitControls()
		{
			this.trackBar.Value = 0;
			this.timeLabel.Text = "00:00:00.00";
			this.durationLabel.Text = "00:00:00.00";

			optionsForm.widthNumericUpDown.Value = 800;
			optionsForm.heightNumericUpDown.Value = 600;
			optionsForm.sizeLabel.Text = "Default video size is 800 x 600";
			optionsForm.keepAspectRatioCheckBox.Checked = true;
			optionsForm.dWidth = optionsForm.widthNumericUpDown.Value;
			optionsForm.dHeight = optionsForm.heightNumericUpDown.Value;
			optionsForm.fRatio = (float)optionsForm.widthNumericUpDown.Value / (float)optionsForm.heightNumericUpDown.Value;
			optionsForm.timeLabel.Text = this.timeLabel.Text;
			optionsForm.outputFolderTextBox.Text = "";
			optionsForm.singleRadioButton.Checked = true;
			optionsForm.continuousRadioButton.Checked = false;
			optionsForm.jpgRadioButton.Checked = true;
			optionsForm.qualityNumericUpDown.Value = 90;
			optionsForm.delayNumericUpDown.Value = 500;
			optionsForm.repeatCheckBox.Checked = true;
		}

		private void Events_PlayerStopped(object sender, System.EventArgs e)
		{
			return;
		}

		// set time to end
		private void Events_MediaEnded(object sender, System.EventArgs e)
		{
			try
			{
				// Runs on a player thread, so each change is posted to the UI thread. The track
				// bar goes to its maximum of 100, and the time label copies the duration. Any
				// exception is swallowed so the player thread never sees one.
				UISync.Execute(() => 
				{
					this.trackBar.Value = trackBar.Maximum;
				});

				UISync.Execute(() =>
				{
					this.timeLabel.Text = this.durationLabel.Text;
				});

				UISync.Execute(() =>
				{
					this.playPictureBox.Visible = true;
				});

				UISync.Execute(() =>
				{
					this.pausePictureBox.Visible = false;
				});
			}
			catch
			{
			}

			return;
		}

		// set time
		private void Events_TimeChanged(object sender, MediaPlayerTimeChanged e)
		{
			try
			{
				UISync.Execute(() =>
				{
					// NewTime is in milliseconds. For example, 65250 shows as 00:01:05.2500000,
					// because TimeSpan.ToString prints seven fraction digits when there is a
					// fraction.
					this.timeLabel.Text = TimeSpan.FromMilliseconds(e.NewTime).ToString();
				});
			}
			catch
			{
			}
			return;
		}

		// set track bar and show play/pause picture
		private void Events_PlayerPositionChanged(object sender, MediaPlayerPositionChanged e)
		{
			try
			{
				// NewPosition is a fraction of the length. Multiplied by 100 it matches the track
				// bar's 0 to 100 range, so 0.375 becomes 37. A value outside the range is dropped
				// before anything is posted.
				int n = (int)(e.NewPosition * 100);
				if (n < trackBar.Minimum || n > trackBar.Maximum)
				{
					return;
				}

				if (bScroll == false)
				{
					UISync.Execute(() =>
					{
						// While the user drags the thumb, the track bar holds the mouse.
						if (trackBar.Capture == false)
						{
							trackBar.Value = n;
						}
					});
				}

				// The icons follow IsPlaying, so a pause or resume from any source shows at the
				// next position event.
				if (this.m_player.IsPlaying)
				{                                     
					UISync.Execute(() =>
					{
						this.playPictureBox.Visible = false;
					});

					UISync.Execute(() =>
					{
						this.pausePictureBox.Visible = true;
					});
				}
				else
				{
					UISync.Execute(() =>
					{
						this.playPictureBox.Visible = true;
					});

					UISync.Execute(() =>
					{
						this.pausePictureBox.Visible = false;
					});
				}

				// ResizeWindow does nothing once bResize is set, so calling it on every event
				// costs only a check after the first real frame size.
				ResizeWindow(0);
			}
			catch
			{
			}

			return;
		}

		/// <summary>
		/// Reads the frame size of the given stream and copies it into the options dialog as the
		/// default screenshot size. The first time both dimensions are positive, it also sizes and
		/// centres the window around the frame. Until then, each call repeats the dialog update,
		/// which is why both the Playing state change and every position event call this method.
		/// </summary>
		private void ResizeWindow(uint stream)
		{
			if (bResize == false)
			{
				// A width of 0 means no frame size is known yet.
				Size sz = this.m_player.GetVideoSize(stream);
				if (bVideo == false && sz.Width > 0)
				{
					bVideo = true;
				}

				// The options dialog is set on the UI thread, from a copy of the frame size taken
				// before the size is scaled down below.
				Size frameSize = sz;
				UISync.Execute(() =>
				{
					try
					{
						// A size outside a box's range is not written, because setting
						// NumericUpDown.Value outside Minimum..Maximum throws. The other box still
						// updates.
						if (frameSize.Width >= optionsForm.widthNumericUpDown.Minimum && frameSize.Width <= optionsForm.widthNumericUpDown.Maximum)
						{
							optionsForm.widthNumericUpDown.Value = frameSize.Width;
						}

						if (frameSize.Height >= optionsForm.heightNumericUpDown.Minimum && frameSize.Height <= optionsForm.heightNumericUpDown.Maximum)
						{
							optionsForm.heightNumericUpDown.Value = frameSize.Height;
						}

						optionsForm.keepAspectRatioCheckBox.Checked = true;
						// dWidth and dHeight are read back from the boxes, so a skipped dimension
						// keeps its previous value. The screenshot code skips resizing only while
						// the boxes still equal these two values.
						optionsForm.dWidth = optionsForm.widthNumericUpDown.Value;
						optionsForm.dHeight = optionsForm.heightNumericUpDown.Value;
						optionsForm.fRatio = (float)optionsForm.widthNumericUpDown.Value / (float)optionsForm.heightNumericUpDown.Value;
						optionsForm.sizeLabel.Text = "Default video size is " + optionsForm.dWidth.ToString() + " x " + optionsForm.dHeight.ToString();
					}
					catch
					{
					}
				});

				if (sz.Width > 0 && sz.Height > 0)
				{
					// This is set before the layout work, so later events do not size the window
					// again, even after the user resizes it by hand.
					bResize = true;

					#region size is too large
					// maxWidth and maxHeight are the largest video area that fits the working area once
					// the form's border, menu and control panel are taken off.
					int maxWidth = Screen.PrimaryScreen.WorkingArea.Width - (this.Width - this.playPanel.Width);
					int maxHeight = Screen.PrimaryScreen.WorkingArea.Height - (this.menuStrip.Height + this.controlPanel.Height + (this.Height - this.ClientSize.Height));
					if (maxWidth > 0 && maxHeight > 0)
					{
						// Shrinks a video that is too large while keeping its shape. For example,
						// 2560 x 1440 with maxWidth = 1900 and maxHeight = 960 gives widthScale =
						// 0.742 and heightScale = 0.667, so the height limit wins: 1706 x 960.
						if (sz.Width > maxWidth || sz.Height > maxHeight)
						{
							float widthScale = (float)maxWidth / sz.Width;
							float heightScale = (float)maxHeight / sz.Height;
							if (heightScale > widthScale)
							{
								sz.Width = maxWidth;
								sz.Height = (int)(sz.Height * widthScale);
							}
							else
							{
								sz.Height = maxHeight;
								sz.Width = (int)(sz.Width * heightScale);
							}
						}
					}
					#endregion

					// Can be false when maxWidth or maxHeight is not positive; in that case the form
					// just fills the working area.
					if (sz.Width <= maxWidth && sz.Height <= maxHeight)
					{
						UISync.Execute(() =>
						{
							// The panel is anchored only top-left while its bounds and the client
							// size change, so the anchor does not stretch it as the form resizes.
							// Full anchoring is restored afterwards so the panel follows later
							// resizes.
							this.playPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
						});

						if (sz.Width < this.nMinWidth)
						{
							UISync.Execute(() =>
							{
								// A video narrower than nMinWidth is centred: a width of 480 gives
								// a left edge of (600 - 480) / 2 = 60 in a 600-wide client area.
								// The client height is the video plus the menu and the control
								// panel.
								this.playPanel.SetBounds((this.nMinWidth - sz.Width) / 2, this.menuStrip.Height, sz.Width, sz.Height);
							});

							UISync.Execute(() =>
							{
								this.SetClientSizeCore(this.nMinWidth, sz.Height + this.menuStrip.Height + this.controlPanel.Height);
							});
						}
						else
						{
							UISync.Execute(() =>
							{
								this.playPanel.SetBounds(0, this.menuStrip.Height, sz.Width, sz.Height);
							});

							UISync.Execute(() =>
							{
								this.SetClientSizeCore(sz.Width, sz.Height + this.menuStrip.Height + this.controlPanel.Height);
							});
						}

						UISync.Execute(() =>
						{
							this.playPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
						});

						UISync.Execute(() =>
						{
							// Centres the form in the primary screen's working area, adding the
							// area's Left and Top because it need not start at 0.
							this.Location = new Point((Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2 + Screen.PrimaryScreen.WorkingArea.Left, (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2 + Screen.PrimaryScreen.WorkingArea.Top);
						});
					}
					else
					{
						UISync.Execute(() =>
						{
							this.SetBounds(Screen.PrimaryScreen.WorkingArea.Left, Screen.PrimaryScreen.WorkingArea.Top, Screen.PrimaryScreen.WorkingArea.Width, Screen.PrimaryScreen.WorkingArea.Height);
						});
					}
				}
			}
		}

		private void Events_StateChanged(object sender, MediaStateChange e)
		{
			// Only the switch to Playing triggers sizing, and only while no size has been applied.
			if (bResize == false && e.NewState == MediaState.Playing)
			{
				ResizeWindow(0);
			}
		}

		// set duration
		private void Events_DurationChanged(object sender, MediaDurationChange e)
		{
			try
			{
				UISync.Execute(() =>
				{
					// NewDuration is in milliseconds and is shown in the same format as the time
					// label.
					this.durationLabel.Text = TimeSpan.FromMilliseconds(e.NewDuration).ToString();
				});
			}
			catch
			{
			}

			return;
		}

		private void Events_ParsedChanged(object sender, MediaParseChange e)
		{
			return;
		}

		private void PlayForm_Activated(object sender, EventArgs e)
		{
			return;
		}

		private void PlayForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the form releases the player through the same path as Close Video.
			CloseVideo();
		}

		/// <summary>
		/// Stops and releases the player, then releases the media; each step swallows its own
		/// errors so closing always goes on.
		/// </summary>
		private void FreePlayer()
		{
			if (m_player != null)
			{
				try
				{
					// Stop comes before Dispose. If either throws, the reference is kept and the
					// media is still released.
					m_player.Stop();
					m_player.Dispose();

					m_player = null;
				}
				catch
				{
				}
			}

			if (m_media != null)
			{
				try
				{
					m_media.Dispose();

					m_media = null;
				}
				catch
				{
				}
			}
		}

		private void CloseVideo()
		{
			// Full screen is left first, so the saved window state, border and bounds are restored
			// before anything else changes.
			if (fullScreenToolStripMenuItem.Checked)
			{
				fullScreenToolStripMenuItem_Click(null, null);
			}

			this.Text = "Video Screenshot - www.framegrab.example";

			cVideoFile = "";
			cVideoFileName = "";

			// Clearing bResize and bVideo lets the next video size the window and be checked for
			// frames afresh.
			bResize = false;
			bVideo = false;
			bScroll = false;

			this.pausePictureBox.Visible = false;
			this.playPictureBox.Visible = true;

			// InitControls also discards every option the user set in the options dialog.
			InitControls();

			FreePlayer();

			// A maximised or minimised window returns to Normal, so the next video starts from a
			// normal window.
			if (this.WindowState != FormWindowState.Normal)
			{
				this.WindowState = FormWindowState.Normal;
			}
		}

		/// <summary>
		/// Builds the player and media for the file last chosen in openFileDialog, wires their
		/// events and starts playback. If any step throws, it shows an error and returns false,
		/// leaving whatever was created for the caller to free. Deinterlacing is optional, so a
		/// failure there is ignored.
		/// </summary>
		private bool StartPlayer()
		{
			try
			{
				this.m_player = this.m_factory.CreatePlayer<IDiskPlayer>();

				try
				{
					this.m_player.Deinterlace.Enabled = true;
				}
				catch
				{
				}

				this.m_player.Events.PlayerPositionChanged += this.Events_PlayerPositionChanged;
				this.m_player.Events.TimeChanged += this.Events_TimeChanged;
				this.m_player.Events.MediaEnded += this.Events_MediaEnded;
				this.m_player.Events.PlayerStopped += this.Events_PlayerStopped;

				// The window handle is set before Open and Play, so the video is drawn into
				// playPanel.
				this.m_player.WindowHandle = this.playPanel.Handle;

				this.m_media = this.m_factory.CreateMedia<IMediaFromFile>(openFileDialog.FileName);

				this.m_media.Events.DurationChanged += this.Events_DurationChanged;
				this.m_media.Events.StateChanged += this.Events_StateChanged;
				this.m_media.Events.ParsedChanged += this.Events_ParsedChanged;

				this.m_player.SetSubtitleFile(null);

				this.m_player.Open(this.m_media);

				this.m_media.Parse(true);

				this.m_player.Play();

				return true;
			}
			catch
			{
				MessageBox.Show("Failed to play video.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

				return false;
			}
		}

		/// <summary>
		/// A cancelled dialog leaves the current video playing. Otherwise the old video is closed
		/// before the new one starts. The names and title are set only on success; on failure,
		/// CloseVideo frees the partly built player and media.
		/// </summary>
		private void OpenVideo()
		{
			if (this.openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			CloseVideo();

			if (StartPlayer())
			{
				cVideoFile = openFileDialog.FileName;
				cVideoFileName = Path.GetFileName(openFileDialog.FileName);

				this.Text = cVideoFileName;
			}
			else
			{
				CloseVideo();
			}
		}

		/// <summary>
		/// True only when a file name is recorded and both the player and the media exist. Every
		/// playback and screenshot command starts with this check.
		/// </summary>
		private bool ReadyVideo()
		{
			if (cVideoFileName == "" || m_player == null || m_media == null)
			{
				return false;
			}

			return true;
		}

		private void trackBar_Scroll(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				return;
			}

			// bScroll is set only for the duration of the seek; the Position events come later,
			// and those leave the thumb alone while the mouse still holds it.
			if (bScroll == true)
			{
				return;
			}

			bScroll = true;

			try
			{
				try
				{
					// A track bar value of 37 becomes position 0.37. A seek error is ignored, so
					// finally still clears bScroll.
					this.m_player.Position = (float)this.trackBar.Value / 100;
				}
				catch
				{
				}
			}
			finally
			{
				bScroll = false;
			}

			showTime();
		}

		private void showTime()
		{
			try
			{
				// Player Time is in milliseconds and uses the same format as the event handlers.
				this.timeLabel.Text = TimeSpan.FromMilliseconds(m_player.Time).ToString();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Moves the thumb to the player's position during a screenshot series, where the code
		/// seeks rather than the user dragging. Out-of-range or unchanged values are left alone.
		/// </summary>
		private void showPosition()
		{
			try
			{
				int n = (int)(m_player.Position * 100);
				if (n >= trackBar.Minimum && n <= trackBar.Maximum)
				{
					if (n != trackBar.Value)
					{
						trackBar.Value = n;
					}
				}
			}
			catch
			{
			}
		}

		private void openVideoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			OpenVideo();
		}

		private void closeVideoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CloseVideo();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void PlayForm_KeyPress(object sender, KeyPressEventArgs e)
		{
			// KeyPreview is set on the form, so these keys work whatever control has focus.
			// Handlers get a null sender, so the P key never shows the open-a-video hint.
			if (e.KeyChar == 'p' || e.KeyChar == 'P')
			{
				playPauseToolStripMenuItem_Click(null, null);
			}

			if (e.KeyChar == 'm' || e.KeyChar == 'M')
			{
				muteUnmuteToolStripMenuItem_Click(null, null);
			}

			if (e.KeyChar == '+' || e.KeyChar == '=')
			{
				increaseVolumeToolStripMenuItem_Click(null, null);
			}

			if (e.KeyChar == '-' || e.KeyChar == '_')
			{
				decreaseVolumeToolStripMenuItem_Click(null, null);
			}

			if (e.KeyChar == 'f' || e.KeyChar == 'F')
			{
				fullScreenToolStripMenuItem_Click(null, null);
			}
		}

		private void playPauseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				// Only a click on the play icon explains why nothing happens; menu items, keys and
				// the video area fail silently.
				if (sender == this.playPictureBox)
				{
					MessageBox.Show("Please open a video.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				return;
			}

			// After the end, the player and media are disposed and rebuilt from the file last
			// chosen in openFileDialog, so playback starts over.
			if (m_media.State == MediaState.Ended)
			{
				FreePlayer();

				StartPlayer();

				this.playPictureBox.Visible = false;
				this.pausePictureBox.Visible = true;
				return;
			}
			else if (m_media.State == MediaState.Stopped)
			{
				this.m_player.Play();

				this.playPictureBox.Visible = false;
				this.pausePictureBox.Visible = true;
				return;
			}

			// Any other state, playing or paused, goes to Pause. The icons set below are corrected
			// from IsPlaying by the next position event.
			if (this.m_player.CanPause)
			{
				this.m_player.Pause();
			}

			showTime();

			this.playPictureBox.Visible = true;
			this.pausePictureBox.Visible = false;
		}

		private void stopToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				return;
			}

			this.CloseVideo();
		}

		private void muteUnmuteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				return;
			}

			this.m_player.ToggleMute();
		}

		private void increaseVolumeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				return;
			}

			// Volume steps by 1, and any limit on the value is left to the player.
			this.m_player.Volume += 1;
		}

		private void decreaseVolumeToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				return;
			}

			this.m_player.Volume -= 1;
		}

		private void fullScreenToolStripMenuItem_Click(object sender, EventArgs e)
		{
			try
			{
				// The menu bar item and the context menu item carry the same checked state.
				fullScreenToolStripMenuItem.Checked = !fullScreenToolStripMenuItem.Checked;
				fullScreenToolStripMenuItem1.Checked = fullScreenToolStripMenuItem.Checked;

				if (fullScreenToolStripMenuItem.Checked == true)
				{
					// These values are saved before any change, so the else branch can restore
					// them.
					formWindowState = this.WindowState;
					formBorderStyle = this.FormBorderStyle;
					formBounds = this.Bounds;
					playBounds = this.playPanel.Bounds;

					// The form is made Normal first, so the bounds set next apply to the visible
					// window.
					this.WindowState = FormWindowState.Normal;
					this.FormBorderStyle = FormBorderStyle.None;
					this.Bounds = Screen.PrimaryScreen.Bounds;

					this.menuStrip.Visible = false;
					this.controlPanel.Visible = false;

					this.playPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
					this.playPanel.Bounds = this.Bounds;
					this.playPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				}
				else
				{
					this.WindowState = formWindowState;
					this.FormBorderStyle = formBorderStyle;
					this.Bounds = formBounds;

					this.menuStrip.Visible = true;
					this.controlPanel.Visible = true;

					this.playPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;
					this.playPanel.Top = playBounds.Top;
					this.playPanel.Left = playBounds.Left;
					this.playPanel.Width = playBounds.Width;
					// The height is recomputed from the restored client size rather than taken
					// from playBounds, which leaves room for the menu and the control panel.
					this.playPanel.Height = this.ClientSize.Height - this.menuStrip.Height - this.controlPanel.Height;
					this.playPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				}
			}
			catch
			{
			}
		}

		private void homepageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Mono on Linux cannot hand a web address to the desktop by itself, so xdg-open is asked.
			if (Environment.OSVersion.Platform == PlatformID.Unix)
			{
				Process.Start("xdg-open", "http://www.framegrab.example");
				return;
			}
			Process.Start("http://www.framegrab.example");
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show("Name: Video Screenshot\nLicense: Freeware\nHomepage: www.framegrab.example\n\nName: nVLC\nLicense: GPL3\nHomepage: www.codeproject.com/Articles/109639/nVLC\n\nName: libVLC and libVLCcore\nLicense: LGPL\nHomepage: www.videolan.org", "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void PlayForm_KeyDown(object sender, KeyEventArgs e)
		{
			if (fullScreenToolStripMenuItem.Checked && e.KeyCode == Keys.Escape)
			{
				fullScreenToolStripMenuItem_Click(null, null);
			}
		}

		private void addSubtitleFileToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				return;
			}

			if (this.subtitleOpenFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			this.m_player.SetSubtitleFile(subtitleOpenFileDialog.FileName);
		}

		private void fillPictureBox_Click(object sender, EventArgs e)
		{
			playPauseToolStripMenuItem_Click(null, null);
		}

		/// <summary>
		/// Loads the image at stPhotoPath and fits it, aspect ratio kept, into a black newWidth x
		/// newHeight canvas, centred on the spare axis. For a portrait source the box is swapped,
		/// so 800 x 600 becomes 600 x 800. For a 1280 x 720 source into 800 x 600: nPercentW =
		/// 0.625 and nPercentH = 0.833, so the width ratio is used, and the frame is drawn at 800 x
		/// 450 with destY = (600 - 450) / 2 = 75. On error it shows the message and returns null.
		/// The caller owns the bitmap.
		/// </summary>
		private Image resizeImage(int newWidth, int newHeight, string stPhotoPath)
		{
			try
			{
				Image imgPhoto = Image.FromFile(stPhotoPath);

				int sourceWidth = imgPhoto.Width;
				int sourceHeight = imgPhoto.Height;

				if (sourceWidth < sourceHeight)
				{
					int buff = newWidth; newWidth = newHeight; newHeight = buff;
				}

				int sourceX = 0, sourceY = 0, destX = 0, destY = 0;
				float nPercent = 0, nPercentW = 0, nPercentH = 0;

				nPercentW = (float)newWidth / sourceWidth;
				nPercentH = (float)newHeight / sourceHeight;
				if (nPercentH < nPercentW)
				{
					nPercent = nPercentH;
					destX = System.Convert.ToInt16((newWidth -
							  (sourceWidth * nPercent)) / 2);
				}
				else
				{
					nPercent = nPercentW;
					destY = System.Convert.ToInt16((newHeight -
							  (sourceHeight * nPercent)) / 2);
				}

				int destWidth = (int)(sourceWidth * nPercent);
				int destHeight = (int)(sourceHeight * nPercent);

				Bitmap bmPhoto = new Bitmap(newWidth, newHeight,
								  PixelFormat.Format24bppRgb);
				bmPhoto.SetResolution(imgPhoto.HorizontalResolution,
								 imgPhoto.VerticalResolution);

				Graphics grPhoto = Graphics.FromImage(bmPhoto);
				grPhoto.Clear(Color.Black);
				grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;

				grPhoto.DrawImage(imgPhoto,
					new Rectangle(destX, destY, destWidth, destHeight),
					new Rectangle(sourceX, sourceY, sourceWidth, sourceHeight),
					GraphicsUnit.Pixel);

				// The source image is disposed before returning, which releases its file so
				// callers can overwrite or delete stPhotoPath.
				grPhoto.Dispose();
				imgPhoto.Dispose();

				return bmPhoto;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return null;
		}

		/// <summary>
		/// Pauses playback and fills the options dialog with the current time and the video's
		/// folder. It then takes a single shot, a series, or an animated GIF, as chosen. Seeks in a
		/// series run on the UI thread between shots, while ShowProcess blocks the menus and
		/// controls.
		/// </summary>
		private void takeScreenshotButton_Click(object sender, EventArgs e)
		{
			if (ReadyVideo() == false)
			{
				MessageBox.Show("Please open a video.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

				return;
			}

			if (bVideo == false)
			{
				MessageBox.Show("This file has no video data.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

				return;
			}

			if (m_media.State == MediaState.Playing)
			{
				if (this.m_player.CanPause)
				{
					this.m_player.Pause();
				}

				this.playPictureBox.Visible = true;
				this.pausePictureBox.Visible = false;
			}

			showTime();

			optionsForm.timeLabel.Text = timeLabel.Text;
			optionsForm.outputFolderTextBox.Text = Path.GetDirectoryName(cVideoFile);
			// Path.GetDirectoryName drops the trailing separator, so videos\a.mp4 gives videos.
			// One is added back because GetFileName joins folder and name by plain concatenation.
			if (optionsForm.outputFolderTextBox.Text.EndsWith("\\") == false)
			{
				optionsForm.outputFolderTextBox.Text += "\\";
			}

			if (optionsForm.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			string cOut = "";

			if (optionsForm.singleRadioButton.Checked == true)
			{
				// An empty result means the shot was skipped or failed.
				cOut = TakeOneScreenshot(m_player.Time);
				if (cOut != "")
				{
					MessageBox.Show("Screenshot is completed. Output file is \"" + cOut + "\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else if (optionsForm.animatedGIFRadioButton.Checked == false)
			{
				// Progress counts one step per shot. The first shot is at the current time, and
				// each later one seeks forward by the interval first.
				ShowProcess((int)optionsForm.shotsNumberNumericUpDown.Value);

				try
				{
					var nSuccess = 0;
					for (int i = 0; i < optionsForm.shotsNumberNumericUpDown.Value; i++)
					{
						if (i > 0)
						{
							// A series stops early rather than seek to the end of the video; the
							// interval is in seconds, so 2.5 becomes 2500 ms.
							if (m_player.Time + (long)(optionsForm.intervalNumericUpDown.Value * 1000) >= m_media.Duration)
							{
								break;
							}

							m_player.Time += (long)(optionsForm.intervalNumericUpDown.Value * 1000);
							showTime();
							showPosition();
						}

						UpdateProcess(i + 1);

						cOut = TakeOneScreenshot(m_player.Time);
						if (cOut != "")
						{
							nSuccess += 1;
						}
					}

					if (nSuccess > 0)
					{
						MessageBox.Show(nSuccess.ToString() + " screenshots are completed. Output folder is \"" + optionsForm.outputFolderTextBox.Text + "\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
				finally
				{
					HideProcess();
				}
			}
			else
			{
				// The GIF name is chosen, and any overwrite question answered, before capture
				// starts. The frames go to temporary PNG files.
				cOut = GetFileName(m_player.Time);
				if (cOut != "")
				{
					// Progress has two steps per shot: capture uses steps 1..N, then encoding uses
					// steps N+1..2N.
					ShowProcess((int)optionsForm.shotsNumberNumericUpDown.Value * 2);

					try
					{
						List<string> files = new List<string>();

						string cFile = "";

						for (int i = 0; i < optionsForm.shotsNumberNumericUpDown.Value; i++)
						{
							if (i > 0)
							{
								if (m_player.Time + (long)(optionsForm.intervalNumericUpDown.Value * 1000) >= m_media.Duration)
								{
									break;
								}

								m_player.Time += (long)(optionsForm.intervalNumericUpDown.Value * 1000);
								showTime();
								showPosition();
							}

							UpdateProcess(i + 1);

							cFile = TakeOneTempScreenshot(m_player.Time);

							if (cFile != "")
							{
								files.Add(cFile);
							}
						}

						if (files.Count > 0)
						{
							try
							{
								Gif.Components.AnimatedGifEncoder encoder = new Gif.Components.AnimatedGifEncoder();

								encoder.Start(cOut);
								encoder.SetDelay((int)optionsForm.delayNumericUpDown.Value);
								encoder.SetRepeat(optionsForm.repeatCheckBox.Checked ? 0 : -1);

								for (int i = 0; i < files.Count; i++)
								{
									UpdateProcess((int)optionsForm.shotsNumberNumericUpDown.Value + i + 1);

									// The frame is released at once, so its temporary file can be deleted.
									using (Image frame = Image.FromFile(files[i]))
									{
										encoder.AddFrame(frame);
									}
								}

								encoder.Finish();
							}
							catch (Exception ex)
							{
								MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
								// Clearing cOut leads to the failure message below. The temporary
								// frames are deleted either way.
								cOut = "";
							}
							finally
							{
								for (int i = 0; i < files.Count; i++)
								{
									try
									{
										if (File.Exists(files[i]))
										{
											File.Delete(files[i]);
										}
									}
									catch 
									{ 
									}
								}
							}
						}
					}
					finally
					{
						HideProcess();
					}
				}

				// Also reached when GetFileName returned empty, for example when overwriting was
				// declined, which is reported as a failure.
				if (cOut != "" && File.Exists(cOut))
				{
					MessageBox.Show("Screenshot is completed. Output file is \"" + cOut + "\".", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show("Failed to create screenshot.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Path.GetTempFileName creates an empty .tmp file. That file is deleted and the name given
		/// a .png extension, so the snapshot writes a new file under a unique name.
		/// </summary>
		private string GetTempFileName()
		{
			string cOut = Path.GetTempFileName();

			try
			{
				if (File.Exists(cOut))
				{
					File.Delete(cOut);
				}
			}
			catch
			{
			}

			return cOut.Replace(".tmp", ".png");
		}

		private string GetFileName(long time)
		{
			// GDI+ and libVLC take the path as it is, so a Windows backslash becomes this system's
			// separator.
			string cDir = optionsForm.outputFolderTextBox.Text.Replace('\\', Path.DirectorySeparatorChar);

			string cTemp = "";
			string cTime = "";

			try
			{
				// 65250 ms gives 00:01:05.2500000, then 00_01_05.2500000, since colons are not
				// allowed in Windows file names. Cutting it to 11 characters gives 00_01_05.25.
				// Whole seconds have no fraction and stay 8 characters.
				cTime = TimeSpan.FromMilliseconds(time).ToString().Replace(":", "_");
				cTime = cTime.Length > 11 ? cTime.Substring(0, 11) : cTime;
			}
			catch
			{
			}

			// For a video named clip.mp4 with JPEG chosen, this gives the folder followed by clip
			// - 00_01_05.25.jpg. Each checked format button appends its own extension.
			cTemp = cDir + Path.GetFileNameWithoutExtension(cVideoFileName) + " - " + cTime;
			if (optionsForm.jpgRadioButton.Checked == true)
			{
				cTemp += ".jpg";
			}
			if (optionsForm.bmpRadioButton.Checked == true)
			{
				cTemp += ".bmp";
			}
			if (optionsForm.pngRadioButton.Checked == true)
			{
				cTemp += ".png";
			}
			if (optionsForm.animatedGIFRadioButton.Checked == true)
			{
				cTemp += ".gif";
			}

			// Any answer but Yes, including Cancel, returns an empty name, which callers treat as
			// a skipped shot. After the delete, existence is checked again before the name is
			// returned.
			if (File.Exists(cTemp))
			{
				if (MessageBox.Show("Output file \"" + cTemp + "\" already exists. Do you want to overwrite it?", "Question", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) != DialogResult.Yes)
				{
					return "";
				}

				try
				{
					File.Delete(cTemp);
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return "";
				}

				if (File.Exists(cTemp))
				{
					MessageBox.Show("Can not overwrite file \"" + cTemp + "\".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return "";
				}
			}

			return cTemp;
		}

		/// <summary>
		/// Disables the menu bar, context menu and control panel so no other command can start
		/// while shots are taken. It then shows the progress dialog centred on this form and resets
		/// the bar. Maximum is set only when nCount is not below Minimum.
		/// </summary>
		private void ShowProcess(int nCount)
		{
			menuStrip.Enabled = false;
			contextMenuStrip.Enabled = false;
			controlPanel.Enabled = false;

			processForm.Show();
			processForm.Left = this.Left + (this.Width - processForm.Width) / 2;
			processForm.Top = this.Top + (this.Height - processForm.Height) / 2;
			processForm.progressBar.Value = processForm.progressBar.Minimum;
			if (nCount >= processForm.progressBar.Minimum)
			{
				processForm.progressBar.Maximum = nCount;
			}
		}

		/// <summary>
		/// Out-of-range steps are ignored, because ProgressBar.Value throws outside
		/// Minimum..Maximum.
		/// </summary>
		private void UpdateProcess(int nStep)
		{
			if (nStep >= processForm.progressBar.Minimum && nStep <= processForm.progressBar.Maximum)
			{
				processForm.progressBar.Value = nStep;
			}
		}

		/// <summary>
		/// Called from finally blocks, so the controls come back even when a shot throws.
		/// </summary>
		private void HideProcess()
		{
			processForm.Hide();

			menuStrip.Enabled = true;
			contextMenuStrip.Enabled = true;
			controlPanel.Enabled = true;
		}

		/// <summary>
		/// Asks the player to write the current frame of the stream to path. If no file appears, it
		/// tries once more and reports whether the file then exists. Any exception is shown to the
		/// user and counts as a failure.
		/// </summary>
		private bool TakeSnapShot(uint stream, string path)
		{
			try
			{
				m_player.TakeSnapShot(stream, path);

				if (File.Exists(path) == false)
				{
					m_player.TakeSnapShot(stream, path);

					return File.Exists(path);
				}

				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Captures one frame as a temporary PNG for the GIF and returns its path, or an empty
		/// string. When the chosen size differs from the default frame size, the file is
		/// overwritten in place with the resized image; resizeImage has already released it by
		/// then. The caller deletes the file.
		/// </summary>
		private string TakeOneTempScreenshot(long time)
		{
			string cTemp = "";
			Image img = null;
			try
			{
				// dWidth and dHeight hold the frame size ResizeWindow recorded, so equality means
				// no resizing is needed.
				if (optionsForm.dWidth == optionsForm.widthNumericUpDown.Value && optionsForm.dHeight == optionsForm.heightNumericUpDown.Value)
				{
					cTemp = GetTempFileName();
					if (TakeSnapShot(0, cTemp))
					{
						return cTemp;
					}
				}
				else
				{
					cTemp = GetTempFileName();
					if (TakeSnapShot(0, cTemp))
					{
						img = resizeImage((int)optionsForm.widthNumericUpDown.Value, (int)optionsForm.heightNumericUpDown.Value, cTemp);
						if (img != null)
						{
							img.Save(cTemp, System.Drawing.Imaging.ImageFormat.Png);
							img.Dispose();
							img = null;

							return cTemp;
						}
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}

			return "";
		}

		/// <summary>
		/// Saves one frame at the player's current position, under the name from GetFileName and in
		/// the chosen format. It returns that path, or an empty string on a skip or failure. A PNG
		/// at the default size is written by the player straight to the output. Every other case
		/// goes through a temporary PNG that GDI+ loads or resizes and saves again, with JPEG using
		/// the chosen quality.
		/// </summary>
		private string TakeOneScreenshot(long time)
		{
			string cOut = GetFileName(time);
			if (cOut == "")
			{
				return "";
			}

			string cTemp = "";
			Image img = null;
			try
			{
				if (optionsForm.dWidth == optionsForm.widthNumericUpDown.Value && optionsForm.dHeight == optionsForm.heightNumericUpDown.Value)
				{
					if (optionsForm.pngRadioButton.Checked)
					{
						TakeSnapShot(0, cOut);
					}
					else
					{
						cTemp = GetTempFileName();
						if (TakeSnapShot(0, cTemp))
						{
							img = Image.FromFile(cTemp);
						}
					}
				}
				else
				{
					cTemp = GetTempFileName();
					if (TakeSnapShot(0, cTemp))
					{
						img = resizeImage((int)optionsForm.widthNumericUpDown.Value, (int)optionsForm.heightNumericUpDown.Value, cTemp);
					}
				}

				if (img != null)
				{
					if (optionsForm.jpgRadioButton.Checked)
					{
						// Looks up the installed JPEG encoder, so the quality value can be passed
						// as an encoder parameter.
						ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
						EncoderParameters encoderParameters = new EncoderParameters()
						{
							Param = new[]{
								new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)optionsForm.qualityNumericUpDown.Value)
							}
						};

						img.Save(cOut, jpegCodec, encoderParameters);
					}

					if (optionsForm.bmpRadioButton.Checked)
					{
						img.Save(cOut, System.Drawing.Imaging.ImageFormat.Bmp);
					}

					if (optionsForm.pngRadioButton.Checked)
					{
						img.Save(cOut, System.Drawing.Imaging.ImageFormat.Png);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return "";
			}
			finally
			{
				// The image is disposed before the temporary file is deleted, since Image.FromFile
				// keeps the file open until then.
				if (img != null)
				{
					img.Dispose();
					img = null;
				}

				if (cTemp != "" && File.Exists(cTemp))
				{
					File.Delete(cTemp);
				}
			}

			// Success is judged by the output file existing, which also covers the direct PNG
			// path.
			if (File.Exists(cOut))
			{
				return cOut;
			}

			MessageBox.Show("Failed to create screenshot.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return "";
		}

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Releases the components the designer registered in the container, such as the context
		/// menu.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires their events. Context menu items, menu items, buttons and
		/// icons share handlers, so each command has one implementation. The play and pause icons
		/// sit at the same spot, and the track bar's Maximum of 100 matches the position scaling by
		/// 100.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayForm));
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.playPanel = new System.Windows.Forms.Panel();
			this.fillPictureBox = new System.Windows.Forms.PictureBox();
			this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openVideoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.takeScreenshotToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lineContextToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.playPauseToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.stopToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lineContextToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.increaseVolumeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.decreaseVolumeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.muteUnmuteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lineContextToolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.addSubtitleFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lineContextToolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.fullScreenToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.openVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.closeVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lineFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.takeScreenshotToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lineFileToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.playbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.playPauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.linePlaybackToolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.increaseVolumeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.decreaseVolumeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.muteUnmuteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.linePlaybackToolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.addSubtitleFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.linePlaybackToolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.fullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.homepageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.subtitleOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.controlPanel = new System.Windows.Forms.Panel();
			this.durationLabel1 = new System.Windows.Forms.Label();
			this.timeLabel1 = new System.Windows.Forms.Label();
			this.pausePictureBox = new System.Windows.Forms.PictureBox();
			this.playPictureBox = new System.Windows.Forms.PictureBox();
			this.openVideoButton = new System.Windows.Forms.Button();
			this.takeScreenshotButton = new System.Windows.Forms.Button();
			this.durationLabel = new System.Windows.Forms.Label();
			this.timeLabel = new System.Windows.Forms.Label();
			this.trackBar = new System.Windows.Forms.TrackBar();
			this.playPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fillPictureBox)).BeginInit();
			this.contextMenuStrip.SuspendLayout();
			this.menuStrip.SuspendLayout();
			this.controlPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pausePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.playPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
			this.SuspendLayout();
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = resources.GetString("openFileDialog.Filter");
			// 
			// playPanel
			// 
			this.playPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.playPanel.BackColor = System.Drawing.Color.Black;
			this.playPanel.Controls.Add(this.fillPictureBox);
			this.playPanel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.playPanel.Location = new System.Drawing.Point(0, 24);
			this.playPanel.Name = "playPanel";
			this.playPanel.Size = new System.Drawing.Size(654, 417);
			this.playPanel.TabIndex = 1;
			// 
			// fillPictureBox
			// 
			this.fillPictureBox.ContextMenuStrip = this.contextMenuStrip;
			this.fillPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fillPictureBox.Location = new System.Drawing.Point(0, 0);
			this.fillPictureBox.Name = "fillPictureBox";
			this.fillPictureBox.Size = new System.Drawing.Size(654, 417);
			this.fillPictureBox.TabIndex = 2;
			this.fillPictureBox.TabStop = false;
			this.fillPictureBox.Click += new System.EventHandler(this.fillPictureBox_Click);
			// 
			// contextMenuStrip
			// 
			this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openVideoToolStripMenuItem1,
			this.takeScreenshotToolStripMenuItem1,
			this.lineContextToolStripMenuItem1,
			this.playPauseToolStripMenuItem1,
			this.stopToolStripMenuItem1,
			this.lineContextToolStripMenuItem2,
			this.increaseVolumeToolStripMenuItem1,
			this.decreaseVolumeToolStripMenuItem1,
			this.muteUnmuteToolStripMenuItem1,
			this.lineContextToolStripMenuItem3,
			this.addSubtitleFileToolStripMenuItem1,
			this.lineContextToolStripMenuItem4,
			this.fullScreenToolStripMenuItem1});
			this.contextMenuStrip.Name = "contextMenuStrip";
			this.contextMenuStrip.Size = new System.Drawing.Size(192, 248);
			// 
			// openVideoToolStripMenuItem1
			// 
			this.openVideoToolStripMenuItem1.Name = "openVideoToolStripMenuItem1";
			this.openVideoToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.openVideoToolStripMenuItem1.Text = "Open Video";
			this.openVideoToolStripMenuItem1.Click += new System.EventHandler(this.openVideoToolStripMenuItem_Click);
			// 
			// takeScreenshotToolStripMenuItem1
			// 
			this.takeScreenshotToolStripMenuItem1.Name = "takeScreenshotToolStripMenuItem1";
			this.takeScreenshotToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.takeScreenshotToolStripMenuItem1.Text = "Take Screenshot";
			this.takeScreenshotToolStripMenuItem1.Click += new System.EventHandler(this.takeScreenshotButton_Click);
			// 
			// lineContextToolStripMenuItem1
			// 
			this.lineContextToolStripMenuItem1.Name = "lineContextToolStripMenuItem1";
			this.lineContextToolStripMenuItem1.Size = new System.Drawing.Size(188, 6);
			// 
			// playPauseToolStripMenuItem1
			// 
			this.playPauseToolStripMenuItem1.Name = "playPauseToolStripMenuItem1";
			this.playPauseToolStripMenuItem1.ShortcutKeyDisplayString = "P";
			this.playPauseToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.playPauseToolStripMenuItem1.Text = "Play/Pause";
			this.playPauseToolStripMenuItem1.Click += new System.EventHandler(this.playPauseToolStripMenuItem_Click);
			// 
			// stopToolStripMenuItem1
			// 
			this.stopToolStripMenuItem1.Name = "stopToolStripMenuItem1";
			this.stopToolStripMenuItem1.ShortcutKeyDisplayString = "";
			this.stopToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.stopToolStripMenuItem1.Text = "Stop";
			this.stopToolStripMenuItem1.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
			// 
			// lineContextToolStripMenuItem2
			// 
			this.lineContextToolStripMenuItem2.Name = "lineContextToolStripMenuItem2";
			this.lineContextToolStripMenuItem2.Size = new System.Drawing.Size(188, 6);
			// 
			// increaseVolumeToolStripMenuItem1
			// 
			this.increaseVolumeToolStripMenuItem1.Name = "increaseVolumeToolStripMenuItem1";
			this.increaseVolumeToolStripMenuItem1.ShortcutKeyDisplayString = "+";
			this.increaseVolumeToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.increaseVolumeToolStripMenuItem1.Text = "Increase Volume";
			this.increaseVolumeToolStripMenuItem1.Click += new System.EventHandler(this.increaseVolumeToolStripMenuItem_Click);
			// 
			// decreaseVolumeToolStripMenuItem1
			// 
			this.decreaseVolumeToolStripMenuItem1.Name = "decreaseVolumeToolStripMenuItem1";
			this.decreaseVolumeToolStripMenuItem1.ShortcutKeyDisplayString = "-";
			this.decreaseVolumeToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.decreaseVolumeToolStripMenuItem1.Text = "Decrease Volume";
			this.decreaseVolumeToolStripMenuItem1.Click += new System.EventHandler(this.decreaseVolumeToolStripMenuItem_Click);
			// 
			// muteUnmuteToolStripMenuItem1
			// 
			this.muteUnmuteToolStripMenuItem1.Name = "muteUnmuteToolStripMenuItem1";
			this.muteUnmuteToolStripMenuItem1.ShortcutKeyDisplayString = "M";
			this.muteUnmuteToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.muteUnmuteToolStripMenuItem1.Text = "Mute/Unmute";
			this.muteUnmuteToolStripMenuItem1.Click += new System.EventHandler(this.muteUnmuteToolStripMenuItem_Click);
			// 
			// lineContextToolStripMenuItem3
			// 
			this.lineContextToolStripMenuItem3.Name = "lineContextToolStripMenuItem3";
			this.lineContextToolStripMenuItem3.Size = new System.Drawing.Size(188, 6);
			// 
			// addSubtitleFileToolStripMenuItem1
			// 
			this.addSubtitleFileToolStripMenuItem1.Name = "addSubtitleFileToolStripMenuItem1";
			this.addSubtitleFileToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.addSubtitleFileToolStripMenuItem1.Text = "Add Subtitle File...";
			this.addSubtitleFileToolStripMenuItem1.Click += new System.EventHandler(this.addSubtitleFileToolStripMenuItem_Click);
			// 
			// lineContextToolStripMenuItem4
			// 
			this.lineContextToolStripMenuItem4.Name = "lineContextToolStripMenuItem4";
			this.lineContextToolStripMenuItem4.Size = new System.Drawing.Size(188, 6);
			// 
			// fullScreenToolStripMenuItem1
			// 
			this.fullScreenToolStripMenuItem1.Name = "fullScreenToolStripMenuItem1";
			this.fullScreenToolStripMenuItem1.ShortcutKeyDisplayString = "F";
			this.fullScreenToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
			this.fullScreenToolStripMenuItem1.Text = "Full Screen";
			this.fullScreenToolStripMenuItem1.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.playbackToolStripMenuItem,
			this.helpToolStripMenuItem});
			this.menuStrip.Location = new System.Drawing.Point(0, 0);
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size(654, 25);
			this.menuStrip.TabIndex = 3;
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openVideoToolStripMenuItem,
			this.closeVideoToolStripMenuItem,
			this.lineFileToolStripMenuItem1,
			this.takeScreenshotToolStripMenuItem,
			this.lineFileToolStripMenuItem2,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 21);
			this.fileToolStripMenuItem.Text = "File";
			// 
			// openVideoToolStripMenuItem
			// 
			this.openVideoToolStripMenuItem.Name = "openVideoToolStripMenuItem";
			this.openVideoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.openVideoToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.openVideoToolStripMenuItem.Text = "Open Video...";
			this.openVideoToolStripMenuItem.Click += new System.EventHandler(this.openVideoToolStripMenuItem_Click);
			// 
			// closeVideoToolStripMenuItem
			// 
			this.closeVideoToolStripMenuItem.Name = "closeVideoToolStripMenuItem";
			this.closeVideoToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.closeVideoToolStripMenuItem.Text = "Close Video";
			this.closeVideoToolStripMenuItem.Click += new System.EventHandler(this.closeVideoToolStripMenuItem_Click);
			// 
			// lineFileToolStripMenuItem1
			// 
			this.lineFileToolStripMenuItem1.Name = "lineFileToolStripMenuItem1";
			this.lineFileToolStripMenuItem1.Size = new System.Drawing.Size(213, 6);
			// 
			// takeScreenshotToolStripMenuItem
			// 
			this.takeScreenshotToolStripMenuItem.Name = "takeScreenshotToolStripMenuItem";
			this.takeScreenshotToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.takeScreenshotToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.takeScreenshotToolStripMenuItem.Text = "Take Screenshot";
			this.takeScreenshotToolStripMenuItem.Click += new System.EventHandler(this.takeScreenshotButton_Click);
			// 
			// lineFileToolStripMenuItem2
			// 
			this.lineFileToolStripMenuItem2.Name = "lineFileToolStripMenuItem2";
			this.lineFileToolStripMenuItem2.Size = new System.Drawing.Size(213, 6);
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size(216, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// playbackToolStripMenuItem
			// 
			this.playbackToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.playPauseToolStripMenuItem,
			this.stopToolStripMenuItem,
			this.linePlaybackToolStripMenuItem1,
			this.increaseVolumeToolStripMenuItem,
			this.decreaseVolumeToolStripMenuItem,
			this.muteUnmuteToolStripMenuItem,
			this.linePlaybackToolStripMenuItem2,
			this.addSubtitleFileToolStripMenuItem,
			this.linePlaybackToolStripMenuItem3,
			this.fullScreenToolStripMenuItem});
			this.playbackToolStripMenuItem.Name = "playbackToolStripMenuItem";
			this.playbackToolStripMenuItem.Size = new System.Drawing.Size(71, 21);
			this.playbackToolStripMenuItem.Text = "Playback";
			// 
			// playPauseToolStripMenuItem
			// 
			this.playPauseToolStripMenuItem.Name = "playPauseToolStripMenuItem";
			this.playPauseToolStripMenuItem.ShortcutKeyDisplayString = "P";
			this.playPauseToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.playPauseToolStripMenuItem.Text = "Play/Pause";
			this.playPauseToolStripMenuItem.Click += new System.EventHandler(this.playPauseToolStripMenuItem_Click);
			// 
			// stopToolStripMenuItem
			// 
			this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
			this.stopToolStripMenuItem.ShortcutKeyDisplayString = "";
			this.stopToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.stopToolStripMenuItem.Text = "Stop";
			this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
			// 
			// linePlaybackToolStripMenuItem1
			// 
			this.linePlaybackToolStripMenuItem1.Name = "linePlaybackToolStripMenuItem1";
			this.linePlaybackToolStripMenuItem1.Size = new System.Drawing.Size(188, 6);
			// 
			// increaseVolumeToolStripMenuItem
			// 
			this.increaseVolumeToolStripMenuItem.Name = "increaseVolumeToolStripMenuItem";
			this.increaseVolumeToolStripMenuItem.ShortcutKeyDisplayString = "+";
			this.increaseVolumeToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.increaseVolumeToolStripMenuItem.Text = "Increase Volume";
			this.increaseVolumeToolStripMenuItem.Click += new System.EventHandler(this.increaseVolumeToolStripMenuItem_Click);
			// 
			// decreaseVolumeToolStripMenuItem
			// 
			this.decreaseVolumeToolStripMenuItem.Name = "decreaseVolumeToolStripMenuItem";
			this.decreaseVolumeToolStripMenuItem.ShortcutKeyDisplayString = "-";
			this.decreaseVolumeToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.decreaseVolumeToolStripMenuItem.Text = "Decrease Volume";
			this.decreaseVolumeToolStripMenuItem.Click += new System.EventHandler(this.decreaseVolumeToolStripMenuItem_Click);
			// 
			// muteUnmuteToolStripMenuItem
			// 
			this.muteUnmuteToolStripMenuItem.Name = "muteUnmuteToolStripMenuItem";
			this.muteUnmuteToolStripMenuItem.ShortcutKeyDisplayString = "M";
			this.muteUnmuteToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.muteUnmuteToolStripMenuItem.Text = "Mute/Unmute";
			this.muteUnmuteToolStripMenuItem.Click += new System.EventHandler(this.muteUnmuteToolStripMenuItem_Click);
			// 
			// linePlaybackToolStripMenuItem2
			// 
			this.linePlaybackToolStripMenuItem2.Name = "linePlaybackToolStripMenuItem2";
			this.linePlaybackToolStripMenuItem2.Size = new System.Drawing.Size(188, 6);
			// 
			// addSubtitleFileToolStripMenuItem
			// 
			this.addSubtitleFileToolStripMenuItem.Name = "addSubtitleFileToolStripMenuItem";
			this.addSubtitleFileToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.addSubtitleFileToolStripMenuItem.Text = "Add Subtitle File...";
			this.addSubtitleFileToolStripMenuItem.Click += new System.EventHandler(this.addSubtitleFileToolStripMenuItem_Click);
			// 
			// linePlaybackToolStripMenuItem3
			// 
			this.linePlaybackToolStripMenuItem3.Name = "linePlaybackToolStripMenuItem3";
			this.linePlaybackToolStripMenuItem3.Size = new System.Drawing.Size(188, 6);
			// 
			// fullScreenToolStripMenuItem
			// 
			this.fullScreenToolStripMenuItem.Name = "fullScreenToolStripMenuItem";
			this.fullScreenToolStripMenuItem.ShortcutKeyDisplayString = "F";
			this.fullScreenToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
			this.fullScreenToolStripMenuItem.Text = "Full Screen";
			this.fullScreenToolStripMenuItem.Click += new System.EventHandler(this.fullScreenToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.homepageToolStripMenuItem,
			this.lineHelpToolStripMenuItem,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size(47, 21);
			this.helpToolStripMenuItem.Text = "Help";
			// 
			// homepageToolStripMenuItem
			// 
			this.homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
			this.homepageToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.homepageToolStripMenuItem.Text = "Homepage";
			this.homepageToolStripMenuItem.Click += new System.EventHandler(this.homepageToolStripMenuItem_Click);
			// 
			// lineHelpToolStripMenuItem
			// 
			this.lineHelpToolStripMenuItem.Name = "lineHelpToolStripMenuItem";
			this.lineHelpToolStripMenuItem.Size = new System.Drawing.Size(138, 6);
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size(141, 22);
			this.aboutToolStripMenuItem.Text = "About";
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// subtitleOpenFileDialog
			// 
			this.subtitleOpenFileDialog.DefaultExt = "srt";
			this.subtitleOpenFileDialog.Filter = "Subtitle Files (*.srt;*ass)|*.srt;*ass|All Files|*.*";
			// 
			// controlPanel
			// 
			this.controlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.controlPanel.BackColor = System.Drawing.SystemColors.Control;
			this.controlPanel.Controls.Add(this.durationLabel1);
			this.controlPanel.Controls.Add(this.timeLabel1);
			this.controlPanel.Controls.Add(this.pausePictureBox);
			this.controlPanel.Controls.Add(this.playPictureBox);
			this.controlPanel.Controls.Add(this.openVideoButton);
			this.controlPanel.Controls.Add(this.takeScreenshotButton);
			this.controlPanel.Controls.Add(this.durationLabel);
			this.controlPanel.Controls.Add(this.timeLabel);
			this.controlPanel.Controls.Add(this.trackBar);
			this.controlPanel.Location = new System.Drawing.Point(0, 441);
			this.controlPanel.Name = "controlPanel";
			this.controlPanel.Size = new System.Drawing.Size(654, 50);
			this.controlPanel.TabIndex = 4;
			// 
			// durationLabel1
			// 
			this.durationLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.durationLabel1.AutoSize = true;
			this.durationLabel1.Location = new System.Drawing.Point(377, 31);
			this.durationLabel1.Name = "durationLabel1";
			this.durationLabel1.Size = new System.Drawing.Size(53, 12);
			this.durationLabel1.TabIndex = 28;
			this.durationLabel1.Text = "Duration";
			// 
			// timeLabel1
			// 
			this.timeLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.timeLabel1.AutoSize = true;
			this.timeLabel1.Location = new System.Drawing.Point(265, 31);
			this.timeLabel1.Name = "timeLabel1";
			this.timeLabel1.Size = new System.Drawing.Size(29, 12);
			this.timeLabel1.TabIndex = 27;
			this.timeLabel1.Text = "Time";
			// 
			// pausePictureBox
			// 
			this.pausePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pausePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pausePictureBox.Image")));
			this.pausePictureBox.Location = new System.Drawing.Point(148, 9);
			this.pausePictureBox.Name = "pausePictureBox";
			this.pausePictureBox.Size = new System.Drawing.Size(32, 32);
			this.pausePictureBox.TabIndex = 26;
			this.pausePictureBox.TabStop = false;
			this.pausePictureBox.Visible = false;
			this.pausePictureBox.Click += new System.EventHandler(this.playPauseToolStripMenuItem_Click);
			// 
			// playPictureBox
			// 
			this.playPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.playPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("playPictureBox.Image")));
			this.playPictureBox.Location = new System.Drawing.Point(148, 9);
			this.playPictureBox.Name = "playPictureBox";
			this.playPictureBox.Size = new System.Drawing.Size(32, 32);
			this.playPictureBox.TabIndex = 25;
			this.playPictureBox.TabStop = false;
			this.playPictureBox.Click += new System.EventHandler(this.playPauseToolStripMenuItem_Click);
			// 
			// openVideoButton
			// 
			this.openVideoButton.Location = new System.Drawing.Point(12, 15);
			this.openVideoButton.Name = "openVideoButton";
			this.openVideoButton.Size = new System.Drawing.Size(120, 23);
			this.openVideoButton.TabIndex = 0;
			this.openVideoButton.Text = "Open Video";
			this.openVideoButton.UseVisualStyleBackColor = true;
			this.openVideoButton.Click += new System.EventHandler(this.openVideoToolStripMenuItem_Click);
			// 
			// takeScreenshotButton
			// 
			this.takeScreenshotButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.takeScreenshotButton.Location = new System.Drawing.Point(524, 15);
			this.takeScreenshotButton.Name = "takeScreenshotButton";
			this.takeScreenshotButton.Size = new System.Drawing.Size(120, 23);
			this.takeScreenshotButton.TabIndex = 1;
			this.takeScreenshotButton.Text = "Take Screenshot";
			this.takeScreenshotButton.UseVisualStyleBackColor = true;
			this.takeScreenshotButton.Click += new System.EventHandler(this.takeScreenshotButton_Click);
			// 
			// durationLabel
			// 
			this.durationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.durationLabel.Location = new System.Drawing.Point(436, 31);
			this.durationLabel.Name = "durationLabel";
			this.durationLabel.Size = new System.Drawing.Size(71, 12);
			this.durationLabel.TabIndex = 17;
			this.durationLabel.Text = "00:00:00.00";
			// 
			// timeLabel
			// 
			this.timeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.timeLabel.Location = new System.Drawing.Point(300, 31);
			this.timeLabel.Name = "timeLabel";
			this.timeLabel.Size = new System.Drawing.Size(71, 12);
			this.timeLabel.TabIndex = 16;
			this.timeLabel.Text = "00:00:00.00";
			// 
			// trackBar
			// 
			this.trackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.trackBar.Location = new System.Drawing.Point(186, 7);
			this.trackBar.Maximum = 100;
			this.trackBar.Name = "trackBar";
			this.trackBar.Size = new System.Drawing.Size(321, 45);
			this.trackBar.TabIndex = 7;
			this.trackBar.TabStop = false;
			this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trackBar.Scroll += new System.EventHandler(this.trackBar_Scroll);
			// 
			// PlayForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(654, 491);
			this.Controls.Add(this.controlPanel);
			this.Controls.Add(this.playPanel);
			this.Controls.Add(this.menuStrip);
			this.ForeColor = System.Drawing.SystemColors.ControlText;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.Name = "PlayForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Video Screenshot - www.framegrab.example";
			this.Activated += new System.EventHandler(this.PlayForm_Activated);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlayForm_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PlayForm_KeyDown);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PlayForm_KeyPress);
			this.playPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fillPictureBox)).EndInit();
			this.contextMenuStrip.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.controlPanel.ResumeLayout(false);
			this.controlPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pausePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.playPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.Panel playPanel;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem openVideoToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem closeVideoToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator lineFileToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem playbackToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem homepageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem playPauseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem muteUnmuteToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem fullScreenToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem increaseVolumeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem decreaseVolumeToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator linePlaybackToolStripMenuItem1;
		private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem playPauseToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator lineContextToolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem increaseVolumeToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem decreaseVolumeToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem muteUnmuteToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem fullScreenToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator linePlaybackToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem addSubtitleFileToolStripMenuItem;
		private System.Windows.Forms.OpenFileDialog subtitleOpenFileDialog;
		private System.Windows.Forms.ToolStripSeparator linePlaybackToolStripMenuItem3;
		private System.Windows.Forms.ToolStripSeparator lineContextToolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem addSubtitleFileToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem openVideoToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem takeScreenshotToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator lineContextToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator lineContextToolStripMenuItem2;
		private System.Windows.Forms.ToolStripSeparator lineFileToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem takeScreenshotToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator lineHelpToolStripMenuItem;
		private System.Windows.Forms.Panel controlPanel;
		private System.Windows.Forms.Label durationLabel1;
		private System.Windows.Forms.Label timeLabel1;
		private System.Windows.Forms.PictureBox pausePictureBox;
		private System.Windows.Forms.PictureBox playPictureBox;
		private System.Windows.Forms.Button openVideoButton;
		private System.Windows.Forms.Button takeScreenshotButton;
		private System.Windows.Forms.Label durationLabel;
		private System.Windows.Forms.Label timeLabel;
		private System.Windows.Forms.TrackBar trackBar;
		private System.Windows.Forms.PictureBox fillPictureBox;

		/// <summary>
		/// Holds the form as the target for UI work posted from player event threads. Init must run
		/// before Execute. Execute queues the action with BeginInvoke and returns at once, so
		/// actions run later on the UI thread in the order posted, and their exceptions never reach
		/// the caller.
		/// </summary>
		private class UISync
		{
			private static ISynchronizeInvoke Sync;

			public static void Init(ISynchronizeInvoke sync)
			{
				Sync = sync;
			}

			public static void Execute(Action action)
			{
				Sync.BeginInvoke(action, null);
			}
		}
	}
}
