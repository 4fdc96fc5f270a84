// Small working replacement for ArabicSupport.ArabicFixer (no registry serves it), written from its
// callers: joins Arabic letters into their presentation forms and returns each line in display order.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
	public static class ArabicFixer
	{
		const char Lam = '\u0644', Tatweel = '\u0640';
		// Forms per letter from U+0621 to U+064A in the presentation block that starts at U+FE80:
		// 1 hamza (isolated only), 2 joins the letter before only, 4 joins both sides, 0 not a letter.
		const string BrojOblika = "122224242444442222444444440000004444444224";
		static readonly Dictionary<char, int> pocetak = new Dictionary<char, int>();

		static ArabicFixer()
		{
			int oblik = 0xFE80;
			for (int i = 0; i < BrojOblika.Length; i++)
			{
				if (BrojOblika[i] == '0') continue;
				pocetak[(char)(0x0621 + i)] = oblik;
				oblik += BrojOblika[i] - '0';
			}
		}

		public static string Fix(string text) { return Fix(text, true, false); }

		public static string Fix(string text, bool tashkeel, bool hinduNumbers)
		{
			string[] redovi = text.Split('\n');
			for (int i = 0; i < redovi.Length; i++) redovi[i] = PopraviRed(redovi[i], tashkeel, hinduNumbers);
			return string.Join("\n", redovi);
		}

		static bool JeTashkeel(char c) { return (c >= '\u064B' && c <= '\u0652') || c == '\u0670'; }
		static bool JeArapski(char c) { return (c >= '\u0600' && c <= '\u06FF' && !(c >= '\u0660' && c <= '\u0669')) || (c >= '\uFB50' && c <= '\uFEFF'); }
		static bool JeLevoDesno(char c) { return (char.IsLetterOrDigit(c) && !JeArapski(c)); }
		static int Oblika(char c) { return c == Tatweel ? 4 : pocetak.ContainsKey(c) ? BrojOblika[c - 0x0621] - '0' : 0; }
		static bool JeAlef(char c) { return c == '\u0622' || c == '\u0623' || c == '\u0625' || c == '\u0627'; }

		static string PopraviRed(string red, bool tashkeel, bool hindu)
		{
			StringBuilder s = new StringBuilder();
			foreach (char c in red)
			{
				if (JeTashkeel(c) && !tashkeel) continue;
				s.Append(hindu && c >= '0' && c <= '9' ? (char)('\u0660' + (c - '0')) : c);
			}
			string t = s.ToString();

			// Joined forms: each letter looks at the nearest letters before and after it, past tashkeel.
			List<string> delovi = new List<string>();
			for (int i = 0; i < t.Length; i++)
			{
				char c = t[i];
				if (Oblika(c) == 0)
				{
					if (JeTashkeel(c) && delovi.Count > 0 && !JeLevoDesno(t[i - 1])) delovi[delovi.Count - 1] += c;
					else if (JeLevoDesno(c) && delovi.Count > 0 && i > 0 && JeLevoDesno(t[i - 1])) delovi[delovi.Count - 1] += c;
					else delovi.Add(c.ToString());
					continue;
				}
				int pre = i - 1;
				while (pre >= 0 && JeTashkeel(t[pre])) pre--;
				int posle = i + 1;
				while (posle < t.Length && JeTashkeel(t[posle])) posle++;
				bool saPrethodnim = pre >= 0 && Oblika(t[pre]) == 4 && Oblika(c) >= 2;
				if (c == Lam && posle < t.Length && JeAlef(t[posle]))
				{
					int lig = t[posle] == '\u0622' ? 0xFEF5 : t[posle] == '\u0623' ? 0xFEF7 : t[posle] == '\u0625' ? 0xFEF9 : 0xFEFB;
					delovi.Add(((char)(lig + (saPrethodnim ? 1 : 0))).ToString() + t.Substring(i + 1, posle - i - 1));
					i = posle;
					continue;
				}
				bool saSledecim = Oblika(c) == 4 && posle < t.Length && Oblika(t[posle]) >= 2;
				if (c == Tatweel) { delovi.Add(c.ToString()); continue; }
				int oblik = saPrethodnim && saSledecim ? 3 : saSledecim ? 2 : saPrethodnim ? 1 : 0;
				delovi.Add(((char)(pocetak[c] + oblik)).ToString());
			}

			// Display order: the right-to-left text reversed, runs of Latin letters and digits kept as they are,
			// with the spaces and signs between two of them.
			List<string> spojeni = new List<string>();
			for (int i = 0; i < delovi.Count; i++)
			{
				if (!JeLevoDesno(delovi[i][0])) { spojeni.Add(delovi[i]); continue; }
				int kraj = i;
				for (int j = i + 1; j < delovi.Count && !JeArapski(delovi[j][0]); j++)
					if (JeLevoDesno(delovi[j][0])) kraj = j;
				spojeni.Add(string.Concat(delovi.GetRange(i, kraj - i + 1)));
				i = kraj;
			}
			spojeni.Reverse();
			return string.Concat(spojeni);
		}
	}
}
