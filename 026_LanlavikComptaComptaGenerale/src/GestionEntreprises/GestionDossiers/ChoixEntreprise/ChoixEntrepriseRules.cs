/*
 * Converts company-choice rows between three shapes: the internal-management client record
 * ClientChoixEntrepriseV1, the local list row EntiteChoixEntreprise, and the slimmer external
 * EntiteChoixEntrepriseV1. It also builds the client-side search filter and makes a list row from
 * a Dossier, optionally enriched by an Entreprise. Each method allocates a new object and copies
 * fields into it, so there is no shared state and no call order to respect. The two full
 * conversions are near inverses, but the transfer-state mapping collapses every non-transferred
 * state into one value.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise
{
	using System;

	using Lanlavik.CFGIP.General.Tiers;
	using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;
	using Lanlavik.Data;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
	using Lanlavik.GI.External.GestionInterne.Tiers;

	#region Classe ChoixEntrepriseRules

	/// <summary>
	/// Classe statique ayant pour vocation d'offrir des méthodes utilitaires
	/// pour la gestion des listes d'entreprises.
	/// </summary>
	public static class ChoixEntrepriseRules
	{
		#region Méthodes publiques

		/// <summary>
		/// Transformation de l'objet client vers entiteChoixEntreprise
		/// </summary>
		/// <param name="client">objet client</param>
		/// <returns>EntiteChoixEntreprise</returns>
		public static EntiteChoixEntreprise TransformerVersEntiteChoixEntreprise(GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1 client)
		{
			// The client argument is dereferenced without a null check, so a null client throws
			// here.
			EntiteChoixEntreprise entite = new EntiteChoixEntreprise();
			entite.Id = client.Id;
			entite.CategorieRevenu = client.CategorieRevenus;
			entite.Code = client.Code;
			entite.CodePostal = client.CodePostal;
			entite.EstVisibleDansLesListes = client.EstVisibleDansLesListes;
			// LibelleDossierComptable becomes Identification; the reverse conversion maps
			// Identification back to LibelleDossierComptable.
			entite.Identification = client.LibelleDossierComptable;
			entite.NomCommercial = client.NomCommercial;
			entite.RegimeFiscal = client.RegimeFiscal;
			entite.Ville = client.Ville;

			// PartiePrestataire is always created on this path, so rows built from a client never
			// have a null provider part.
			entite.PartiePrestataire = new EntiteChoixEntreprisePrest();
			// Only Transfere maps to Copie; every other client state, EnCours included, becomes
			// Original. Round trip: Transfere gives Copie, then Transfere again. Any other state
			// gives Original, then EnCours, so only EnCours and Transfere survive unchanged.
			switch (client.EtatDossier)
			{
				case ClientEtatDossierV1.Transfere:
					{
						entite.PartiePrestataire.EtatDossier = Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Copie;
						break;
					}
				default:
					{
						entite.PartiePrestataire.EtatDossier = Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Original;
						break;
					}
			}
			entite.PartiePrestataire.Groupe = client.Groupe;
			entite.PartiePrestataire.Site = client.Site;
			entite.PartiePrestataire.Secteur = client.Secteur;
			// The client's ResponsableId is stored as CollaResp; the reverse method and the filter
			// conversion read it from there.
			entite.PartiePrestataire.CollaResp = client.ResponsableId;
			return entite;
		}

		/// <summary>
		/// Transformation de l'objet entiteChoixEntreprise vers ClientChoixEntreprise
		/// </summary>
		/// <param name="entiteSource">fiche entreprise en cours de modification</param>
		/// <returns>Fiche choix entreprise backinit</returns>
		public static GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1 TransformerVersEntiteChoixEntreprise(EntiteChoixEntreprise entiteSource)
		{
			// This overload differs from the first only by parameter type. EstEtalon and Siren are
			// not copied, since the client record receives no such fields here.
			GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1 client = new GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1();
			client.Id = entiteSource.Id;
			client.CategorieRevenus = entiteSource.CategorieRevenu;
			client.Code = entiteSource.Code;
			client.CodePostal = entiteSource.CodePostal;
			client.EstVisibleDansLesListes = entiteSource.EstVisibleDansLesListes;
			client.LibelleDossierComptable = entiteSource.Identification;
			client.NomCommercial = entiteSource.NomCommercial;
			client.RegimeFiscal = entiteSource.RegimeFiscal;
			client.Ville = entiteSource.Ville;

			// When PartiePrestataire is null, EtatDossier, Groupe, Site, Secteur and ResponsableId
			// keep whatever a new ClientChoixEntrepriseV1 holds by default.
			if (entiteSource.PartiePrestataire != null)
			{
				// Only Copie maps back to Transfere; Original and any other value become EnCours.
				switch (entiteSource.PartiePrestataire.EtatDossier)
				{
					case Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert.Copie:
						{
							client.EtatDossier = ClientEtatDossierV1.Transfere;
							break;
						}
					default:
						{
							client.EtatDossier = ClientEtatDossierV1.EnCours;
							break;
						}
				}
				client.Groupe = entiteSource.PartiePrestataire.Groupe;
				client.Site = entiteSource.PartiePrestataire.Site;
				client.Secteur = entiteSource.PartiePrestataire.Secteur;
				client.ResponsableId = entiteSource.PartiePrestataire.CollaResp;
			}
			return client;
		}

		/// <summary>
		/// Transformation de l'objet client vers entiteChoixEntrepriseV1
		/// </summary>
		/// <param name="entiteSource">client à transformer</param>
		/// <returns>EntiteChoixEntrepriseV1</returns>
		public static External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntrepriseV1 TransformerVersEntiteChoixEntrepriseV1(GI.External.GestionInterne.Tiers.ClientChoixEntrepriseV1 entiteSource)
		{
			// Only the four identifying fields are kept; address, fiscal and provider data are
			// dropped.
			External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntrepriseV1 entite = new External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntrepriseV1();
			entite.Id = entiteSource.Id;
			entite.Code = entiteSource.Code;
			entite.Identification = entiteSource.LibelleDossierComptable;
			entite.NomCommercial = entiteSource.NomCommercial;
			return entite;
		}

		/// <summary>
		/// Transformation de l'objet entiteChoixEntreprise vers ClientChoixEntrepriseV1
		/// </summary>
		/// <param name="entiteSource">fiche entreprise en cours de modification</param>
		/// <returns>Fiche choix entreprise backinit</returns>
		public static External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntrepriseV1 TransformerVersEntiteChoixEntrepriseV1(EntiteChoixEntreprise entiteSource)
		{
			// Same four-field projection as the overload above, but Identification is copied
			// directly because the local row already holds the label under that name.
			External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntrepriseV1 entite = new External.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.EntiteChoixEntrepriseV1();
			entite.Id = entiteSource.Id;
			entite.Code = entiteSource.Code;
			entite.Identification = entiteSource.Identification;
			entite.NomCommercial = entiteSource.NomCommercial;
			return entite;
		}

		/// <summary>
		/// Conversion d'un filtre ChoixEntrepriseFiltre en ClientChoixEntrepriseFiltreV1
		/// </summary>
		/// <param name="choixEntrepriseFiltre">Le ChoixEntrepriseFiltre à convertir</param>
		/// <param name="dateEntreeAppli">La date d'entrée dans l'application</param>
		/// <param name="idCollaborateurEntree">Le Collaborateur d'entrée dans l'application</param>
		/// <returns>Le ClientChoixEntrepriseFiltreV1</returns>
		public static ClientChoixEntrepriseFiltreV1 TransformerVersEntiteChoixEntrepriseV1(ChoixEntrepriseFiltre choixEntrepriseFiltre, DateTime dateEntreeAppli, Guid idCollaborateurEntree)
		{
			// This overload shares the name of the V1 conversions but returns a filter. The entry
			// date and collaborator come from the caller rather than from the filter object.
			ClientChoixEntrepriseFiltreV1 filtreClient = new ClientChoixEntrepriseFiltreV1();
			filtreClient.DateEntree = dateEntreeAppli;
			filtreClient.CollaborateurEntree = idCollaborateurEntree;
			filtreClient.CodeClient = choixEntrepriseFiltre.Code;
			filtreClient.NomClient = choixEntrepriseFiltre.Nom;
			filtreClient.CodePostal = choixEntrepriseFiltre.CodePostal;
			filtreClient.Commune = choixEntrepriseFiltre.Ville;
			filtreClient.ResponsableId = choixEntrepriseFiltre.CollaResp;
			filtreClient.UniquementEntreprisesTenuesSurTortalia = choixEntrepriseFiltre.UniquementEntreprisesTenuesSurTortalia;
			filtreClient.VoirEntreprisesMasquees = choixEntrepriseFiltre.VoirEntreprisesMasquees;
			// UniquementDossiersPresents is copied unchanged, with no negation, into
			// VoirTousDossiersPresents.
			filtreClient.VoirTousDossiersPresents = choixEntrepriseFiltre.UniquementDossiersPresents;
			// The four listed visibility values map one to one by name; any other value falls to
			// VoirVide.
			switch (choixEntrepriseFiltre.VisibiliteEntreprises)
			{
				case ChoixEntrepriseVisible.VoirEntrepriseEnCreation:
					filtreClient.Visibilite = GI.External.GestionInterne.Tiers.ChoixEntrepriseVisibleV1.VoirEntrepriseEnCreation;
					break;
				case ChoixEntrepriseVisible.VoirEntreprisesEnCreationEtCreees:
					filtreClient.Visibilite = GI.External.GestionInterne.Tiers.ChoixEntrepriseVisibleV1.VoirEntreprisesEnCreationEtCreees;
					break;
				case ChoixEntrepriseVisible.VoirEntreprisesCreees:
					filtreClient.Visibilite = GI.External.GestionInterne.Tiers.ChoixEntrepriseVisibleV1.VoirEntreprisesCreees;
					break;
				case ChoixEntrepriseVisible.VoirUniquementEntreprisesEnCreation:
					filtreClient.Visibilite = GI.External.GestionInterne.Tiers.ChoixEntrepriseVisibleV1.VoirUniquementEntreprisesEnCreation;
					break;
				default:
					filtreClient.Visibilite = GI.External.GestionInterne.Tiers.ChoixEntrepriseVisibleV1.VoirVide;
					break;
			}
			// The exclusion list is assigned by reference as it stands, with no null check.
			filtreClient.SocietesAExclure = choixEntrepriseFiltre.ExclureListeSociete;
			filtreClient.OutrepasserGestionDroits = choixEntrepriseFiltre.OutrepasserGestionDroits;

			return filtreClient;
		}

		/// <summary>
		/// Transformation d'un dossier en ligne d'entreprise
		/// </summary>
		/// <param name="dossier">dossier à transformer</param>
		/// <returns>ligne entreprise</returns>
		public static EntiteChoixEntreprise DossierVersEntiteChoixEntreprise(Dossier dossier)
		{
			// With a null entreprise, a non-etalon dossier produces a row holding only Id and
			// Code.
			return DossierVersEntiteChoixEntreprise(dossier, null);
		}

		/// <summary>
		/// Transformation d'un dossier en ligne d'entreprise
		/// </summary>
		/// <param name="dossier">dossier à transformer</param>
		/// <param name="entreprise">Entreprise à passer</param>
		/// <returns>ligne entreprise</returns>
		public static EntiteChoixEntreprise DossierVersEntiteChoixEntreprise(Dossier dossier, Entreprise entreprise)
		{
			EntiteChoixEntreprise entiteChoixEntreprise = new EntiteChoixEntreprise();
			entiteChoixEntreprise.Id = dossier.Id;
			entiteChoixEntreprise.Code = dossier.Code;

			// The etalon test comes first, so a dossier flagged both etalon and entreprise takes
			// this branch and ignores the entreprise argument.
			if (dossier.EstEtalon)
			{
				entiteChoixEntreprise.EstEtalon = true;
				// A missing DossierEtalon gives an empty Identification rather than a null one.
				entiteChoixEntreprise.Identification = Object.ReferenceEquals(dossier.DossierEtalon, null) ? string.Empty : dossier.DossierEtalon.Libelle;
			}
			else if (dossier.EstEntreprise && !Object.ReferenceEquals(entreprise, null))
			{
				// This branch needs both EstEntreprise and a non-null entreprise. When neither
				// branch applies, EstEtalon keeps its default value.
				entiteChoixEntreprise.EstEtalon = false;
				// With a null Description, nothing beyond Id, Code and EstEtalon is filled.
				if (entreprise.Description != null)
				{
					entiteChoixEntreprise.RegimeFiscal = entreprise.Description.RegimeFiscal;
					entiteChoixEntreprise.NomCommercial = entreprise.Description.NomCommercial;
					// InformationsComptables is dereferenced without a check, so a Description
					// without it throws here.
					entiteChoixEntreprise.Identification = entreprise.Description.InformationsComptables.LibelleDossierTortalia;
					entiteChoixEntreprise.CategorieRevenu = entreprise.Description.CategorieRevenu;

					// Siren is read from the entreprise itself, not from its Description.
					entiteChoixEntreprise.Siren = entreprise.Siren;
					// A missing registered-office address leaves Ville and CodePostal unset while
					// the other fields stay filled.
					if (entreprise.Description.AdresseSiegeSocial != null)
					{
						entiteChoixEntreprise.Ville = entreprise.Description.AdresseSiegeSocial.Commune;
						entiteChoixEntreprise.CodePostal = entreprise.Description.AdresseSiegeSocial.CodePostal;
					}
				}
			}
			return entiteChoixEntreprise;
		}
		#endregion Méthodes publiques
	}

	#endregion Classe ChoixEntrepriseRules
}
