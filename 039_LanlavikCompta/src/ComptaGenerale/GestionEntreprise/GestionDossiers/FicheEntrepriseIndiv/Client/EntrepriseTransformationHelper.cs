/*
 * Converts a company record in both directions between the UI entities (EntrepriseUI and its
 * sections for partners, associates, participations, establishments, legal and tax data) and the
 * domain objects. The UI-to-domain path starts at ConvertitEntrepriseUIVersEntreprise. It copies
 * each section field by field and turns some tax options into Dictionnaire variables keyed by
 * dossier and exercice. The domain-to-UI path starts at ConvertitEntrepriseVersEntrepriseUI. It
 * reads part of those variables back and fills defaults where stored values are null. Both paths
 * take the dossier id from the shared UIContextBase<EntreeComptaUIContext>.DefaultContext and call
 * services through ServiceProviderHelper, so conversion is not a pure in-memory mapping.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Parametres.Droits;
using Lanlavik.CFGIP.General.Rules.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Tiers.Partenaires;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entreprises;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;
using Lanlavik.EInvoicing.UIEntities;
using Lanlavik.Progiciel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.Client
{
	/// <summary>
	/// Stateless: every member is static and the only fields are constant codes. All state comes
	/// from the arguments, the default UI context and the service calls.
	/// </summary>
	public static class EntrepriseTransformationHelper
	{
		#region Constantes

		/// <summary>
		/// Dictionary codes written by ConvertirInfosFiscalesVersListeDictionnaire and matched by
		/// ExtraireValeurDepuisListeDictionnaire. Both directions must use the same constant, or
		/// the reload finds nothing and leaves the UI fields at their defaults.
		/// </summary>
		private const string _codeDictionnairePermanent = "DDISA";
		private const string _codeDictionnaireVariable = "DVISA";
		private const string _codeDictionnaireGroup = "GROUP";
		private const string _codeDictionnaireFili2 = "FILI2";
		/// <summary>
		/// Not a dictionary code: it is passed as the Subdivision of the FILI2 values, together
		/// with indice 1.
		/// </summary>
		private const string _subdivisionFilia = "FILIA";
		private const string _codeDictionnaireDecla = "DECLA";

		#endregion

		#region Méthodes de transformation des objets UI en objets de base

		/// <summary>
		/// Builds the domain Entreprise from the edited UI entity. The caller's etablissementCFGIP
		/// is attached and changed in place (Code and Nic); every other object in the result is
		/// created here, and mentionsLegales is stored as given. The tax conversion calls the
		/// exercice and dossier services, so a dossier must be selected in the default UI context.
		/// </summary>
		public static Entreprise ConvertitEntrepriseUIVersEntreprise(EntrepriseUI entrepriseUi, Etablissement etablissementCFGIP, List<string> mentionsLegales)
		{
			Entreprise entreprise = new Entreprise();
			Lanlavik.CFGIP.General.Tiers.Entreprise entrepriseCFGIP = new Lanlavik.CFGIP.General.Tiers.Entreprise();
			entreprise.EntrepriseCFGIP = entrepriseCFGIP;
			entreprise.EtablissementCFGIP = etablissementCFGIP;

			EntrepriseDescription entrepriseDescription = new EntrepriseDescription();
			entreprise.EntrepriseCFGIP.Description = entrepriseDescription;

			EntrepriseDescriptionInfosFiscales entrepriseDescriptionInfosFiscales = new EntrepriseDescriptionInfosFiscales();
			entreprise.EntrepriseCFGIP.Description.InformationsFiscales = entrepriseDescriptionInfosFiscales;

			EntrepriseDescriptionInfosComptables entrepriseDescriptionInfosComptables = new EntrepriseDescriptionInfosComptables();
			entreprise.EntrepriseCFGIP.Description.InformationsComptables = entrepriseDescriptionInfosComptables;

			EntrepriseDescriptionInfosTVA entrepriseDescriptionInfosTva = new EntrepriseDescriptionInfosTVA();
			entreprise.EntrepriseCFGIP.Description.InformationsTva = entrepriseDescriptionInfosTva;

			EntrepriseDescriptionInfosJuridiques entrepriseDescriptionInfosJuridiques = new EntrepriseDescriptionInfosJuridiques();
			// InformationsJuridiques must exist before the legal-data conversion below, which
			// writes straight into entrepriseCFGIP.Description.InformationsJuridiques.
			entrepriseCFGIP.Description.InformationsJuridiques = entrepriseDescriptionInfosJuridiques;

			// The code is kept on the establishment, not on the company. The UI Id is given to
			// both the wrapper Entreprise and the CFGIP entity, so the two share one identifier.
			etablissementCFGIP.Code = entrepriseUi.Code;
			entreprise.Id = entrepriseUi.Id;
			entrepriseCFGIP.Id = entrepriseUi.Id;

			entreprise.ListePartenaire = new List<PartenaireCFGIP>();
			// The company id is passed to each partner so its visa adhesions and conventions get
			// it as their TiersId.
			foreach (PartenaireEntrepriseUI itemPartenaireUi in entrepriseUi.ListePartenaire)
			{
				entreprise.ListePartenaire.Add(ConvertirPartenaireEntrepiseUiVersPartenaire(itemPartenaireUi, entrepriseUi.Id));
			}

			entreprise.InfosJuridiquesExo = ConvertirInfosJuridiquesExoUIVersInfosJuridiquesExo(entrepriseUi.InfosJuridiques, entrepriseCFGIP);
			entreprise.ListeAssocie = ConvertitListeAssocieUIVersListeAssocie(entrepriseUi.Id, entrepriseUi.ListeAssocie);
			entreprise.ListeParticipation = ConvertirListeParticipationUIVersListeParticipation(entrepriseUi.Id, entrepriseUi.ListeFilialeEtParticipation);

			entrepriseDescription.AdresseSiegeSocial = entrepriseUi.Identification.AdresseSiegeSocial;
			entrepriseDescription.CategorieJuridique = entrepriseUi.Identification.CategorieJuridique;
			entrepriseCFGIP.Coordonnees = entrepriseUi.Identification.Coordonnees;
			entrepriseDescription.Denomination = entrepriseUi.Identification.Denomination;
			entrepriseDescription.Nom = entrepriseUi.Identification.Nom;
			entrepriseDescription.NomCommercial = entrepriseUi.Identification.NomCommercial;
			entrepriseDescription.Prenom = entrepriseUi.Identification.Prenom;
			entrepriseDescription.Titre = entrepriseUi.Identification.Titre;
			entrepriseDescription.TypeEntreprise = entrepriseUi.Identification.TypeEntreprise;
			// The description date is always today's date at conversion time, not a value from the
			// UI.
			entrepriseDescription.DateDescription = DateTime.Today;
			entrepriseDescription.TypeAdresseCorrespondance = entrepriseUi.Identification.TypeAdresseCorrespondance;
			// With TypeAdresseCorrespondance.Aucune the correspondence address stays null even if
			// the UI still holds one, so a cleared choice does not carry an old address along.
			if (entrepriseDescription.TypeAdresseCorrespondance != TypeAdresseCorrespondance.Aucune)
			{
				entrepriseDescription.AdresseCorrespondance = entrepriseUi.Identification.AdresseCorrespondance;
			}

			entrepriseDescription.MontantCapital = entrepriseUi.Immatriculation.CapitalSocial;
			entrepriseDescriptionInfosFiscales.Cle = entrepriseUi.Immatriculation.Cle;
			entrepriseDescription.CodeApe2 = entrepriseUi.Immatriculation.CodeApe2;
			entrepriseDescriptionInfosFiscales.CodeCDI = entrepriseUi.Immatriculation.CodeCDI;
			// The NIC goes onto the establishment. ConvertitEntrepriseVersEntrepriseUI reads it
			// back only when an establishment is attached.
			etablissementCFGIP.Nic = entrepriseUi.Immatriculation.CodeNic;
			entrepriseDescriptionInfosFiscales.CodeServiceImpots = entrepriseUi.Immatriculation.CodeServiceImpots;
			entrepriseCFGIP.DateInscriptionRCS = entrepriseUi.Immatriculation.DateInscriptionRCS;
			entrepriseCFGIP.DateInscriptionRM = entrepriseUi.Immatriculation.DateInscriptionRM;
			entrepriseDescription.LibelleActivite = entrepriseUi.Immatriculation.LibelleActivite;
			entrepriseCFGIP.LieuInscriptionRCS = entrepriseUi.Immatriculation.LieuInscriptionRCS;
			entrepriseCFGIP.LieuInscriptionRM = entrepriseUi.Immatriculation.LieuInscriptionRM;
			entrepriseCFGIP.NrRCS = entrepriseUi.Immatriculation.NrRCS;
			entrepriseCFGIP.NrRM = entrepriseUi.Immatriculation.NrRM;
			entrepriseCFGIP.NrTvaIntracommunautaire = entrepriseUi.Immatriculation.NrTvaIntracommunautaire;
			entrepriseDescriptionInfosFiscales.NumeroDeDossier = entrepriseUi.Immatriculation.NumeroDeDossier;
			entrepriseDescriptionInfosFiscales.RegimeFiscalTVACode = entrepriseUi.Immatriculation.RegimeFiscalTVACode;
			entrepriseDescriptionInfosFiscales.SIE = entrepriseUi.Immatriculation.SIE;
			entrepriseCFGIP.Siren = entrepriseUi.Immatriculation.Siren;
			entrepriseDescription.MentionsLegales = mentionsLegales;

			entrepriseDescriptionInfosComptables.EstDossierEnRepriseBalance = entrepriseUi.Comptabilite.EstDossierEnRepriseBalance;
			entrepriseDescriptionInfosComptables.LibelleDossierTortalia = entrepriseUi.Comptabilite.LibelleDossierTortalia;
			entrepriseDescriptionInfosComptables.ModeTenueComptabiliteId = entrepriseUi.Comptabilite.ModeTenueComptabiliteId;
			entrepriseDescriptionInfosComptables.TypeDossierId = entrepriseUi.Comptabilite.TypeDossierId;
			entrepriseDescriptionInfosComptables.EstGestionDevise = entrepriseUi.Comptabilite.EstGestionDevise;
			entrepriseDescriptionInfosComptables.EstLieElrenex = entrepriseUi.Comptabilite.EstDossierLieElreNex;
			entrepriseDescriptionInfosComptables.TypeFacturationElectroniqueClientId = entrepriseUi.Comptabilite.TypeFacturationElectroniqueClient;

			entrepriseDescription.CategorieRevenu = entrepriseUi.Fiscalite.CategorieRevenu;
			entrepriseDescriptionInfosFiscales.DatePassageReel = entrepriseUi.Fiscalite.DatePassageReel;
			entrepriseDescriptionInfosFiscales.EstSoumisIS = entrepriseUi.Fiscalite.EstSoumisIS;
			entrepriseDescriptionInfosFiscales.OptionRegimeFiscalId = entrepriseUi.Fiscalite.OptionRegimeFiscalId;
			entrepriseDescription.RegimeFiscal = entrepriseUi.Fiscalite.RegimeFiscal;
			// Builds the tax dictionaries and calls the exercice and dossier services. If the open
			// exercices cannot be loaded, the list is empty.
			entreprise.InfosFiscales = ConvertirInfosFiscalesVersListeDictionnaire(entrepriseUi.Fiscalite);
			entrepriseDescriptionInfosFiscales.IntegrationFiscale = entrepriseUi.Fiscalite.IntegrationFiscale;
			entrepriseDescriptionInfosFiscales.EstIntegrationFiscaleActive = entrepriseUi.Fiscalite.EstIntegrationFiscaleActive;

			entrepriseDescriptionInfosTva.AssujetissementDateDebut = entrepriseUi.Tva.AssujetissementDateDebut;
			entrepriseDescriptionInfosTva.ExigibiliteDateDebut = entrepriseUi.Tva.ExigibiliteDateDebut;
			entrepriseDescriptionInfosTva.ExigibiliteTVAId = entrepriseUi.Tva.ExigibiliteTVAId;
			entrepriseDescriptionInfosTva.InformationAssujetissementId = entrepriseUi.Tva.InformationAssujetissementId;
			entrepriseDescriptionInfosTva.JourLimiteDepot = entrepriseUi.Tva.JourLimiteDepot;
			entrepriseDescriptionInfosTva.OptionAssujetissementId = entrepriseUi.Tva.OptionAssujetissementId;
			entrepriseDescriptionInfosTva.OptionExigibiliteId = entrepriseUi.Tva.OptionExigibiliteId;
			entrepriseDescriptionInfosTva.OptionPeriodiciteId = entrepriseUi.Tva.OptionPeriodiciteId;
			entrepriseDescriptionInfosTva.OptionRegimeDeclarationTVA = entrepriseUi.Tva.OptionRegimeDeclarationTVA;
			entrepriseDescriptionInfosTva.PeriodiciteDateDebut = entrepriseUi.Tva.PeriodiciteDateDebut;
			entrepriseDescriptionInfosTva.PeriodiciteTVAId = entrepriseUi.Tva.PeriodiciteTVAId;
			entrepriseDescriptionInfosTva.RealisationDeclarationTVAId = entrepriseUi.Tva.RealisationDeclarationTVAId;
			entrepriseDescriptionInfosTva.RegimeDeclarationTVADateDebut = entrepriseUi.Tva.RegimeDeclarationTVADateDebut;
			entrepriseDescriptionInfosTva.RegimeDeclarationTVAId = entrepriseUi.Tva.RegimeDeclarationTVAId;

			entrepriseCFGIP.Ics = entrepriseUi.ReferencesBancaires.Ics;
			entreprise.ListeCoordonneeBancaire = entrepriseUi.ReferencesBancaires.ListeCoordonneeBancaire;
			entrepriseCFGIP.NrNationalEmetteur = entrepriseUi.ReferencesBancaires.NrNationalEmetteur;

			// The Comptabilite flags map onto the dossier: EstDossierUtiliseComptabilite becomes
			// EstEntrepriseFacturee. The application list always starts with CompAppli, and
			// FactAppli is appended when invoicing is on. ConvertitEntrepriseVersEntrepriseUI
			// reverses both, testing for FactAppli with Contains.
			entreprise.DossierEntreprise = new DossierEntreprise
			{
				EntrepriseId = entreprise.Id,
				EstEntrepriseFacturee = entrepriseUi.Comptabilite.EstDossierUtiliseComptabilite,
				ListeCodeApplication = new List<string> { RadicalApplication.CompAppli.ToString() }
			};

			if (entrepriseUi.Comptabilite.EstDossierUtiliseFacturation)
			{
				entreprise.DossierEntreprise.ListeCodeApplication.Add(RadicalApplication.FactAppli.ToString());
			}

			entreprise.PlateformeInfosEntreprise = entrepriseUi.PlateformeInfosEntreprise.PlateformeInfosEntreprise;
			entreprise.PlateformeInfosEntrepriseASupprimer = entrepriseUi.PlateformeInfosEntreprise.EstASupprimer;
			// An Achat entry whose Id is null or empty is set to null, so only entries with an
			// identifier are kept; Vente gets the same test below.
			if ((entreprise.PlateformeInfosEntreprise.Achat?.Id).IsNullOrEmpty())
			{
				entreprise.PlateformeInfosEntreprise.Achat = null;
			}
			if ((entreprise.PlateformeInfosEntreprise.Vente?.Id).IsNullOrEmpty())
			{
				entreprise.PlateformeInfosEntreprise.Vente = null;
			}

			return entreprise;
		}

		/// <summary>
		/// Maps one partner from the UI to the CFGIP partner. Coordonnees, Immatriculation and
		/// InformationsClient are always created, so they are non-null in the result even when the
		/// matching UI section is null. Identification, Complements and Conventions are each copied
		/// only when present. entrepriseTiersId is the edited company and becomes the TiersId of
		/// adhesions and conventions.
		/// </summary>
		public static PartenaireCFGIP ConvertirPartenaireEntrepiseUiVersPartenaire(PartenaireEntrepriseUI partenaireUi, Guid entrepriseTiersId)
		{
			PartenaireCFGIP partenaireCFGIP = new PartenaireCFGIP
			{
				Id = partenaireUi.Id,
				EtablissementId = partenaireUi.EtablissementId,
				Coordonnees = new Coordonnees(),
				Immatriculation = new ImmatriculationPartenaireCFGIP(),
				InformationsClient = new InformationsClient()
			};

			if (partenaireUi.Identification != null)
			{
				partenaireCFGIP.Adresse = partenaireUi.Identification.Adresse;
				partenaireCFGIP.Code = partenaireUi.Identification.Code;
				partenaireCFGIP.FormeJuridique = partenaireUi.Identification.FormeJuridique;
				partenaireCFGIP.Nom = partenaireUi.Identification.Nom;
				partenaireCFGIP.NomCommercial = partenaireUi.Identification.NomCommercial;
				partenaireCFGIP.Denomination = partenaireUi.Identification.NomComplet;
				partenaireCFGIP.Prenom = partenaireUi.Identification.Prenom;
				partenaireCFGIP.Titre = partenaireUi.Identification.TitreId;
				partenaireCFGIP.TypeDenomination = partenaireUi.Identification.TypeDenomination;
				partenaireCFGIP.TypePartenaire = partenaireUi.Identification.TypePartenaire;
			}

			if (partenaireUi.Complements != null)
			{
				partenaireCFGIP.DAS2 = partenaireUi.Complements.DAS;
				partenaireCFGIP.Intervenant = partenaireUi.Complements.Intervenant;
				// The UI holds the opposite flag: MasquerDansLesListes true gives MontrerDansListe
				// false, and the reverse conversion negates it again.
				partenaireCFGIP.MontrerDansListe = !partenaireUi.Complements.MasquerDansLesListes;
				partenaireCFGIP.Profession = partenaireUi.Complements.Profession;
				// Only the SIREN is stored on the partner. EntrepriseRules.DeduireSirenDeSiret
				// derives it from the SIRET typed in the UI.
				partenaireCFGIP.Siren = EntrepriseRules.DeduireSirenDeSiret(partenaireUi.Complements.SIRET);

				partenaireCFGIP.Coordonnees.Email = partenaireUi.Complements.Email;
				partenaireCFGIP.Coordonnees.TelephoneFixe = partenaireUi.Complements.TelephoneFixe;
				partenaireCFGIP.Coordonnees.TelephonePortable = partenaireUi.Complements.TelephonePortable;
				partenaireCFGIP.Coordonnees.TelephoneFax = partenaireUi.Complements.TelephoneFax;
				partenaireCFGIP.Coordonnees.SiteWeb = partenaireUi.Complements.SiteWeb;

				partenaireCFGIP.Immatriculation.CodeBanque = partenaireUi.Complements.CodeBanque;
				partenaireCFGIP.Immatriculation.DateAgrement = partenaireUi.Complements.DtAgrement;
				partenaireCFGIP.Immatriculation.NumeroAgrement = partenaireUi.Complements.NrAgrement;
				partenaireCFGIP.Immatriculation.VisaFiscal = partenaireUi.Complements.VisaFiscal;

				// The adhesion list is rebuilt and holds at most one entry, the one shown in the
				// UI. The entry is added only when DtSignature and NrRegistre both have values: a
				// signature date without a register number yields an empty list. The reverse
				// conversion shows the adhesion with the latest DateSignature.
				partenaireCFGIP.InformationsClient.ListeAdhesionVisaFiscal = new List<AdhesionVisaFiscal>();
				if (partenaireUi.Complements.DtSignature.HasValue && partenaireUi.Complements.NrRegistre.HasValue)
				{
					partenaireCFGIP.InformationsClient.ListeAdhesionVisaFiscal.Add(new AdhesionVisaFiscal
					{
						DateResiliation = partenaireUi.Complements.DtResiliation,
						DateSignature = partenaireUi.Complements.DtSignature.Value,
						NumeroRegistre = partenaireUi.Complements.NrRegistre.Value,
						PartenaireCECTiersId = partenaireUi.Id,
						TiersId = entrepriseTiersId
					});
				}
			}

			if (partenaireUi.Conventions != null)
			{
				// The partner receives the UI's convention collection itself. The loop stamps each
				// convention in place with the company id and this partner's id, so the objects
				// the UI holds carry the same ids afterwards.
				partenaireCFGIP.Conventions = partenaireUi.Conventions.ListeConventions;
				foreach (var convention in partenaireUi.Conventions.ListeConventions)
				{
					convention.TiersId = entrepriseTiersId;
					convention.PartenaireEntrepriseTiersId = partenaireUi.Id;
				}
				partenaireCFGIP.InformationsClient.DateDebutAdhesion = partenaireUi.Conventions.DtDebutAdhesion;
				partenaireCFGIP.InformationsClient.DateFinAdhesion = partenaireUi.Conventions.DtFinAdhesion;
				partenaireCFGIP.InformationsClient.NumeroAdherent = partenaireUi.Conventions.NrAdherent;
			}

			return partenaireCFGIP;
		}

		/// <summary>
		/// Builds five dictionaries in the order DVISA, DDISA, GROUP, FILI2, DECLA, using the open
		/// exercices of the current dossier for per-exercice values. If the exercice service fails,
		/// the list is empty and no tax variable is written. If it succeeds with no open exercice,
		/// the variables fed by that list (DVISA's integration flag, GROUP, FILI2) are created with
		/// no value.
		/// </summary>
		private static List<Dictionnaire> ConvertirInfosFiscalesVersListeDictionnaire(FiscaliteEntrepriseUI fiscaliteEntrepriseUi)
		{
			List<Dictionnaire> dictionnaires = new List<Dictionnaire>();

			IEnumerable<Guid?> exercicesActifsId = new List<Guid?>();

			BusinessResult<List<Exercice>> listeExercicesActifs = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExerciceOuvert(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

			if (!listeExercicesActifs.IsSuccess)
				return dictionnaires;

			// Select is deferred: the projection runs again each time a later variable enumerates
			// the ids, and each run yields one value per open exercice. For example, with two open
			// exercices, GROUP's DECGRP variable gets two ValeurVariableDico entries.
			if (listeExercicesActifs.Value.IsNotNullOrEmpty())
				exercicesActifsId = listeExercicesActifs.Value.Select(ex => (Guid?)ex.Id);

			dictionnaires.Add(CreerDicoDVISAInfosFiscales(fiscaliteEntrepriseUi, exercicesActifsId));
			dictionnaires.Add(CreerDicoDDISAInfosFiscales(fiscaliteEntrepriseUi));
			dictionnaires.Add(CreerDicoGROUPInfosFiscales(fiscaliteEntrepriseUi, exercicesActifsId));
			dictionnaires.Add(CreerDicoFILI2InfosFiscales(fiscaliteEntrepriseUi, exercicesActifsId));
			dictionnaires.Add(CreerDicoDECLAInfosFiscales(fiscaliteEntrepriseUi));

			return dictionnaires;
		}

		/// <summary>
		/// Builds the DVISA dictionary. The three stock settings are stored once, against the
		/// dossier's ExoDefaultSaisieId, while the integration flag is stored once per open
		/// exercice. If the dossier cannot be loaded, the dictionary is returned with its code and
		/// no variable, and the caller still adds it to the list.
		/// </summary>
		private static Dictionnaire CreerDicoDVISAInfosFiscales(FiscaliteEntrepriseUI fiscaliteEntrepriseUi, IEnumerable<Guid?> exercicesActifsId)
		{
			Dictionnaire dictionnaire = new Dictionnaire
			{
				Code = _codeDictionnaireVariable,
				ListeVariables = new List<Variable>()
			};

			// The dossier is loaded only to get ExoDefaultSaisieId, the exercice that the three
			// stock settings below are tied to.
			BusinessResult<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier> dossierBr = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance
				.ChargerDossierParId(UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, NiveauContenuDossier.Minimal);

			if (!dossierBr.IsSuccess)
				return dictionnaire;

			AjouterVariableEtValeurDansDictionnaire(dictionnaire, EnumVariableDicoDvisa.DecoteRN.GetDataValue(),
				fiscaliteEntrepriseUi.EstStockCalculeSurMarge, dossierBr.Value.ExoDefaultSaisieId);
			AjouterVariableEtValeurDansDictionnaire(dictionnaire, EnumVariableDicoDvisa.DecoteRS.GetDataValue(),
				fiscaliteEntrepriseUi.EstStockCdj, dossierBr.Value.ExoDefaultSaisieId);
			AjouterVariableEtValeurDansDictionnaire(dictionnaire, EnumVariableDicoDvisa.TauxDecote.GetDataValue(),
				fiscaliteEntrepriseUi.TauxDecote, dossierBr.Value.ExoDefaultSaisieId);
			AjouterVariableEtValeurDansDictionnaire(dictionnaire, EnumVariableDicoDvisa.EstIntegrationFiscale.GetDataValue(),
				fiscaliteEntrepriseUi.EstIntegrationFiscaleActive, exercicesActifsId);

			return dictionnaire;
		}

		/// <summary>
		/// DDISA holds one variable whose single value has a null Exercice, because the
		/// three-argument overload passes no exercice id.
		/// </summary>
		private static Dictionnaire CreerDicoDDISAInfosFiscales(FiscaliteEntrepriseUI fiscaliteEntrepriseUi)
		{
			Dictionnaire dictionnaire = new Dictionnaire
			{
				Code = _codeDictionnairePermanent,
				ListeVariables = new List<Variable>()
			};

			AjouterVariableEtValeurDansDictionnaire(dictionnaire, EnumVariableDicoDdisa.EcretementStock.GetDataValue(), fiscaliteEntrepriseUi.EstEcretementVariationPrix);

			return dictionnaire;
		}

		/// <summary>
		/// True only when integration is active and the perimeter is TeteDeGroupe. A null
		/// IntegrationFiscale turns the comparison false through the null-conditional, so an active
		/// flag without details gives false.
		/// </summary>
		private static bool EstEntrepriseTeteDeGroupe(FiscaliteEntrepriseUI fiscaliteEntrepriseUi)
		{
			return fiscaliteEntrepriseUi.EstIntegrationFiscaleActive && fiscaliteEntrepriseUi.IntegrationFiscale?.PerimetreIntegrationFiscale == PerimetreIntegrationFiscale.TeteDeGroupe;
		}

		/// <summary>
		/// GROUP carries one boolean, DECGRP, equal to EstEntrepriseTeteDeGroupe. It is written for
		/// every open exercice, so all of them get the same value.
		/// </summary>
		private static Dictionnaire CreerDicoGROUPInfosFiscales(FiscaliteEntrepriseUI fiscaliteEntrepriseUi, IEnumerable<Guid?> exercicesActifsId)
		{
			Dictionnaire dictionnaire = new Dictionnaire
			{
				Code = _codeDictionnaireGroup,
				ListeVariables = new List<Variable>()
			};

			AjouterVariableEtValeurDansDictionnaire(
				dictionnaire,
				"DECGRP",
				EstEntrepriseTeteDeGroupe(fiscaliteEntrepriseUi),
				exercicesActifsId);

			return dictionnaire;
		}

		/// <summary>
		/// FILI2 carries the group entry and exit dates only for a head of group; any other company
		/// gets both variables with null values. Every value uses indice 1 and the FILIA
		/// subdivision.
		/// </summary>
		private static Dictionnaire CreerDicoFILI2InfosFiscales(FiscaliteEntrepriseUI fiscaliteEntrepriseUi, IEnumerable<Guid?> exercicesActifsId)
		{
			var tetteDeGroupe = EstEntrepriseTeteDeGroupe(fiscaliteEntrepriseUi);

			Dictionnaire dictionnaire = new Dictionnaire
			{
				Code = _codeDictionnaireFili2,
				ListeVariables = new List<Variable>()
			};

			// The conditional keeps IntegrationFiscale from being read unless
			// EstEntrepriseTeteDeGroupe has already confirmed it is present.
			AjouterVariableEtValeurDansDictionnaire(
				dictionnaire,
				"DTENTRRG",
				tetteDeGroupe ? fiscaliteEntrepriseUi.IntegrationFiscale.DateEntree : null,
				exercicesActifsId,
				1,
				_subdivisionFilia);

			AjouterVariableEtValeurDansDictionnaire(
				dictionnaire,
				"DTSORTRG",
				tetteDeGroupe ? fiscaliteEntrepriseUi.IntegrationFiscale.DateSortie : null,
				exercicesActifsId,
				1,
				_subdivisionFilia);

			return dictionnaire;
		}

		/// <summary>
		/// DECLA is the reverse case of FILI2: the entry date (DEGRST) and exit date (DTSORTRG) are
		/// kept only when integration is active and the company is not the head of group. When
		/// integration is inactive, or the company is head of group, both variables are written
		/// with null. Its values carry no exercice, indice or subdivision.
		/// </summary>
		private static Dictionnaire CreerDicoDECLAInfosFiscales(FiscaliteEntrepriseUI fiscaliteEntrepriseUi)
		{
			Dictionnaire dictionnaire = new Dictionnaire
			{
				Code = _codeDictionnaireDecla,
				ListeVariables = new List<Variable>()
			};

			if (fiscaliteEntrepriseUi.EstIntegrationFiscaleActive)
			{
				if (fiscaliteEntrepriseUi.IntegrationFiscale.PerimetreIntegrationFiscale != PerimetreIntegrationFiscale.TeteDeGroupe)
				{
					AjouterVariableEtValeurDansDictionnaire(dictionnaire,
						"DEGRST",
						fiscaliteEntrepriseUi.IntegrationFiscale.DateEntree);

					AjouterVariableEtValeurDansDictionnaire(dictionnaire,
						"DTSORTRG",
						fiscaliteEntrepriseUi.IntegrationFiscale.DateSortie);
				}
				else
				{
					AjouterVariableEtValeurDansDictionnaire(dictionnaire, "DEGRST", null);
					AjouterVariableEtValeurDansDictionnaire(dictionnaire, "DTSORTRG", null);
				}
			}
			else
			{
				AjouterVariableEtValeurDansDictionnaire(dictionnaire, "DEGRST", null);
				AjouterVariableEtValeurDansDictionnaire(dictionnaire, "DTSORTRG", null);
			}

			return dictionnaire;
		}

		/// <summary>
		/// Overload chain: each shorter form fills in defaults and ends in the six-argument
		/// version. This form passes a null exercice id, so the value is tied to no exercice.
		/// </summary>
		private static void AjouterVariableEtValeurDansDictionnaire(Dictionnaire dictionnaire, string codeVariable, object valeur)
		{
			AjouterVariableEtValeurDansDictionnaire(dictionnaire, codeVariable, valeur, (Guid?)null);
		}

		/// <summary>
		/// Wraps the one exercice id, which may be null, in a one-element list, so exactly one
		/// value is produced.
		/// </summary>
		private static void AjouterVariableEtValeurDansDictionnaire(Dictionnaire dictionnaire, string codeVariable, object valeur, Guid? exerciceId)
		{
			AjouterVariableEtValeurDansDictionnaire(dictionnaire, codeVariable, valeur, new List<Guid?> { exerciceId });
		}

		/// <summary>
		/// Leaves indice and subdivision null.
		/// </summary>
		private static void AjouterVariableEtValeurDansDictionnaire(Dictionnaire dictionnaire, string codeVariable, object valeur, IEnumerable<Guid?> exercicesId)
		{
			AjouterVariableEtValeurDansDictionnaire(dictionnaire, codeVariable, valeur, exercicesId, null, null);
		}

		/// <summary>
		/// Adds one Variable per call, tagged with the dictionary's code, and gives it one
		/// ValeurVariableDico per element of exercicesId. All values share the same valeur, indice
		/// and subdivision and the dossier id from the default UI context. An empty sequence gives
		/// a variable with no values, and calling twice with the same code adds two variables, as
		/// nothing here merges them.
		/// </summary>
		private static void AjouterVariableEtValeurDansDictionnaire(Dictionnaire dictionnaire, string codeVariable, object valeur, IEnumerable<Guid?> exercicesId, int? indice, string subdivision)
		{
			Variable variable = new Variable
			{
				Code = codeVariable,
				CodeDico = dictionnaire.Code,
				ListeValeurs = new List<ValeurVariableDico>()
			};
			foreach (Guid? exerciceId in exercicesId)
			{
				ValeurVariableDico valeurVariableDico = new ValeurVariableDico
				{
					Dossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
					Exercice = exerciceId,
					Valeur = valeur,
					Indice = indice,
					Subdivision = subdivision
				};
				variable.ListeValeurs.Add(valeurVariableDico);
			}
			dictionnaire.ListeVariables.Add(variable);
		}

		#endregion

		#region Méthodes de transformation des objets de base vers UI

		/// <summary>
		/// Builds the UI entity from a loaded Entreprise. Every section is created first, so the
		/// assignments below never hit a null section. Some null values get defaults: the
		/// correspondence type becomes Aucune, the TVA assujettissement becomes NonAssujetti, and
		/// integration becomes an empty IntegrationFiscale. Establishments and rights modules are
		/// loaded through services, and estDocumentsEnLigneActive feeds two flags directly.
		/// </summary>
		public static EntrepriseUI ConvertitEntrepriseVersEntrepriseUI(Entreprise entreprise, LogosTiers logosTiers, Boolean estDocumentsEnLigneActive)
		{
			EntrepriseUI entrepriseUi = new EntrepriseUI();

			entrepriseUi.Comptabilite = new ComptabiliteEntrepriseUI();
			entrepriseUi.Fiscalite = new FiscaliteEntrepriseUI();
			entrepriseUi.Identification = new IdentificationEntrepriseUI();
			entrepriseUi.Immatriculation = new ImmatriculationEntrepriseUI();
			entrepriseUi.ReferencesBancaires = new ReferencesBancairesEntrepriseUI();
			entrepriseUi.Tva = new TvaEntrepriseUI();
			entrepriseUi.ListeAssocie = new List<AssocieUI>();
			entrepriseUi.Images = new LogosTiers();
			entrepriseUi.ListeEtablissement = new List<EtablissementEntrepriseUI>();
			entrepriseUi.ListeFilialeEtParticipation = new List<FilialeEtParticipationEntrepriseUI>();
			entrepriseUi.InfosJuridiques = new InfosJuridiquesUI();

			// Replaces the empty InfosJuridiquesUI created above; the conversion accepts a null
			// InfosJuridiquesExo.
			entrepriseUi.InfosJuridiques = ConvertirInfosJuridiquesVersInfosJuridiquesUI(entreprise.InfosJuridiquesExo, entreprise.EntrepriseCFGIP);

			// Without an establishment, the code and, further down, the NIC keep their default
			// values.
			if (entreprise.EtablissementCFGIP != null)
			{
				entrepriseUi.Code = entreprise.EtablissementCFGIP.Code;
			}
			entrepriseUi.Id = entreprise.EntrepriseCFGIP.Id;
			entrepriseUi.ListePartenaire = new List<PartenaireEntrepriseUI>();
			foreach (Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP itemPartenaire in entreprise.ListePartenaire)
			{
				entrepriseUi.ListePartenaire.Add(ConvertirPartenaireVersPartenaireEntrepiseUi(itemPartenaire));
			}
			// Passing AssocieSignataireId lets the matching associate be flagged as signatory.
			entrepriseUi.ListeAssocie = ConvertitListeAssocieVersListeAssocieUI(entreprise.ListeAssocie, entreprise.EntrepriseCFGIP.AssocieSignataireId);

			entrepriseUi.Identification.AdresseCorrespondance = entreprise.EntrepriseCFGIP.Description.AdresseCorrespondance;
			entrepriseUi.Identification.AdresseSiegeSocial = entreprise.EntrepriseCFGIP.Description.AdresseSiegeSocial;
			entrepriseUi.Identification.CategorieJuridique = entreprise.EntrepriseCFGIP.Description.CategorieJuridique;
			entrepriseUi.Identification.Coordonnees = entreprise.EntrepriseCFGIP.Coordonnees;
			entrepriseUi.Identification.Denomination = entreprise.EntrepriseCFGIP.Description.Denomination;
			entrepriseUi.Identification.Nom = entreprise.EntrepriseCFGIP.Description.Nom;
			entrepriseUi.Identification.NomCommercial = entreprise.EntrepriseCFGIP.Description.NomCommercial;
			entrepriseUi.Identification.Prenom = entreprise.EntrepriseCFGIP.Description.Prenom;
			entrepriseUi.Identification.Titre = entreprise.EntrepriseCFGIP.Description.Titre;
			entrepriseUi.Identification.TypeEntreprise = entreprise.EntrepriseCFGIP.Description.TypeEntreprise;

			// A stored null correspondence type is shown as Aucune. The save path then leaves the
			// correspondence address null for Aucune.
			if (!entreprise.EntrepriseCFGIP.Description.TypeAdresseCorrespondance.HasValue)
			{
				entrepriseUi.Identification.TypeAdresseCorrespondance = TypeAdresseCorrespondance.Aucune;
			}
			else
			{
				entrepriseUi.Identification.TypeAdresseCorrespondance = entreprise.EntrepriseCFGIP.Description.TypeAdresseCorrespondance;
			}

			entrepriseUi.Immatriculation.CapitalSocial = entreprise.EntrepriseCFGIP.Description.MontantCapital;
			entrepriseUi.Immatriculation.Cle = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.Cle;
			entrepriseUi.Immatriculation.CodeApe2 = entreprise.EntrepriseCFGIP.Description.CodeApe2;
			entrepriseUi.Immatriculation.CodeCDI = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.CodeCDI;
			if (entreprise.EtablissementCFGIP != null)
			{
				entrepriseUi.Immatriculation.CodeNic = entreprise.EtablissementCFGIP.Nic;
			}
			entrepriseUi.Immatriculation.CodeServiceImpots = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.CodeServiceImpots;
			entrepriseUi.Immatriculation.DateInscriptionRCS = entreprise.EntrepriseCFGIP.DateInscriptionRCS;
			entrepriseUi.Immatriculation.DateInscriptionRM = entreprise.EntrepriseCFGIP.DateInscriptionRM;
			entrepriseUi.Immatriculation.LibelleActivite = entreprise.EntrepriseCFGIP.Description.LibelleActivite;
			entrepriseUi.Immatriculation.LieuInscriptionRCS = entreprise.EntrepriseCFGIP.LieuInscriptionRCS;
			entrepriseUi.Immatriculation.LieuInscriptionRM = entreprise.EntrepriseCFGIP.LieuInscriptionRM;
			entrepriseUi.Immatriculation.NrRCS = entreprise.EntrepriseCFGIP.NrRCS;
			entrepriseUi.Immatriculation.NrRM = entreprise.EntrepriseCFGIP.NrRM;
			entrepriseUi.Immatriculation.NrTvaIntracommunautaire = entreprise.EntrepriseCFGIP.NrTvaIntracommunautaire;
			entrepriseUi.Immatriculation.NumeroDeDossier = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.NumeroDeDossier;
			entrepriseUi.Immatriculation.RegimeFiscalTVACode = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.RegimeFiscalTVACode;
			entrepriseUi.Immatriculation.SIE = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.SIE;
			entrepriseUi.Immatriculation.Siren = entreprise.EntrepriseCFGIP.Siren;

			entrepriseUi.Comptabilite.EstDossierEnRepriseBalance = entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstDossierEnRepriseBalance;
			entrepriseUi.Comptabilite.LibelleDossierTortalia = entreprise.EntrepriseCFGIP.Description.InformationsComptables.LibelleDossierTortalia;
			entrepriseUi.Comptabilite.ModeTenueComptabiliteId = entreprise.EntrepriseCFGIP.Description.InformationsComptables.ModeTenueComptabiliteId;
			entrepriseUi.Comptabilite.TypeDossierId = entreprise.EntrepriseCFGIP.Description.InformationsComptables.TypeDossierId;
			entrepriseUi.Comptabilite.EstGestionDevise = entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstGestionDevise;
			entrepriseUi.Comptabilite.EstDossierLieElreNex = entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstLieElrenex;
			// Reverses the dossier mapping done on save: a null EstEntrepriseFacturee reads as
			// false, and invoicing is on when FactAppli is in the application list.
			entrepriseUi.Comptabilite.EstDossierUtiliseComptabilite = entreprise.DossierEntreprise.EstEntrepriseFacturee.GetValueOrDefault();
			entrepriseUi.Comptabilite.EstDossierUtiliseFacturation = entreprise.DossierEntreprise.ListeCodeApplication.Contains(RadicalApplication.FactAppli.ToString());

			entrepriseUi.Comptabilite.TypeFacturationElectroniqueClient = entreprise.EntrepriseCFGIP.Description.InformationsComptables.TypeFacturationElectroniqueClientId;
			entrepriseUi.Comptabilite.EstDocumentsEnLigne = estDocumentsEnLigneActive;

			entrepriseUi.Fiscalite.CategorieRevenu = entreprise.EntrepriseCFGIP.Description.CategorieRevenu;
			entrepriseUi.Fiscalite.DatePassageReel = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.DatePassageReel;
			entrepriseUi.Fiscalite.EstSoumisIS = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.EstSoumisIS;
			entrepriseUi.Fiscalite.OptionRegimeFiscalId = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.OptionRegimeFiscalId;
			entrepriseUi.Fiscalite.RegimeFiscal = entreprise.EntrepriseCFGIP.Description.RegimeFiscal;
			// Integration details come from InformationsFiscales, not from the GROUP, FILI2 or
			// DECLA dictionaries. A null value becomes an empty IntegrationFiscale so the UI
			// always has an object to fill.
			entrepriseUi.Fiscalite.IntegrationFiscale = entreprise.EntrepriseCFGIP.Description.InformationsFiscales.IntegrationFiscale ?? new IntegrationFiscale();
			entrepriseUi.Fiscalite.EstIntegrationFiscaleActive = entreprise.EntrepriseCFGIP.Description.InformationsFiscales?.EstIntegrationFiscaleActive ?? false;
			// Only the four stock settings from DDISA and DVISA are read back; a setting whose
			// variable is missing keeps its default.
			ConvertirListeDictionnaireVersInfosFiscales(entrepriseUi.Fiscalite, entreprise.InfosFiscales);

			entrepriseUi.Tva.AssujetissementDateDebut = entreprise.EntrepriseCFGIP.Description.InformationsTva.AssujetissementDateDebut;
			entrepriseUi.Tva.ExigibiliteDateDebut = entreprise.EntrepriseCFGIP.Description.InformationsTva.ExigibiliteDateDebut;
			entrepriseUi.Tva.ExigibiliteTVAId = entreprise.EntrepriseCFGIP.Description.InformationsTva.ExigibiliteTVAId;
			// A missing assujettissement is shown as NonAssujetti. The save path copies the UI
			// value back as is, so a null stored here is written back as NonAssujetti on the next
			// save.
			if (!entreprise.EntrepriseCFGIP.Description.InformationsTva.InformationAssujetissementId.HasValue)
			{
				entrepriseUi.Tva.InformationAssujetissementId = InformationAssujetissement.NonAssujetti;
			}
			else
			{
				entrepriseUi.Tva.InformationAssujetissementId = entreprise.EntrepriseCFGIP.Description.InformationsTva.InformationAssujetissementId;
			}
			entrepriseUi.Tva.JourLimiteDepot = entreprise.EntrepriseCFGIP.Description.InformationsTva.JourLimiteDepot;
			entrepriseUi.Tva.OptionAssujetissementId = entreprise.EntrepriseCFGIP.Description.InformationsTva.OptionAssujetissementId;
			entrepriseUi.Tva.OptionExigibiliteId = entreprise.EntrepriseCFGIP.Description.InformationsTva.OptionExigibiliteId;
			entrepriseUi.Tva.OptionPeriodiciteId = entreprise.EntrepriseCFGIP.Description.InformationsTva.OptionPeriodiciteId;
			entrepriseUi.Tva.OptionRegimeDeclarationTVA = entreprise.EntrepriseCFGIP.Description.InformationsTva.OptionRegimeDeclarationTVA;
			entrepriseUi.Tva.PeriodiciteDateDebut = entreprise.EntrepriseCFGIP.Description.InformationsTva.PeriodiciteDateDebut;
			entrepriseUi.Tva.PeriodiciteTVAId = entreprise.EntrepriseCFGIP.Description.InformationsTva.PeriodiciteTVAId;
			entrepriseUi.Tva.RealisationDeclarationTVAId = entreprise.EntrepriseCFGIP.Description.InformationsTva.RealisationDeclarationTVAId;
			entrepriseUi.Tva.RegimeDeclarationTVADateDebut = entreprise.EntrepriseCFGIP.Description.InformationsTva.RegimeDeclarationTVADateDebut;
			entrepriseUi.Tva.RegimeDeclarationTVAId = entreprise.EntrepriseCFGIP.Description.InformationsTva.RegimeDeclarationTVAId;

			entrepriseUi.ReferencesBancaires.Ics = entreprise.EntrepriseCFGIP.Ics;
			entrepriseUi.ReferencesBancaires.ListeCoordonneeBancaire = entreprise.ListeCoordonneeBancaire;
			entrepriseUi.ReferencesBancaires.NrNationalEmetteur = entreprise.EntrepriseCFGIP.NrNationalEmetteur;

			// Each image is copied with ToArray when present and stays null when absent; the image
			// ids are copied whether or not the image exists.
			entrepriseUi.Images.IdLogo = logosTiers.IdLogo;
			entrepriseUi.Images.Logo = logosTiers.Logo?.ToArray();
			entrepriseUi.Images.IdVisuelEntreprise = logosTiers.IdVisuelEntreprise;
			entrepriseUi.Images.VisuelEntreprise = logosTiers.VisuelEntreprise?.ToArray();
			entrepriseUi.Images.IdFiligrane = logosTiers.IdFiligrane;
			entrepriseUi.Images.Filigrane = logosTiers.Filigrane?.ToArray();
			entrepriseUi.Images.IdImage1 = logosTiers.IdImage1;
			entrepriseUi.Images.Image1 = logosTiers.Image1?.ToArray();
			entrepriseUi.Images.IdImage2 = logosTiers.IdImage2;
			entrepriseUi.Images.Image2 = logosTiers.Image2?.ToArray();
			entrepriseUi.Images.IdImage3 = logosTiers.IdImage3;
			entrepriseUi.Images.Image3 = logosTiers.Image3?.ToArray();

			// Calls the establishment service; see ChargerEtConvertirListeEtablissementsEntreprise
			// for how duplicate rows are reduced.
			entrepriseUi.ListeEtablissement = ChargerEtConvertirListeEtablissementsEntreprise(entreprise.Id);
			entrepriseUi.ListeFilialeEtParticipation = ConvertirListeParticipationVersListeParticipationUI(entreprise.ListeParticipation);
			// Siret is built from the company SIREN and the establishment NIC, which is null when
			// no establishment is attached. DoitAfficherInvoiceSync is true when EstLieElrenex is
			// false. EstModuleEfactureActif comes from the module list returned by the rights
			// service.
			entrepriseUi.PlateformeInfosEntreprise = new PlateformeInfosEntrepriseUI
			{
				PlateformeInfosEntreprise = entreprise.PlateformeInfosEntreprise,
				EstPFDActive = estDocumentsEnLigneActive,
				Siret = EntrepriseRules.DonnerSiret(entreprise.EntrepriseCFGIP.Siren, entreprise.EtablissementCFGIP?.Nic),
				DoitAfficherInvoiceSync = !entreprise.EntrepriseCFGIP.Description.InformationsComptables.EstLieElrenex,
				EstModuleEfactureActif = DroitsRules.EstModuleEFactureActif(ServiceProviderHelper<Lanlavik.CFGIP.General.Parametres.Droits.IParametresDroitsService>.Instance.LireListeModules(Lanlavik.CFGIP.Common.Application.Tortalia).Value),
				EstVersionFAH = ApplicationHelper.EstModeFAH
			};

			return entrepriseUi;
		}

		/// <summary>
		/// Reads the legal data from the CFGIP entity and the per-exercice capital figures from
		/// infosJuridiquesExo. A missing Description or InformationsJuridiques gives null fields,
		/// not an exception, and a null MotifCreation becomes an empty string. A null
		/// infosJuridiquesExo gives a default ExerciceId and null capital figures.
		/// </summary>
		private static InfosJuridiquesUI ConvertirInfosJuridiquesVersInfosJuridiquesUI(InfosJuridiquesExo infosJuridiquesExo, Lanlavik.CFGIP.General.Tiers.Entreprise entrepriseCFGIP)
		{
			InfosJuridiquesUI infosJuridiquesUI = new InfosJuridiquesUI
			{
				Id = entrepriseCFGIP.Id,
				MotifCreationSociete = entrepriseCFGIP.MotifCreation ?? string.Empty,
				DureeVie = entrepriseCFGIP.Description?.InformationsJuridiques?.DureeVie,
				DateCreationSociete = entrepriseCFGIP.CreationDate,
				DateDebutActivite = entrepriseCFGIP.Description?.InformationsJuridiques?.DateDebutActivite,
				DateFinActivite = entrepriseCFGIP.Description?.InformationsJuridiques?.DateFinActivite,
				DateOuvertureProcedureCollective = entrepriseCFGIP.Description?.InformationsJuridiques?.DateOuvertureProcedure,
				NatureProcedure = entrepriseCFGIP.Description?.InformationsJuridiques?.NatureProcedure,
				EstPartsSocialesDemembrees = entrepriseCFGIP.Description?.InformationsJuridiques?.EstPartsSocialesDemembrees,
				DateCessionEntreprise = entrepriseCFGIP.Description?.InformationsJuridiques?.DateCession,
				DateLiquidation = entrepriseCFGIP.DateLiquidation
			};

			infosJuridiquesUI.JuridiqueExo = new InfosJuridiquesExoUI
			{
				ExerciceId = infosJuridiquesExo == null ? default : infosJuridiquesExo.ExerciceId,
				CapitalDebutExoMontant = infosJuridiquesExo?.CapitalDebutExoMontant,
				CapitalDebutExoNbAssociesMoraux = infosJuridiquesExo?.CapitalDebutExoNbAssociesMoraux,
				CapitalDebutExoNbAssociesPhysiques = infosJuridiquesExo?.CapitalDebutExoNbAssociesPhysiques,
				CapitalDebutExoNbParts = infosJuridiquesExo?.CapitalDebutExoNbParts,
				CapitalDebutExoNbVotes = infosJuridiquesExo?.CapitalDebutExoNbVotes,
				CapitalDebutExoValeurPart = infosJuridiquesExo?.CapitalDebutExoValeurPart,
				CapitalFinExoMontant = infosJuridiquesExo?.CapitalFinExoMontant,
				CapitalFinExoNbAssociesMoraux = infosJuridiquesExo?.CapitalFinExoNbAssociesMoraux,
				CapitalFinExoNbAssociesPhysiques = infosJuridiquesExo?.CapitalFinExoNbAssociesPhysiques,
				CapitalFinExoNbParts = infosJuridiquesExo?.CapitalFinExoNbParts,
				CapitalFinExoNbVotes = infosJuridiquesExo?.CapitalFinExoNbVotes,
				CapitalFinExoValeurPart = infosJuridiquesExo?.CapitalFinExoValeurPart,
			};

			return infosJuridiquesUI;
		}

		/// <summary>
		/// Writes the legal fields into entrepriseCFGIP, which must already have
		/// Description.InformationsJuridiques. Then returns a new InfosJuridiquesExo holding the
		/// capital figures for JuridiqueExo.ExerciceId in the current dossier, so JuridiqueExo must
		/// be present. Warning CS0612, which flags use of an obsolete member, is turned off around
		/// the body.
		/// </summary>
		private static InfosJuridiquesExo ConvertirInfosJuridiquesExoUIVersInfosJuridiquesExo(InfosJuridiquesUI infosJuridiquesUI, Lanlavik.CFGIP.General.Tiers.Entreprise entrepriseCFGIP)
		{
			#pragma warning disable CS0612

			entrepriseCFGIP.MotifCreation = infosJuridiquesUI.MotifCreationSociete;
			entrepriseCFGIP.Description.InformationsJuridiques.DureeVie = infosJuridiquesUI.DureeVie;
			entrepriseCFGIP.CreationDate = infosJuridiquesUI.DateCreationSociete;
			entrepriseCFGIP.Description.InformationsJuridiques.DateDebutActivite = infosJuridiquesUI.DateDebutActivite;
			entrepriseCFGIP.Description.InformationsJuridiques.DateFinActivite = infosJuridiquesUI.DateFinActivite;
			entrepriseCFGIP.Description.InformationsJuridiques.DateOuvertureProcedure = infosJuridiquesUI.DateOuvertureProcedureCollective;
			entrepriseCFGIP.Description.InformationsJuridiques.NatureProcedure = infosJuridiquesUI.NatureProcedure;
			entrepriseCFGIP.Description.InformationsJuridiques.EstPartsSocialesDemembrees = infosJuridiquesUI.EstPartsSocialesDemembrees;
			entrepriseCFGIP.Description.InformationsJuridiques.DateCession = infosJuridiquesUI.DateCessionEntreprise;
			entrepriseCFGIP.DateLiquidation = infosJuridiquesUI.DateLiquidation;

			return new InfosJuridiquesExo
			{
				ExerciceId = infosJuridiquesUI.JuridiqueExo.ExerciceId,
				DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
				CapitalDebutExoMontant = infosJuridiquesUI.JuridiqueExo.CapitalDebutExoMontant,
				CapitalDebutExoNbAssociesMoraux = infosJuridiquesUI.JuridiqueExo.CapitalDebutExoNbAssociesMoraux,
				CapitalDebutExoNbAssociesPhysiques = infosJuridiquesUI.JuridiqueExo.CapitalDebutExoNbAssociesPhysiques,
				CapitalDebutExoNbParts = infosJuridiquesUI.JuridiqueExo.CapitalDebutExoNbParts,
				CapitalDebutExoNbVotes = infosJuridiquesUI.JuridiqueExo.CapitalDebutExoNbVotes,
				CapitalDebutExoValeurPart = infosJuridiquesUI.JuridiqueExo.CapitalDebutExoValeurPart,
				CapitalFinExoMontant = infosJuridiquesUI.JuridiqueExo.CapitalFinExoMontant,
				CapitalFinExoNbAssociesMoraux = infosJuridiquesUI.JuridiqueExo.CapitalFinExoNbAssociesMoraux,
				CapitalFinExoNbAssociesPhysiques = infosJuridiquesUI.JuridiqueExo.CapitalFinExoNbAssociesPhysiques,
				CapitalFinExoNbParts = infosJuridiquesUI.JuridiqueExo.CapitalFinExoNbParts,
				CapitalFinExoNbVotes = infosJuridiquesUI.JuridiqueExo.CapitalFinExoNbVotes,
				CapitalFinExoValeurPart = infosJuridiquesUI.JuridiqueExo.CapitalFinExoValeurPart,
			};

			#pragma warning restore CS0612
		}

		/// <summary>
		/// A null list gives an empty result. Null participations, and those without Entreprise or
		/// Description, are skipped rather than converted.
		/// </summary>
		private static List<FilialeEtParticipationEntrepriseUI> ConvertirListeParticipationVersListeParticipationUI(List<Participation> listeParticipation)
		{
			return (listeParticipation ?? new List<Participation>())
				.Where(p => p?.Entreprise?.Description != null)
				.Select(ConvertirParticipationVersParticipationUI).ToList();
		}

		/// <summary>
		/// Fills a participation UI entity from the participated company. Association, Coordonnees
		/// and AdresseSiegeSocial are read without a null test, so they must be present.
		/// Integration fields are copied only when the participation has IntegrationFiscale;
		/// otherwise the empty object created here stays.
		/// </summary>
		private static FilialeEtParticipationEntrepriseUI ConvertirParticipationVersParticipationUI(Participation participation)
		{
			FilialeEtParticipationEntrepriseUI filiale = null;
			filiale = new FilialeEtParticipationEntrepriseUI
			{
				Identification = new ParticipationIdentificationUI()
				{
					Adresse = new ParticipationAdresseUI()
				},
				Immatriculation = new ParticipationImmatriculationUI(),
				Complements = new ParticipationComplementsUI()
				{
					Coordonnees = new ParticipationCoordonneesUI()
				},
				Juridique = new ParticipationJuridiqueUI()
				{
					IntegrationFiscale = new IntegrationFiscale(),
				}
			};

			filiale.Id = participation.Id;
			filiale.Identification.Titre = participation.Entreprise.Description.Titre;
			filiale.Identification.Denomination = participation.Entreprise.Description.Denomination;
			filiale.Identification.NomCommercial = participation.Entreprise.Description.NomCommercial;
			filiale.Identification.TypeDenomination = participation.Entreprise.Description.TypeEntreprise;
			filiale.Identification.FormeJuridique = participation.Entreprise.Description.CategorieJuridique;
			if (participation.Entreprise.Description.Titre.HasValue)
			{
				filiale.Identification.Titre = participation.Entreprise.Description.Titre.Value;
			}

			// The UI has one address: its field values come from the head office, its Id from the
			// correspondence address when one exists, else a new Guid on every load. On save,
			// ConvertirParticipationUIVersParticipation gives that Id to the correspondence
			// address it rebuilds.
			filiale.Identification.Adresse.Id = participation.Entreprise.Description.AdresseCorrespondance != null 
				? participation.Entreprise.Description.AdresseCorrespondance.Id 
				: Guid.NewGuid();
			filiale.Identification.Adresse.AdresseSiegeSocialId = participation.Entreprise.Description.AdresseSiegeSocial.Id;
			filiale.Identification.Adresse.ComplementBoitePostale = participation.Entreprise.Description.AdresseSiegeSocial.BoitePostale;
			filiale.Identification.Adresse.ComplementCedex = participation.Entreprise.Description.AdresseSiegeSocial.Cedex;
			filiale.Identification.Adresse.CodeInsee = participation.Entreprise.Description.AdresseSiegeSocial.CodeInseeCommune;
			filiale.Identification.Adresse.CodePostal = participation.Entreprise.Description.AdresseSiegeSocial.CodePostal;
			filiale.Identification.Adresse.ComplementCodePostal = participation.Entreprise.Description.AdresseSiegeSocial.CodePostalBureauDistrib;
			filiale.Identification.Adresse.Ville = participation.Entreprise.Description.AdresseSiegeSocial.Commune;
			filiale.Identification.Adresse.ComplementVille = participation.Entreprise.Description.AdresseSiegeSocial.CommuneBureauDistrib;
			filiale.Identification.Adresse.Complement = participation.Entreprise.Description.AdresseSiegeSocial.Complement;
			filiale.Identification.Adresse.Departement = participation.Entreprise.Description.AdresseSiegeSocial.Departement;
			filiale.Identification.Adresse.Rue = participation.Entreprise.Description.AdresseSiegeSocial.LibelleAdresse;
			filiale.Identification.Adresse.PaysCodeIso = participation.Entreprise.Description.AdresseSiegeSocial.Pays;
			filiale.Identification.Adresse.Province = participation.Entreprise.Description.AdresseSiegeSocial.Province;

			filiale.Immatriculation.Siren = participation.Entreprise.Siren;

			filiale.Complements.Coordonnees.Id = participation.Entreprise.Coordonnees.Id;
			filiale.Complements.Coordonnees.TelephoneFax = participation.Entreprise.Coordonnees.TelephoneFax;
			filiale.Complements.Coordonnees.TelephonePortable = participation.Entreprise.Coordonnees.TelephonePortable;
			filiale.Complements.Coordonnees.Email = participation.Entreprise.Coordonnees.Email;
			filiale.Complements.Coordonnees.TelephoneFixe = participation.Entreprise.Coordonnees.TelephoneFixe;
			filiale.Complements.Coordonnees.SiteWeb = participation.Entreprise.Coordonnees.SiteWeb;
			if (participation.IntegrationFiscale != null)
			{
				filiale.Juridique.IntegrationFiscale.DateEntree = participation.IntegrationFiscale.DateEntree;
				filiale.Juridique.IntegrationFiscale.DateSortie = participation.IntegrationFiscale.DateSortie;
				filiale.Juridique.IntegrationFiscale.DetentionDirecte = participation.IntegrationFiscale.DetentionDirecte;
				filiale.Juridique.IntegrationFiscale.DetentionIndirecte = participation.IntegrationFiscale.DetentionIndirecte;
				filiale.Juridique.IntegrationFiscale.PerimetreIntegrationFiscale = participation.IntegrationFiscale.PerimetreIntegrationFiscale;
			}

			// Entry and exit dates come from the association; detention, share and vote figures
			// come from the participation itself.
			filiale.Juridique.DateEntree = participation.Association.DateEntree;
			filiale.Juridique.DateSortie = participation.Association.DateSortie;
			filiale.Juridique.PourcentageDetentionDirecte = participation.PourcentageDetentionDirecte;
			filiale.Juridique.PourcentageDetentionIndirecte = participation.PourcentageDetentionIndirecte;
			filiale.Juridique.NbPartsActions = participation.NbPartsActions;
			filiale.Juridique.PourcentageVotes = participation.PourcentageVotes;

			return filiale;
		}

		/// <summary>
		/// Loads the company's establishments and keeps one row per establishment Id, the one with
		/// the latest Description.ADate. For example, two rows with the same Id, one dated earlier
		/// and one later, give only the later one. A failed call or an empty list returns an empty
		/// list, never null.
		/// </summary>
		private static List<EtablissementEntrepriseUI> ChargerEtConvertirListeEtablissementsEntreprise(Guid entrepriseId)
		{
			List<EtablissementEntrepriseUI> listeEtablissements = new List<EtablissementEntrepriseUI>();
			EtablissementEntrepriseUI etablissementEntrepriseUi;
			BusinessResult<List<Etablissement>> listeEtablissementsDossier = ServiceProviderHelper<IEtablissementService>.Instance.LireListeEtablissements(entrepriseId);

			if (listeEtablissementsDossier.IsSuccess && listeEtablissementsDossier.Value.IsNotNullOrEmpty())
			{		
				List<Etablissement> listeEtablissementsFiltrees = listeEtablissementsDossier.Value.GroupBy(a => a.Id)
								.Select(b => b
										.OrderByDescending(c => c.Description.ADate)
										.FirstOrDefault())
								.ToList();

				foreach (Etablissement etablissement in listeEtablissementsFiltrees)
				{
					etablissementEntrepriseUi = new EtablissementEntrepriseUI
					{
						Id = etablissement.Id,
						Denomination = etablissement.Description.Denomination,
						NomCommercial = etablissement.Description.NomCommercial,
						DateCreation = etablissement.DateCreation,
						DateCessation = etablissement.DateCessation,
						NIC = etablissement.Nic,
						CodeAPE = etablissement.Description.CodeNafId,
						LibelleActivite = etablissement.Description.LibelleActivite,
						EstPrincipal = etablissement.Principal,
						EstSiegeSocial = etablissement.EstSiegeSocial,
						TypeAdresseCorrespondance = etablissement.Description.TypeAdresseCorrespondance,
						IdAssocieAdresseCorrespondance = etablissement.Description.AssocieAdresseCorrespondanceTiersId,
						TelephoneFixe = etablissement.Coordonnees.TelephoneFixe,
						TelephonePortable = etablissement.Coordonnees.TelephonePortable,
						Email = etablissement.Coordonnees.Email,
						Fax = etablissement.Coordonnees.TelephoneFax,
						SiteWeb = etablissement.Coordonnees.SiteWeb,
						CoordonneesId = etablissement.Coordonnees.Id
					};

					etablissementEntrepriseUi.Adresse = etablissement.Description.Adresse;
					etablissementEntrepriseUi.AdresseCorrespondance = etablissement.Description.AdresseCorrespondance;

					listeEtablissements.Add(etablissementEntrepriseUi);
				}
			}

			return listeEtablissements;
		}

		/// <summary>
		/// Reverse of ConvertirPartenaireEntrepiseUiVersPartenaire. Identification, Complements and
		/// Conventions are always created, so the UI gets non-null sections. The SIRET is rebuilt
		/// from SIREN and NIC by EntrepriseRules.DonnerSiret. Contact, registration and adhesion
		/// fields are filled only when the matching part of the partner is non-null.
		/// </summary>
		public static PartenaireEntrepriseUI ConvertirPartenaireVersPartenaireEntrepiseUi(Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireCFGIP partenaire)
		{
			PartenaireEntrepriseUI partenaireUi = new PartenaireEntrepriseUI
			{
				Id = partenaire.Id,
				EtablissementId = partenaire.EtablissementId
			};

			partenaireUi.Identification = new PartenaireEntrepriseIdentificationUI
			{
				Adresse = partenaire.Adresse,
				Code = partenaire.Code,
				FormeJuridique = partenaire.FormeJuridique,
				Nom = partenaire.Nom,
				NomCommercial = partenaire.NomCommercial,
				NomComplet = partenaire.Denomination,
				Prenom = partenaire.Prenom,
				TitreId = partenaire.Titre,
				TypeDenomination = partenaire.TypeDenomination,
				TypePartenaire = partenaire.TypePartenaire
			};

			partenaireUi.Complements = new PartenaireEntrepriseComplementsUI
			{
				DAS = partenaire.DAS2,
				Intervenant = partenaire.Intervenant,
				MasquerDansLesListes = !partenaire.MontrerDansListe,
				Profession = partenaire.Profession,
				SIRET = EntrepriseRules.DonnerSiret(partenaire.Siren, partenaire.NIC)
			};

			// The partner's convention collection is handed to the UI as is, so UI edits act on
			// the same convention objects.
			partenaireUi.Conventions = new PartenaireEntrepriseConventionsUI
			{
				ListeConventions = partenaire.Conventions
			};

			if (partenaire.Coordonnees != null)
			{
				partenaireUi.Complements.Email = partenaire.Coordonnees.Email;
				partenaireUi.Complements.TelephoneFixe = partenaire.Coordonnees.TelephoneFixe;
				partenaireUi.Complements.TelephonePortable = partenaire.Coordonnees.TelephonePortable;
				partenaireUi.Complements.TelephoneFax = partenaire.Coordonnees.TelephoneFax;
				partenaireUi.Complements.SiteWeb = partenaire.Coordonnees.SiteWeb;
			}

			if (partenaire.Immatriculation != null)
			{
				partenaireUi.Complements.CodeBanque = partenaire.Immatriculation.CodeBanque;
				partenaireUi.Complements.DtAgrement = partenaire.Immatriculation.DateAgrement;
				partenaireUi.Complements.NrAgrement = partenaire.Immatriculation.NumeroAgrement;
				partenaireUi.Complements.VisaFiscal = partenaire.Immatriculation.VisaFiscal;
			}

			if (partenaire.InformationsClient != null)
			{
				// The UI has room for one adhesion, so the one with the latest DateSignature is
				// chosen. For example, with adhesions signed earlier and later, the later one's
				// register number and resiliation date are shown.
				if (!partenaire.InformationsClient.ListeAdhesionVisaFiscal.IsNullOrEmpty())
				{

					AdhesionVisaFiscal adhesionVisaFiscalCourante = partenaire.InformationsClient.ListeAdhesionVisaFiscal
						.OrderByDescending(adhesion => adhesion.DateSignature)
						.FirstOrDefault();

					if (adhesionVisaFiscalCourante != null)
					{
						partenaireUi.Complements.DtResiliation = adhesionVisaFiscalCourante.DateResiliation;
						partenaireUi.Complements.DtSignature = adhesionVisaFiscalCourante.DateSignature;
						partenaireUi.Complements.NrRegistre = adhesionVisaFiscalCourante.NumeroRegistre;
					}
				}

				partenaireUi.Conventions.DtDebutAdhesion = partenaire.InformationsClient.DateDebutAdhesion;
				partenaireUi.Conventions.DtFinAdhesion = partenaire.InformationsClient.DateFinAdhesion;
				partenaireUi.Conventions.NrAdherent = partenaire.InformationsClient.NumeroAdherent;
			}

			return partenaireUi;
		}

		/// <summary>
		/// Reads the four stock settings back from DDISA and DVISA. A field changes only when a
		/// value is found, so a null list, a missing dictionary or a missing variable leaves the UI
		/// default. Convert.ToBoolean and Convert.ToDecimal both use the current culture, so string
		/// values are parsed by its rules.
		/// </summary>
		private static void ConvertirListeDictionnaireVersInfosFiscales(FiscaliteEntrepriseUI fiscalite, List<Dictionnaire> listeDictionnaire)
		{
			if (listeDictionnaire != null)
			{
				object valeur = ExtraireValeurDepuisListeDictionnaire(listeDictionnaire, _codeDictionnairePermanent,
						EnumVariableDicoDdisa.EcretementStock.GetDataValue());
				if (valeur != null)
				{
					fiscalite.EstEcretementVariationPrix = Convert.ToBoolean(valeur, CultureInfo.CurrentCulture);
				}

				valeur = ExtraireValeurDepuisListeDictionnaire(listeDictionnaire, _codeDictionnaireVariable,
						EnumVariableDicoDvisa.DecoteRN.GetDataValue());
				if (valeur != null)
				{
					fiscalite.EstStockCalculeSurMarge = Convert.ToBoolean(valeur, CultureInfo.CurrentCulture);
				}

				valeur = ExtraireValeurDepuisListeDictionnaire(listeDictionnaire, _codeDictionnaireVariable,
						EnumVariableDicoDvisa.DecoteRS.GetDataValue());
				if (valeur != null)
				{
					fiscalite.EstStockCdj = Convert.ToBoolean(valeur, CultureInfo.CurrentCulture);
				}

				valeur = ExtraireValeurDepuisListeDictionnaire(listeDictionnaire, _codeDictionnaireVariable,
						EnumVariableDicoDvisa.TauxDecote.GetDataValue());
				if (valeur != null)
				{
					fiscalite.TauxDecote = Convert.ToDecimal(valeur, CultureInfo.CurrentCulture);
				}
			}
		}

		/// <summary>
		/// Finds the first dictionary with the given code, then the first variable in it with the
		/// given code, and returns the Valeur of that variable's first value. Codes are compared
		/// with StringComparison.CurrentCulture, and null is returned when no dictionary or
		/// variable matches. Values beyond the first, such as those for other exercices, are not
		/// read.
		/// </summary>
		private static object ExtraireValeurDepuisListeDictionnaire(List<Dictionnaire> listeDictionnaire, string codeDictionnaire, string codeVariable)
		{
			object valeur = null;

			Dictionnaire dictionnaiure = listeDictionnaire
					.Where(dico => string.Compare(dico.Code, codeDictionnaire, StringComparison.CurrentCulture) == 0).FirstOrDefault();

			if (dictionnaiure != null)
			{
				valeur = dictionnaiure.ListeVariables
					.Where(variable => string.Compare(variable.Code, codeVariable, StringComparison.CurrentCulture) == 0)
					.Select(variable => (object)variable.ListeValeurs[0].Valeur).FirstOrDefault();
			}

			return valeur;
		}

		/// <summary>
		/// Public entry point that passes no signatory id.
		/// </summary>
		public static List<AssocieUI> ConvertitListeAssocieVersListeAssocieUI(List<Associe> listeAssocie)
		{
			return ConvertitListeAssocieVersListeAssocieUI(listeAssocie, null);
		}

		/// <summary>
		/// Each associate is built from its person when TypeDenomination is Particulier, or else
		/// from its company and establishment. The shared fields and the association data are then
		/// added. Signataire is set by comparing the associate Id with associeSignataireId through
		/// IsEqual. A null or empty input gives an empty list.
		/// </summary>
		private static List<AssocieUI> ConvertitListeAssocieVersListeAssocieUI(List<Associe> listeAssocie, Guid? associeSignataireId)
		{
			List<AssocieUI> listeAssocieUI = new List<AssocieUI>();

			if (listeAssocie != null && listeAssocie.Count > 0)
			{
				AssocieUI associeUI;
				foreach (Associe item in listeAssocie)
				{
					if (item.TypeDenomination == TypeDenomination.Particulier)
					{
						associeUI = ConvertitPersonnePhysiqueVersAssocieUI(item.PersonnePhysique);
					}
					else
					{
						associeUI = ConvertitEntrepriseVersAssocieUI(item.Entreprise);

						ConvertitEtablissementVersAssocieUI(associeUI, item.Etablissement);

						// For a company associate whose integration data has no direct detention,
						// the associate's PourcentageDetention is shown there instead.
						if (!associeUI.Juridique.IntegrationFiscale.DetentionDirecte.HasValue)
						{
							associeUI.Juridique.IntegrationFiscale.DetentionDirecte = item.PourcentageDetention;
						}
					}

					associeUI.Id = item.Id;
					associeUI.DateDescription = item.DateDescription;
					associeUI.Identification.TypeDenomination = item.TypeDenomination;
					associeUI.Immatriculation.PourcentageDetention = item.PourcentageDetention;
					associeUI.Complements.Signataire = associeUI.Id.IsEqual(associeSignataireId);
					associeUI.Juridique.NombrePartsAction = item.NombrePartsAction;
					associeUI.Juridique.NombreDroitsVote = item.NbDroitsVote;
					associeUI.Juridique.PourcDetIndirect = item.PourcDetentionIndirecte;
					associeUI.Juridique.NombrePartsNuePropriete = item.NbPartsNuePropriete;
					associeUI.Juridique.NombreUsufruit = item.NbPartsUsufruit;

					// Runs after the copies above. For company associates it replaces the
					// CreationDate copied into Juridique.DateEntree, and also the CessationDate
					// when the association has an exit date.
					ConvertitAssociationVersAssocieUI(associeUI, item.Association);

					listeAssocieUI.Add(associeUI);
				}
			}
			return listeAssocieUI;
		}

		/// <summary>
		/// Returns null for a null company. The UI address takes its values and Id from the
		/// correspondence address, and only AdresseSiegeSocialId from the head office; Nom receives
		/// the Denomination. Integration fields use null-conditionals, so a missing
		/// InformationsFiscales gives nulls, while Description, both addresses and Coordonnees are
		/// read directly.
		/// </summary>
		private static AssocieUI ConvertitEntrepriseVersAssocieUI(Lanlavik.CFGIP.General.Tiers.Entreprise entreprise)
		{
			AssocieUI associeUI = null;
			if (entreprise != null)
			{
				associeUI = new AssocieUI()
				{
					Identification = new AssocieIdentificationUI()
					{
						Adresse = new AssocieAdresseUI()
					},
					Immatriculation = new AssocieImmatriculationUI(),
					Complements = new AssocieComplementsUI()
					{
						Coordonnees = new AssocieCoordonneesUI()
					},
					Juridique = new AssocieJuridiqueUI()
					{
						IntegrationFiscale = new IntegrationFiscale(),
					}
				};

				associeUI.Identification.Titre = entreprise.Description.Titre;
				associeUI.Identification.Denomination = entreprise.Description.Denomination;
				associeUI.Identification.NomCommercial = entreprise.Description.NomCommercial;
				associeUI.Identification.TypeDenomination = entreprise.Description.TypeEntreprise;
				associeUI.Identification.FormeJuridique = entreprise.Description.CategorieJuridique;
				associeUI.Identification.Nom = entreprise.Description.Denomination;
				associeUI.Identification.Prenom = entreprise.Description.Prenom;
				associeUI.Juridique.IntegrationFiscale.DateEntree = entreprise.Description.InformationsFiscales?.IntegrationFiscale?.DateEntree;
				associeUI.Juridique.IntegrationFiscale.DateSortie = entreprise.Description.InformationsFiscales?.IntegrationFiscale?.DateSortie;
				associeUI.Juridique.IntegrationFiscale.DetentionDirecte = entreprise.Description.InformationsFiscales?.IntegrationFiscale?.DetentionDirecte;
				associeUI.Juridique.IntegrationFiscale.DetentionIndirecte = entreprise.Description.InformationsFiscales?.IntegrationFiscale?.DetentionIndirecte;
				associeUI.Juridique.IntegrationFiscale.PerimetreIntegrationFiscale = entreprise.Description.InformationsFiscales?.IntegrationFiscale?.PerimetreIntegrationFiscale;
				if (entreprise.Description.Titre.HasValue)
				{
					associeUI.Identification.Titre = entreprise.Description.Titre.Value;
				}

				associeUI.Identification.Adresse.Id = entreprise.Description.AdresseCorrespondance.Id;
				associeUI.Identification.Adresse.AdresseSiegeSocialId = entreprise.Description.AdresseSiegeSocial.Id;
				associeUI.Identification.Adresse.ComplementBoitePostale = entreprise.Description.AdresseCorrespondance.BoitePostale;
				associeUI.Identification.Adresse.ComplementCedex = entreprise.Description.AdresseCorrespondance.Cedex;
				associeUI.Identification.Adresse.CodeInsee = entreprise.Description.AdresseCorrespondance.CodeInseeCommune;
				associeUI.Identification.Adresse.CodePostal = entreprise.Description.AdresseCorrespondance.CodePostal;
				associeUI.Identification.Adresse.ComplementCodePostal = entreprise.Description.AdresseCorrespondance.CodePostalBureauDistrib;
				associeUI.Identification.Adresse.Ville = entreprise.Description.AdresseCorrespondance.Commune;
				associeUI.Identification.Adresse.ComplementVille = entreprise.Description.AdresseCorrespondance.CommuneBureauDistrib;
				associeUI.Identification.Adresse.Complement = entreprise.Description.AdresseCorrespondance.Complement;
				associeUI.Identification.Adresse.Departement = entreprise.Description.AdresseCorrespondance.Departement;
				associeUI.Identification.Adresse.Rue = entreprise.Description.AdresseCorrespondance.LibelleAdresse;
				associeUI.Identification.Adresse.PaysCodeIso = entreprise.Description.AdresseCorrespondance.Pays;
				associeUI.Identification.Adresse.Province = entreprise.Description.AdresseCorrespondance.Province;

				// Provisional dates: ConvertitAssociationVersAssocieUI replaces them with the
				// association's dates when an association exists.
				associeUI.Juridique.DateEntree = entreprise.CreationDate;
				associeUI.Juridique.DateSortie = entreprise.CessationDate;

				associeUI.Immatriculation.Siren = entreprise.Siren;
				associeUI.Immatriculation.NrTvaIntracommunitaire = entreprise.NrTvaIntracommunautaire;

				associeUI.Complements.Coordonnees.Id = entreprise.Coordonnees.Id;
				associeUI.Complements.Coordonnees.TelephoneFax = entreprise.Coordonnees.TelephoneFax;
				associeUI.Complements.Coordonnees.TelephonePortable = entreprise.Coordonnees.TelephonePortable;
				associeUI.Complements.Coordonnees.Email = entreprise.Coordonnees.Email;
				associeUI.Complements.Coordonnees.TelephoneFixe = entreprise.Coordonnees.TelephoneFixe;
			}
			return associeUI;
		}

		/// <summary>
		/// Returns null for a null person. Unlike the company path, Juridique is created without an
		/// IntegrationFiscale, and the person's one address supplies both the values and the Id of
		/// the UI address. Description, Adresse, Coordonnees and PaysNaissance are read directly,
		/// and PaysNaissance is reduced to its Id.
		/// </summary>
		private static AssocieUI ConvertitPersonnePhysiqueVersAssocieUI(PersonnePhysique personnePhysique)
		{
			AssocieUI associeUI = null;
			if (personnePhysique != null)
			{
				associeUI = new AssocieUI
				{
					Identification = new AssocieIdentificationUI
					{
						Adresse = new AssocieAdresseUI()
					},
					Complements = new AssocieComplementsUI
					{
						Coordonnees = new AssocieCoordonneesUI()
					},
					Immatriculation = new AssocieImmatriculationUI(),
					Juridique = new AssocieJuridiqueUI(),
				};

				associeUI.Identification.Prenom = personnePhysique.Prenom;
				associeUI.Identification.Titre = personnePhysique.Description.Titre;
				associeUI.Identification.Nom = personnePhysique.Description.NomUsage;
				associeUI.Identification.Adresse.Id = personnePhysique.Description.Adresse.Id;
				associeUI.Identification.Adresse.ComplementBoitePostale = personnePhysique.Description.Adresse.BoitePostale;
				associeUI.Identification.Adresse.ComplementCedex = personnePhysique.Description.Adresse.Cedex;
				associeUI.Identification.Adresse.CodeInsee = personnePhysique.Description.Adresse.CodeInseeCommune;
				associeUI.Identification.Adresse.CodePostal = personnePhysique.Description.Adresse.CodePostal;
				associeUI.Identification.Adresse.Ville = personnePhysique.Description.Adresse.Commune;
				associeUI.Identification.Adresse.Departement = personnePhysique.Description.Adresse.Departement;
				associeUI.Identification.Adresse.Rue = personnePhysique.Description.Adresse.LibelleAdresse;
				associeUI.Identification.Adresse.PaysCodeIso = personnePhysique.Description.Adresse.Pays;
				associeUI.Identification.Adresse.Province = personnePhysique.Description.Adresse.Province;
				associeUI.Identification.Adresse.Complement = personnePhysique.Description.Adresse.Complement;
				associeUI.Identification.Adresse.ComplementVille = personnePhysique.Description.Adresse.CommuneBureauDistrib;
				associeUI.Identification.Adresse.ComplementCodePostal = personnePhysique.Description.Adresse.CodePostalBureauDistrib;

				associeUI.Complements.SituationFamiliale = personnePhysique.Description.SituationFamiliale;
				associeUI.Complements.RegimeMatrimonial = personnePhysique.Description.RegimeMatrimonial;
				associeUI.Complements.DateDebutActivite = personnePhysique.DateDebutActivite;

				associeUI.Immatriculation.StatutConjoint = personnePhysique.Description.StatutConjoint;

				associeUI.Complements.Coordonnees.Id = personnePhysique.Coordonnees.Id;
				associeUI.Complements.Coordonnees.Email = personnePhysique.Coordonnees.Email;
				associeUI.Complements.Coordonnees.TelephoneFax = personnePhysique.Coordonnees.TelephoneFax;
				associeUI.Complements.Coordonnees.TelephoneFixe = personnePhysique.Coordonnees.TelephoneFixe;
				associeUI.Complements.Coordonnees.TelephonePortable = personnePhysique.Coordonnees.TelephonePortable;

				associeUI.Complements.DateNaissance = personnePhysique.DateNaissance;
				associeUI.Complements.CleSecuriteSociale = personnePhysique.CleControleNir;
				associeUI.Complements.DateDeces = personnePhysique.DateDeces;
				associeUI.Complements.DepartementNaissance = personnePhysique.DepartementNaissance;
				associeUI.Complements.DepartementNaissanceId = personnePhysique.DepartementNaissanceId;
				associeUI.Complements.NumeroSecuriteSociale = personnePhysique.Nir;
				associeUI.Complements.NumFiscal = personnePhysique.NumeroFiscal;
				associeUI.Complements.NomNaissance = personnePhysique.NomNaissance;
				associeUI.Complements.PaysNaissance = personnePhysique.PaysNaissance.Id;
				associeUI.Complements.CommuneNaissance = personnePhysique.CommuneNaissance;
			}
			return associeUI;
		}

		/// <summary>
		/// PartenaireMSA is always replaced by a new object, and its Conventions list is never null
		/// on return. It is empty when there is no association, no TypeAffiliation.MSA or no
		/// convention. The partner id and the conventions are read only for TypeAffiliation.MSA.
		/// </summary>
		private static void ConvertitAssociationVersAssocieUI(AssocieUI associeUI, AssociationEntrepriseTiers association)
		{
			associeUI.Immatriculation.PartenaireMSA = new AssociePartenaireMSAUI();

			if (association != null)
			{
				if (associeUI.Immatriculation != null)
				{
					associeUI.Immatriculation.TypeAffiliation = association.TypeAffiliationCode;
				}

				MettreAJourAssocieUIJuridique(associeUI, association);

				if (associeUI.Complements != null)
				{
					associeUI.Complements.Fonction = association.FonctionInterlocuteurId;
					// A null ParticipeAExploitation or EstDirigeantNonAssocie is shown as false.
					associeUI.Complements.ParticipeAExploitation = association.ParticipeAExploitation ?? false;
					associeUI.Complements.EstDirigeantNonAssocie = association.EstDirigeantNonAssocie ?? false;

				}

				if (association.TypeAffiliationCode.HasValue && association.TypeAffiliationCode == TypeAffiliation.MSA)
				{
					associeUI.Immatriculation.PartenaireMSA.Partenaire = association.PartenaireMSAId;

					if (association.TypeConventions != null && association.TypeConventions.Count > 0)
					{
						// Each convention is copied into a new
						// AssociationEntrepriseTiersTypeConvention, so UI edits do not touch the
						// association's TypeConventions items.
						associeUI.Immatriculation.PartenaireMSA.Conventions = association.TypeConventions.Select(item => new AssociationEntrepriseTiersTypeConvention
						{
							TypeConventionId = item.TypeConventionId,
							DateDebut = item.DateDebut,
							DateFin = item.DateFin
						}).ToList();
					}
				}
			}

			if (associeUI.Immatriculation.PartenaireMSA.Conventions == null)
			{
				associeUI.Immatriculation.PartenaireMSA.Conventions = new List<AssociationEntrepriseTiersTypeConvention>();
			}
		}

		/// <summary>
		/// DateEntree is always copied. DateSortie is copied only when the association has one, so
		/// otherwise the earlier value stays.
		/// </summary>
		private static void MettreAJourAssocieUIJuridique(AssocieUI associeUI, AssociationEntrepriseTiers association)
		{
			if (associeUI.Juridique != null)
			{
				associeUI.Juridique.DateEntree = association.DateEntree;
				if (association.DateSortie.HasValue)
				{
					associeUI.Juridique.DateSortie = association.DateSortie;
				}
			}
		}

		/// <summary>
		/// Keeps the establishment id and its contact id in the UI so that
		/// ConvertitAssocieUIVersEtablissement reuses them instead of generating new ones.
		/// </summary>
		private static void ConvertitEtablissementVersAssocieUI(AssocieUI associeUI, Etablissement etablissement)
		{
			if (associeUI != null && etablissement != null)
			{
				associeUI.Immatriculation.EtablissementId = etablissement.Id;
				associeUI.Immatriculation.CoordonneesEtablissementId = etablissement.Coordonnees.Id;
				associeUI.Immatriculation.NIC = etablissement.Nic;
			}
		}

		#endregion

		#region Méthodes de transformation des objets UI en objets de base

		/// <summary>
		/// Rebuilds the company's establishments from the UI rows, each with a new description and
		/// new Coordonnees carrying the row's CoordonneesId. A null or empty input gives an empty
		/// list.
		/// </summary>
		public static List<Etablissement> ConvertitListeEtablissementUIVersListeEtablissement(Guid entrepriseId, IList<EtablissementEntrepriseUI> listeEtablissementUI)
		{
			List<Etablissement> listeEtablissement = new List<Etablissement>();

			if (listeEtablissementUI != null && listeEtablissementUI.Count > 0)
			{
				Etablissement etablissement;
				foreach (EtablissementEntrepriseUI item in listeEtablissementUI)
				{
					etablissement = new Etablissement();
					etablissement.Id = item.Id;
					etablissement.EntrepriseTiersId = entrepriseId;
					etablissement.Description = new EtablissementDescription();
					etablissement.Description.Denomination = item.Denomination;
					etablissement.Description.NomCommercial = item.NomCommercial;
					etablissement.DateCreation = item.DateCreation;
					etablissement.DateCessation = item.DateCessation;
					etablissement.Nic = item.NIC;
					etablissement.Description.CodeNafId = item.CodeAPE;
					etablissement.Description.LibelleActivite = item.LibelleActivite;
					etablissement.Principal = item.EstPrincipal;
					etablissement.EstSiegeSocial = item.EstSiegeSocial;
					etablissement.Description.Adresse = item.Adresse;

					etablissement.Description.TypeAdresseCorrespondance = item.TypeAdresseCorrespondance;
					// The linked associate id is kept only when the correspondence type is
					// Associe; for any other type it stays unset even if the row holds one.
					if (item.TypeAdresseCorrespondance == TypeAdresseCorrespondance.Associe)
					{
						etablissement.Description.AssocieAdresseCorrespondanceTiersId = item.IdAssocieAdresseCorrespondance;
					}
					etablissement.Description.AdresseCorrespondance = item.AdresseCorrespondance;

					etablissement.Coordonnees = new Coordonnees();
					etablissement.Coordonnees.TelephoneFixe = item.TelephoneFixe;
					etablissement.Coordonnees.TelephonePortable = item.TelephonePortable;
					etablissement.Coordonnees.TelephoneFax = item.Fax;
					etablissement.Coordonnees.Email = item.Email;
					etablissement.Coordonnees.SiteWeb = item.SiteWeb;
					etablissement.Coordonnees.Id = item.CoordonneesId;

					listeEtablissement.Add(etablissement);
				}
			}

			return listeEtablissement;
		}

		/// <summary>
		/// For each associate the association is built first, then either the person (Particulier)
		/// or the company plus its establishment. DateDescription comes from the description just
		/// built, so a person with DateTime.MinValue in the UI gets today's date. Identification,
		/// Immatriculation and Juridique are read directly, and a null Complements gives
		/// EstSignataire false.
		/// </summary>
		public static List<Associe> ConvertitListeAssocieUIVersListeAssocie(Guid entrepriseId, IList<AssocieUI> listeAssocieUI)
		{
			List<Associe> listeAssocie = new List<Associe>();

			if (listeAssocieUI != null && listeAssocieUI.Count > 0)
			{
				Associe associe;
				foreach (AssocieUI item in listeAssocieUI)
				{
					associe = new Associe
					{
						Id = item.Id,
						TypeDenomination = item.Identification.TypeDenomination,
						PourcentageDetention = item.Immatriculation.PourcentageDetention,
						NombrePartsAction = item.Juridique.NombrePartsAction,
						NbDroitsVote = item.Juridique.NombreDroitsVote,
						PourcDetentionIndirecte = item.Juridique.PourcDetIndirect,
						NbPartsNuePropriete = item.Juridique.NombrePartsNuePropriete,
						NbPartsUsufruit = item.Juridique.NombreUsufruit,
						Association = ConvertitAssocieUIVersAssociation(entrepriseId, item)
					};

					if (associe.TypeDenomination == TypeDenomination.Particulier)
					{
						associe.PersonnePhysique = ConvertitAssocieUIVersPersonnePhysique(item);
						associe.DateDescription = associe.PersonnePhysique.Description.DateDescription;
					}
					else
					{
						associe.Etablissement = ConvertitAssocieUIVersEtablissement(item);
						associe.Entreprise = ConvertitAssocieUIVersEntreprise(item);
						associe.DateDescription = associe.Entreprise.Description.DateDescription;
					}

					associe.EstSignataire = item.Complements != null && item.Complements.Signataire;

					listeAssocie.Add(associe);
				}
			}
			return listeAssocie;
		}

		/// <summary>
		/// A null or empty input gives an empty list; otherwise the rows are converted in order.
		/// </summary>
		public static List<Participation> ConvertirListeParticipationUIVersListeParticipation(Guid entrepriseId, IList<FilialeEtParticipationEntrepriseUI> listeParticipationUI)
		{
			List<Participation> listeParticipation = new List<Participation>();

			if (listeParticipationUI != null && listeParticipationUI.Count > 0)
			{
				foreach (var itemParticipationUi in listeParticipationUI)
				{
					listeParticipation.Add(ConvertirParticipationUIVersParticipation(entrepriseId, itemParticipationUi));
				}
			}

			return listeParticipation;
		}

		/// <summary>
		/// Builds a participation as a company linked to the edited company. The participation, its
		/// company and its association's EntrepriseTiersId all use the row's Id, while TiersId is
		/// the edited company, the reverse of the associate link built in
		/// ConvertitAssocieUIVersAssociation. InformationsFiscales is left empty, and the
		/// integration data goes to participation.IntegrationFiscale, which is always created.
		/// </summary>
		private static Participation ConvertirParticipationUIVersParticipation(Guid entrepriseId, FilialeEtParticipationEntrepriseUI participationUI)
		{
			Participation participation = new Participation
			{
				Id = participationUI.Id,
				Association = new AssociationEntrepriseTiers(),
				Entreprise = new Lanlavik.CFGIP.General.Tiers.Entreprise
				{
					Id = participationUI.Id,
					Description = new EntrepriseDescription
					{
						InformationsFiscales = new EntrepriseDescriptionInfosFiscales(),
						TypeEntreprise = participationUI.Identification.TypeDenomination,
						Titre = participationUI.Identification.Titre,
						DateDescription = DateTime.Today,
						Denomination = participationUI.Identification.Denomination,
						NomCommercial = participationUI.Identification.NomCommercial,
						CategorieJuridique = participationUI.Identification.FormeJuridique
					},
					Siren = participationUI.Immatriculation?.Siren,
				},
				NbPartsActions = participationUI.Juridique?.NbPartsActions,
				PourcentageDetentionDirecte = participationUI.Juridique?.PourcentageDetentionDirecte,
				PourcentageDetentionIndirecte = participationUI.Juridique?.PourcentageDetentionIndirecte,
				PourcentageVotes = participationUI.Juridique?.PourcentageVotes
			};

			// The UI's single address is written twice: as the head office with
			// AdresseSiegeSocialId, and as the correspondence address with the UI address Id,
			// while the correspondence type is set to Aucune.
			participation.Entreprise.Description.AdresseSiegeSocial = new Lanlavik.CFGIP.General.Tiers.Adresse
			{
				Id = participationUI.Identification.Adresse.AdresseSiegeSocialId,
				BoitePostale = participationUI.Identification?.Adresse?.ComplementBoitePostale,
				Cedex = participationUI.Identification?.Adresse?.ComplementCedex,
				CodeInseeCommune = participationUI.Identification?.Adresse?.CodeInsee,
				CodePostal = participationUI.Identification?.Adresse?.CodePostal,
				CommuneBureauDistrib = participationUI.Identification?.Adresse?.ComplementVille,
				Complement = participationUI.Identification?.Adresse?.Complement,
				CodePostalBureauDistrib = participationUI.Identification?.Adresse?.ComplementCodePostal,
				LibelleAdresse = participationUI.Identification?.Adresse?.Rue,
				Departement = participationUI.Identification?.Adresse?.Departement,
				Commune = participationUI.Identification.Adresse.Ville,
				Province = participationUI.Identification.Adresse.Province,
				Pays = participationUI.Identification.Adresse.PaysCodeIso
			};

			participation.Entreprise.Description.TypeAdresseCorrespondance = TypeAdresseCorrespondance.Aucune;
			participation.Entreprise.Description.AdresseCorrespondance = new Lanlavik.CFGIP.General.Tiers.Adresse
			{
				Id = participationUI.Identification.Adresse.Id,
				BoitePostale = participationUI.Identification?.Adresse?.ComplementBoitePostale,
				Cedex = participationUI.Identification?.Adresse?.ComplementCedex,
				CodeInseeCommune = participationUI.Identification?.Adresse?.CodeInsee,
				CodePostal = participationUI.Identification?.Adresse?.CodePostal,
				CommuneBureauDistrib = participationUI.Identification?.Adresse?.ComplementVille,
				Complement = participationUI.Identification?.Adresse?.Complement,
				CodePostalBureauDistrib = participationUI.Identification?.Adresse?.ComplementCodePostal,
				LibelleAdresse = participationUI.Identification?.Adresse?.Rue,
				Departement = participationUI.Identification?.Adresse?.Departement,
				Commune = participationUI.Identification.Adresse.Ville,
				Province = participationUI.Identification.Adresse.Province,
				Pays = participationUI.Identification.Adresse.PaysCodeIso
			};

			if (participationUI.Identification.Titre.HasValue)
			{
				participation.Entreprise.Description.Titre = participationUI.Identification.Titre.Value;
			}

			participation.Entreprise.Coordonnees = new Coordonnees
			{
				Id = participationUI.Complements.Coordonnees.Id,
				TelephoneFax = participationUI?.Complements?.Coordonnees?.TelephoneFax,
				TelephoneFixe = participationUI?.Complements?.Coordonnees?.TelephoneFixe,
				TelephonePortable = participationUI?.Complements?.Coordonnees?.TelephonePortable,
				Email = participationUI?.Complements?.Coordonnees?.Email,
				SiteWeb = participationUI?.Complements?.Coordonnees?.SiteWeb,
			};

			participation.Association.EntrepriseTiersId = participation.Id;
			participation.Association.DateEntree = participationUI.Juridique.DateEntree;
			participation.Association.DateSortie = participationUI.Juridique.DateSortie;
			participation.Association.TiersId = entrepriseId;

			participation.IntegrationFiscale = new IntegrationFiscale
			{
				DateEntree = participationUI.Juridique.IntegrationFiscale?.DateEntree,
				DateSortie = participationUI.Juridique.IntegrationFiscale?.DateSortie,
				PerimetreIntegrationFiscale = participationUI.Juridique.IntegrationFiscale?.PerimetreIntegrationFiscale,
				DetentionDirecte = participationUI.Juridique.IntegrationFiscale?.DetentionDirecte,
				DetentionIndirecte = participationUI.Juridique.IntegrationFiscale?.DetentionIndirecte,
			};

			return participation;
		}

		/// <summary>
		/// Returns null for null input. A DateDescription of DateTime.MinValue, which is the value
		/// of an unset DateTime, becomes today's date. Identification.Adresse, Complements with its
		/// Coordonnees, and Immatriculation are read directly. The birth country becomes a new Pays
		/// holding only its Id.
		/// </summary>
		private static PersonnePhysique ConvertitAssocieUIVersPersonnePhysique(AssocieUI associeUI)
		{
			PersonnePhysique personnePhysique = null;
			if (associeUI != null)
			{
				personnePhysique = new PersonnePhysique
				{
					Id = associeUI.Id,
					Description = new PersonnePhysiqueDescription
					{
						PersonnePhysiqueId = associeUI.Id,
						Adresse = new Lanlavik.CFGIP.General.Tiers.Adresse()
					}
				};
				if (associeUI.DateDescription == DateTime.MinValue)
				{
					personnePhysique.Description.DateDescription = DateTime.Today;
				}
				else
				{
					personnePhysique.Description.DateDescription = associeUI.DateDescription;
				}

				personnePhysique.Prenom = associeUI.Identification.Prenom;
				personnePhysique.Description.NomUsage = associeUI.Identification.Nom;
				personnePhysique.Description.Titre = associeUI.Identification.Titre;
				personnePhysique.Description.Adresse.BoitePostale = associeUI.Identification.Adresse.ComplementBoitePostale;
				personnePhysique.Description.Adresse.Cedex = associeUI.Identification.Adresse.ComplementCedex;
				personnePhysique.Description.Adresse.CodeInseeCommune = associeUI.Identification.Adresse.CodeInsee;
				personnePhysique.Description.Adresse.CodePostal = associeUI.Identification.Adresse.CodePostal;
				personnePhysique.Description.Adresse.Commune = associeUI.Identification.Adresse.Ville;
				personnePhysique.Description.Adresse.Departement = associeUI.Identification.Adresse.Departement;
				personnePhysique.Description.Adresse.Id = associeUI.Identification.Adresse.Id;
				personnePhysique.Description.Adresse.LibelleAdresse = associeUI.Identification.Adresse.Rue;
				personnePhysique.Description.Adresse.Pays = associeUI.Identification.Adresse.PaysCodeIso;
				personnePhysique.Description.Adresse.Province = associeUI.Identification.Adresse.Province;
				personnePhysique.Description.Adresse.Complement = associeUI.Identification.Adresse.Complement;
				personnePhysique.Description.Adresse.CommuneBureauDistrib = associeUI.Identification.Adresse.ComplementVille;
				personnePhysique.Description.Adresse.CodePostalBureauDistrib = associeUI.Identification.Adresse.ComplementCodePostal;
				personnePhysique.Description.SituationFamiliale = associeUI.Complements.SituationFamiliale;
				personnePhysique.Description.RegimeMatrimonial = associeUI.Complements.RegimeMatrimonial;
				personnePhysique.DateDebutActivite = associeUI.Complements.DateDebutActivite;
				personnePhysique.Description.StatutConjoint = associeUI.Immatriculation.StatutConjoint;

				personnePhysique.Coordonnees = new Coordonnees
				{
					Id = associeUI.Complements.Coordonnees.Id,
					Email = associeUI.Complements.Coordonnees.Email,
					TelephoneFax = associeUI.Complements.Coordonnees.TelephoneFax,
					TelephoneFixe = associeUI.Complements.Coordonnees.TelephoneFixe,
					TelephonePortable = associeUI.Complements.Coordonnees.TelephonePortable
				};

				personnePhysique.DateNaissance = associeUI.Complements.DateNaissance;
				personnePhysique.CleControleNir = associeUI.Complements.CleSecuriteSociale;
				personnePhysique.DateDeces = associeUI.Complements.DateDeces;
				personnePhysique.DepartementNaissance = associeUI.Complements.DepartementNaissance;
				personnePhysique.DepartementNaissanceId = associeUI.Complements.DepartementNaissanceId;
				personnePhysique.Nir = associeUI.Complements.NumeroSecuriteSociale;
				personnePhysique.NumeroFiscal = associeUI.Complements.NumFiscal;
				personnePhysique.NomNaissance = associeUI.Complements.NomNaissance;
				personnePhysique.PaysNaissance = new Lanlavik.CFGIP.General.Parametres.Tiers.Pays { Id = associeUI.Complements.PaysNaissance };
				personnePhysique.CommuneNaissance = associeUI.Complements.CommuneNaissance;
			}
			return personnePhysique;
		}

		/// <summary>
		/// Returns null for null input. DateDescription is copied as is, whereas the person path
		/// replaces DateTime.MinValue with today. The head-office address and Coordonnees get a new
		/// Guid when IsNullOrEmpty finds their Id empty, but the correspondence address keeps the
		/// UI address Id. The Juridique dates become CreationDate and CessationDate, mirroring
		/// ConvertitEntrepriseVersAssocieUI.
		/// </summary>
		private static Lanlavik.CFGIP.General.Tiers.Entreprise ConvertitAssocieUIVersEntreprise(AssocieUI associeUI)
		{
			Lanlavik.CFGIP.General.Tiers.Entreprise entreprise = null;
			if (associeUI != null)
			{
				entreprise = new Lanlavik.CFGIP.General.Tiers.Entreprise();
				entreprise.Id = associeUI.Id;
				entreprise.Description = new EntrepriseDescription();
				entreprise.Description.EntrepriseId = associeUI.Id;
				entreprise.Description.Titre = associeUI.Identification.Titre;
				entreprise.Description.DateDescription = associeUI.DateDescription;
				entreprise.Description.Denomination = associeUI.Identification.Denomination;
				entreprise.Description.NomCommercial = associeUI.Identification.NomCommercial;
				entreprise.Description.TypeEntreprise = associeUI.Identification.TypeDenomination;
				entreprise.Description.CategorieJuridique = associeUI.Identification.FormeJuridique;
				// Consolidation data is saved only for an associate of type Societe. For
				// other company associates, InformationsFiscales stays null.
				if (associeUI.Identification.TypeDenomination == TypeDenomination.Societe)
				{
					entreprise.Description.InformationsFiscales = new EntrepriseDescriptionInfosFiscales()
					{
						IntegrationFiscale = new IntegrationFiscale
						{
							DateEntree = associeUI?.Juridique?.IntegrationFiscale?.DateEntree,
							DateSortie = associeUI.Juridique?.IntegrationFiscale?.DateSortie,
							PerimetreIntegrationFiscale = associeUI?.Juridique?.IntegrationFiscale?.PerimetreIntegrationFiscale,
							DetentionDirecte = associeUI?.Juridique?.IntegrationFiscale?.DetentionDirecte,
							DetentionIndirecte = associeUI?.Juridique?.IntegrationFiscale?.DetentionIndirecte
						}
					};
				}

				entreprise.Description.AdresseSiegeSocial = new Lanlavik.CFGIP.General.Tiers.Adresse
				{
					Id = associeUI.Identification.Adresse.AdresseSiegeSocialId,
					BoitePostale = associeUI.Identification.Adresse.ComplementBoitePostale,
					Cedex = associeUI.Identification.Adresse.ComplementCedex,
					CodeInseeCommune = associeUI.Identification.Adresse.CodeInsee,
					CodePostal = associeUI.Identification.Adresse.CodePostal,
					CodePostalBureauDistrib = associeUI.Identification.Adresse.ComplementCodePostal,
					Commune = associeUI.Identification.Adresse.Ville,
					CommuneBureauDistrib = associeUI.Identification.Adresse.ComplementVille,
					Complement = associeUI.Identification.Adresse.Complement,
					Departement = associeUI.Identification.Adresse.Departement,
					LibelleAdresse = associeUI.Identification.Adresse.Rue,
					Pays = associeUI.Identification.Adresse.PaysCodeIso,
					Province = associeUI.Identification.Adresse.Province
				};

				if (entreprise.Description.AdresseSiegeSocial.Id.IsNullOrEmpty())
				{
					entreprise.Description.AdresseSiegeSocial.Id = Guid.NewGuid();
				}

				entreprise.Description.TypeAdresseCorrespondance = TypeAdresseCorrespondance.Aucune;
				entreprise.Description.AdresseCorrespondance = new Lanlavik.CFGIP.General.Tiers.Adresse
				{
					Id = associeUI.Identification.Adresse.Id,
					BoitePostale = associeUI.Identification.Adresse.ComplementBoitePostale,
					Cedex = associeUI.Identification.Adresse.ComplementCedex,
					CodeInseeCommune = associeUI.Identification.Adresse.CodeInsee,
					CodePostal = associeUI.Identification.Adresse.CodePostal,
					CodePostalBureauDistrib = associeUI.Identification.Adresse.ComplementCodePostal,
					Commune = associeUI.Identification.Adresse.Ville,
					CommuneBureauDistrib = associeUI.Identification.Adresse.ComplementVille,
					Complement = associeUI.Identification.Adresse.Complement,
					Departement = associeUI.Identification.Adresse.Departement,
					LibelleAdresse = associeUI.Identification.Adresse.Rue,
					Pays = associeUI.Identification.Adresse.PaysCodeIso,
					Province = associeUI.Identification.Adresse.Province
				};

				entreprise.CreationDate = associeUI.Juridique.DateEntree;
				entreprise.CessationDate = associeUI.Juridique.DateSortie;

				entreprise.Siren = associeUI.Immatriculation.Siren;
				// A blank number leaves NrTvaIntracommunautaire at the default of the new entity.
				if (!string.IsNullOrEmpty(associeUI.Immatriculation.NrTvaIntracommunitaire))
				{
					entreprise.NrTvaIntracommunautaire = associeUI.Immatriculation.NrTvaIntracommunitaire;
				}

				entreprise.Description.Nom = associeUI.Identification.Nom;
				entreprise.Description.Prenom = associeUI.Identification.Prenom;
				if (associeUI.Identification.Titre.HasValue)
				{
					entreprise.Description.Titre = associeUI.Identification.Titre.Value;
				}

				entreprise.Coordonnees = new Coordonnees
				{
					Id = associeUI.Complements.Coordonnees.Id,
					TelephoneFixe = associeUI.Complements.Coordonnees.TelephoneFixe,
					TelephoneFax = associeUI.Complements.Coordonnees.TelephoneFax,
					TelephonePortable = associeUI.Complements.Coordonnees.TelephonePortable,
					Email = associeUI.Complements.Coordonnees.Email
				};

				if (entreprise.Coordonnees.Id.IsNullOrEmpty())
				{
					entreprise.Coordonnees.Id = Guid.NewGuid();
				}
			}
			return entreprise;
		}

		/// <summary>
		/// Links the associate (TiersId) to the edited company (EntrepriseTiersId). Each optional
		/// section is copied only when present, and DateSortie only when it has a value. The MSA
		/// test reads Immatriculation directly, so it must be present. For TypeAffiliation.MSA the
		/// partner id is copied and any conventions become new PartenaireTypeConvention items.
		/// </summary>
		private static AssociationEntrepriseTiers ConvertitAssocieUIVersAssociation(Guid entrepriseId, AssocieUI associeUI)
		{
			AssociationEntrepriseTiers association = new AssociationEntrepriseTiers
			{
				TiersId = associeUI.Id,
				EntrepriseTiersId = entrepriseId
			};

			if (associeUI.Immatriculation != null)
			{
				association.TypeAffiliationCode = associeUI.Immatriculation.TypeAffiliation;
			}

			if (associeUI.Juridique != null)
			{
				association.DateEntree = associeUI.Juridique.DateEntree;

				if (associeUI.Juridique.DateSortie.HasValue)
				{
					association.DateSortie = associeUI.Juridique.DateSortie;
				}
			}

			if (associeUI.Complements != null)
			{
				association.FonctionInterlocuteurId = associeUI.Complements.Fonction;
				association.ParticipeAExploitation = associeUI.Complements.ParticipeAExploitation;
				association.EstDirigeantNonAssocie = associeUI.Complements.EstDirigeantNonAssocie;
			}

			if (associeUI.Immatriculation.TypeAffiliation.HasValue && associeUI.Immatriculation.TypeAffiliation == TypeAffiliation.MSA)
			{
				association.PartenaireMSAId = associeUI.Immatriculation.PartenaireMSA.Partenaire;

				if (associeUI.Immatriculation.PartenaireMSA.Conventions != null && associeUI.Immatriculation.PartenaireMSA.Conventions.Count > 0)
				{
					association.TypeConventions = associeUI.Immatriculation.PartenaireMSA.Conventions.Select(item => new PartenaireTypeConvention
					{
						TypeConventionId = item.TypeConventionId,
						DateDebut = item.DateDebut,
						DateFin = item.DateFin
					}).ToList();
				}
			}

			return association;
		}

		/// <summary>
		/// Builds the associate company's principal establishment, owned by the associate's id. The
		/// establishment Id and its contact Id are reused from the UI when set, else each gets a
		/// new Guid. For example, a newly entered company associate with no ids gets two fresh
		/// Guids here.
		/// </summary>
		private static Etablissement ConvertitAssocieUIVersEtablissement(AssocieUI associeUI)
		{
			Etablissement etablissement = new Etablissement
			{
				EntrepriseTiersId = associeUI.Id,
				Principal = true,
				Coordonnees = new Coordonnees()
			};

			etablissement.Nic = associeUI.Immatriculation.NIC;

			if (associeUI.Immatriculation.EtablissementId.IsNullOrEmpty())
			{
				etablissement.Id = Guid.NewGuid();
			}
			else
			{
				etablissement.Id = associeUI.Immatriculation.EtablissementId;
			}

			if (associeUI.Immatriculation.CoordonneesEtablissementId.IsNullOrEmpty())
			{
				etablissement.Coordonnees.Id = Guid.NewGuid();
			}
			else
			{
				etablissement.Coordonnees.Id = associeUI.Immatriculation.CoordonneesEtablissementId;
			}

			etablissement.Coordonnees.TelephoneFixe = associeUI.Complements.Coordonnees.TelephoneFixe;
			etablissement.Coordonnees.TelephoneFax = associeUI.Complements.Coordonnees.TelephoneFax;
			etablissement.Coordonnees.TelephonePortable = associeUI.Complements.Coordonnees.TelephonePortable;
			etablissement.Coordonnees.Email = associeUI.Complements.Coordonnees.Email;

			return etablissement;
		}
		#endregion

	}
}
