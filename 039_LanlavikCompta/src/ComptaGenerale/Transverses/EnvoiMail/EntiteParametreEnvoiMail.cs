namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail
{
	using Lanlavik.Data.Messaging;
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Entité UI du paramétrage de l'envoi de mail (saisie des préférences internet)
	/// </summary>
	public class EntiteParametreEnvoiMail
	{
		/// <summary>Identifiant du paramétrage</summary>
		public Guid Id { get; set; }

		/// <summary>Adresse du compte de messagerie</summary>
		public string AdresseCompte { get; set; }

		/// <summary>Nom du compte de messagerie</summary>
		public string NomCompte { get; set; }

		/// <summary>Mot de passe du compte</summary>
		public string MdpCompte { get; set; }

		/// <summary>Libellé du type de compte</summary>
		public string TypeCompte { get; set; }

		/// <summary>Indique si le serveur demande une authentification</summary>
		public bool AuthentificationRequise { get; set; }

		/// <summary>Indique si la fenêtre de messagerie est affichée avant l'envoi</summary>
		public bool AfficherFenetre { get; set; }

		/// <summary>Client de messagerie</summary>
		public string ClientMessagerie { get; set; }

		/// <summary>Protocole de sécurité du serveur SMTP</summary>
		public SecurityType ProtocoleSecurite { get; set; }

		/// <summary>Port du serveur SMTP</summary>
		public int PortSmtp { get; set; }

		/// <summary>Adresse du serveur SMTP</summary>
		public string AdresseServerSmtp { get; set; }

		/// <summary>Nom de l'utilisateur</summary>
		public string NomUtilisateur { get; set; }

		/// <summary>Mot de passe de l'utilisateur</summary>
		public string MdpUtilisateur { get; set; }

		/// <summary>Libellé du fournisseur de messagerie</summary>
		public string FournisseurMessagerie { get; set; }

		/// <summary>Identifiant de l'application (authentification moderne)</summary>
		public string ApplicationId { get; set; }

		/// <summary>Étendues demandées (authentification moderne)</summary>
		public List<string> Scopes { get; set; }
	}
}
