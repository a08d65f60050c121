// Stand-in for the main program's hand-history parsers (one per poker site), which belong to
// the host and are not rebuilt here. The standardized text is the hand's own text with each
// line trimmed, blank lines dropped and the lines joined with "\r\n"; the site id is not used.
using System;
using System.Linq;

namespace HoldemManager
{
    public static class HandHistoryParser
    {
        public static string GetStandardizedHandHistory(int SiteID, string HandHistory)
        {
            return string.Join("\r\n", HandHistory.Split('\n').Select(line => line.Trim()).Where(line => line != ""));
        }
    }
}
