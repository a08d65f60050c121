/*
 * Keeps the program's settings in static fields, loads them from an XML file under the
 * application's Config folder at startup, and rewrites that whole file whenever most settings
 * change. InitializeConfiguration calls ReadConfigurationFile, which matches each setting
 * element's name attribute to a field. If the load or any value fails to parse, the file is moved
 * to a backup, a minimal default file is written, and a second read loads it. Most property
 * setters assign their field and then call UpdateConfigurationFile, which rebuilds the file from
 * every field, escaping text through XMLify. The seven per-tab filter setters first pass through
 * CheckForUpdateAllFilters, which can copy one value to all seven tabs.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using System.Text;

namespace DBControlPanel
{
    /// <summary>
    /// The class is static, so each process has one copy of every setting. Until
    /// InitializeConfiguration runs, the getters return the field initializers below.
    /// </summary>
    public static class Configuration
    {
        #region Fields

        /// <summary>
        /// Holds three comma-separated parts. Like most settings here, changing it through its
        /// property rewrites the file.
        /// </summary>
        private static string handRangeSettings = "0,True,True";
        /// <summary>
        /// Holds a comma-terminated list of marker names. When the file is read, a missing
        /// "WinnerDetailsInHands" marker is appended here and three winner columns are added to
        /// handsSectionFields. The test uses a substring Contains check.
        /// </summary>
        private static string promptsShown = "";
        private static bool dailyCompiledStats = true;
        /// <summary>
        /// Kept as text in the form "0:00:00". It is not parsed or validated anywhere in this
        /// class.
        /// </summary>
        private static string myDayStartsAt = "0:00:00";
        private static string replayerSkinToUse = "Default Skin";
        private static bool groupImportArchiveByDay = true;
        /// <summary>
        /// Holds five comma-separated parts: a number followed by four flags.
        /// </summary>
        private static string replayerSettings = "3,True,True,True,True";
        /// <summary>
        /// A comma-separated list of column names that already contains ICMDifference once. The
        /// PromptsShown handling in the reader can append ",WinnerName,WinnerCards,WinnerWon" to
        /// it.
        /// </summary>
        private static string handsSectionFields = "HandTimeStamp,StakesBlinds,HoleCards,PreflopPlayerAction,FlopCards,FlopPlayerAction,TurnCard,TurnPlayerAction,RiverCard,RiverPlayerAction,NetAmountWon," +
            "NetBBsWon,EVDifference,ICMDifference,PositionType,PreflopActionFaced,PreflopVPIPPFR,AllInStreet,EVEquity";
        /// <summary>
        /// Holds five comma-separated parts: a word followed by four integers. It is saved under
        /// the key HoldemManagerPosition.
        /// </summary>
        private static string holdemManagerPosition = "Normal,0,0,1242,738";
        /// <summary>
        /// The five graph* fields share one four-part layout: a True/False flag, a color name, a
        /// number and a word such as Solid or Dash. They are stored and returned as text, with no
        /// parsing in this class.
        /// </summary>
        private static string graphShowdownWinnings = "False,Blue,1,Solid";
        private static string graphNonShowdownWinnings = "False,Red,1,Solid";
        private static string graphAllInEV = "True,DarkGreen,1,Dash";
        private static string graphWinnings = "True,DarkGreen,2,Solid";
        private static string graphRakeback = "False,DarkBlue,1,Solid";
        private static bool useGraphicalCards = true;
        private static bool checkForUpdates = true;
        private static bool showWinningRowColors = true;
        /// <summary>
        /// The default of 15 is also the value the reader falls back to when the stored
        /// ArchiveHandTime is not a valid integer.
        /// </summary>
        private static int archiveHandTime = 15;
        /// <summary>
        /// When this is read back as True, ReadConfigurationFile asks the user whether to turn it
        /// off.
        /// </summary>
        private static bool logDatabaseCommands = false;
        private static string heroPlayerIDs = "";
        /// <summary>
        /// Holds nine lines for player counts 2 to 10, each in the form "n:2,10". The lines are
        /// joined by "\n" only, unlike the filters, which are joined by "\r\n".
        /// </summary>
        private static string playerNumberFilter = "2:2,10\n3:2,10\n4:2,10\n5:2,10\n6:2,10\n7:2,10\n8:2,10\n9:2,10\n10:2,10";
        private static string lastImportFolder = "";
        private static string lastImportFileFolder = "";
        /// <summary>
        /// Holds the connection string exactly as the user entered it. The ConnectionString getter
        /// builds the string that is actually used by adding the database name and replacing
        /// localhost. The file stores this raw form.
        /// </summary>
        private static string connectionString = "";
        /// <summary>
        /// The seven date-range fields all default to "AllHands". The legacy DateRange key sets six
        /// of them and leaves dateRangeResults unchanged.
        /// </summary>
        private static string dateRangeReport = "AllHands";
        private static string dateRangePreflop = "AllHands";
        private static string dateRangeHands = "AllHands";
        private static string dateRangeGraphs = "AllHands";
        private static string dateRangeSession = "AllHands";
        private static string dateRangevsPlayer = "AllHands";
        private static string dateRangeResults = "AllHands";
        /// <summary>
        /// The reader turns a stored value of 365 into 12, so after loading this field never holds
        /// 365.
        /// </summary>
        private static int hudDateFilter = 12;
        private static int ongameDBDelay = 30;
        /// <summary>
        /// This field is written and read under the key "SelectedPokerGameTypeIndex", not under its
        /// own name.
        /// </summary>
        private static int selectedPokerGameIndex = 4;
        /// <summary>
        /// Holds twelve comma-separated parts. The second part uses '|' between its items so that
        /// they stay in one comma-separated part. Its setter does not save.
        /// </summary>
        private static string playerSummaryView = "Cash,NL|PL|LIM,ALL,2,10,01/01/2000,01/01/2020,1000,0,100,False,Default Stats";
        private static bool disableHUDWhenNoHero = false;
        private static bool launchHUDwithAutoImport = true;
        /// <summary>
        /// Holds fifteen comma-separated parts that mix words, flags and integers. It is written
        /// and read back as opaque text.
        /// </summary>
        private static string observedHandHistorySettings = "ALL,3,False,True,6,False,True,3,600,False,True,6,600,False,True";
        private static bool saveObservedHandHistories = true;
        /// <summary>
        /// Zero is both the starting value and the value the reader falls back to when
        /// CurrentPlayerID does not parse.
        /// </summary>
        private static int currentPlayer_ID = 0;
        /// <summary>
        /// The seven filter fields share this default: two lines joined by "\r\n", each with five
        /// comma-separated parts, where '~' separates values inside one part. The same literal is
        /// repeated in the reader's empty-value fallbacks and in the default file, so a change must
        /// be made in every copy.
        /// </summary>
        private static string currentReportFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
        private static string currentSessionFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
        private static string currentHandsFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
        private static string currentGraphsFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
        private static string currentVsPlayerFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
        private static string currentPreflopFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
        private static string currentResultsFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
        private static bool hudIncludeOtherLimits = true;
        /// <summary>
        /// While this is true, setting any one of the seven filter properties overwrites all seven
        /// filter fields.
        /// </summary>
        private static bool autoApplyFilterChangesToAllTabs = false;
        private static int sessionTimeoutDuration = 30;
        private static string lastReport = "";
        private static int autoImportTimerDuration = 5;
        /// <summary>
        /// The default of 0 is stored and reloaded like any other integer. This class gives it no
        /// special meaning.
        /// </summary>
        private static int autoRefreshCurrentTabDuration = 0;
        /// <summary>
        /// Placed in front of the connection string as "DATABASE=&lt;name&gt;;" by the
        /// ConnectionString getter.
        /// </summary>
        private static string currentDatabase = "";
        private static string lastArchiveFolder = "";
        /// <summary>
        /// Entries are separated by "\r\n", and each entry is a comma-separated record.
        /// AutoImportListInvalid treats an entry with fewer than four parts as invalid.
        /// </summary>
        private static string autoImportFolderList = "";
        private static bool autoCloseTableManager = true;
        private static bool autoImportHelpShown = false;
        private static bool minimizeToSystemTray = false;
        private static bool autoRefreshReportsOnChange = true;
        private static bool insertStandardizedHandHistory = false;
        private static bool solidGraph = false;
        #endregion

        #region Properties
        /// <summary>
        /// Setters written like this one make a full disk write on every assignment, so setting
        /// several properties in a row rewrites the file once per property.
        /// </summary>
        public static string HandRangeSettings
        {
            get { return handRangeSettings; }
            set { handRangeSettings = value; UpdateConfigurationFile(); }
        }
        /// <summary>
        /// This setter only assigns the field. The value reaches the file the next time any saving
        /// setter, or UpdateConfigurationFile itself, runs. If nothing saves before exit, the
        /// change is lost.
        /// </summary>
        public static string PromptsShown
        {
            get { return promptsShown; }
            set { promptsShown = value; }
        }
        /// <summary>
        /// Like PromptsShown, this setter does not save. The value is persisted only by a later
        /// save triggered elsewhere.
        /// </summary>
        public static bool DailyCompiledStats
        {
            get { return dailyCompiledStats; }
            set { dailyCompiledStats = value; }
        }
        public static string MyDayStartsAt
        {
            get { return myDayStartsAt; }
            set { myDayStartsAt = value; }
        }
        public static string ReplayerSkinToUse
        {
            get { return replayerSkinToUse; }
            set { replayerSkinToUse = value; UpdateConfigurationFile(); }
        }
        public static bool GroupImportArchiveByDay
        {
            get { return groupImportArchiveByDay; }
            set { groupImportArchiveByDay = value; UpdateConfigurationFile(); }
        }
        public static string ReplayerSettings
        {
            get { return replayerSettings; }
            set { replayerSettings = value; UpdateConfigurationFile(); }
        }
        public static string HandsSectionFields
        {
            get { return handsSectionFields; }
            // Collapses an adjacent duplicate column before saving:
            // "A,ICMDifference,ICMDifference,B" becomes "A,ICMDifference,B". Replace makes one
            // left-to-right pass, so three adjacent copies come out as two.
            set { handsSectionFields = value.Replace("ICMDifference,ICMDifference", "ICMDifference"); UpdateConfigurationFile(); }
        }
        public static string HoldemManagerPosition
        {
            get { return holdemManagerPosition; }
            set { holdemManagerPosition = value; UpdateConfigurationFile(); }
        }
        public static string GraphShowdownWinnings
        {
            get { return graphShowdownWinnings; }
            set { graphShowdownWinnings = value; UpdateConfigurationFile(); }
        }
        public static string GraphNonShowdownWinnings
        {
            get { return graphNonShowdownWinnings; }
            set { graphNonShowdownWinnings = value; UpdateConfigurationFile(); }
        }
        public static string GraphAllInEV
        {
            get { return graphAllInEV; }
            set { graphAllInEV = value; UpdateConfigurationFile(); }
        }
        public static string GraphWinnings
        {
            get { return graphWinnings; }
            set { graphWinnings = value; UpdateConfigurationFile(); }
        }
        public static string GraphRakeback
        {
            get { return graphRakeback; }
            set { graphRakeback = value; UpdateConfigurationFile(); }
        }
        public static bool UseGraphicalCards
        {
            get { return useGraphicalCards; }
            set { useGraphicalCards = value; UpdateConfigurationFile(); }
        }
        public static bool CheckForUpdates
        {
            get { return checkForUpdates; }
            set { checkForUpdates = value; UpdateConfigurationFile(); }
        }
        public static bool ShowWinningRowColors
        {
            get { return showWinningRowColors; }
            set { showWinningRowColors = value; UpdateConfigurationFile(); }
        }
        /// <summary>
        /// This setter does not save, so a new value waits for the next file write.
        /// </summary>
        public static int ArchiveHandTime
        {
            get { return archiveHandTime; }
            set { archiveHandTime = value; }
        }
        /// <summary>
        /// This setter does not save. At startup a stored True triggers a yes/no prompt in
        /// ReadConfigurationFile.
        /// </summary>
        public static bool LogDatabaseCommands
        {
            get { return logDatabaseCommands; }
            set { logDatabaseCommands = value; }
        }
        public static string HeroPlayerIDs
        {
            get { return heroPlayerIDs; }
            set { heroPlayerIDs = value; UpdateConfigurationFile(); }
        }
        public static string PlayerNumberFilter
        {
            get { return playerNumberFilter; }
            set { playerNumberFilter = value; UpdateConfigurationFile(); }
        }
        public static string LastImportFolder
        {
            get { return lastImportFolder; }
            set { lastImportFolder = value; UpdateConfigurationFile(); }
        }
        public static string LastImportFileFolder
        {
            get { return lastImportFileFolder; }
            set { lastImportFileFolder = value; UpdateConfigurationFile(); }
        }
        public static string ConnectionString
        {
            get { return "DATABASE=" + currentDatabase + ";" + connectionString.Replace("localhost", "127.0.0.1"); }
            // Stores the raw text, so the DATABASE prefix is never written to the file and never
            // added twice.
            set { connectionString = value; UpdateConfigurationFile(); }
        }
        public static string ConnectionStringWithoutDB
        {
            // Returns the stored text with no DATABASE prefix and no localhost replacement.
            get { return connectionString; }
        }
        public static string DateRangeReport
        {
            get { return dateRangeReport; }
            set { dateRangeReport = value; UpdateConfigurationFile(); }
        }
        public static string DateRangePreflop
        {
            get { return dateRangePreflop; }
            set { dateRangePreflop = value; UpdateConfigurationFile(); }
        }
        public static string DateRangeHands
        {
            get { return dateRangeHands; }
            set { dateRangeHands = value; UpdateConfigurationFile(); }
        }
        public static string DateRangeGraphs
        {
            get { return dateRangeGraphs; }
            set { dateRangeGraphs = value; UpdateConfigurationFile(); }
        }
        public static string DateRangeSession
        {
            get { return dateRangeSession; }
            set { dateRangeSession = value; UpdateConfigurationFile(); }
        }
        public static string DateRangevsPlayer
        {
            get { return dateRangevsPlayer; }
            set { dateRangevsPlayer = value; UpdateConfigurationFile(); }
        }
        public static string DateRangeResults
        {
            get { return dateRangeResults; }
            set { dateRangeResults = value; UpdateConfigurationFile(); }
        }
        /// <summary>
        /// The reader maps 365 to 12, but this setter stores whatever it is given, including 365,
        /// until the next load.
        /// </summary>
        public static int HUDDateFilter
        {
            get { return hudDateFilter; }
            set { hudDateFilter = value; UpdateConfigurationFile(); }
        }
        /// <summary>
        /// These three setters only assign the field, so their values reach disk with the next save
        /// made by another property.
        /// </summary>
        public static int OngameDBDelay
        {
            get { return ongameDBDelay; }
            set { ongameDBDelay = value; }
        }
        public static int SelectedPokerGameIndex
        {
            get { return selectedPokerGameIndex; }
            set { selectedPokerGameIndex = value; }
        }
        public static string PlayerSummaryView
        {
            get { return playerSummaryView; }
            set { playerSummaryView = value; }
        }
        public static bool DisableHUDWhenNoHero
        {
            get { return disableHUDWhenNoHero; }
            set { disableHUDWhenNoHero = value; UpdateConfigurationFile(); }
        }
        public static bool LaunchHUDwithAutoImport
        {
            get { return launchHUDwithAutoImport; }
            set { launchHUDwithAutoImport = value; UpdateConfigurationFile(); }
        }
        public static string ObservedHandHistorySettings
        {
            get { return observedHandHistorySettings; }
            set { observedHandHistorySettings = value; UpdateConfigurationFile(); }
        }
        public static bool SaveObservedHandHistories
        {
            get { return saveObservedHandHistories; }
            set { saveObservedHandHistories = value; UpdateConfigurationFile(); }
        }
        /// <summary>
        /// Saved under the key "CurrentPlayerID", which has no underscore.
        /// </summary>
        public static int CurrentPlayer_ID
        {
            get { return currentPlayer_ID; }
            set { currentPlayer_ID = value; UpdateConfigurationFile(); }
        }
        public static string CurrentReportFilter
        {
            get { return currentReportFilter; }
            // The order matters. The field is set first, then the value may be copied to the other
            // six tabs, and only then is the file written, so the file holds every filter already
            // synced. If the write came before the copy, the other tabs' new values would reach
            // disk only with a later save.
            set { currentReportFilter = value; CheckForUpdateAllFilters(value); UpdateConfigurationFile(); } 
        }
        public static string CurrentSessionFilter
        {
            get { return currentSessionFilter; }
            set { currentSessionFilter = value; CheckForUpdateAllFilters(value); UpdateConfigurationFile(); }
        }
        public static string CurrentHandsFilter
        {
            get { return currentHandsFilter; }
            set { currentHandsFilter = value; CheckForUpdateAllFilters(value); UpdateConfigurationFile(); }
        }
        public static string CurrentGraphsFilter
        {
            get { return currentGraphsFilter; }
            set { currentGraphsFilter = value; CheckForUpdateAllFilters(value); UpdateConfigurationFile(); }
        }
        public static string CurrentVsPlayerFilter
        {
            get { return currentVsPlayerFilter; }
            set { currentVsPlayerFilter = value; CheckForUpdateAllFilters(value); UpdateConfigurationFile(); }
        }
        public static string CurrentPreflopFilter
        {
            get { return currentPreflopFilter; }
            set { currentPreflopFilter = value; CheckForUpdateAllFilters(value); UpdateConfigurationFile(); }
        }
        public static string CurrentResultsFilter
        {
            get { return currentResultsFilter; }
            set { currentResultsFilter = value; CheckForUpdateAllFilters(value); UpdateConfigurationFile(); }
        }

        /// <summary>
        /// Reads the flag through its property, which returns the same field. With the flag on,
        /// setting CurrentHandsFilter to X leaves all seven filter fields equal to X. With the flag
        /// off, this does nothing and only the caller's own field changes.
        /// </summary>
        private static void CheckForUpdateAllFilters(string value)
        {
            if (AutoApplyFilterChangesToAllTabs)
            {
                currentGraphsFilter = value;
                currentReportFilter = value;
                currentHandsFilter = value;
                currentSessionFilter = value;
                currentPreflopFilter = value;
                currentVsPlayerFilter = value;
                currentResultsFilter = value;
            }
        }
        public static bool HUDIncludeOtherLimits
        {
            get { return hudIncludeOtherLimits; }
            set { hudIncludeOtherLimits = value; UpdateConfigurationFile(); }
        }

        /// <summary>
        /// Turning this flag on does not itself sync the filters. They become equal only when one
        /// of the filter properties is next set.
        /// </summary>
        public static bool AutoApplyFilterChangesToAllTabs
        {
            get { return autoApplyFilterChangesToAllTabs; }
            set { autoApplyFilterChangesToAllTabs = value; UpdateConfigurationFile(); }
        }
        public static int SessionTimeoutDuration
        {
            get { return sessionTimeoutDuration; }
            set { sessionTimeoutDuration = value; UpdateConfigurationFile(); }
        }
        public static string LastReport
        {
            get { return lastReport; }
            set { lastReport = value; UpdateConfigurationFile(); }
        }
        public static int AutoImportTimerDuration
        {
            get { return autoImportTimerDuration; }
            set { autoImportTimerDuration = value; UpdateConfigurationFile(); }
        }
        public static int AutoRefreshCurrentTabDuration
        {
            get { return autoRefreshCurrentTabDuration; }
            set { autoRefreshCurrentTabDuration = value; UpdateConfigurationFile(); }
        }
        /// <summary>
        /// The ConnectionString getter reads this on every call, so changing the database changes
        /// the connection string at once, without touching connectionString.
        /// </summary>
        public static string CurrentDatabase
        {
            get { return currentDatabase; }
            set { currentDatabase = value; UpdateConfigurationFile(); }
        }
        public static string LastArchiveFolder
        {
            get { return lastArchiveFolder; }
            set { lastArchiveFolder = value; UpdateConfigurationFile(); }
        }
        /// <summary>
        /// Expects "\r\n" between entries. AutoImportFolderAsList splits only on that sequence.
        /// </summary>
        public static string AutoImportFolderList
        {
            get { return autoImportFolderList; }
            set { autoImportFolderList = value; UpdateConfigurationFile(); }
        }
        public static bool AutoCloseTableManager
        {
            get { return autoCloseTableManager; }
            set { autoCloseTableManager = value; UpdateConfigurationFile(); }
        }
        public static bool AutoImportHelpShown
        {
            get { return autoImportHelpShown; }
            set { autoImportHelpShown = value; UpdateConfigurationFile(); }
        }
        public static bool MinimizeToSystemTray
        {
            get { return minimizeToSystemTray; }
            set { minimizeToSystemTray = value; UpdateConfigurationFile(); }
        }
        public static bool AutoRefreshReportsOnChange
        {
            get { return autoRefreshReportsOnChange; }
            set { autoRefreshReportsOnChange = value; UpdateConfigurationFile(); }
        }
        public static bool InsertStandardizedHandHistory
        {
            get { return insertStandardizedHandHistory; }
            set { insertStandardizedHandHistory = value; UpdateConfigurationFile(); }
        }
        public static bool SolidGraph
        {
            get { return solidGraph; }
            set { solidGraph = value; UpdateConfigurationFile(); }
        }

        #endregion

        #region CommonFunctions

        /// <summary>
        /// Builds a new list on every access, so changing the returned list never affects the
        /// stored setting. "A\r\n\r\nB\r\n" gives ["A", "B"] because RemoveEmptyEntries drops the
        /// empty pieces. Lines separated by "\n" alone are not split and stay as one entry.
        /// </summary>
        public static List<string> AutoImportFolderAsList
        {
            get
            {
                List<string> autoImportList = new List<string>();
                foreach (var importInfo in autoImportFolderList.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                { 
                    autoImportList.Add(importInfo);
                }
                return autoImportList;
            }
        }

        /// <summary>
        /// Returns true once settings have been loaded, either from the existing file or from the
        /// default file written after a failed read. It returns false when the file is missing or
        /// when the default file also fails to load.
        /// </summary>
        public static bool InitializeConfiguration()
        {
            // If the first read finds the file corrupt, the catch block backs it up and writes the
            // default file, so this second read loads those defaults. If the file is missing, no
            // file is created and there is nothing to read again.
            bool success = ReadConfigurationFile();

            if (success)
                return true;

            // The && short-circuits. When the file is missing, ReadConfigurationFile is not called
            // a second time, so its "could not find" message appears only once.
            success = File.Exists(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.Config") && ReadConfigurationFile();

            if (success)
                return true;

            // A false result leaves every field at its initializer, or at whatever values a failed
            // read managed to assign before it stopped.
            return false;
        }

        /// <summary>
        /// XmlDocument decodes these entities when InnerText is read, so escaped text round-trips.
        /// For example, a&lt;b &amp; 'c' is written as a&amp;lt;b &amp;amp; &amp;apos;c&amp;apos;
        /// and read back as the original. A null argument throws NullReferenceException, so a
        /// string setting set to null makes every later save throw.
        /// </summary>
        private static string XMLify(string text)
        {
            // '&' must be replaced first. Otherwise the '&' inside the entities added afterwards
            // would be escaped again; for example "<" would become "&amp;lt;". '>' is left as is,
            // since it is legal in element text.
            return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace("'", "&apos;").Replace("\"", "&quot;");
        }

        /// <summary>
        /// Rebuilds the whole file from the current fields and overwrites it, so whatever is in
        /// memory replaces what is on disk. Each key string must match the key
        /// ReadConfigurationFile compares against. Renaming a key on only one side makes that
        /// setting silently return to its default on the next start.
        /// </summary>
        public static void UpdateConfigurationFile()
        {
            StringBuilder fileText = new StringBuilder();
            // The declaration says utf-8, which matches File.WriteAllText's default encoding when
            // none is given.
            fileText.Append("<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n");
            fileText.Append("<configuration>\r\n");
            // Writes the raw connectionString field, not the ConnectionString getter's output,
            // because the reader loads this value straight back into the field.
            fileText.Append("<setting name=\"ConnectionString\">" + XMLify(connectionString) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentDatabase\">" + XMLify(currentDatabase) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentReportFilter\">" + XMLify(currentReportFilter) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentSessionFilter\">" + XMLify(currentSessionFilter) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentHandsFilter\">" + XMLify(currentHandsFilter) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentGraphsFilter\">" + XMLify(currentGraphsFilter) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentVsPlayerFilter\">" + XMLify(currentVsPlayerFilter) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentPreflopFilter\">" + XMLify(currentPreflopFilter) + "</setting>\r\n");
            fileText.Append("<setting name=\"CurrentResultsFilter\">" + XMLify(currentResultsFilter) + "</setting>\r\n");
            // Integers and bools are written with ToString and are not escaped. Bools become
            // "True" or "False", which bool.Parse reads back.
            fileText.Append("<setting name=\"CurrentPlayerID\">" + currentPlayer_ID.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"DateRangeReport\">" + XMLify(dateRangeReport) + "</setting>\r\n");
            fileText.Append("<setting name=\"DateRangeHands\">" + XMLify(dateRangeHands) + "</setting>\r\n");
            fileText.Append("<setting name=\"DateRangeGraphs\">" + XMLify(dateRangeGraphs) + "</setting>\r\n");
            fileText.Append("<setting name=\"DateRangePreflop\">" + XMLify(dateRangePreflop) + "</setting>\r\n");
            fileText.Append("<setting name=\"DateRangeSession\">" + XMLify(dateRangeSession) + "</setting>\r\n");
            fileText.Append("<setting name=\"DateRangevsPlayer\">" + XMLify(dateRangevsPlayer) + "</setting>\r\n");
            fileText.Append("<setting name=\"DateRangeResults\">" + XMLify(dateRangeResults) + "</setting>\r\n");
            fileText.Append("<setting name=\"LastReport\">" + XMLify(lastReport) + "</setting>\r\n");
            fileText.Append("<setting name=\"AutoImportFolderList\">" + XMLify(autoImportFolderList) + "</setting>\r\n");
            fileText.Append("<setting name=\"LastArchiveFolder\">" + XMLify(lastArchiveFolder) + "</setting>\r\n");
            fileText.Append("<setting name=\"LastImportFolder\">" + XMLify(lastImportFolder) + "</setting>\r\n");
            fileText.Append("<setting name=\"LastImportFileFolder\">" + XMLify(lastImportFileFolder) + "</setting>\r\n");
            // Bool settings written here are read back with bool.Parse. A hand edit to anything
            // other than true or false, in any letter case, makes the next load fail and restore
            // defaults.
            fileText.Append("<setting name=\"MinimizeToSystemTray\">" + minimizeToSystemTray.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"PlayerNumberFilter\">" + XMLify(playerNumberFilter) + "</setting>\r\n");
            fileText.Append("<setting name=\"InsertStandardizedHandHistory\">" + insertStandardizedHandHistory.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"SaveObservedHandHistories\">" + saveObservedHandHistories.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"ObservedHandHistorySettings\">" + XMLify(observedHandHistorySettings) + "</setting>\r\n");
            fileText.Append("<setting name=\"AutoApplyFilterChangesToAllTabs\">" + autoApplyFilterChangesToAllTabs.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"AutoImportHelpShown\">" + autoImportHelpShown.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"AutoImportTimerDuration\">" + autoImportTimerDuration.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"HUDDateFilter\">" + hudDateFilter.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"GroupImportArchiveByDay\">" + groupImportArchiveByDay.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"SessionTimeoutDuration\">" + sessionTimeoutDuration.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"HUDIncludeOtherLimits\">" + hudIncludeOtherLimits.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"LaunchHUDWithAutoImport\">" + launchHUDwithAutoImport.ToString() + "</setting>\r\n");
            // The key "DisableHUDStatsWhenNoHero" differs from the field and property names. The
            // reader matches this exact spelling.
            fileText.Append("<setting name=\"DisableHUDStatsWhenNoHero\">" + disableHUDWhenNoHero.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"HeroPlayerIDs\">" + XMLify(heroPlayerIDs) + "</setting>\r\n");
            fileText.Append("<setting name=\"GraphShowdownWinnings\">" + XMLify(graphShowdownWinnings) + "</setting>\r\n");
            fileText.Append("<setting name=\"GraphWinnings\">" + XMLify(graphWinnings) + "</setting>\r\n");
            // String concatenation calls ToString implicitly, so this writes "True" or "False"
            // like the other bool lines.
            fileText.Append("<setting name=\"UseGraphicalCards\">" + useGraphicalCards + "</setting>\r\n");
            // The key is spelled "GraphAllInEv" with a lower-case v, and the reader uses the same
            // spelling.
            fileText.Append("<setting name=\"GraphAllInEv\">" + XMLify(graphAllInEV) + "</setting>\r\n");
            fileText.Append("<setting name=\"GraphNonShowdownWinnings\">" + XMLify(graphNonShowdownWinnings) + "</setting>\r\n");
            fileText.Append("<setting name=\"GraphRakeback\">" + XMLify(graphRakeback) + "</setting>\r\n");
            fileText.Append("<setting name=\"AutoRefreshCurrentTabDuration\">" + autoRefreshCurrentTabDuration.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"AutoCloseTableManager\">" + autoCloseTableManager.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"AutoRefreshReportsOnChange\">" + autoRefreshReportsOnChange.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"LogDatabaseCommands\">" + logDatabaseCommands.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"SolidGraph\">" + solidGraph.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"ShowWinningRowColors\">" + showWinningRowColors.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"CheckForUpdates\">" + checkForUpdates.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"PlayerSummaryView\">" + XMLify(playerSummaryView) + "</setting>\r\n");
            fileText.Append("<setting name=\"HoldemManagerPosition\">" + XMLify(holdemManagerPosition) + "</setting>\r\n");
            fileText.Append("<setting name=\"OngameDBDelay\">" + ongameDBDelay.ToString() + "</setting>\r\n");
            // HandsSectionFields is written before PromptsShown. Because the reader works in
            // document order, columns appended during the PromptsShown migration are not
            // overwritten by this value on reload.
            fileText.Append("<setting name=\"HandsSectionFields\">" + XMLify(handsSectionFields) + "</setting>\r\n");
            fileText.Append("<setting name=\"ReplayerSettings\">" + XMLify(replayerSettings) + "</setting>\r\n");
            fileText.Append("<setting name=\"ReplayerSkinToUse\">" + XMLify(replayerSkinToUse) + "</setting>\r\n");
            fileText.Append("<setting name=\"MyDayStartsAt\">" + XMLify(myDayStartsAt) + "</setting>\r\n");
            fileText.Append("<setting name=\"HandRangeSettings\">" + XMLify(handRangeSettings) + "</setting>\r\n");
            fileText.Append("<setting name=\"DailyCompiledStats\">" + dailyCompiledStats.ToString() + "</setting>\r\n");
            fileText.Append("<setting name=\"PromptsShown\">" + XMLify(promptsShown) + "</setting>\r\n");
            fileText.Append("<setting name=\"ArchiveHandTime\">" + archiveHandTime.ToString() + "</setting>\r\n");
            // The key "SelectedPokerGameTypeIndex" differs from the field name, and the reader
            // matches it.
            fileText.Append("<setting name=\"SelectedPokerGameTypeIndex\">" + selectedPokerGameIndex.ToString() + "</setting>\r\n");
            fileText.Append("</configuration>\r\n");
            // File.WriteAllText throws if the Config folder is missing or the file cannot be
            // written. Nothing here catches that, so the exception reaches the property setter's
            // caller after the field has already changed in memory.
            File.WriteAllText(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.Config", fileText.ToString());
        }

        /// <summary>
        /// Writes a minimal file holding only some keys. On the reread, keys absent from it keep
        /// their current in-memory values. Those are the initializers, or values that the failed
        /// read assigned before it hit the bad entry.
        /// </summary>
        private static void CreateDefaultConfigurationFile()
        {
            string strSampleConfig = "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n" +
                "<configuration>\r\n" +
                "<setting name=\"ConnectionString\"></setting>\r\n" +
                "<setting name=\"CurrentDatabase\"></setting>\r\n" +
                "<setting name=\"CurrentReportFilter\">IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True</setting>\r\n" +
                "<setting name=\"CurrentSessionFilter\">IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True</setting>\r\n" +
                "<setting name=\"CurrentHandsFilter\">IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True</setting>\r\n" +
                "<setting name=\"CurrentGraphsFilter\">IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True</setting>\r\n" +
                "<setting name=\"CurrentVsPlayerFilter\">IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True</setting>\r\n" +
                "<setting name=\"CurrentPreflopFilter\">IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True</setting>\r\n" +
                "<setting name=\"CurrentPlayerID\">0</setting>\r\n" +
                "<setting name=\"DateRangeReport\">AllHands</setting>\r\n" +
                "<setting name=\"DateRangeHands\">AllHands</setting>\r\n" +
                "<setting name=\"DateRangeGraphs\">AllHands</setting>\r\n" +
                "<setting name=\"DateRangePreflop\">AllHands</setting>\r\n" +
                "<setting name=\"DateRangeSession\">AllHands</setting>\r\n" +
                "<setting name=\"DateRangevsPlayer\">AllHands</setting>\r\n" +
                "<setting name=\"LastReport\"></setting>\r\n" +
                "<setting name=\"AutoImportFolderList\">\r\n" +
                "</setting>\r\n" +
                "<setting name=\"LastArchiveFolder\"></setting>\r\n" +
                "<setting name=\"MinimizeToSystemTray\">False</setting>\r\n" +
                "<setting name=\"InsertStandardizedHandHistory\">False</setting>\r\n" +
                "<setting name=\"AutoImportHelpShown\">False</setting>\r\n" +
                "<setting name=\"AutoImportTimerDuration\">5</setting>\r\n" +
                "<setting name=\"AutoRefreshCurrentTabDuration\">0</setting>\r\n" +
                "<setting name=\"AutoRefreshReportsOnChange\">True</setting>\r\n" +
                "<setting name=\"SolidGraph\">False</setting>\r\n</configuration>";

            // Runs only after the catch block in ReadConfigurationFile has moved the old file
            // away, so this creates a fresh file at the original path.
            File.WriteAllText(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.Config", strSampleConfig);
        }

        /// <summary>
        /// Returns true only when the file loads and every matched entry parses. Unknown keys are
        /// skipped, and missing keys leave their fields unchanged. It can show modal message boxes
        /// and waits for the user before it returns.
        /// </summary>
        private static bool ReadConfigurationFile()
        {
            // Make sure it exists.
            if (!File.Exists(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.Config"))
            {
                MessageBoxEx.Show("Could not find the Config\\HoldemManager.Config file.  Make sure you are running Holdem Manager from the correct directory.", "Holdem Manager", MessageBoxButtons.OK);
                return false;
            }

            XmlDocument configFile = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            configFile.XmlResolver = null;
            try
            {
                configFile.Load(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.Config");

                // "//setting" finds setting elements at any depth, in document order. If a key
                // appears twice, the later element's value wins.
                XmlNodeList settingList = configFile.SelectNodes("//setting");
                foreach (XmlNode setting in settingList)
                {
                    // An element with no name attribute makes Attributes["name"] null. The
                    // resulting exception goes to the catch block, which backs up the file and
                    // restores defaults.
                    string key = setting.Attributes["name"].Value;
                    if (key == "ConnectionString")
                    {
                        connectionString = setting.InnerText;
                    }
                    else if (key == "CurrentDatabase")
                    {
                        currentDatabase = setting.InnerText;
                    }
                    else if (key == "CurrentFilter")
                    {
                        //support for old db configs
                        String filter = setting.InnerText;
                        // This is the legacy single filter key. An empty value becomes the
                        // standard default, and then one value is copied to all seven tabs.
                        // Per-tab keys that appear later in the file override it, because entries
                        // are handled in order.
                        if (filter == "")
                        {
                            filter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        currentReportFilter = filter;
                        currentVsPlayerFilter = filter;
                        currentSessionFilter = filter;
                        currentHandsFilter = filter;
                        currentGraphsFilter = filter;
                        currentPreflopFilter = filter;
                        currentResultsFilter = filter;
                    }
                    else if (key == "CurrentReportFilter")
                    {
                        // Each per-tab filter key treats an empty element as "use the default"
                        // rather than storing an empty filter. A stored value is kept exactly as
                        // read.
                        if (setting.InnerText == "")
                        {
                            currentReportFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        else
                        {
                            currentReportFilter = setting.InnerText;
                        }
                    }
                    else if (key == "CurrentHandsFilter")
                    {
                        if (setting.InnerText == "")
                        {
                            currentHandsFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        else
                        {
                            currentHandsFilter = setting.InnerText;
                        }
                    }
                    else if (key == "CurrentSessionFilter")
                    {
                        if (setting.InnerText == "")
                        {
                            currentSessionFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        else
                        {
                            currentSessionFilter = setting.InnerText;
                        }
                    }
                    else if (key == "CurrentGraphsFilter")
                    {
                        if (setting.InnerText == "")
                        {
                            currentGraphsFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        else
                        {
                            currentGraphsFilter = setting.InnerText;
                        }
                    }
                    else if (key == "CurrentVsPlayerFilter")
                    {
                        if (setting.InnerText == "")
                        {
                            currentVsPlayerFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        else
                        {
                            currentVsPlayerFilter = setting.InnerText;
                        }
                    }
                    else if (key == "CurrentPreflopFilter")
                    {
                        if (setting.InnerText == "")
                        {
                            currentPreflopFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        else
                        {
                            currentPreflopFilter = setting.InnerText;
                        }
                    }
                    else if (key == "CurrentResultsFilter")
                    {
                        if (setting.InnerText == "")
                        {
                            currentResultsFilter = "IsTourney,IsTourney,EqualTo,false,True\r\nPokerGameType,PokerGameType,In,0~1~2,True";
                        }
                        else
                        {
                            currentResultsFilter = setting.InnerText;
                        }
                    }
                    else if (key == "CurrentPlayerID")
                    {
                        // The local catch means a bad player ID, for example "abc", only resets
                        // this field to 0. It does not trigger the backup and restore of the whole
                        // file.
                        try { currentPlayer_ID = int.Parse(setting.InnerText); }
                        catch { currentPlayer_ID = 0; }
                    }
                    else if (key == "ArchiveHandTime")
                    {
                        // The same local fallback as CurrentPlayerID: a non-numeric value gives
                        // 15, and the rest of the file still loads.
                        try { archiveHandTime = int.Parse(setting.InnerText); }
                        catch { archiveHandTime = 15; }
                    }
                    else if (key == "DateRange")
                    {
                        // The legacy DateRange key copies one value into six date-range fields.
                        // Later per-tab DateRange keys in the file override it.
                        dateRangeReport = setting.InnerText;
                        dateRangeGraphs = setting.InnerText;
                        dateRangeHands = setting.InnerText;
                        dateRangeSession = setting.InnerText;
                        dateRangevsPlayer = setting.InnerText;
                        dateRangePreflop = setting.InnerText;
                    }
                    else if (key == "DateRangeReport")
                    {
                        dateRangeReport = setting.InnerText;
                    }
                    else if (key == "DateRangeSession")
                    {
                        dateRangeSession = setting.InnerText;
                    }
                    else if (key == "DateRangePreflop")
                    {
                        dateRangePreflop = setting.InnerText;
                    }
                    else if (key == "DateRangeHands")
                    {
                        dateRangeHands = setting.InnerText;
                    }
                    else if (key == "DateRangeGraphs")
                    {
                        dateRangeGraphs = setting.InnerText;
                    }
                    else if (key == "DateRangevsPlayer")
                    {
                        dateRangevsPlayer = setting.InnerText;
                    }
                    else if (key == "DateRangeResults")
                    {
                        dateRangeResults = setting.InnerText;
                    }
                    else if (key == "HoldemManagerPosition")
                    {
                        holdemManagerPosition = setting.InnerText;
                    }
                    else if (key == "MyDayStartsAt")
                    {
                        myDayStartsAt = setting.InnerText;
                    }
                    else if (key == "ReplayerSettings")
                    {
                        replayerSettings = setting.InnerText;
                    }
                    else if (key == "ReplayerSkinToUse")
                    {
                        replayerSkinToUse = setting.InnerText;
                    }
                    else if (key == "HandRangeSettings")
                    {
                        handRangeSettings = setting.InnerText;
                    }
                    else if (key == "PromptsShown")
                    {
                        promptsShown = setting.InnerText;
                        // If the marker is missing, it is appended and the winner columns are
                        // added, so this happens at most once per file. Example: PromptsShown ""
                        // becomes "WinnerDetailsInHands," and the columns get
                        // ",WinnerName,WinnerCards,WinnerWon". Both changes stay in memory until
                        // the next save writes them to disk.
                        if (!promptsShown.Contains("WinnerDetailsInHands"))
                        {
                            promptsShown += "WinnerDetailsInHands,";
                            // This relies on HandsSectionFields having been read earlier in the
                            // file. If it came later, its stored value would replace the appended
                            // columns. An empty column list is left empty.
                            if (handsSectionFields != "")
                                handsSectionFields += ",WinnerName,WinnerCards,WinnerWon";
                        }
                    }
                    else if (key == "AutoImportFolderList")
                    {
                        autoImportFolderList = setting.InnerText;
                    }
                    else if (key == "LastArchiveFolder")
                    {
                        lastArchiveFolder = setting.InnerText;
                    }
                    else if (key == "LastImportFolder")
                    {
                        lastImportFolder = setting.InnerText;
                    }
                    else if (key == "LastImportFileFolder")
                    {
                        lastImportFileFolder = setting.InnerText;
                    }
                    else if (key == "PlayerNumberFilter")
                    {
                        playerNumberFilter = setting.InnerText;
                    }
                    else if (key == "HeroPlayerIDs")
                    {
                        heroPlayerIDs = setting.InnerText;
                    }
                    else if (key == "AutoApplyFilterChangesToAllTabs")
                    {
                        // bool.Parse accepts "True" or "False" in any letter case, with
                        // surrounding whitespace. Anything else, such as "1" or an empty element,
                        // throws and sends the whole read into the catch block.
                        autoApplyFilterChangesToAllTabs = bool.Parse(setting.InnerText);
                    }
                    else if (key == "GroupImportArchiveByDay")
                    {
                        groupImportArchiveByDay = bool.Parse(setting.InnerText);
                    }
                    else if (key == "AutoImportTimerDuration")
                    {
                        // int.Parse throws on empty, non-numeric or out-of-range text. Unlike
                        // CurrentPlayerID, there is no local fallback, so one bad number restores
                        // the default file.
                        autoImportTimerDuration = int.Parse(setting.InnerText);
                    }
                    else if (key == "HUDDateFilter")
                    {
                        hudDateFilter = int.Parse(setting.InnerText);
                        // A stored 365 is loaded as 12. Every other integer is kept as it is.
                        if (hudDateFilter == 365)
                            hudDateFilter = 12;
                    }
                    else if (key == "OngameDBDelay")
                    {
                        ongameDBDelay = int.Parse(setting.InnerText);
                    }
                    else if (key == "SelectedPokerGameTypeIndex")
                    {
                        selectedPokerGameIndex = int.Parse(setting.InnerText);
                    }
                    else if (key == "HUDIncludeOtherLimits")
                    {
                        hudIncludeOtherLimits = bool.Parse(setting.InnerText);
                    }
                    else if (key == "SessionTimeoutDuration")
                    {
                        sessionTimeoutDuration = int.Parse(setting.InnerText);
                    }
                    else if (key == "AutoRefreshCurrentTabDuration")
                    {
                        autoRefreshCurrentTabDuration = int.Parse(setting.InnerText);
                    }
                    else if (key == "AutoRefreshReportsOnChange")
                    {
                        autoRefreshReportsOnChange = bool.Parse(setting.InnerText);
                    }
                    else if (key == "DailyCompiledStats")
                    {
                        dailyCompiledStats = bool.Parse(setting.InnerText);
                    }
                    else if (key == "DisableHUDStatsWhenNoHero")
                    {
                        disableHUDWhenNoHero = bool.Parse(setting.InnerText);
                    }
                    else if (key == "ShowWinningRowColors")
                    {
                        showWinningRowColors = bool.Parse(setting.InnerText);
                    }
                    else if (key == "LaunchHUDWithAutoImport")
                    {
                        launchHUDwithAutoImport = bool.Parse(setting.InnerText);
                    }
                    else if (key == "SaveObservedHandHistories")
                    {
                        saveObservedHandHistories = bool.Parse(setting.InnerText);
                    }
                    else if (key == "ObservedHandHistorySettings")
                    {
                        observedHandHistorySettings = setting.InnerText;
                    }
                    else if (key == "LastReport")
                    {
                        lastReport = setting.InnerText;
                    }
                    else if (key == "HandsSectionFields")
                    {
                        // The same ICMDifference de-duplication as the property, without its save.
                        handsSectionFields = setting.InnerText.Replace("ICMDifference,ICMDifference", "ICMDifference");
                    }
                    else if (key == "PlayerSummaryView")
                    {
                        playerSummaryView = setting.InnerText;
                    }
                    else if (key == "MinimizeToSystemTray")
                    {
                        minimizeToSystemTray = bool.Parse(setting.InnerText);
                    }
                    else if (key == "SolidGraph")
                    {
                        solidGraph = bool.Parse(setting.InnerText);
                    }
                    else if (key == "AutoImportHelpShown")
                    {
                        autoImportHelpShown = bool.Parse(setting.InnerText);
                    }
                    else if (key == "LogDatabaseCommands")
                    {
                        logDatabaseCommands = bool.Parse(setting.InnerText);
                        // Answering Yes turns logging off only in memory. The file keeps True
                        // until some later save, so the question repeats at the next start if
                        // nothing is saved in between.
                        if (logDatabaseCommands == true)
                        {
                            DialogResult dialogResult = MessageBoxEx.Show("You currently have database logging turned on.  This is only meant for diagnostics and could cause poor performance.  Would you like to turn this off now?", "Holdem Manager", MessageBoxButtons.YesNo);
                            if (dialogResult == DialogResult.Yes)
                            {
                                logDatabaseCommands = false;
                            }
                        }
                    }
                    else if (key == "CheckForUpdates")
                    {
                        checkForUpdates = bool.Parse(setting.InnerText);
                    }
                    else if (key == "UseGraphicalCards")
                    {
                        useGraphicalCards = bool.Parse(setting.InnerText);
                    }
                    else if (key == "AutoCloseTableManager")
                    {
                        autoCloseTableManager = bool.Parse(setting.InnerText);
                    }
                    else if (key == "InsertStandardizedHandHistory")
                    {
                        insertStandardizedHandHistory = bool.Parse(setting.InnerText);
                    }
                    else if (key == "GraphShowdownWinnings")
                    {
                        graphShowdownWinnings = setting.InnerText;
                    }
                    else if (key == "GraphNonShowdownWinnings")
                    {
                        graphNonShowdownWinnings = setting.InnerText;
                    }
                    else if (key == "GraphWinnings")
                    {
                        graphWinnings = setting.InnerText;
                    }
                    else if (key == "GraphAllInEv")
                    {
                        graphAllInEV = setting.InnerText;
                    }
                    else if (key == "GraphRakeback")
                    {
                        graphRakeback = setting.InnerText;
                    }
                }
            }
            catch (Exception ex)
            {
                configFile = null; // Likely corrupt, nuke it.
                // The message is shown before any file is moved, so the backup and reset happen
                // after the user dismisses the dialog.
                MessageBoxEx.Show("An error occurred while reading the config//HoldemManager.config file: " + ex.Message + "\r\n\r\nHoldem Manager will now backup the old config file and create a new one for you.", "Holdem Manager", MessageBoxButtons.OK);
                // Any earlier backup is deleted because File.Move throws when the destination
                // already exists. Only one backup is kept.
                if (File.Exists(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.ConfigBAK"))
                    File.Delete(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.ConfigBAK");
                // Moving the file frees the original path for the default file and keeps the
                // unreadable content for inspection.
                File.Move(CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.Config", CommonFunctions.ApplicationPath() + "\\Config\\HoldemManager.ConfigBAK");
                // Fields assigned before the failing entry keep their read values. The reread in
                // InitializeConfiguration overwrites only the keys the default file contains.
                CreateDefaultConfigurationFile();
                // Returning false here is what makes InitializeConfiguration read the newly
                // written default file.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true when any auto-import entry has fewer than four comma-separated parts. For
        /// example, "C:\HH,True" splits into 2 parts and counts as invalid, while "C:\HH,a,b,c" has
        /// 4 parts and passes.
        /// </summary>
        private static bool AutoImportListInvalid()
        { 
            // An empty list has no entries to check, so it counts as valid.
            if (autoImportFolderList == "")
            {
                return false;
            }
            List<string> importList = AutoImportFolderAsList;
            foreach (var importInfo in importList)
            {
                string[] dir_info = importInfo.Split(',');
                // Returns at the first short entry without checking the rest. A comma inside a
                // folder path adds a part and can let a short record pass.
                if (dir_info.Length < 4)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion
    }
}
