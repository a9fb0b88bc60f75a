using System.Configuration;
using Lanlavik.Configuration;

namespace Lanlavik.Progiciel.Configuration
{
	/// <summary>
	/// Authentification donnée sur la ligne de commande. Chaque valeur est lue dans l'option /IP.Authentication.Nom=valeur.
	/// </summary>
	[SettingsGroupName("IP.Authentication")]
	[SettingsProvider(typeof(CommandLineProvider))]
	public class CommandLineAuthenticationSection : ParameterSectionBase
	{
		public CommandLineAuthenticationSection()
		{
		}

		public CommandLineAuthenticationSection(ParameterSectionBase owner)
			: base(owner)
		{
		}

		/// <summary>
		/// Identifiant de l'utilisateur.
		/// </summary>
		[SettingValue]
		public string Login
		{
			get { return (string)this["Login"]; }
			set { this["Login"] = value; }
		}

		/// <summary>
		/// Mot de passe en clair.
		/// </summary>
		[SettingValue]
		public string Password
		{
			get { return (string)this["Password"]; }
			set { this["Password"] = value; }
		}

		/// <summary>
		/// Mot de passe chiffré.
		/// </summary>
		[SettingValue]
		public string EncryptedPassword
		{
			get { return (string)this["EncryptedPassword"]; }
			set { this["EncryptedPassword"] = value; }
		}

		/// <summary>
		/// Identifiant du domaine.
		/// </summary>
		[SettingValue]
		public int? DomainId
		{
			get { return (int?)this["DomainId"]; }
			set { this["DomainId"] = value; }
		}

		/// <summary>
		/// Nom du domaine.
		/// </summary>
		[SettingValue]
		public string DomainName
		{
			get { return (string)this["DomainName"]; }
			set { this["DomainName"] = value; }
		}

		/// <summary>
		/// Jeu de données.
		/// </summary>
		[SettingValue]
		public string DatasetLabel
		{
			get { return (string)this["DatasetLabel"]; }
			set { this["DatasetLabel"] = value; }
		}

		/// <summary>
		/// Identifiant du client.
		/// </summary>
		[SettingValue]
		public string ClientId
		{
			get { return (string)this["ClientId"]; }
			set { this["ClientId"] = value; }
		}

		/// <summary>
		/// Jeton d'accès.
		/// </summary>
		[SettingValue]
		public string AccessToken
		{
			get { return (string)this["AccessToken"]; }
			set { this["AccessToken"] = value; }
		}

		/// <summary>
		/// Jeton de rafraîchissement.
		/// </summary>
		[SettingValue]
		public string RefreshToken
		{
			get { return (string)this["RefreshToken"]; }
			set { this["RefreshToken"] = value; }
		}
	}
}
