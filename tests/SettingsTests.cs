/*
 * Covers the Settings store in Settings.ini, text lookup through Localization, and the numbered
 * type lists that Types keeps in an ini file. Each test starts in a new working directory, so the
 * files one test writes never reach the next.
 */
using System;
using System.IO;
using FenreVia;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Settings, type lists and texts.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void SettingsKeepDefaultsAndStoredValues()
        {
            Ui.NewWorkingDirectory(false);
            Settings.Init();
            // Init writes its defaults to Settings.ini, including the name of the pulse meter
            // types file.
            Assert.Contains("PulseMetersTypes.ini", File.ReadAllText("Settings.ini"));
            Assert.Equal("UnitTypes.ini", Settings.Get("UnitTypesFile"));
            // The first Init on a fresh directory reports not initialized.
            Assert.False(Settings.IsInitialized());
            Assert.Null(Settings.Get("Missing"));

            Settings.Set("UnitTypesFile", "Units.ini");
            new Localization().SetLanguage("de-DE");
            // After a value is stored and a language is set, a second Init keeps the stored value,
            // still fills in the untouched keys, and reports initialized.
            Settings.Init();
            Assert.Equal("Units.ini", Settings.Get("UnitTypesFile"));
            Assert.Equal("PulseMetersTypes.ini", Settings.Get("PulseMetersTypesFile"));
            Assert.True(Settings.IsInitialized());
        }

        [Fact]
        public void TextsTurnMarkedBreaksIntoNewlinesAndFallBackToEnglish()
        {
            Ui.NewWorkingDirectory(false);
            Settings.Init();
            Settings.Set("Language", "de-DE");
            // Under de-DE this text comes back in English, with its marked break turned into \n.
            Assert.Equal("The connected device is not a Modbus slave input module.\nThe port is closed.",
                new Localization().Get("MsgErrorSIM10MWrongDevice"));
            Assert.Equal("", new Localization().Get("NoSuchKey"));
        }

        [Fact]
        public void TypesAreAddedRemovedAndListedInOrder()
        {
            Ui.NewWorkingDirectory(false);
            Types types = new Types("Types.ini");
            Assert.Empty(types.Read());
            // The one-argument Add takes the number from the start of the text.
            types.Add("42 Water meter");
            types.Add(7, "Gas meter");
            // Number 0 is refused; the stored list already holds 00000 Default.
            Assert.Throws<Exception>(() => types.Add(0, "Nothing"));

            Types stored = new Types("Types.ini");
            stored.Read();
            // Exists compares only the leading number.
            Assert.True(stored.Exists("42 Any"));
            Assert.False(stored.Exists("43 Any"));
            Assert.Equal("00042 Water meter", stored.Get(42));
            Assert.Equal("", stored.Get(43));
            // Numbers are padded to five digits and listed in numeric order, with Default first.
            Assert.Equal(new[] { "00000 Default", "00007 Gas meter", "00042 Water meter" }, stored.GetValues());

            // Remove writes the file, so a fresh reader no longer sees the entry.
            stored.Remove(42);
            Types left = new Types("Types.ini");
            left.Read();
            Assert.Equal(new[] { "00000 Default", "00007 Gas meter" }, left.GetValues());
        }
    }
}
