// Stand-in for the ArabicSupport plug-in (Arabic text shaping): joins Arabic letters into their
// presentation forms (isolated, final, initial, medial; lam-alef ligatures), keeps or drops
// tashkeel, maps digits to Arabic-Indic on request and orders each line for left-to-right display.
using System;
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		// letter -> { isolated, final, initial, medial }; initial/medial 0 for right-joining letters.
		static readonly Dictionary<char, char[]> forms = new Dictionary<char, char[]>();

		static ArabicFixer()
		{
			// Arabic block letters and their Presentation Forms-B start: 2 forms (right-joining) or 4 (dual-joining).
			Add('\u0621', '\uFE80', 1);
			Add('\u0622', '\uFE81', 2); Add('\u0623', '\uFE83', 2); Add('\u0624', '\uFE85', 2);
			Add('\u0625', '\uFE87', 2); Add('\u0626', '\uFE89', 4); Add('\u0627', '\uFE8D', 2);
			Add('\u0628', '\uFE8F', 4); Add('\u0629', '\uFE93', 2);
			for (int i = 0; i < 6; i++) Add((char)('\u062A' + i), (char)('\uFE95' + 4 * i), 4); // teh .. khah
			for (int i = 0; i < 4; i++) Add((char)('\u062F' + i), (char)('\uFEA9' + 2 * i), 2); // dal .. zain
			for (int i = 0; i < 8; i++) Add((char)('\u0633' + i), (char)('\uFEB1' + 4 * i), 4); // seen .. ghain
			for (int i = 0; i < 7; i++) Add((char)('\u0641' + i), (char)('\uFED1' + 4 * i), 4); // feh .. heh
			Add('\u0648', '\uFEED', 2); Add('\u0649', '\uFEEF', 2); Add('\u064A', '\uFEF1', 4);
			// Persian letters (Presentation Forms-A).
			Add('\u067E', '\uFB56', 4); Add('\u0686', '\uFB7A', 4); Add('\u0698', '\uFB8A', 2);
			Add('\u06A9', '\uFB8E', 4); Add('\u06AF', '\uFB92', 4); Add('\u06CC', '\uFBFC', 4);
			// Tatweel joins on both sides and has no separate forms.
			forms['\u0640'] = new char[] { '\u0640', '\u0640', '\u0640', '\u0640' };
		}

		static void Add(char letter, char first, int count)
		{
			char[] f = new char[4];
			for (int i = 0; i < 4; i++)
				f[i] = i < count ? (char)(first + i) : '\0';
			forms[letter] = f;
		}

		public static string Fix(string text, bool showTashkeel, bool useHinduNumbers)
		{
			if (string.IsNullOrEmpty(text) || !HasArabic(text))
				return text;
			string[] lines = text.Split('\n');
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i];
				string end = "";
				if (line.EndsWith("\r")) { end = "\r"; line = line.Substring(0, line.Length - 1); }
				if (useHinduNumbers)
					line = HinduDigits(line);
				if (HasArabic(line))
					line = Reorder(Shape(line, showTashkeel));
				lines[i] = line + end;
			}
			return string.Join("\n", lines);
		}

		static bool HasArabic(string s)
		{
			foreach (char c in s)
				if (forms.ContainsKey(c) || (c >= '\u0600' && c <= '\u06FF' && char.IsLetter(c)))
					return true;
			return false;
		}

		static bool IsTashkeel(char c) { return c >= '\u064B' && c <= '\u0652'; }
		static bool IsMark(char c) { return (c >= '\u064B' && c <= '\u065F') || c == '\u0670'; }
		static bool IsDigit(char c) { return (c >= '0' && c <= '9') || (c >= '\u0660' && c <= '\u0669') || (c >= '\u06F0' && c <= '\u06F9'); }
		static bool IsRtl(char c) { return !IsDigit(c) && ((c >= '\u0590' && c <= '\u08FF') || (c >= '\uFB1D' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF')); }
		static bool IsLtr(char c) { return IsDigit(c) || (char.IsLetterOrDigit(c) && !IsRtl(c)); }
		static bool Joins(char c) { char[] f; return forms.TryGetValue(c, out f) && f[1] != '\0'; }
		static bool JoinsForward(char c) { char[] f; return forms.TryGetValue(c, out f) && f[2] != '\0'; }

		static string HinduDigits(string s)
		{
			StringBuilder sb = new StringBuilder(s.Length);
			foreach (char c in s)
				sb.Append(c >= '0' && c <= '9' ? (char)('\u0660' + (c - '0')) : c);
			return sb.ToString();
		}

		static char LamAlef(char alef)
		{
			switch (alef)
			{
				case '\u0622': return '\uFEF5';
				case '\u0623': return '\uFEF7';
				case '\u0625': return '\uFEF9';
				case '\u0627': return '\uFEFB';
				default: return '\0';
			}
		}

		// Joins letters into presentation forms (logical order kept); marks are transparent.
		static string Shape(string line, bool showTashkeel)
		{
			List<char> chars = new List<char>(line.Length);
			foreach (char c in line)
				if (showTashkeel || !IsTashkeel(c))
					chars.Add(c);
			StringBuilder sb = new StringBuilder(chars.Count);
			for (int i = 0; i < chars.Count; i++)
			{
				char c = chars[i];
				char[] f;
				if (!forms.TryGetValue(c, out f))
				{
					sb.Append(c);
					continue;
				}
				int p = i - 1;
				while (p >= 0 && IsMark(chars[p])) p--;
				int n = i + 1;
				while (n < chars.Count && IsMark(chars[n])) n++;
				bool prev = p >= 0 && JoinsForward(chars[p]) && Joins(c);
				char next = n < chars.Count ? chars[n] : '\0';
				if (c == '\u0644' && LamAlef(next) != '\0')
				{
					sb.Append((char)(LamAlef(next) + (prev ? 1 : 0)));
					for (int k = i + 1; k < n; k++) sb.Append(chars[k]);
					i = n;
					continue;
				}
				bool fwd = JoinsForward(c) && Joins(next);
				int form = prev ? (fwd ? 3 : 1) : (fwd ? 2 : 0);
				sb.Append(f[form] != '\0' ? f[form] : f[0]);
			}
			return sb.ToString();
		}

		static char Mirror(char c)
		{
			switch (c)
			{
				case '(': return ')'; case ')': return '(';
				case '[': return ']'; case ']': return '[';
				case '{': return '}'; case '}': return '{';
				case '<': return '>'; case '>': return '<';
				default: return c;
			}
		}

		// Reverses the line into visual order; runs of Latin letters and digits (with the neutral
		// characters between them) keep their order, and each letter keeps its marks after it.
		static string Reorder(string line)
		{
			List<string> units = new List<string>();
			int i = 0;
			while (i < line.Length)
			{
				if (IsLtr(line[i]))
				{
					int last = i;
					int k = i + 1;
					while (k < line.Length && !IsRtl(line[k]))
					{
						if (IsLtr(line[k])) last = k;
						k++;
					}
					units.Add(line.Substring(i, last - i + 1));
					i = last + 1;
					continue;
				}
				int j = i + 1;
				while (j < line.Length && IsMark(line[j])) j++;
				string unit = line.Substring(i, j - i);
				units.Add(unit.Length == 1 ? Mirror(unit[0]).ToString() : unit);
				i = j;
			}
			units.Reverse();
			return string.Concat(units);
		}
	}
}
