// Stand-in for the ArabicSupport plugin's ArabicFixer (joins Arabic letters into presentation forms and orders them for a left-to-right renderer).
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// letter -> { isolated form in Arabic Presentation Forms-B, number of forms }.
		// Forms follow the isolated one: +1 final, +2 initial, +3 medial.
		// 1 form: never joins; 2 forms: joins only to the letter before it; 4 forms: joins both ways.
		static readonly Dictionary<char, int[]> Letters = new Dictionary<char, int[]> {
			{ '\u0621', new[] { 0xFE80, 1 } }, // hamza
			{ '\u0622', new[] { 0xFE81, 2 } }, // alef with madda
			{ '\u0623', new[] { 0xFE83, 2 } }, // alef with hamza above
			{ '\u0624', new[] { 0xFE85, 2 } }, // waw with hamza
			{ '\u0625', new[] { 0xFE87, 2 } }, // alef with hamza below
			{ '\u0626', new[] { 0xFE89, 4 } }, // yeh with hamza
			{ '\u0627', new[] { 0xFE8D, 2 } }, // alef
			{ '\u0628', new[] { 0xFE8F, 4 } }, // beh
			{ '\u0629', new[] { 0xFE93, 2 } }, // teh marbuta
			{ '\u062A', new[] { 0xFE95, 4 } }, // teh
			{ '\u062B', new[] { 0xFE99, 4 } }, // theh
			{ '\u062C', new[] { 0xFE9D, 4 } }, // jeem
			{ '\u062D', new[] { 0xFEA1, 4 } }, // hah
			{ '\u062E', new[] { 0xFEA5, 4 } }, // khah
			{ '\u062F', new[] { 0xFEA9, 2 } }, // dal
			{ '\u0630', new[] { 0xFEAB, 2 } }, // thal
			{ '\u0631', new[] { 0xFEAD, 2 } }, // reh
			{ '\u0632', new[] { 0xFEAF, 2 } }, // zain
			{ '\u0633', new[] { 0xFEB1, 4 } }, // seen
			{ '\u0634', new[] { 0xFEB5, 4 } }, // sheen
			{ '\u0635', new[] { 0xFEB9, 4 } }, // sad
			{ '\u0636', new[] { 0xFEBD, 4 } }, // dad
			{ '\u0637', new[] { 0xFEC1, 4 } }, // tah
			{ '\u0638', new[] { 0xFEC5, 4 } }, // zah
			{ '\u0639', new[] { 0xFEC9, 4 } }, // ain
			{ '\u063A', new[] { 0xFECD, 4 } }, // ghain
			{ '\u0641', new[] { 0xFED1, 4 } }, // feh
			{ '\u0642', new[] { 0xFED5, 4 } }, // qaf
			{ '\u0643', new[] { 0xFED9, 4 } }, // kaf
			{ '\u0644', new[] { 0xFEDD, 4 } }, // lam
			{ '\u0645', new[] { 0xFEE1, 4 } }, // meem
			{ '\u0646', new[] { 0xFEE5, 4 } }, // noon
			{ '\u0647', new[] { 0xFEE9, 4 } }, // heh
			{ '\u0648', new[] { 0xFEED, 2 } }, // waw
			{ '\u0649', new[] { 0xFEEF, 2 } }, // alef maksura
			{ '\u064A', new[] { 0xFEF1, 4 } }, // yeh
		};

		// alef -> isolated lam-alef ligature (+1 when the lam joins the letter before it).
		static readonly Dictionary<char, char> LamAlef = new Dictionary<char, char> {
			{ '\u0622', '\uFEF5' }, { '\u0623', '\uFEF7' }, { '\u0625', '\uFEF9' }, { '\u0627', '\uFEFB' },
		};

		const char Lam = '\u0644';
		const char Tatweel = '\u0640';

		public static string Fix(string str)
		{
			if (string.IsNullOrEmpty(str))
				return str;
			string[] lines = str.Split('\n');
			for (int i = 0; i < lines.Length; i++)
				lines[i] = Reorder(Shape(lines[i]));
			return string.Join("\n", lines);
		}

		static bool IsMark(char c)
		{
			return CharUnicodeInfo.GetUnicodeCategory(c) == UnicodeCategory.NonSpacingMark;
		}

		static bool JoinsForward(char c)
		{
			return c == Tatweel || (Letters.ContainsKey(c) && Letters[c][1] == 4);
		}

		static bool JoinsBackward(char c)
		{
			return c == Tatweel || (Letters.ContainsKey(c) && Letters[c][1] >= 2);
		}

		// The nearest letter before / after index i, skipping vowel marks; '\0' if none.
		static char Neighbour(string s, int i, int step)
		{
			for (int j = i + step; j >= 0 && j < s.Length; j += step)
				if (!IsMark(s[j]))
					return s[j];
			return '\0';
		}

		// Replaces each letter by its isolated, initial, medial or final form, in logical order.
		static string Shape(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			for (int i = 0; i < s.Length; i++)
			{
				char c = s[i];
				if (!Letters.ContainsKey(c))
				{
					sb.Append(c);
					continue;
				}
				bool joinPrev = JoinsBackward(c) && JoinsForward(Neighbour(s, i, -1));
				if (c == Lam && i + 1 < s.Length && LamAlef.ContainsKey(s[i + 1]))
				{
					sb.Append((char)(LamAlef[s[i + 1]] + (joinPrev ? 1 : 0)));
					i++;
					continue;
				}
				bool joinNext = JoinsForward(c) && JoinsBackward(Neighbour(s, i, 1));
				int form = joinPrev && joinNext ? 3 : joinNext ? 2 : joinPrev ? 1 : 0;
				sb.Append((char)(Letters[c][0] + form));
			}
			return sb.ToString();
		}

		static bool IsArabic(char c)
		{
			return (c >= '\u0600' && c <= '\u06FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF');
		}

		// Left-to-right letters and digits (Western or Arabic-Indic) keep their reading order.
		static bool IsLtr(char c)
		{
			return char.IsDigit(c) || (char.IsLetter(c) && !IsArabic(c));
		}

		static char Mirror(char c)
		{
			switch (c)
			{
				case '(': return ')';
				case ')': return '(';
				case '[': return ']';
				case ']': return '[';
				case '{': return '}';
				case '}': return '{';
				case '<': return '>';
				case '>': return '<';
				case '«': return '»';
				case '»': return '«';
			}
			return c;
		}

		// A right-to-left line written out in visual order: the line is reversed (vowel marks stay
		// after their letter, brackets mirrored), and each run of digits/Latin, with the separators
		// inside it, keeps its own order. Lines without Arabic are left as they are.
		static string Reorder(string s)
		{
			bool hasArabic = false;
			foreach (char c in s)
				if (IsArabic(c))
					hasArabic = true;
			if (!hasArabic)
				return s;

			StringBuilder sb = new StringBuilder(s.Length);
			int i = s.Length - 1;
			while (i >= 0)
			{
				if (IsLtr(s[i]))
				{
					// Walk back to the start of the run: over anything but Arabic, up to the first LTR character.
					int start = i;
					for (int j = i - 1; j >= 0 && !IsArabic(s[j]); j--)
						if (IsLtr(s[j]))
							start = j;
					sb.Append(s, start, i - start + 1);
					i = start - 1;
					continue;
				}
				// Character with the vowel marks that follow it.
				int end = i;
				while (i > 0 && IsMark(s[i]))
					i--;
				sb.Append(Mirror(s[i]));
				sb.Append(s, i + 1, end - i);
				i--;
			}
			return sb.ToString();
		}
	}
}
