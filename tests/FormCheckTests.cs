/*
 * Checks the main window's field validation without a device: each test opens a form on no port,
 * sets a field and calls ValidateChildren, which runs the child controls' Validating handlers and
 * returns false when any of them cancels. Refused input keeps its text, turns the field red and
 * shows one dialog, which the DialogCloser captures; accepted input may be rewritten into a normal
 * form. Expected dialog texts are English because the working directory stores that language.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The main window's input checks, run as WinForms runs them when focus leaves a field.
    /// </summary>
    public class FormCheckTests
    {
        [Fact]
        public void PulseWeightIsFormattedAndKeptWithinItsRange()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Form form = Ui.OpenForm())
                using (DialogCloser dialogs = new DialogCloser())
                {
                    TextBox weight = Ui.Get<TextBox>(form, "textBoxPulseWeightW2");
                    weight.Text = "2";
                    // "2" is accepted and rewritten with three decimals.
                    Assert.True(form.ValidateChildren());
                    Assert.Equal("2.000", weight.Text);
                    // A blank weight is not refused; it becomes 1.000 with no dialog.
                    weight.Text = "";
                    Assert.True(form.ValidateChildren());
                    Assert.Equal("1.000", weight.Text);
                    Assert.Empty(dialogs.Texts);

                    // Both values fall outside the accepted range; each refusal leaves the typed
                    // text in place and shows one dialog, hence two texts after the loop.
                    foreach (string refused in new[] { "0", "1001" })
                    {
                        weight.Text = refused;
                        Assert.False(form.ValidateChildren());
                        Assert.Equal(refused, weight.Text);
                        Assert.Equal(Color.Red, weight.BackColor);
                    }
                    Assert.Equal(2, dialogs.Texts.Count);
                }
            });
        }

        [Fact]
        public void BlankPresetBecomesZeroAndNegativeIsRefused()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Form form = Ui.OpenForm())
                using (DialogCloser dialogs = new DialogCloser())
                {
                    TextBox preset = Ui.Get<TextBox>(form, "textBoxCounterPreset4");
                    // Whitespace counts as blank and is replaced by 0.
                    preset.Text = " ";
                    Assert.True(form.ValidateChildren());
                    Assert.Equal("0", preset.Text);

                    // A negative preset is refused with a single dialog.
                    preset.Text = "-1";
                    Assert.False(form.ValidateChildren());
                    Assert.Equal(Color.Red, preset.BackColor);
                    Assert.Single(dialogs.Texts);
                }
            });
        }

        [Fact]
        public void AnalogLimitsFollowTheDecimals()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Form form = Ui.OpenForm())
                using (DialogCloser dialogs = new DialogCloser())
                {
                    TextBox min = Ui.Get<TextBox>(form, "textBoxAnalogMin1");
                    TextBox max = Ui.Get<TextBox>(form, "textBoxAnalogMax1");
                    // -5000 passes under the decimals set when the form opens.
                    min.Text = "-5000";
                    Assert.True(form.ValidateChildren());

                    // Changing the decimals alone, with no validation call, rewrites both limits
                    // into the narrower range for 2 decimals: -327 and 327.
                    Ui.Get<ComboBox>(form, "comboBoxAnalogDecimals1").SelectedIndex = 2;
                    Assert.Equal("-327", min.Text);
                    Assert.Equal("327", max.Text);

                    // One above the new maximum is refused; the message quotes the limits and
                    // decimals and is compared character for character.
                    max.Text = "328";
                    Assert.False(form.ValidateChildren());
                    Assert.Equal(Color.Red, max.BackColor);
                    Assert.Equal(new[] { "Max value must an integer be between -327 and 327 when using 2 decimals." }, dialogs.Texts);
                    // The bound itself is accepted, so the range is inclusive.
                    max.Text = "327";
                    Assert.True(form.ValidateChildren());
                }
            });
        }

        [Fact]
        public void SlaveIdZeroIsRefused()
        {
            Ui.Run(() =>
            {
                Ui.NewWorkingDirectory();
                using (Form form = Ui.OpenForm())
                using (DialogCloser dialogs = new DialogCloser())
                {
                    NumericUpDown slaveId = Ui.Get<NumericUpDown>(form, "numericUpDownSlaveId");
                    // Setting Value below the control's Minimum would throw, so the control itself
                    // allows 0 and only the form's own check refuses it.
                    slaveId.Value = 0;
                    Assert.False(form.ValidateChildren());
                    Assert.Equal(Color.Red, slaveId.BackColor);
                    Assert.Equal(new[] { "The slave id must be within 1-255." }, dialogs.Texts);
                }
            });
        }
    }
}
