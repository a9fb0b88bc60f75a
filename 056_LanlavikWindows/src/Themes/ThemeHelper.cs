namespace Lanlavik.Windows.Themes
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Windows;

	/// <summary>
	/// Chargement des thèmes visuels de l'application et recherche de leurs ressources.
	/// <para>Un thème est formé des dictionnaires "Themes/{thème}.xaml" des assemblies de thèmes enregistrées par
	/// <see cref="RegisterAssembly"/>.</para>
	/// </summary>
	public static class ThemeHelper
	{
		private static readonly List<string> _assemblies = new List<string>();

		private static readonly List<ResourceDictionary> _loadedDictionaries = new List<ResourceDictionary>();

		private static ThemeIds? _theme;

		private static ResourceDictionary _designThemeDictionary;

		/// <summary>
		/// Thème utilisé tant qu'aucun n'a été chargé.
		/// </summary>
		public static ThemeIds DefaultTheme { get; set; }

		/// <summary>
		/// Mode de thème de l'application : un thème unique, ou plusieurs thèmes au choix de l'utilisateur.
		/// </summary>
		public static ThemeMode ThemeMode { get; set; }

		/// <summary>
		/// Thème courant.
		/// </summary>
		public static ThemeIds Theme
		{
			get { return _theme ?? DefaultTheme; }
		}

		/// <summary>
		/// Indique si le thème courant est un thème "Essential".
		/// </summary>
		public static bool IsThemeEssential
		{
			get { return Theme == ThemeIds.Essential || Theme == ThemeIds.Essential201803; }
		}

		/// <summary>
		/// Dictionnaire du thème par défaut, ajouté aux formulaires en mode conception.
		/// </summary>
		public static ResourceDictionary DesignThemeDictionary
		{
			get
			{
				if (_designThemeDictionary == null)
				{
					_designThemeDictionary = new ResourceDictionary();
					foreach (ResourceDictionary dictionary in LoadDictionaries(DefaultTheme))
					{
						_designThemeDictionary.MergedDictionaries.Add(dictionary);
					}
				}

				return _designThemeDictionary;
			}
		}

		/// <summary>
		/// Enregistre une assembly de thèmes.
		/// </summary>
		/// <param name="assemblyName">Nom de l'assembly.</param>
		public static void RegisterAssembly(string assemblyName)
		{
			if (string.IsNullOrEmpty(assemblyName))
			{
				throw new ArgumentNullException("assemblyName");
			}

			if (!_assemblies.Contains(assemblyName))
			{
				_assemblies.Add(assemblyName);
			}
		}

		/// <summary>
		/// Convertit un nom de thème (paramètre "Skin") en thème ; un nom inconnu donne le thème par défaut.
		/// </summary>
		/// <param name="theme">Nom du thème.</param>
		public static ThemeIds StringToTheme(string theme)
		{
			ThemeIds result;
			if (!string.IsNullOrEmpty(theme) && Enum.TryParse(theme.Trim(), true, out result) && Enum.IsDefined(typeof(ThemeIds), result))
			{
				return result;
			}

			return DefaultTheme;
		}

		/// <summary>
		/// Charge le thème spécifié : ses dictionnaires remplacent ceux du thème précédent dans les ressources de
		/// l'application.
		/// </summary>
		/// <param name="theme">Thème à charger.</param>
		public static void Load(ThemeIds theme)
		{
			List<ResourceDictionary> dictionaries = LoadDictionaries(theme);

			Application application = Application.Current;
			if (application != null)
			{
				foreach (ResourceDictionary dictionary in _loadedDictionaries)
				{
					application.Resources.MergedDictionaries.Remove(dictionary);
				}

				foreach (ResourceDictionary dictionary in dictionaries)
				{
					application.Resources.MergedDictionaries.Add(dictionary);
				}
			}

			_loadedDictionaries.Clear();
			_loadedDictionaries.AddRange(dictionaries);
			_theme = theme;
		}

		/// <summary>
		/// Recherche une ressource du thème courant (ressources de l'application, puis dictionnaires du thème chargé).
		/// </summary>
		/// <param name="key">Clé de la ressource.</param>
		/// <returns>La ressource, ou null si elle est introuvable.</returns>
		public static object FindResource(string key)
		{
			Application application = Application.Current;
			object resource = application != null ? application.TryFindResource(key) : null;
			if (resource != null)
			{
				return resource;
			}

			IEnumerable<ResourceDictionary> dictionaries = _loadedDictionaries.Count > 0 ? _loadedDictionaries : DesignThemeDictionary.MergedDictionaries.ToList();
			foreach (ResourceDictionary dictionary in dictionaries.Reverse())
			{
				if (dictionary.Contains(key))
				{
					return dictionary[key];
				}
			}

			return null;
		}

		/// <summary>
		/// Dictionnaires du thème dans les assemblies enregistrées ; une assembly qui n'a pas ce thème est ignorée.
		/// </summary>
		private static List<ResourceDictionary> LoadDictionaries(ThemeIds theme)
		{
			List<ResourceDictionary> dictionaries = new List<ResourceDictionary>();
			foreach (string assemblyName in _assemblies)
			{
				try
				{
					dictionaries.Add(new ResourceDictionary
					{
						Source = new Uri(string.Format("pack://application:,,,/{0};component/Themes/{1}.xaml", assemblyName, theme), UriKind.Absolute)
					});
				}
				catch (IOException)
				{
					// Assembly ou dictionnaire absent.
				}
				catch (UriFormatException)
				{
					// Schéma "pack" indisponible hors d'une application WPF.
				}
			}

			return dictionaries;
		}
	}
}
