// Stands in for I2 Localization: the game's terms, read from Terms.csv (a term, then one column a language).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

namespace I2.Loc
{
	public static class LocalizationManager
	{
		internal static string[][] terms = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Terms.csv")).Select(l => l.Split(',')).ToArray();
		public static string CurrentLanguage = terms[0][1];
		public static List<string> GetAllLanguages() { return terms[0].Skip(1).ToList(); }
	}

	public class LanguageSource : MonoBehaviour
	{
		public string GetTermTranslation(string term)
		{
			string[][] terms = LocalizationManager.terms;
			return terms.First(t => t[0] == term)[Array.IndexOf(terms[0], LocalizationManager.CurrentLanguage)];
		}
	}
}
