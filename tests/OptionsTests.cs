/*
 * Drives the Options dialog through its keep-aspect-ratio link between width and height, its
 * mutually exclusive shot-kind and format choices, and its folder check on OK. Show opens the
 * dialog with Post because ShowDialog blocks the UI thread until it closes, then waits until the
 * dialog is listed as modal. Press posts each click the same way, so a message box raised by OK
 * can be answered from the test thread.
 */
using System.Windows.Forms;
using Xunit;

namespace VideoScreenshot.Tests
{
	/// <summary>
	/// The Options dialog shown as Take Screenshot shows it, with its designer defaults (800 x 600).
	/// </summary>
	public class OptionsTests
	{
		private static OptionsForm Show()
		{
			var options = Ui.Do(() => new OptionsForm());
			Ui.Post(() => options.ShowDialog());
			Ui.Modal("Options");
			return options;
		}

		private static void Press(OptionsForm options, string button)
		{
			Ui.Post(() => Ui.Find<Button>(options, b => b.Text == button).PerformClick());
		}

		[Fact]
		public void KeepAspectRatioKeepsWidthAndHeightInTheVideosRatio()
		{
			var options = Show();
			Ui.Do(() =>
			{
				// With the default 800 x 600 ratio of 4:3, width 1024 gives height 1024 × 3 / 4 =
				// 768, and height 300 gives width 300 × 4 / 3 = 400.
				options.widthNumericUpDown.Value = 1024;
				Assert.Equal(768m, options.heightNumericUpDown.Value);
				options.heightNumericUpDown.Value = 300;
				Assert.Equal(400m, options.widthNumericUpDown.Value);

				// While the box is unchecked, a new width leaves the height at 300. Checking it
				// again recomputes the height from width 500 as 500 × 3 / 4 = 375.
				options.keepAspectRatioCheckBox.Checked = false;
				options.widthNumericUpDown.Value = 500;
				Assert.Equal(300m, options.heightNumericUpDown.Value);
				options.keepAspectRatioCheckBox.Checked = true;
				Assert.Equal(375m, options.heightNumericUpDown.Value);
			});
			Press(options, "Cancel");
			Ui.WaitFor(() => !options.Visible && options.DialogResult == DialogResult.Cancel, "Cancel to close");
		}

		[Fact]
		public void ShotKindsExcludeEachOtherAndGifNeedsContinuousShots()
		{
			var options = Show();
			Ui.Do(() =>
			{
				options.continuousRadioButton.Checked = true;
				Assert.False(options.singleRadioButton.Checked);
				options.singleRadioButton.Checked = true;
				Assert.False(options.continuousRadioButton.Checked);

				// Delay and repeat apply to the GIF only. Choosing animated GIF also selects
				// continuous shots and disables quality.
				Assert.False(options.delayNumericUpDown.Enabled);
				options.animatedGIFRadioButton.Checked = true;
				Assert.True(options.continuousRadioButton.Checked);
				Assert.False(options.singleRadioButton.Checked);
				Assert.True(options.delayNumericUpDown.Enabled && options.repeatCheckBox.Enabled);
				Assert.False(options.qualityNumericUpDown.Enabled);

				// Going back to single selects JPG, which enables quality again; PNG has no
				// quality setting.
				options.singleRadioButton.Checked = true;
				Assert.True(options.jpgRadioButton.Checked);
				Assert.True(options.qualityNumericUpDown.Enabled);
				Assert.False(options.delayNumericUpDown.Enabled || options.repeatCheckBox.Enabled);
				options.pngRadioButton.Checked = true;
				Assert.False(options.qualityNumericUpDown.Enabled);
			});
			Press(options, "Cancel");
		}

		[Fact]
		public void OkRefusesAnEmptyOrUnwritableFolder()
		{
			var options = Show();
			// A blank folder is refused before any write check is made.
			Ui.Do(() => options.outputFolderTextBox.Text = "  ");
			Press(options, "OK");
			Assert.Equal("Please enter an output folder.", Ui.Answer("Information"));

			Ui.Do(() => options.outputFolderTextBox.Text = "/no/such/folder");
			Press(options, "OK");
			// The expected text keeps the program's own wording and the backslash it appends. The
			// dialog stays open after a refused folder.
			Assert.Equal("The folder \"/no/such/folder\\\" cann't be writable.", Ui.Answer("Information"));
			Assert.True(Ui.Do(() => options.Visible));

			var folder = Media.NewFolder();
			Ui.Do(() => options.outputFolderTextBox.Text = folder);
			Press(options, "OK");
			Ui.WaitFor(() => !options.Visible && options.DialogResult == DialogResult.OK, "OK to close");
			// Once the folder is accepted, the text box holds it with a backslash appended, as the
			// assertion expects.
			Assert.Equal(folder + "\\", options.outputFolderTextBox.Text);
		}
	}
}
