// Stand-in for the Persian text plug-in (not the plug-in): gives each Arabic-script letter its
// isolated, initial, medial or final presentation form by its neighbours, then reverses each line
// for the engine's left-to-right Text, keeping runs of digits and Latin letters in their order.
using System.Collections.Generic;
using System.Text;

public static class Fa
{
    // Arabic letters U+0621-U+063A and U+0641-U+064A: how many forms each has in Presentation
    // Forms-B, in code order from U+FE80 (1: never joins, 2: joins the letter before only, 4: both).
    const string ArabicForms = "122224242444442222444444444444444224";
    // Persian letters in Presentation Forms-A: letter, isolated form, number of forms.
    static readonly Dictionary<char, (int isolated, int forms)> letters = new Dictionary<char, (int, int)>
    {
        ['\u067E'] = (0xFB56, 4), ['\u0686'] = (0xFB7A, 4), ['\u0698'] = (0xFB8A, 2),
        ['\u06A9'] = (0xFB8E, 4), ['\u06AF'] = (0xFB92, 4), ['\u06CC'] = (0xFBFC, 4),
    };

    static Fa()
    {
        int code = 0xFE80, index = 0;
        for (char c = '\u0621'; c <= '\u064A'; c++)
        {
            if (c > '\u063A' && c < '\u0641')
                continue;
            int forms = ArabicForms[index++] - '0';
            letters[c] = (code, forms);
            code += forms;
        }
    }

    static int Forms(char c) => letters.TryGetValue(c, out var letter) ? letter.forms : 0;

    public static string faConvert(this string text)
    {
        string[] lines = text.Split('\n');
        for (int i = 0; i < lines.Length; i++)
            lines[i] = Reverse(Shape(lines[i]));
        return string.Join("\n", lines);
    }

    static string Shape(string line)
    {
        StringBuilder shaped = new StringBuilder(line);
        for (int i = 0; i < line.Length; i++)
        {
            if (!letters.TryGetValue(line[i], out var letter))
                continue;
            bool joinsBefore = letter.forms > 1 && i > 0 && Forms(line[i - 1]) == 4;
            bool joinsAfter = letter.forms == 4 && i + 1 < line.Length && Forms(line[i + 1]) > 1;
            int form = joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
            shaped[i] = (char)(letter.isolated + form);
        }
        return shaped.ToString();
    }

    static bool KeepsOrder(char c) => c < 128 && char.IsLetterOrDigit(c) || c >= '\u06F0' && c <= '\u06F9';

    static string Reverse(string line)
    {
        List<string> runs = new List<string>();
        for (int i = 0; i < line.Length; i++)
        {
            int end = i;
            if (KeepsOrder(line[i]))
                while (end + 1 < line.Length && (KeepsOrder(line[end + 1])
                    || ".,:/-".IndexOf(line[end + 1]) >= 0 && end + 2 < line.Length && KeepsOrder(line[end + 2])))
                    end++;
            runs.Add(line.Substring(i, end - i + 1));
            i = end;
        }
        runs.Reverse();
        return string.Concat(runs);
    }
}
