/*
 * Holds one paired line of a code comparison and decides, under the user's comparison settings,
 * whether two line texts count as equal.
 */
using System;

namespace CompareTool.Diff
{
    public class DiffCodeLine
    {
        public string Line1 { get; private set; }
        public string Line2 { get; private set; }
        public DiffCommon.DiffTypeEnum DiffType { get; private set; }

        public DiffCodeLine(string line1, string line2, DiffCommon.DiffTypeEnum diffType)
        {
            this.Line1 = line1;
            this.Line2 = line2;
            this.DiffType = diffType;
        }

        public static bool IsEqualsLine(string? line1, string? line2)
        {
            string s1 = line1 ?? "";
            string s2 = line2 ?? "";
            // 比較オプションを反映する
            if (Properties.Settings.Default.CodeIgnoreSpaces)
            {
                // Tabs and ideographic spaces become ASCII spaces, then all spaces are removed, so
                // "a = b" and "a=b" compare equal.
                s1 = s1.Replace('\t', ' ').Replace('\u3000', ' ').Replace(" ", "");
                s2 = s2.Replace('\t', ' ').Replace('\u3000', ' ').Replace(" ", "");
            }

            // Both settings are read on each call, so a changed option affects only comparisons
            // made afterwards.
            return Properties.Settings.Default.CodeIgnoreCase
                ? s1.Equals(s2, StringComparison.OrdinalIgnoreCase)
                : s1.Equals(s2, StringComparison.Ordinal);
        }
    }
}
