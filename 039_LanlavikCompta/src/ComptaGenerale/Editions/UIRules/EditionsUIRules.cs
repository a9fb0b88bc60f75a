/*
 * Static helpers for the edition screens: they build the queries that load states and their forms,
 * map the criteria typed on screen to edition filters, and assemble the working context used to
 * compute parameterised values. ObtenirListeIdentifiantEtatForme reads a state, builds a form
 * query through DeterminerEtatFormeQuery and keeps only the identifiers of the forms loaded, while
 * ObtenirListeEtatFormeDepuisId turns identifiers back into forms.
 * FiltreEditionUIVersFiltreEdition produces the FiltresEdition that
 * ConstruireEntiteContexteTravailEdition consumes. The query builders and the context builder read
 * the collaborator, dossier and agricultural flag from EntreeComptaUIContext.DefaultContext, so
 * those session values shape every query and context built here.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.DonneeParametrees;
using Lanlavik.Compta.Common.Contexte;
using Lanlavik.CFGIP.General.Production.Devises;
using System.Globalization;
using Lanlavik.Compta.Common.GestionContexte;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Editions.UIRules
{
  /// <summary>
  /// Encapsulation des règles métier de l'édition
  /// </summary>
  public static class EditionsUIRules
  {
    /// <summary>
    /// Méthode qui retourne la liste des Etat forme depuis la liste des identifiants état forme
    /// </summary>
    /// <param name="etatFormeQueryDataProvider">Provider EtatForme</param>
    /// <param name="listeIdentifiantForme">Identifiants des etat forme</param>
    /// <returns>La liste des etats forme</returns>
    public static List<EtatForme> ObtenirListeEtatFormeDepuisId(EtatFormeQueryDataProvider etatFormeQueryDataProvider, IEnumerable<Guid> listeIdentifiantForme)
    {
      // The result holds one entry per identifier in the input, so a duplicate identifier gives a
      // duplicate form, and an empty input gives an empty list.
      List<EtatForme> listeEtatForme = new List<EtatForme>();

      // Each identifier costs one separate provider lookup, and whatever the provider returns for
      // it is appended as is.
      listeIdentifiantForme.ForEach(e => listeEtatForme.Add(etatFormeQueryDataProvider.DonnerEtatFormeParIdentifiantEtatForme(e)));

      return listeEtatForme;
    }

    /// <summary> Méthode qui retourne la liste des identifiants forme pour un état donné.
    /// </summary>
    /// <param name="etatQueryDataProvider">L'état (permettant de savoir si on est multi destination ou non)</param>
    /// <param name="etatFormeQueryDataProvider">La définition des formes pour l'état donné</param>
    /// <param name="identifiantEtat">Identifiant pour l'état voulu</param>
    /// <param name="utiliserDonneesParametrees">Le contexte travail sous forme d'objet paramétré</param>
    /// <param name="destinataire">La destination de l'état (utile si l'état est multi destinataire)</param>
    /// <remarks>
    /// Cette méthode se charge de créer la requete nécessaire pour obtenir la liste des formes correspondant à l'état
    /// en fonction du contexte utilisé.
    /// </remarks>
    /// <returns>La liste des identifiants pour les formes de l' état correspondant aux paramètres.</returns>
    public static BusinessResult<List<Guid>> ObtenirListeIdentifiantEtatForme(
        EtatEditionQueryDataProvider etatQueryDataProvider,
        EtatFormeQueryDataProvider etatFormeQueryDataProvider,
        IdentifiantEtat identifiantEtat,
        UtiliserValeursBase utiliserDonneesParametrees,
        DestinataireEdition? destinataire)
    {
      // Value stays unset unless the form load below succeeds with a non-null list, so callers
      // must check IsSuccess and Value before reading the identifiers.
      var resultat = new BusinessResult<List<Guid>>();

      var etat = etatQueryDataProvider.DonnerEtatParIdentifiantEtat(identifiantEtat);

      DestinataireEdition? destinataireAUtiliser;

      // The recipient filter only applies to multi-recipient states; for any other state it is
      // dropped so the form query is not narrowed by a recipient that does not concern it.
      if (!etat.Version.EstMultidestinataires)
      {
        destinataireAUtiliser = null;
      }
      else
      {
        destinataireAUtiliser = destinataire;
      }

      // The version number comes from the state just read, so forms are looked up for that
      // version; ContexteSource is only read when parameterised data was passed, otherwise the
      // query gets a null context, and conditions are always filtered here.
      var listeQuery = DeterminerEtatFormeQuery(identifiantEtat, etat.Version.NumeroVersion, utiliserDonneesParametrees != null ? utiliserDonneesParametrees.ContexteSource : null, destinataireAUtiliser, true);
      var resultQuery = etatFormeQueryDataProvider.ChargerListeEtatFormeParQuery(listeQuery, utiliserDonneesParametrees);
      // The load outcome is merged before IsSuccess is tested below, so a failed load prevents the
      // identifier projection.
      resultat.Merge(resultQuery);

      if (resultat.IsSuccess && resultQuery.Value != null)
      {
        // Only the Id of each loaded form is kept, in the order the provider returned them.
        resultat.Value = (from EtatForme ef in resultQuery.Value
                          select ef.Id).ToList();
      }

      return resultat;
    }

    /// <summary>
    /// Détermine la requête d'état à utiliser pour charger un etat
    /// </summary>
    /// <param name="typeEtat">Le type d'état concerné</param>
    /// <param name="classeEcriture">La classe d'écriture de l'état (comptable, EG ou EC)</param>
    /// <param name="contexteTravail">Le contexte travail concerné.</param>
    /// <param name="chargerEtatCtrlCoherence">Permet de spécifier si les états et formes de contrôle de cohérence doivent être chargés ou pas.</param>
    /// <param name="filtrerConditions">Permet de spécifier si on doit exécuter la condition d'exécution.</param>
    /// <returns>La requête d'état</returns>
    public static EtatQuery DeterminerEtatQuery(TypeEtat typeEtat, ClasseEcritureEtat classeEcriture, ContexteTravail contexteTravail,
        bool? chargerEtatCtrlCoherence, bool filtrerConditions)
    {
      // Apart from the type, writing class, context and the two caller-supplied flags, every
      // setting is fixed: workshop and management states are loaded, module rights are filtered
      // and only active states are kept.
      var etatQuery = new EtatQuery
      {
        AppelerDepuisTortaLia = true,
        ChargerEtatAtelier = true,
        ChargerEtatGestion = true,
        ClasseEcriture = classeEcriture,
        CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
        ContexteTravail = contexteTravail,
        DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
        FiltrerDroitModule = true,
        SpecificitesAgricoles = EntreeComptaUIContext.DefaultContext.CollaGereSpecificiteAgricole,
        UniquementEtatActif = true,
        ChargerEtatCtrlCoherence = chargerEtatCtrlCoherence,
        FiltrerConditions = filtrerConditions
      };

      // A fresh ObjectContext is used only to reach the current dossier; the dossier is
      // dereferenced straight away, so a current dossier must exist.
      var objectContext = new ObjectContext(null);
      Dossier dossier = objectContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;

      // The test-dossier flag is true only for an enterprise dossier whose EstDossierDeTest is
      // explicitly true; a non-enterprise dossier or a null flag both give false.
      etatQuery.EstDossierTest = (dossier.EstEntreprise && dossier.DossierEntreprise.EstDossierDeTest.HasValue) ? dossier.DossierEntreprise.EstDossierDeTest.Value : false;
      // The query always targets exactly one state type, the one passed in.
      etatQuery.ListeTypeEtat = new List<TypeEtat>();
      etatQuery.ListeTypeEtat.Add(typeEtat);

      return etatQuery;
    }

    /// <summary>
    /// Détermine la requête de forme d'état à utiliser pour charger un etat
    /// </summary>
    /// <param name="identEtat">L'identifiant d'état concerné</param>
    /// <param name="numeroVersionEtat">Le numéro de version de l'état sélectionné</param>
    /// <param name="contexteTravail">Le contexte travail concerné.</param>
    /// <param name="destinataire">La destination de l'état (utile si l'état est multidestinataire)</param>
    /// <param name="filtrerConditions">Permet de spécifier si on doit exécuter la condition d'exécution.</param>
    /// <returns>La requête d'état</returns>
    public static EtatFormeQuery DeterminerEtatFormeQuery(IdentifiantEtat identEtat, string numeroVersionEtat, ContexteTravail contexteTravail, 
        DestinataireEdition? destinataire, bool filtrerConditions)
    {
      // The state code, type and perimeter are taken from the single IdentifiantEtat; unlike
      // DeterminerEtatQuery, this query carries no writing class, test-dossier flag or active-only
      // setting.
      return new EtatFormeQuery
      {
        CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
        CodeEtat = identEtat.Code,
        TypeEtat = identEtat.TypeEtat,
        PerimetreEtatId = identEtat.PerimetreId,
        DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
        FiltrerDroitModule = true,
        Destinataire = destinataire,
        NoVersionEtat = numeroVersionEtat,
        SpecificitesAgricoles = EntreeComptaUIContext.DefaultContext.CollaGereSpecificiteAgricole,
        ContexteTravail = contexteTravail,
        FiltrerConditions = filtrerConditions
      };
    }

    /// <summary>
    /// Indique si la commande sur l'édition peut être lancée.
    /// </summary>
    /// <param name="editionModule"> Module d'édition</param>
    /// <returns>True si il est possible de lancer la commande sur l'édition, false sinon</returns>
    public static bool EstPossibleLancerCommandeSurEdition(EditionModule editionModule)
    {
      // Evaluation stops at the first null, so this never throws on a missing module or current
      // edition type; it also returns false when the list of form identifiers is null or empty,
      // since there would be nothing to run the command on.
      return editionModule != null
          && editionModule.TypeEditionCourant != null
         && editionModule.TypeEditionCourant.IdentifiantEtat != null
         && !EnumerableHelper.IsNullOrEmpty(editionModule.TypeEditionCourant.ListeIdEtatForme);
    }

    /// <summary>
    /// Convertit un objet FiltresEditionUI en FiltresEdition
    /// </summary>
    /// <param name="filtresEditionUI">Filtres saisis dans l'écran de critères</param>
    /// <returns>Les filtres d'édition correspondants</returns>
    public static FiltresEdition FiltreEditionUIVersFiltreEdition(FiltresEditionUI filtresEditionUI)
    {
      // Dates, situation identifiers and N-1/N-2 flags are copied unchanged; the writing-class
      // list starts empty and is filled from the screen's single ClasseEcriture choice below.
      FiltresEdition filtresEdition = new FiltresEdition
      {
        DateDebutN = filtresEditionUI.DateDebutN,
        DateDebutNMoinsDeux = filtresEditionUI.DateDebutNMoinsDeux,
        DateDebutNMoinsUn = filtresEditionUI.DateDebutNMoinsUn,
        DateFinN = filtresEditionUI.DateFinN,
        DateFinNMoinsDeux = filtresEditionUI.DateFinNMoinsDeux,
        DateFinNMoinsUn = filtresEditionUI.DateFinNMoinsUn,
        SituationPId = filtresEditionUI.SituationPId,
        SituationP1Id = filtresEditionUI.SituationP1Id,
        SituationP2Id = filtresEditionUI.SituationP2Id,
        DomaineId = filtresEditionUI.DomaineId,
        DossierId = filtresEditionUI.DossierId,
        EstNMoinsDeuxSelectionne = filtresEditionUI.EstNMoinsDeuxSelectionne,
        EstNMoinsUnSelectionne = filtresEditionUI.EstNMoinsUnSelectionne,
        ListeClasseEcriture = new List<ClasseEcriture>()
      };

      // Synthese is included in every branch; Comptabilite and any unlisted value both give
      // Normale plus Synthese, so adding a new ClasseEcritureEtat value silently falls into the
      // accounting case.
      switch (filtresEditionUI.ClasseEcriture)
      {
        case ClasseEcritureEtat.Comptabilite:
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Normale);
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Synthese);
          break;
        case ClasseEcritureEtat.Gestion:
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Gestion);
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Synthese);
          break;
        case ClasseEcritureEtat.TouteEcriture:
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Normale);
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Gestion);
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Synthese);
          break;
        default:
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Normale);
          filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Synthese);
          break;
      }

      // Extra-accounting entries are appended after the switch whatever class was chosen; for
      // example TouteEcriture with GestionExtraComptable set gives Normale, Gestion, Synthese,
      // Extracomptable.
      if (filtresEditionUI.GestionExtraComptable)
      {
        filtresEdition.ListeClasseEcriture.Add(ClasseEcriture.Extracomptable);
      }

      return filtresEdition;
    }

    /// <summary>
    /// Permet la création du contexte de travail édition nécessaire au calcul des valeurs paramétrées
    /// </summary>
    /// <param name="etatCourant"> Etat courant</param>
    /// <param name="etatFormeCourante"> Etat forme courant</param>
    /// <param name="filtresEdition"> Filtres critères généraux</param>
    /// <param name="parametresRendu"> Paramètres de rendu</param>
    /// <returns>Contexte travail Edition</returns>
    public static ContexteTravailEdition ConstruireEntiteContexteTravailEdition(Etat etatCourant, EtatForme etatFormeCourante,
      FiltresEdition filtresEdition, ParametresRenduEdition parametresRendu = null)
    {
      // The context has three parts filled in order: application data from the session, accounting
      // data from the EDI service plus the calculation periods, and edition data from the state,
      // form, default currency and render settings.
      var contexteTravail = new ContexteTravailEdition();

      contexteTravail.ContexteApplication = new DonneeParamCTXApplicationNonRequete();
      contexteTravail.ContexteApplication.CodeUtilisateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur;
      contexteTravail.ContexteApplication.DateJour = EntreeComptaUIContext.DefaultContext.DateJour;
      // Both module flags are forced to false, so a context built here never presents itself as
      // the supplier-payment module or the tax simulator.
      contexteTravail.ContexteApplication.EstModuleReglFrs = false;
      contexteTravail.ContexteApplication.EstSimulateurFiscal = false;
      contexteTravail.ContexteApplication.NomApplication = EntreeComptaUIContext.DefaultContext.NomApplication;
      contexteTravail.ContexteApplication.NumeroVersionApplication = Application.Current.ApplicationVersion.ToString();
      contexteTravail.ContexteApplication.RepertoireProg = ApplicationHelper.ProgramPath;

      // The edition filters are first turned into a business working context, which the service
      // then completes for the permanent dossier.
      ContexteTravail contexteTravailComptaMetier = MoteurEditionComptaRules.TransformerFiltresEditionEnContexteTravail(filtresEdition, null);

      BusinessResult<DonneeParamCTXComptaMetierNonRequete> result = ServiceProviderHelper<IDestinataireEDIService>.Instance.MettreAJourContexteTravailPourDossierPermanent(contexteTravailComptaMetier);

      if (result.IsSuccess)
      {
        contexteTravail.ContexteComptaMetier = result.Value;
      }
      else
      {
        // On service failure an empty accounting context is used instead, so the property
        // assignments below never hit a null object; any error in result is not passed on.
        contexteTravail.ContexteComptaMetier = new DonneeParamCTXComptaMetierNonRequete();
      }

      // The writing type is overwritten with a fixed code whatever the service returned.
      contexteTravail.ContexteComptaMetier.TypeEcriture = "fi";

      // A new list replaces any periods the service may have set, so only the periods built from
      // the filters are used.
      contexteTravail.ContexteComptaMetier.PeriodesNonRequetees = new List<DonneeParamCTXPeriodeNonRequete>();

      // Period N is always added, first in the list; it counts as a situation only when
      // SituationPId holds a non-empty Guid, and only then is the exercise id set.
      DonneeParamCTXPeriodeNonRequete periodeNonRequetee = new DonneeParamCTXPeriodeNonRequete();
      periodeNonRequetee.DateDebutCalcul = filtresEdition.DateDebutN;
      periodeNonRequetee.DateFinCalcul = filtresEdition.DateFinN;
      periodeNonRequetee.TypePeriode = "P";
      periodeNonRequetee.EstSituation = !GuidHelper.IsNullOrEmpty(filtresEdition.SituationPId);
      if (periodeNonRequetee.EstSituation)
      {
        periodeNonRequetee.IdExercice = filtresEdition.SituationPId;
      }
      contexteTravail.ContexteComptaMetier.PeriodesNonRequetees.Add(periodeNonRequetee);

      // N-1 is added only when its end date is set, and its start date is then cast without a
      // check, so both must be filled together; with only N-2 dates filled, the list ends up as P
      // then P-2.
      if (filtresEdition.DateFinNMoinsUn != null)
      {
        DonneeParamCTXPeriodeNonRequete periodeNonRequeteeNMoinsUn = new DonneeParamCTXPeriodeNonRequete();
        periodeNonRequeteeNMoinsUn.DateDebutCalcul = (DateTime)filtresEdition.DateDebutNMoinsUn;
        periodeNonRequeteeNMoinsUn.DateFinCalcul = (DateTime)filtresEdition.DateFinNMoinsUn;
        periodeNonRequeteeNMoinsUn.TypePeriode = "P-1";
        periodeNonRequeteeNMoinsUn.EstSituation = !GuidHelper.IsNullOrEmpty(filtresEdition.SituationP1Id);
        if (periodeNonRequeteeNMoinsUn.EstSituation)
        {
          periodeNonRequeteeNMoinsUn.IdExercice = filtresEdition.SituationP1Id;
        }
        contexteTravail.ContexteComptaMetier.PeriodesNonRequetees.Add(periodeNonRequeteeNMoinsUn);
      }

      // Same pattern as N-1: the end date decides whether the period exists and the start date
      // must be set with it.
      if (filtresEdition.DateFinNMoinsDeux != null)
      {
        DonneeParamCTXPeriodeNonRequete periodeNonRequeteeNMoinsDeux = new DonneeParamCTXPeriodeNonRequete();
        periodeNonRequeteeNMoinsDeux.DateDebutCalcul = (DateTime)filtresEdition.DateDebutNMoinsDeux;
        periodeNonRequeteeNMoinsDeux.DateFinCalcul = (DateTime)filtresEdition.DateFinNMoinsDeux;
        periodeNonRequeteeNMoinsDeux.TypePeriode = "P-2";
        periodeNonRequeteeNMoinsDeux.EstSituation = !GuidHelper.IsNullOrEmpty(filtresEdition.SituationP2Id);
        if (periodeNonRequeteeNMoinsDeux.EstSituation)
        {
          periodeNonRequeteeNMoinsDeux.IdExercice = filtresEdition.SituationP2Id;
        }
        contexteTravail.ContexteComptaMetier.PeriodesNonRequetees.Add(periodeNonRequeteeNMoinsDeux);
      }

      // The edition part is always created, but form and state fields stay unset when the matching
      // argument is null.
      contexteTravail.ContexteEdition = new DonneeParamCTXEditionNonRequete();
      if (etatFormeCourante != null)
      {
        contexteTravail.ContexteEdition.CodeForme = etatFormeCourante.CodeForme;
        // TypeForme is stored as the text of the form type identifier, not as the identifier
        // itself.
        contexteTravail.ContexteEdition.TypeForme = etatFormeCourante.TypeFormeId.ToString();
        contexteTravail.ContexteEdition.LibelleForme = etatFormeCourante.LibelleTitre;
      }

      if (etatCourant != null)
      {
        contexteTravail.ContexteEdition.CodeEtat = etatCourant.Code;
        // Any generation mode other than EcranNonVerrouille marks the edition as a workshop
        // edition.
        contexteTravail.ContexteEdition.EstAtelierEdition = !(etatCourant.Version.ModeGenerationAtelier == ModeGeneration.EcranNonVerrouille);
        contexteTravail.ContexteEdition.LibelleEtat = etatCourant.Libelle;
        contexteTravail.ContexteEdition.LibelleSommaire = etatCourant.Version.LibelleSommaire;
        contexteTravail.ContexteEdition.MillesimeEtat = etatCourant.Version.Millesime;
        // The state number is the last character of the code when it is a digit, for example a
        // code ending in 3 gives 3, and 0 otherwise; the code must not be empty, since Last throws
        // on an empty sequence.
        char lastCharCodeEtat = etatCourant.Code.Last();
        if (char.IsDigit(lastCharCodeEtat))
        {
          contexteTravail.ContexteEdition.NumeroEtat = (int)char.GetNumericValue(lastCharCodeEtat);
        }
        else
        {
          contexteTravail.ContexteEdition.NumeroEtat = 0;
        }
        contexteTravail.ContexteEdition.TypeEtat = etatCourant.TypeEtat.ToString();
      }

      // Processing type and all layout criteria get fixed defaults; none of them is taken from the
      // filters or render parameters.
      contexteTravail.ContexteEdition.TypeTraitement = 0;

      contexteTravail.ContexteEdition.Criteres = new DonneeParamCTXCriteresNonRequete();
      contexteTravail.ContexteEdition.Criteres.Centralisation = false;
      contexteTravail.ContexteEdition.Criteres.ComptesAuxiliairesDetailles = false;
      contexteTravail.ContexteEdition.Criteres.DestinatairePlaquette = "";
      contexteTravail.ContexteEdition.Criteres.Detail = false;
      contexteTravail.ContexteEdition.Criteres.ProratisationCalculs = false;
      contexteTravail.ContexteEdition.Criteres.UnElementParPage = false;

      // The default currency is read through a fresh ObjectContext; if the read fails, the
      // currency code and label stay unset and no error is reported.
      BusinessResult<Devise> resultDevise = new ObjectContext(null).InstanceFor<DevisesBusinessDataProvider>(DevisesBusinessDataProvider.DefaultDescription).LireDeviseParDefaut();
      if (resultDevise.IsSuccess)
      {
        contexteTravail.ContexteEdition.Criteres.CodeMonnaieEdition = resultDevise.Value.Id;
        contexteTravail.ContexteEdition.Criteres.LibelleMonnaieEdition = resultDevise.Value.Libelle;
      }

      // Copies and print quality are only set when render parameters are supplied, since the
      // argument defaults to null; quality is stored as the enum's integer written with the
      // invariant culture, so value 2 gives "2".
      if (parametresRendu != null)
      {
        contexteTravail.ContexteEdition.Criteres.NombreExemplaires = parametresRendu.NbCopie;
        contexteTravail.ContexteEdition.Criteres.QualiteImpression = ((int)parametresRendu.Qualite).ToString(CultureInfo.InvariantCulture);
      }

      return contexteTravail;
    }

#pragma warning disable CA1506 // USE_DICTIONARY
    /// <summary>
    /// Returns the size-based break setting stored for the given form type in the section, or null
    /// for any form type not listed; it handles the same cases as DeterminerParametreRuptureTemps,
    /// so a new form type needs adding to both.
    /// </summary>
    internal static int? DeterminerParametreRuptureTaille(RuptureTailleSection ruptureTaille, Enumerations.TypeForme typeForme)
    {
      switch (typeForme)
      {
        case Enumerations.TypeForme.BalanceAnalytique:
          return ruptureTaille.BalanceAna;
        case Enumerations.TypeForme.CompteExploitationAnalytique:
          return ruptureTaille.CptExploitationAna;
        case Enumerations.TypeForme.GrandLivreAnalytique:
          return ruptureTaille.GLAna;
        case Enumerations.TypeForme.Balance:
          return ruptureTaille.Balance;
        case Enumerations.TypeForme.BROUILLARD:
          return ruptureTaille.Brouillard;
        case Enumerations.TypeForme.CONTRAT:
          return ruptureTaille.Contrat;
        case Enumerations.TypeForme.EMPRUNT:
          return ruptureTaille.Emprunt;
        case Enumerations.TypeForme.EtatsFinanciers:
          return ruptureTaille.EtatFinancier;
        case Enumerations.TypeForme.GrandLivre:
          return ruptureTaille.GL;
        case Enumerations.TypeForme.IMMO:
          return ruptureTaille.Immo;
        case Enumerations.TypeForme.Journal:
          return ruptureTaille.Jnl;
        case Enumerations.TypeForme.MSA:
          return ruptureTaille.CotisationMSA;
        case Enumerations.TypeForme.PREVISIONBUDGETAIREANA:
          return ruptureTaille.PrevisionBudgetaireAna;
        case Enumerations.TypeForme.PREVISIONBUDGETAIRE:
          return ruptureTaille.PrevisionBudgetaire;
        case Enumerations.TypeForme.REVISION:
          return ruptureTaille.Revision;
        case Enumerations.TypeForme.STOCKANIMAL:
          return ruptureTaille.StocksAnimaux;
        case Enumerations.TypeForme.STOCKPORCIN:
          return ruptureTaille.StocksPorcins;
        case Enumerations.TypeForme.RECOLTE:
          return ruptureTaille.ProduitsRecoltes;
        case Enumerations.TypeForme.STOCK:
          return ruptureTaille.Stocks;
        case Enumerations.TypeForme.STOCKVALORISES:
          return ruptureTaille.StocksValorises;
        case Enumerations.TypeForme.SuiviDesTiers:
          return ruptureTaille.SuiviTiers;
        case Enumerations.TypeForme.TVARECAPITULATIVE:
          return ruptureTaille.TVARecapitulative;
        case Enumerations.TypeForme.TVA:
          return ruptureTaille.TVA;
        default:
          return null;
      }
    }
#pragma warning restore CA1506

#pragma warning disable CA1506 // USE_DICTIONARY
    /// <summary>
    /// Returns the time-based break setting stored for the given form type, or null for any type
    /// not listed; its cases mirror DeterminerParametreRuptureTaille one for one.
    /// </summary>
    internal static int? DeterminerParametreRuptureTemps(RuptureTempsSection ruptureTemps, Enumerations.TypeForme typeForme)
    {
      switch (typeForme)
      {
        case Enumerations.TypeForme.BalanceAnalytique:
          return ruptureTemps.BalanceAna;
        case Enumerations.TypeForme.CompteExploitationAnalytique:
          return ruptureTemps.CptExploitationAna;
        case Enumerations.TypeForme.GrandLivreAnalytique:
          return ruptureTemps.GLAna;
        case Enumerations.TypeForme.Balance:
          return ruptureTemps.Balance;
        case Enumerations.TypeForme.BROUILLARD:
          return ruptureTemps.Brouillard;
        case Enumerations.TypeForme.CONTRAT:
          return ruptureTemps.Contrat;
        case Enumerations.TypeForme.EMPRUNT:
          return ruptureTemps.Emprunt;
        case Enumerations.TypeForme.EtatsFinanciers:
          return ruptureTemps.EtatFinancier;
        case Enumerations.TypeForme.GrandLivre:
          return ruptureTemps.GL;
        case Enumerations.TypeForme.IMMO:
          return ruptureTemps.Immo;
        case Enumerations.TypeForme.Journal:
          return ruptureTemps.Jnl;
        case Enumerations.TypeForme.MSA:
          return ruptureTemps.CotisationMSA;
        case Enumerations.TypeForme.PREVISIONBUDGETAIREANA:
          return ruptureTemps.PrevisionBudgetaireAna;
        case Enumerations.TypeForme.PREVISIONBUDGETAIRE:
          return ruptureTemps.PrevisionBudgetaire;
        case Enumerations.TypeForme.REVISION:
          return ruptureTemps.Revision;
        case Enumerations.TypeForme.STOCKANIMAL:
          return ruptureTemps.StocksAnimaux;
        case Enumerations.TypeForme.STOCKPORCIN:
          return ruptureTemps.StocksPorcins;
        case Enumerations.TypeForme.RECOLTE:
          return ruptureTemps.ProduitsRecoltes;
        case Enumerations.TypeForme.STOCK:
          return ruptureTemps.Stocks;
        case Enumerations.TypeForme.STOCKVALORISES:
          return ruptureTemps.StocksValorises;
        case Enumerations.TypeForme.SuiviDesTiers:
          return ruptureTemps.SuiviTiers;
        case Enumerations.TypeForme.TVARECAPITULATIVE:
          return ruptureTemps.TVARecapitulative;
        case Enumerations.TypeForme.TVA:
          return ruptureTemps.TVA;
        default:
          return null;
      }
    }
#pragma warning restore CA1506

    /// <summary>
    /// Permet de déterminer si le moteur Jasper a besoin d'exécuter le calcul des valeurs paramétrées maintenant.
    /// </summary>    
    /// <param name="typeRenduEdition">Type de rendu édition</param>
    /// <param name="fournisseurEditionsEtatEtFormes">Le provider pour l'état formes</param>
    /// <returns> True si le moteur jasper a besoin d'exécuter le calcul des valeurs paramétrées maintenant, False sinon.</returns>
    /// <remarks> Aucun calcul sans type de rendu. Pour un type de rendu autre que Draft ou Nd, le calcul
    /// n'est nécessaire que si une image appartient à l'état, aux états formes ou aux formes.
    /// </remarks>
    #pragma warning disable CA1502  // CyclomaticComp
    public static bool EstCalculValeursJokersNecessaire(TypeRenduGraphique? typeRenduEdition, IFournisseurEditionsEtatEtFormes fournisseurEditionsEtatEtFormes)
    {
      // Without a render type the answer is always false.
      if (typeRenduEdition != null)
      {
        // For Draft or Nd this block is skipped and the method returns true; any other render type
        // goes through the image checks below.
        if (typeRenduEdition != TypeRenduGraphique.Draft && typeRenduEdition != TypeRenduGraphique.Nd)
        {
          // A null state counts as having no image; when the state is set its Version is read
          // directly, so it must not be null. Either state image being non-empty skips the inner
          // checks and leads to true.
          if (fournisseurEditionsEtatEtFormes.Etat == null ||
              (EnumerableHelper.IsNullOrEmpty(fournisseurEditionsEtatEtFormes.Etat.Version.Image1) && EnumerableHelper.IsNullOrEmpty(fournisseurEditionsEtatEtFormes.Etat.Version.Image2)))
          {
            // A null list of state forms counts as having no images; any state form with an image
            // skips to true.
            if (fournisseurEditionsEtatEtFormes.EtatFormes == null || !fournisseurEditionsEtatEtFormes.EtatFormes.Any(etatForme => !EnumerableHelper.IsNullOrEmpty(etatForme.Image1) || !EnumerableHelper.IsNullOrEmpty(etatForme.Image2)))
            {
              if (!EnumerableHelper.IsNullOrEmpty(fournisseurEditionsEtatEtFormes.Formes))
              {
                // Reached only when neither the state nor its state forms carry an image: the
                // answer then depends solely on whether some form version has an image, and a null
                // or empty form list gives false.
                return fournisseurEditionsEtatEtFormes.Formes.Any(forme => !EnumerableHelper.IsNullOrEmpty(forme.Version.Image1) || !EnumerableHelper.IsNullOrEmpty(forme.Version.Image2));
              }
              else
              {
                return false;
              }
            }
          }
        }

        // Reached for Draft and Nd, and for other render types when the state or one of its state
        // forms has an image.
        return true;
      }
      else
      {
        return false;
      }
    }
    #pragma warning restore CA1502

  }
}
