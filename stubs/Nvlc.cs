// Stand-in for the nVLC wrapper, which no registry serves: only the members that Video Screenshot's
// PlayForm calls, handing on to LibVLCSharp over the system's libVLC 3. Times are milliseconds and
// positions fractions from 0 to 1; events come on libVLC's own thread.
using System;
using System.Drawing;
using System.Windows.Forms;
using Declarations;
using Declarations.Events;
using Declarations.Media;
using Declarations.Players;
using Vlc = LibVLCSharp.Shared;

namespace Declarations
{
	public interface IMediaPlayerFactory
	{
		T CreatePlayer<T>();
		T CreateMedia<T>(string input);
	}

	public interface IDeinterlaceFilter
	{
		bool Enabled { set; }
	}
}

namespace Declarations.Events
{
	public class MediaPlayerPositionChanged : EventArgs
	{
		public MediaPlayerPositionChanged(float newPosition) { NewPosition = newPosition; }
		public float NewPosition { get; private set; }
	}

	public class MediaPlayerTimeChanged : EventArgs
	{
		public MediaPlayerTimeChanged(long newTime) { NewTime = newTime; }
		public long NewTime { get; private set; }
	}

	public class MediaDurationChange : EventArgs
	{
		public MediaDurationChange(long newDuration) { NewDuration = newDuration; }
		public long NewDuration { get; private set; }
	}

	public class MediaStateChange : EventArgs
	{
		public MediaStateChange(MediaState newState) { NewState = newState; }
		public MediaState NewState { get; private set; }
	}

	public class MediaParseChange : EventArgs
	{
	}

	public interface IMediaPlayerEvents
	{
		event EventHandler<MediaPlayerPositionChanged> PlayerPositionChanged;
		event EventHandler<MediaPlayerTimeChanged> TimeChanged;
		event EventHandler MediaEnded;
		event EventHandler PlayerStopped;
	}

	public interface IMediaEvents
	{
		event EventHandler<MediaDurationChange> DurationChanged;
		event EventHandler<MediaStateChange> StateChanged;
		event EventHandler<MediaParseChange> ParsedChanged;
	}
}

namespace Declarations.Media
{
	/// <summary>
	/// libVLC's own media states, in libVLC's order.
	/// </summary>
	public enum MediaState
	{
		NothingSpecial, Opening, Buffering, Playing, Paused, Stopped, Ended, Error
	}

	public interface IMediaFromFile : IDisposable
	{
		IMediaEvents Events { get; }
		MediaState State { get; }
		long Duration { get; }
		void Parse(bool background);
	}
}

namespace Declarations.Players
{
	public interface IDiskPlayer : IDisposable
	{
		IMediaPlayerEvents Events { get; }
		IDeinterlaceFilter Deinterlace { get; }
		IntPtr WindowHandle { set; }
		bool IsPlaying { get; }
		bool CanPause { get; }
		long Time { get; set; }
		float Position { get; set; }
		int Volume { get; set; }
		void SetSubtitleFile(string path);
		void Open(IMediaFromFile media);
		void Play();
		void Pause();
		void Stop();
		void ToggleMute();
		Size GetVideoSize(uint stream);
		void TakeSnapShot(uint stream, string path);
	}
}

namespace Implementation
{
	public class MediaPlayerFactory : IMediaPlayerFactory
	{
		private readonly Vlc.LibVLC libVlc;

		/// <summary>
		/// The options go to libVLC as they are; the two switches, false in PlayForm, change nothing here.
		/// </summary>
		public MediaPlayerFactory(string[] options, bool unusedA, bool unusedB)
		{
			Vlc.Core.Initialize();
			libVlc = new Vlc.LibVLC(options);
		}

		public T CreatePlayer<T>()
		{
			return (T)(object)new DiskPlayer(libVlc);
		}

		public T CreateMedia<T>(string input)
		{
			return (T)(object)new MediaFromFile(libVlc, input);
		}
	}

	internal class MediaFromFile : IMediaFromFile, IMediaEvents
	{
		internal readonly Vlc.Media media;

		public MediaFromFile(Vlc.LibVLC libVlc, string path)
		{
			media = new Vlc.Media(libVlc, path, Vlc.FromType.FromPath);
			media.DurationChanged += (s, e) => DurationChanged?.Invoke(this, new MediaDurationChange(e.Duration));
			media.StateChanged += (s, e) => StateChanged?.Invoke(this, new MediaStateChange((MediaState)e.State));
			media.ParsedChanged += (s, e) => ParsedChanged?.Invoke(this, new MediaParseChange());
		}

