/*
 * Checks the Help menu: Homepage must hand the site address to the system URL opener, and About
 * must list the program's own name and licence before those of the player libraries.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace VideoScreenshot.Tests
{
	public class HelpTests
	{
		[Fact]
		public void HomepageGoesToTheUrlOpenerAndAboutNamesTheParts()
		{
			var bin = Media.NewFolder();
			var opened = Path.Combine(bin, "opened");
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
			Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

			using (var window = new Window())
			{
				window.Click("homepageToolStripMenuItem");
				Ui.WaitFor(() => File.Exists(opened) && File.ReadAllText(opened) == "http://www.framegrab.example\n", "the URL opener");

				// The About box is answered on the test thread, and its text comes back from
				// Answer.
				window.Click("aboutToolStripMenuItem");
				var about = Ui.Answer("About");
				Assert.StartsWith("Name: Video Screenshot\nLicense: Freeware", about);
				Assert.Contains("Name: nVLC\nLicense: GPL3", about);
				Assert.Contains("Name: libVLC and libVLCcore\nLicense: LGPL", about);
			}
		}
	}
}
