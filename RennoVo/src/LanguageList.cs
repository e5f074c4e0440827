using System;
using System.Collections;
using System.Resources;
using System.Collections.Generic;
using System.Text;

namespace RennoVo
{
	public class LanguageList : Dictionary<String, Language>
	{
		private static object m_StandardLanguages;

		/// <summary>
		/// The keys are ISO codes, which the callers give in upper case (the Languages resource)
		/// or in lower case (a browser's language): they are compared without case.
		/// </summary>
		public LanguageList() : base(StringComparer.OrdinalIgnoreCase)
		{
		}

		public LanguageList(ResourceSet _resource) : base(StringComparer.OrdinalIgnoreCase)
		{
			this.Import(_resource);
		}

		#region Properties

		public static ResourceSet StandardLanguages
		{
			get
			{
				// Unless set otherwise, the languages of the Languages resource.
				if (m_StandardLanguages == null)
					m_StandardLanguages = GlobalResources.ISOLanguages.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true);
				return ((ResourceSet)m_StandardLanguages);
			}

			set
			{
				m_StandardLanguages = value;
			}
		}

		#endregion
		#region Methods

		public void Import(ResourceSet _resource)
		{
			try
			{
				if (_resource != null)
				{
					// The list is cleared only when a resource set is given; any error partway
					// through leaves a partly filled list.
					this.Clear();

					IDictionaryEnumerator _enumerator = _resource.GetEnumerator();
					while (_enumerator.MoveNext())
					{
						this.Add(Convert.ToString(_enumerator.Key), new Language(Convert.ToString(_enumerator.Key), Convert.ToString(_enumerator.Value)));
					}
				}
			}
			catch (Exception e)
			{
			}
		}

		public void Sort()
		{
			List<Language> _copy = new List<Language>();
			Language _tmp;

			// Reorders entries to match the order of StandardLanguages and drops any code it does
			// not contain; this needs StandardLanguages to be set.
			foreach (DictionaryEntry _searchLanguage in LanguageList.StandardLanguages)
			{
				_tmp = this.ContainsKey(Convert.ToString(_searchLanguage.Key)) ? this[Convert.ToString(_searchLanguage.Key)] : null;

				if (_tmp != null && !_copy.Contains(_tmp))
				{
					_copy.Add(_tmp);
				}
			}

			this.Clear();

			foreach (Language _addLanguage in _copy)
			{
				this.Add(_addLanguage.IsoTwoLetter, _addLanguage);
			}

			_copy.Clear();
			_copy = null;
		}

		public void SetExisting(string _existing)
		{
			string[] _existingIso;

			try
			{
				_existingIso = _existing.Split(";".ToCharArray());
			}
			catch (Exception)
			{
				_existingIso = new string[] { _existing };
			}

			foreach (Language _language in this.Values)
			{
				// Appends " *" on every call, so calling this twice marks a language twice.
				_language.FullName += Array.IndexOf(_existingIso, _language.IsoTwoLetter) > -1 ? " *" : "";
			}
		}

		public string GetContentString(bool _spaces)
		{
			System.Text.StringBuilder _builder = new System.Text.StringBuilder();

			foreach (Language _language in this.Values)
			{
				_builder.Append((_spaces ? " " : "") + _language.IsoTwoLetter);
			}

			return _builder.ToString();
		}

		/// <summary>
		/// Finds this list's entry for _language (its exact ISO code first, then the code before a
		/// '-', so "de-at" finds "de") and tells whether _group serves that language.
		/// </summary>
		public bool Matches(Language _language, UserGroup _group, out Language _match)
		{
			_match = null;
			if (_language == null || _group == null || string.IsNullOrEmpty(_language.IsoTwoLetter))
			{
				return false;
			}

			// ISO codes are compared without regard to case ("DE" and "de" are the same language).
			string _iso = _language.IsoTwoLetter;
			string _mainIso = _iso.IndexOf('-') > 0 ? _iso.Substring(0, _iso.IndexOf('-')) : _iso;
			foreach (string _candidate in new string[] { _iso, _mainIso })
			{
				foreach (Language _entry in this.Values)
				{
					if (_match == null && string.Equals(_entry.IsoTwoLetter, _candidate, StringComparison.OrdinalIgnoreCase))
					{
						_match = _entry;
					}
				}
			}

			if (_match == null || _group.LanguageGroups == null)
			{
				return false;
			}

			foreach (string _served in _group.LanguageGroups)
			{
				if (string.Equals(_served, _match.IsoTwoLetter, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets a Language according to a browserLanguage string
		/// </summary>
		/// <param name="_browserLanguage">en-en for example</param>
		/// <returns>Language object</returns>
		public Language GetBrowserLanguage(string _browserLanguage)
		{
			// Splits an Accept-Language style value such as "de-DE,de;q=0.9"; the first part that
			// matches a key (without case) is returned at once.
			String[] _languages = _browserLanguage.Split("; ,=".ToCharArray());
			float _currentQ = 0;

			Language _defaultLanguage = null;

			foreach (string _language in _languages)
			{
				// q values are parsed into _currentQ but are never used to choose a language.
				if (_language.StartsWith("q"))
				{
					try
					{
						_currentQ = Convert.ToSingle(_language);
					}
					catch (Exception e)
					{
					}
				}
				else if (ContainsKey(_language))
				{
					return this[_language];
				}
				else if (_language.Length > 0)
				{
					if (_language.StartsWith("de") && ContainsKey("de"))
					{
						_defaultLanguage = this["de"];
					}
					else if (_defaultLanguage == null && ContainsKey("en"))
					{
						_defaultLanguage = this["en"];
					}
				}
			}

			// Falls back to "en", which throws KeyNotFoundException when the list has no "en"
			// entry.
			return ((_defaultLanguage == null) ? this["en"] : _defaultLanguage);
		}
		#endregion
	}
}
