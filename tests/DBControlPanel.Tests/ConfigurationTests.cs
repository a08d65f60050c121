/*
 * Checks how Configuration reads and writes the file at Settings.ConfigFile. Each test writes text
 * to the file, calls InitializeConfiguration and checks the loaded values, the file left on disk
 * and the messages expected: a save-and-reload round trip, duplicate Hands columns, a missing
 * file, legacy keys and a corrupt file.
 */
using System.IO;
using Xunit;

namespace DBControlPanel.Tests
{
    public class ConfigurationTests
    {
        /// <summary>
        /// The filter expected wherever a filter setting ends up empty: two rows joined by "\r\n",
        /// each of five comma-separated fields.
        /// </summary>
        private const string DefaultFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";

        /// <summary>
        /// Writes the text through Settings.Write and returns whether the load succeeded.
        /// </summary>
        private static bool Load(string settings)
        {
            Settings.Write(settings);
            return Configuration.InitializeConfiguration();
        }

        [Fact]
        public void ASaveBringsEverySettingBackOnTheNextLoad()
        {
            // No save is called, so the setters must write the file themselves. The text read next
            // is the only copy; once it is restored, the reload alone must bring back false and
            // the two strings, whose & and < > must survive XML escaping.
            Configuration.SaveObservedHandHistories = false;
            Configuration.LastReport = "Wins & Losses <all>";
            Configuration.ReplayerSkinToUse = "Cards & <Chips>";
            string saved = File.ReadAllText(Settings.ConfigFile);
            Configuration.SaveObservedHandHistories = true;
            Configuration.LastReport = "";
            Configuration.ReplayerSkinToUse = "";
            File.WriteAllText(Settings.ConfigFile, saved);
            Assert.Empty(Ui.Run(() => Assert.True(Configuration.InitializeConfiguration())));
            Assert.False(Configuration.SaveObservedHandHistories);
            Assert.Equal("Wins & Losses <all>", Configuration.LastReport);
            Assert.Equal("Cards & <Chips>", Configuration.ReplayerSkinToUse);
        }

        [Fact]
        public void LoadingLeavesTheFileAsItWasAndDeduplicatesTheHandsColumns()
        {
            // The duplicate ICMDifference is dropped from the loaded value only. The file must
            // still hold all four settings as written, including the duplicate and PromptsShown's
            // trailing comma.
            string settings = Settings.Setting("HandsSectionFields", "HandTimeStamp,ICMDifference,ICMDifference") + Settings.Setting("ReplayerSkinToUse", "Mine") + Settings.Setting("PromptsShown", "WinnerDetailsInHands,") + Settings.Setting("ArchiveHandTime", "20");
            Assert.True(Load(settings));
            Assert.Equal("HandTimeStamp,ICMDifference", Configuration.HandsSectionFields);
            Assert.Contains(settings, File.ReadAllText(Settings.ConfigFile));
        }

        [Fact]
        public void AMissingFileShowsItsMessageOnce()
        {
            File.Delete(Settings.ConfigFile);
            bool loaded = true;
            var boxes = Ui.Run(() => loaded = Configuration.InitializeConfiguration(), "OK", "OK");
            Assert.False(loaded);
            Assert.Equal(new[] { "Could not find the Config\\HoldemManager.Config file.  Make sure you are running Holdem Manager from the correct directory." }, boxes);
        }

        [Fact]
        public void LegacyKeysAndEmptyFiltersLoadAsBefore()
        {
            // Legacy keys seed the newer ones. CurrentFilter "Old" fills every current filter
            // except Hands, whose own empty setting gets DefaultFilter. DateRange "Last30" fills
            // every date range except Results, which keeps "Results". The second load shows that
            // an empty CurrentFilter gives the default filter.
            Assert.True(Load(Settings.Setting("DateRangeResults", "Results") + Settings.Setting("DateRange", "Last30") + Settings.Setting("CurrentFilter", "Old") + Settings.Setting("CurrentHandsFilter", "")));
            Assert.Equal(new[] { "Old", DefaultFilter, "Old", "Old", "Old", "Old", "Old" }, new[] { Configuration.CurrentReportFilter, Configuration.CurrentHandsFilter, Configuration.CurrentSessionFilter, Configuration.CurrentGraphsFilter, Configuration.CurrentVsPlayerFilter, Configuration.CurrentPreflopFilter, Configuration.CurrentResultsFilter });
            Assert.Equal(new[] { "Last30", "Last30", "Last30", "Last30", "Last30", "Last30", "Results" }, new[] { Configuration.DateRangeReport, Configuration.DateRangeHands, Configuration.DateRangeSession, Configuration.DateRangeGraphs, Configuration.DateRangevsPlayer, Configuration.DateRangePreflop, Configuration.DateRangeResults });
            Assert.True(Load(Settings.Setting("CurrentFilter", "")));
            Assert.Equal(DefaultFilter, Configuration.CurrentPreflopFilter);
        }

        [Fact]
        public void ACorruptFileIsBackedUpAndReplacedWithTheDefaultFile()
        {
            // The bare & makes this invalid XML. The load must still succeed with one message, the
            // old text saved under the file name with BAK appended, and the file replaced by the
            // shipped src/Config/HoldemManager.Config, five folders above the application path.
            string corrupt = "<configuration><setting name=\"LastReport\">Wins & Losses</setting></configuration>";
            File.WriteAllText(Settings.ConfigFile, corrupt);
            bool loaded = false;
            var boxes = Ui.Run(() => loaded = Configuration.InitializeConfiguration(), "OK");
            Assert.True(loaded);
            Assert.Single(boxes);
            Assert.Equal(corrupt, File.ReadAllText(Settings.ConfigFile + "BAK"));
            Assert.Equal(File.ReadAllText(CommonFunctions.ApplicationPath() + "/../../../../../src/Config/HoldemManager.Config"), File.ReadAllText(Settings.ConfigFile));
        }
    }
}
