// Stand-in for Gif.Components.AnimatedGifEncoder, which no registry serves: only the members that
// Video Screenshot's PlayForm calls, handing on to SixLabors.ImageSharp to write the GIF.
using System.IO;
using SixLabors.ImageSharp;
using SixLabors.ImageSharp.Formats.Gif;
using SixLabors.ImageSharp.PixelFormats;

namespace Gif.Components
{
	public class AnimatedGifEncoder
	{
		private string file;
		private int delay;
		private int repeat = -1;
		private Image<Rgba32> gif;

		public void Start(string path)
		{
			file = path;
		}

		public void SetDelay(int milliseconds)
		{
			delay = milliseconds;
		}

		/// <summary>
		/// 0 loops forever and -1 plays once, as PlayForm uses it.
		/// </summary>
		public void SetRepeat(int count)
		{
			repeat = count;
		}

		public void AddFrame(System.Drawing.Image frame)
		{
			Image<Rgba32> image;
			using (var stream = new MemoryStream())
			{
				frame.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
				stream.Position = 0;
				image = Image.Load<Rgba32>(stream);
			}

			if (gif == null)
			{
				gif = image;
				return;
			}
			gif.Frames.AddFrame(image.Frames.RootFrame);
			image.Dispose();
		}

		/// <summary>
		/// Writes the frames to the file given to Start, each shown for the delay (in hundredths of a
		/// second, as GIF keeps it).
		/// </summary>
		public void Finish()
		{
			foreach (var frame in gif.Frames)
			{
				frame.Metadata.GetGifMetadata().FrameDelay = delay / 10;
			}
			// ImageSharp writes no loop block for a count of 1, so the GIF plays once.
			gif.Metadata.GetGifMetadata().RepeatCount = (ushort)(repeat < 0 ? 1 : repeat);
			gif.SaveAsGif(file);
			gif.Dispose();
		}
	}
}
