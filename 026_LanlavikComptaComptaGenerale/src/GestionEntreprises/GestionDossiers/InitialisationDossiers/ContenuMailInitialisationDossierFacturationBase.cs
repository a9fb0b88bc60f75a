namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
	using System;

	using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails;

	/// <summary>
	/// Gestion du contenu pour les mails de facturation des dossiers initialisés.
	/// </summary>
	public abstract class ContenuMailInitialisationDossierFacturationBase : IFournisseurContenuMail
	{
		#region Attributs

		/// <summary>
		/// La structure pour stocker les différents paramètres utiles à l'initialisation
		/// </summary>
		protected readonly ParamContenuMailInitialisationDossier _parametre;

		/// <summary>
		/// Le fournisseur de contenu pour création de le dossier.
		/// </summary>
		protected readonly FournisseurContenuMailInitialisationDossier _fournisseurContenuMail;

		#endregion Attributs

		#region méthodes privés

		/// <summary>
		/// Retourne le code article en fonction du domaine et de l'historique des switch
		/// </summary>
		/// <returns>code article</returns>
		private string DonnerCodeArticle() 
		{
			return _fournisseurContenuMail.DonnerCodeArticlePourFacturation(_parametre);
		}

		#endregion méthodes privés

		#region Méthodes protegé

		/// <summary>
		/// Formater le corps du mail initialisation.
		/// </summary>
		/// <param name="corpsMail">Corps du mail à surcharger.</param>
		/// <returns>Corps formaté en html.</returns>
		protected static string FormaterCorpsMail(string corpsMail)
		{
			// The resource text is wrapped before string.Format is applied, so it must not contain
			// braces other than placeholders. Only CRLF line breaks become <br>.
			return string.Format("<div style=\"font-family: Verdana;\">{0}</div>", corpsMail).Replace("\r\n", "<br>");
		}

		#endregion Méthodes protegé

		#region Méthodes publiques

		/// <summary>
		/// Retourner le Corp du mail
		/// </summary>
		/// <returns>Le nom du corp du mail</returns>
		public virtual string DonnerCorps()
		{
			// Placeholders in the resource: {0} domain, {1} provider client, {2} client, {3} name,
			// {4} phone, {5}-{7} address, {8} article code.
			string messageCorps = FormaterCorpsMail(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.EnvoiEmailInitDossierFah.CorpsMailFacturationDossier", System.Globalization.CultureInfo.CurrentUICulture));
			return string.Format(
				System.Globalization.CultureInfo.CurrentUICulture, 
				messageCorps,
				this._parametre.DomaineId,
				this._parametre.ProviderClientId,
				this._parametre.ClientId,
				this._parametre.Entreprise.EntrepriseCFGIP.Description.Denomination ?? string.Empty,
				this._parametre.Entreprise.EtablissementCFGIP.Coordonnees.TelephoneFixe ?? string.Empty,
				this._parametre.Entreprise.EntrepriseCFGIP.Description.AdresseSiegeSocial?.LibelleAdresse ?? string.Empty,
				this._parametre.Entreprise.EntrepriseCFGIP.Description.AdresseSiegeSocial?.CodePostal ?? string.Empty,
				this._parametre.Entreprise.EntrepriseCFGIP.Description.AdresseSiegeSocial?.Commune ?? string.Empty,
				DonnerCodeArticle()
				);
		}

		/// <summary>
		/// Retourner le sujet du mail
		/// </summary>
		/// <returns>Le nom du sujet du mail</returns>
		public virtual string DonnerSujet()
		{
			// An empty subject by default; derived classes are expected to override it.
			return string.Empty;
		}

		#endregion Méthodes publiques

		#region Constructeur

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="ContenuMailInitialisationDossierFacturationBase"/> class.
		/// </summary>
		/// <param name="parametre">Les paramètres permettant de créer un dossier tortalia</param>
		/// <param name="fournisseurContenuMail">Le fournisseur de contenu pour création de le dossier</param>
		protected ContenuMailInitialisationDossierFacturationBase(ParamContenuMailInitialisationDossier parametre, FournisseurContenuMailInitialisationDossier fournisseurContenuMail)
		{
			// Both dependencies are checked here, so the methods can use the fields without null
			// checks.
			Lanlavik.Requires.NotNull(parametre, "parametre");
			Lanlavik.Requires.NotNull(fournisseurContenuMail, "fournisseurContenuMail");

			this._parametre = parametre;
			this._fournisseurContenuMail = fournisseurContenuMail;
		}

		#endregion Constructeur
	}
}