		public event EventHandler<MediaDurationChange> DurationChanged;
		public event EventHandler<MediaStateChange> StateChanged;
		public event EventHandler<MediaParseChange> ParsedChanged;

		public IMediaEvents Events { get { return this; } }
		public MediaState State { get { return (MediaState)media.State; } }
		public long Duration { get { return media.Duration; } }

		/// <summary>
		/// Parses in the background, as PlayForm asks; the duration and state events tell the result.
		/// </summary>
		public void Parse(bool background)
		{
			media.Parse();
		}

		public void Dispose()
		{
			media.Dispose();
		}
	}

	internal class DiskPlayer : IDiskPlayer, IMediaPlayerEvents, IDeinterlaceFilter
	{
		private readonly Vlc.MediaPlayer player;
		private Control surface;

		public DiskPlayer(Vlc.LibVLC libVlc)
		{
			player = new Vlc.MediaPlayer(libVlc);
			player.PositionChanged += (s, e) => PlayerPositionChanged?.Invoke(this, new MediaPlayerPositionChanged(e.Position));
			player.TimeChanged += (s, e) => TimeChanged?.Invoke(this, new MediaPlayerTimeChanged(e.Time));
			player.EndReached += (s, e) => MediaEnded?.Invoke(this, EventArgs.Empty);
			player.Stopped += (s, e) => PlayerStopped?.Invoke(this, EventArgs.Empty);
		}

		public event EventHandler<MediaPlayerPositionChanged> PlayerPositionChanged;
		public event EventHandler<MediaPlayerTimeChanged> TimeChanged;
		public event EventHandler MediaEnded;
		public event EventHandler PlayerStopped;

		public IMediaPlayerEvents Events { get { return this; } }
		public IDeinterlaceFilter Deinterlace { get { return this; } }

		public bool Enabled
		{
			set { player.SetDeinterlace(value ? "blend" : null); }
		}

		/// <summary>
		/// The window the video is drawn in. On X11 a control's handle is an X window id, and libVLC
		/// draws straight into it, under any child control that covers it; so the video goes to the
		/// innermost control at its top-left corner, which keeps getting the clicks as well.
		/// </summary>
		public IntPtr WindowHandle
		{
			set
			{
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					var control = Control.FromHandle(value);
					while (control != null && control.GetChildAtPoint(Point.Empty) != null)
					{
						control = control.GetChildAtPoint(Point.Empty);
					}
					surface = control;
					player.XWindow = (uint)(control != null ? control.Handle : value).ToInt64();
				}
				else
				{
					player.Hwnd = value;
				}
			}
		}

		public bool IsPlaying { get { return player.IsPlaying; } }
		public bool CanPause { get { return player.CanPause; } }
		public long Time { get { return player.Time; } set { player.Time = value; } }
		public float Position { get { return player.Position; } set { player.Position = value; } }
		public int Volume { get { return player.Volume; } set { player.Volume = value; } }

		/// <summary>
		/// Shows the subtitle file on the video; null turns subtitles off.
		/// </summary>
		public void SetSubtitleFile(string path)
		{
			if (path == null)
			{
				player.SetSpu(-1);
				return;
			}
			player.AddSlave(Vlc.MediaSlaveType.Subtitle, new Uri(path).AbsoluteUri, true);
		}

		public void Open(IMediaFromFile media)
		{
			player.Media = ((MediaFromFile)media).media;
		}

		public void Play() { player.Play(); }

		/// <summary>
		/// Pauses a playing video and resumes a paused one.
		/// </summary>
		public void Pause() { player.Pause(); }

		/// <summary>
		/// Stops playing; on X11 the control the video was drawn in paints itself again, so no last
		/// frame stays behind.
		/// </summary>
		public void Stop()
		{
			player.Stop();
			if (surface != null)
			{
				surface.Invalidate();
			}
		}
		public void ToggleMute() { player.ToggleMute(); }
		public void Dispose() { player.Dispose(); }

		public Size GetVideoSize(uint stream)
		{
			uint width = 0, height = 0;
			player.Size(stream, ref width, ref height);
			return new Size((int)width, (int)height);
		}

		/// <summary>
		/// Writes the frame on show as a PNG file at its own size.
		/// </summary>
		public void TakeSnapShot(uint stream, string path)
		{
			player.TakeSnapshot(stream, path, 0, 0);
		}
	}
}
