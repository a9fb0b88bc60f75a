using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Windows
{
	/// <summary>
	/// Paramètres d'affichage du client du progiciel, enregistrés pour l'utilisateur.
	/// </summary>
	[SettingsGroupName("Default")]
	[SettingsProvider(typeof(Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
	public class Parameters : ParameterSectionBase
	{
		[System.ThreadStatic]
		private static Parameters defaultInstance;

		private UISection _ui;

		/// <summary>
		/// Instance partagée des paramètres.
		/// </summary>
		public static Parameters Default
		{
			get
			{
				if (defaultInstance == null)
				{
					defaultInstance = (Parameters)SettingsBase.Synchronized(new Parameters());
				}
				return defaultInstance;
			}
		}

		/// <summary>
		/// Section 'UI' : thème et présentation des commandes.
		/// </summary>
		public UISection UI
		{
			get
			{
				if (_ui == null)
				{
					_ui = new UISection(this);
				}
				return _ui;
			}
		}

		/// <summary>
		/// Section 'UI' des paramètres d'affichage.
		/// </summary>
		[SettingsGroupName("Default.UI")]
		[SettingsProvider(typeof(Lanlavik.Progiciel.Configuration.ApplicationIHMProvider))]
		public class UISection : ParameterSectionBase
		{
			/// <summary>
			/// Initialise la section.
			/// </summary>
			public UISection()
			{
			}

			/// <summary>
			/// Initialise la section rattachée à la section parente.
			/// </summary>
			public UISection(ParameterSectionBase owner)
				: base(owner)
			{
			}

			/// <summary>
			/// Nom du thème (habillage) de l'application.
			/// </summary>
			[SettingValue]
			public string Skin
			{
				get { return (string)this["Skin"]; }
				set { this["Skin"] = value; }
			}

			/// <summary>
			/// Présentation des commandes choisie par l'utilisateur (nom d'une valeur de
			/// <see cref="Lanlavik.Progiciel.Windows.Controls.ApplicationModel"/>) ; vide tant qu'il n'a rien choisi.
			/// </summary>
			[SettingValue]
			public string ApplicationModelUser
			{
				get { return (string)this["ApplicationModelUser"]; }
				set { this["ApplicationModelUser"] = value; }
			}
		}
	}
}
