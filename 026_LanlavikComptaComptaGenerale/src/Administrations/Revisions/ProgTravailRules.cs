using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Periode = Lanlavik.Compta.ComptaGenerale.Periodes.Periode;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.AdvancedFilter;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
  /// <summary>
  /// Classe de règle de gestion des programmes de travail.
  /// </summary>
  public static class ProgTravailRules
  {
    /// <summary>
    /// Caractères alpha-numérique autorisés dans les codes des branches.
    /// </summary>
    public static readonly string CaracteresAlphaNumeriques = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";

    /// <summary>
    /// Numéro de version par défaut.
    /// </summary>
    public static readonly string NumeroVersionParDefaut = "1.00";

    /// <summary>
    /// Longueur maximun d'un numéro de version.
    /// </summary>
    public static readonly int LongueurMaxNumeroVersion = 30;

    /// <summary>
    /// La longueur maximum d'un code programme de travail.
    /// </summary>
    public static readonly int LongueurMaxCodeProgramme = 30;

    /// <summary>
    /// La longueur maximum d'un libellé programme de travail.
    /// </summary>
    public static readonly int LongueurMaxLibProgramme = 80;

    /// <summary>
    /// La longueur maximum d'un code branche.
    /// </summary>
    public static readonly int LongueurMaxCodeBranche = 30;

    /// <summary>
    /// La longueur maximum d'un libellé branche.
    /// </summary>
    public static readonly int LongueurMaxLibBranche = 200;

    /// <summary>
    /// Longueur obligatoire des comptes.
    /// </summary>
    public static readonly int LongueurCompte = 6;

    /// <summary>
    /// Compte minimum de la borne fixé en constante
    /// </summary>
    public static readonly string CompteDebutMin = "100000";

    /// <summary>
    /// Compte maximum de la borne fixé en constante
    /// </summary>
    public static readonly string CompteFinMax = "899999";

    /// <summary>
    /// Préfixe de copie des branches.
    /// </summary>
    public static readonly string PrefixeCopie = "REVISIONCOPIEBRANCHE";

    /// <summary>
    /// Séparateur, utilisé dans les codes de copie branche.
    /// </summary>
    public static readonly char SeparateurCodeCopie = ';';

    /// <summary>
    /// Code Cycle de la corbeille.
    /// </summary>
    public static readonly string CodeCycleCorbeille = "XX";

    /// <summary>
    /// Code Chapitre de la corbeille.
    /// </summary>
    public static readonly string CodeChapitreCorbeille = "ZZ";

    /// <summary>
    /// Crée le filtre de choix des noms de mini-batch
    /// </summary>
    /// <returns>Le filtre du sélecteur des noms de mini-batch utilisé pour les ListPicker.</returns>
    public static DictionnaireFiltre DonneFiltreChoixDictionnaire()
    {
      // Restricts the picker to mini-batch dictionaries that target the accounting domain.
      var FiltreChoixDictionnaires = new DictionnaireFiltre();

      // on construit les listes par défaut
      var listeTypeDictionnaires = new List<TypeDictionnaire> { TypeDictionnaire.MiniBatch };

      var listeObjetCible = new List<CibleDictionnaire> { CibleDictionnaire.Comptabilite };

      FiltreChoixDictionnaires.ListeTypeDico = listeTypeDictionnaires;
      FiltreChoixDictionnaires.ListeObjetAccepte = listeObjetCible;

      return FiltreChoixDictionnaires;
    }

    /// <summary>
    /// Initialiser ProgTravailDomaine
    /// </summary>
    /// <param name="perimetreId">Perimetre du programme de travail</param>
    /// <param name="domaineId">DomaineId du programme de travail</param>
    /// <returns>Programme de travail correctement initialisé</returns>
    public static ProgTravailDomaine InitialiserProgrammeTravail(Guid perimetreId, int domaineId)
    {
      // A new programme always starts with a single version in development, numbered
      // NumeroVersionParDefaut ("1.00").
      var programme = new ProgTravailDomaine();
      programme.Infos = new InfosProgTravail();
      programme.Infos.PerimetreId = perimetreId;
      programme.ProgTravailDomaineId = domaineId;

      VersionProgTravail version = new VersionProgTravail
      {
        Statut = StatutVersionProgTravail.Developpement,
        EstActifMajAuto = false,
        PerimetreId = perimetreId,
        DomaineId = domaineId,
        Numero = NumeroVersionParDefaut,
        DateModification = DateTime.Now
      };
      programme.ListeVersion = new List<VersionProgTravail> { version };
      return programme;
    }

    /// <summary>
    /// Complête un intervalle de compte avec les caractéristiques de la branche passé en paramètre.
    /// </summary>
    /// <param name="branche"> Branche utilisée pour compléter l'intervalle de compte.</param>
    /// <param name="intervalleCompteACompleter">Intervalle de compte à compléter.</param>
    /// <returns>L'intervalle de compte complété</returns>
    public static ProgTrvBrancheIntervCpt CompleterIntervalleCompte(ProgTrvBranche branche, ProgTrvBrancheIntervCpt intervalleCompteACompleter)
    {
      // on complète l'intervalle
      intervalleCompteACompleter.BrancheId = branche.Id;
      intervalleCompteACompleter.BrancheProgTrvVersionId = branche.ProgTrvVersionId;
      intervalleCompteACompleter.DomaineId = branche.DomaineId;
      intervalleCompteACompleter.CaracteristiqueOrigineId = branche.CaracteristiquesBranche.OrigineCaractBranche;
      // A fresh Id is generated on every call, so completing the same instance twice replaces its
      // identity.
      intervalleCompteACompleter.Id = Guid.NewGuid();

      // l'ordre est le plus grand ordre trouvé dans les intervalles de la branche, + 1
      intervalleCompteACompleter.Ordre = branche.CaracteristiquesBranche.IntervalleCompte.Max(x => x.Ordre) + 1;

      return intervalleCompteACompleter;
    }

    /// <summary>
    /// Copie une branche en la dupliquant dans le domaine de l'utilisateur.
    /// </summary>
    /// <param name="brancheACopier">Branche à copier.</param>
    /// <param name="code">Nouveau code de branche.</param>
    /// <param name="libelle">Nouveau libellé de branche.</param>
    /// <param name="idFeuilTrv">Indentifiant de la feuille de travail affecté à la branche copié.</param>
    /// <param name="codeFeuiltrv">Code de la feuille de travail affecté à la branche copié.</param>
    /// <param name="IdFonctionnel">Indentifiant Fonctionnel de la feuille de travail</param>
    /// <param name="utilisateurDomaineId">Domaine de l'utilisateur DomainId</param>
    /// <param name="utilisateurPerimetreId">Domaine de l'utilisateur PerimetreId</param>
    /// <param name="versionId">Version ou la branche actuelle va copier les instructions</param>
    /// <returns> la branche copié.</returns>
    public static ProgTrvBranche CopierBranche(ProgTrvBranche brancheACopier, string code, string libelle, Guid idFeuilTrv, string codeFeuiltrv, Guid IdFonctionnel, int utilisateurDomaineId, Guid utilisateurPerimetreId, Guid versionId)
    {
      // A new technical Id is created, and the copy is attached to the caller's domain, perimeter
      // and version rather than the source's.
      Guid idBranche = Guid.NewGuid();
      // The dictionaries list is shared by reference with the source branch, not copied.
      var dictionnairesACalculer = brancheACopier.CaracteristiquesBranche.DictionnairesACalculer;

      //copie des caractéristiques de branche
      var proprietes = brancheACopier.CaracteristiquesBranche.Proprietes;
      // Each property is copied one by one so the copy does not share its properties object with
      // the source.
      var brancheProprietes = new BrancheCaracteristiquesProprietes
                              {
                                ActuAuto = proprietes.ActuAuto,
                                CommentaireAuto = proprietes.CommentaireAuto,
                                Couleur = proprietes.Couleur,
                                EstActif = proprietes.EstActif,
                                EstActifCondiVisaAuto = proprietes.EstActifCondiVisaAuto,
                                EstActifCondiVisaManuel = proprietes.EstActifCondiVisaManuel,
                                EstActifCtrlBloquant = proprietes.EstActifCtrlBloquant,
                                EstActifCtrlCoherence = proprietes.EstActifCtrlCoherence,
                                EstActifInhiberSaisieCommentaires = proprietes.EstActifInhiberSaisieCommentaires,
                                EstActifPrendreCptOrhpelin = proprietes.EstActifPrendreCptOrhpelin,
                                EstActifVisaManuelInterdit = proprietes.EstActifVisaManuelInterdit,
                                EstActifVoirTousCpt = proprietes.EstActifVoirTousCpt,
                                EstNonImprimable = proprietes.EstNonImprimable,
                                EstSupervision = proprietes.EstSupervision,
                                ImportBalanceApresActu = proprietes.ImportBalanceApresActu,
                                ImportBalanceAvantActu = proprietes.ImportBalanceAvantActu,
                                ImportGLAuto = proprietes.ImportGLAuto,
                                NiveauCollaborateurMinimum = proprietes.NiveauCollaborateurMinimum,
                                ReprisePeriodePrecedente = proprietes.ReprisePeriodePrecedente
                              };
      var caracteristique = new ProgTrvBrancheCaracteristique
                            {
                              Code = code,
                              Libelle = libelle,
                              ProgTrvBrancheId = idBranche,
                              ProgTrvVersionId = versionId,
                              Aide = brancheACopier.CaracteristiquesBranche.Aide,
                              DomaineId = utilisateurDomaineId,
                              Proprietes = brancheProprietes,
                              OrigineCaractBranche = brancheACopier.CaracteristiquesBranche.OrigineCaractBranche,
                              RaccourciBrancheId = brancheACopier.CaracteristiquesBranche.RaccourciBrancheId,
                              TypeVisa = brancheACopier.CaracteristiquesBranche.TypeVisa,
                              ConditionAffichage = brancheACopier.CaracteristiquesBranche.ConditionAffichage,
                              ConditionVisaManuel = brancheACopier.CaracteristiquesBranche.ConditionVisaManuel,
                              ConditionVisaAutomatique = brancheACopier.CaracteristiquesBranche.ConditionVisaAutomatique,
                              DictionnairesACalculer = dictionnairesACalculer
                            };

      // Only questions carry a work sheet. For a question, the source's FeuilleTrvAssociee must
      // not be null, or this block throws.
      if (brancheACopier.TypeBranche.Equals(ProgTrvBrancheType.Question))
      {
        caracteristique.FeuilleTrvAssociee = new BrancheFeuilTrvProp
                                             {
                                               BrancheId = idBranche,
                                               CaracteristiqueOrigineId = brancheACopier.CaracteristiquesBranche.OrigineCaractBranche,
                                               EstActifActuAuto = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifActuAuto,
                                               EstActifImportBalanceApresActu = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportBalanceApresActu,
                                               EstActifImportBalanceAvantActu = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportBalanceAvantActu,
                                               EstActifImportGLAuto = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportGLAuto,
                                               EstActifRepriseN1 = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifRepriseN1,
                                               EstNonImprimable = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.EstNonImprimable,
                                               FeuilTrvActionDefautId = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.FeuilTrvActionDefautId,
                                               FeuilTrvId = idFeuilTrv,
                                               CodeFeuilTrv = codeFeuiltrv,
                                               IdFonctionnelFeuilTrv = IdFonctionnel,
                                               PerimetreId = utilisateurPerimetreId,
                                               ProgTrvVersionId = versionId,
                                               TypeFeuille = brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille
                                             };
      }

      // The ranges are rebuilt with new Ids and attached to the copy's branch and version. Order
      // is not copied, so the copied ranges keep the default Ordre.
      caracteristique.IntervalleCompte = new List<ProgTrvBrancheIntervCpt>();
      foreach (ProgTrvBrancheIntervCpt intervCpt in brancheACopier.CaracteristiquesBranche.IntervalleCompte)
      {
        caracteristique.IntervalleCompte.Add(new ProgTrvBrancheIntervCpt
                                             {
                                               BrancheId = idBranche,
                                               BrancheProgTrvVersionId = versionId,
                                               DomaineId = utilisateurDomaineId,
                                               CaracteristiqueOrigineId = brancheACopier.CaracteristiquesBranche.OrigineCaractBranche,
                                               Id = Guid.NewGuid(),
                                               CptDebut = intervCpt.CptDebut,
                                               CptFin = intervCpt.CptFin,
                                               EstCptOrphelin = intervCpt.EstCptOrphelin
                                             });
      }

      //copie des propriétés de branche
      var brancheCopie = new ProgTrvBranche
                         {
                           CaracteristiquesBranche = caracteristique,
                           IdFonctionnelParent = null,
                           IdFonctionnelPrecedent = null,
                           Id = idBranche,
                           ProgTrvVersionId = versionId,
                           DomaineId = utilisateurDomaineId,
                           TypeBranche = brancheACopier.TypeBranche,
                           PerimetreId = utilisateurPerimetreId,
                           IdFonctionnel = Guid.NewGuid()
                         };
      return brancheCopie;
    }

    /// <summary>
    /// Copie une branche et ses enfants de façon recursive.
    /// </summary>
    /// <param name="brancheACopier">Branche à copier.</param>
    /// <param name="utilisateurDomaineId">Domaine de l'utilisateur DomainId</param>
    /// <param name="utilisateurPerimetreId">Domaine de l'utilisateur PerimetreId</param>
    /// <param name="versionId">Version source.</param>
    /// <returns> la branche copié.</returns>
    public static ProgTrvBranche CopierBrancheEntiere(ProgTrvBranche brancheACopier, int utilisateurDomaineId, Guid utilisateurPerimetreId, Guid versionId)
    {
      ProgTrvBranche brancheCopie = null;
      // Branches without a work sheet pass empty ids and an empty code. CopierBranche only reads
      // these for questions.
      if (brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee != null)
      {
        brancheCopie = CopierBranche(brancheACopier, brancheACopier.CaracteristiquesBranche.Code, brancheACopier.CaracteristiquesBranche.Libelle, brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.FeuilTrvId, brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.CodeFeuilTrv, brancheACopier.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv, utilisateurDomaineId, utilisateurPerimetreId, versionId);
      }
      else
      {
        brancheCopie = CopierBranche(brancheACopier, brancheACopier.CaracteristiquesBranche.Code, brancheACopier.CaracteristiquesBranche.Libelle, Guid.Empty, string.Empty, Guid.Empty, utilisateurDomaineId, utilisateurPerimetreId, versionId);
      }

      // Unlike CopierBranche, the copy keeps the source's parent, previous sibling and
      // IdFonctionnel. The copied tree therefore keeps its shape, because the links are by
      // IdFonctionnel and not by technical Id.
      brancheCopie.IdFonctionnelParent = brancheACopier.IdFonctionnelParent;
      brancheCopie.IdFonctionnelPrecedent = brancheACopier.IdFonctionnelPrecedent;

      brancheCopie.IdFonctionnel = brancheACopier.IdFonctionnel;

      return brancheCopie;
    }

    /// <summary>
    /// Contrôle le programme de travail pour validation de la syntaxe.
    /// </summary>
    /// <param name="programme">Programme de travail à contrôler.</param>
    /// <param name="pathLibelle">Chemin de propriété du libellé.</param>
    /// <param name="pathCode">Chemin de la propriété du code.</param>
    /// <returns>Résultat du control du programme de travail.</returns>
    public static BusinessResult ControlerProgrammeTravail(ProgTravailDomaine programme, Expression<Func<string>> pathLibelle, Expression<Func<string>> pathCode)
    {
      var br = new BusinessResult();
      // Errors accumulate in a single result, so every problem is reported at once instead of
      // stopping at the first.
      ControlerSaisie(br, programme, pathLibelle, pathCode);

      foreach (var version in programme.ListeVersion)
      {
        ControlerSaisieVersion(br, version);
        ControlerDatesCloture(br, version);
      }

      return br;
    }

    /// <summary>
    /// Dupliquer un programme de travail.
    /// </summary>
    /// <param name="programmeSource">Programme source pour la duplication.</param>
    /// <param name="infosProgramme">Informations de duplication du programme de travail.</param>
    /// <param name="currentDomainId">Domaine de l'utilisateur.</param>
    /// <returns>Le programme de travail de destination.</returns>
    public static BusinessResult<ProgTravailDomaine> DupliquerProgramme(ProgTravailDomaine programmeSource, InfoDuplicationProgTravail infosProgramme, int currentDomainId)
    {
      // The duplicate belongs to the caller's domain. Its programme and version ids come from
      // infosProgramme and are not generated here.
      var programmeDestination = new BusinessResult<ProgTravailDomaine>
                                 {
                                   Value = new ProgTravailDomaine
                                           {
                                             ActivationDomaineId = currentDomainId,
                                             EstActifSurDomaine = programmeSource.EstActifSurDomaine,
                                             ProgTravailDomaineId = currentDomainId,
                                             ProgTravailId = infosProgramme.ProgrammeDestId
                                           }
                                 };

      programmeDestination.Value.Infos = new InfosProgTravail { Code = infosProgramme.InfoProgrammeDest.Code, Libelle = infosProgramme.InfoProgrammeDest.Libelle, PerimetreId = infosProgramme.InfoProgrammeDest.PerimetreId };

      var versionDestination = new VersionProgTravail
                               {
                                 DomaineId = currentDomainId,
                                 EstActifMajAuto = false,
                                 Id = infosProgramme.VersionDestId,
                                 Numero = infosProgramme.NoVersionDest,
                                 PerimetreId = infosProgramme.InfoProgrammeDest.PerimetreId,
                                 Statut = ObtientStatutNouvelleVersion(),
                                 DateModification = DateTime.Now
                               };

      // Only the first version of the source (index 0) is duplicated. An empty ListeVersion throws
      // here.
      var dictionnairesACalculer = programmeSource.ListeVersion[0].Caracteristiques.DictionnairesACalculer;

      // The origin is marked as Duplication. DroitCaracteristiquesVersion grants write access on a
      // foreign perimeter only for versions whose origin is Creation.
      versionDestination.Caracteristiques = new InfosVersionProgTravail { Origine = OrigineVersionProgTravail.Duplication, DictionnairesACalculer = dictionnairesACalculer };
      var proprietesVersion = programmeSource.ListeVersion[0].Caracteristiques.Proprietes;
      // Unlike CopierVersion, the closing dates and the replacement programme are not carried over
      // to a duplicated programme.
      versionDestination.Caracteristiques.Proprietes = new ProprietesVersionProgTravail
                                                       {
                                                         EstActifDispenseCommentaire = proprietesVersion.EstActifDispenseCommentaire,
                                                         EstActifGenerationAutoEcri = proprietesVersion.EstActifGenerationAutoEcri,
                                                         EstInterditAjoutDocument = proprietesVersion.EstInterditAjoutDocument,
                                                         EstActifTransfoPointImportant = proprietesVersion.EstActifTransfoPointImportant,
                                                         EstInterditAjoutFeuille = proprietesVersion.EstInterditAjoutFeuille,
                                                         EstInterditAjoutQuestion = proprietesVersion.EstInterditAjoutQuestion,
                                                         IdFonctionnelFeuilTrvEnTete = proprietesVersion.IdFonctionnelFeuilTrvEnTete,
                                                         IdFonctionnelFeuilTrvPiedPage = proprietesVersion.IdFonctionnelFeuilTrvPiedPage
                                                       };

      if (programmeSource.ListeVersion[0].Caracteristiques.ConditionAffichageCaracteristiques != null)
      {
        var conditionAffichage = programmeSource.ListeVersion[0].Caracteristiques.ConditionAffichageCaracteristiques;
        versionDestination.Caracteristiques.ConditionAffichageCaracteristiques = new FiltreEvolueCompta
                                                                                 {
                                                                                   AssistantCondition = conditionAffichage.AssistantCondition,
                                                                                   PossedeAssistant = conditionAffichage.PossedeAssistant,
                                                                                   PossedeFormule = conditionAffichage.PossedeFormule,
                                                                                   OperateurAssistantFormule = conditionAffichage.OperateurAssistantFormule,
                                                                                   FormuleCondition = conditionAffichage.FormuleCondition,
                                                                                   PossedeCritereNonIndiv = conditionAffichage.PossedeCritereNonIndiv,
                                                                                   PossedeVariableDico = conditionAffichage.PossedeVariableDico
                                                                                 };
      }

      versionDestination.ListeBranches = new List<ProgTrvBranche>();

      foreach (var branche in programmeSource.ListeVersion[0].ListeBranches)
      {
        // Branches keep their IdFonctionnel links, so the copied tree has the same structure
        // inside the new version.
        versionDestination.ListeBranches.Add(CopierBrancheEntiere(branche, versionDestination.DomaineId, versionDestination.PerimetreId, versionDestination.Id));
      }

      programmeDestination.Value.ListeVersion = new List<VersionProgTravail> { versionDestination };

      return programmeDestination;
    }

    /// <summary>
    /// Initialiser les caractéristiques d'une version.
    /// </summary>
    /// <returns>Informations de la version avec les caractéristiques initialisées.</returns>
    public static InfosVersionProgTravail InitialiserCaracteristiquesVersion()
    {
      InfosVersionProgTravail infosResult =
        new InfosVersionProgTravail
        {
          Proprietes = new ProprietesVersionProgTravail(),
          Origine = OrigineVersionProgTravail.Creation,
          ConditionAffichageCaracteristiques = new FiltreEvolueCompta()
        };

      return infosResult;
    }

    /// <summary>
    /// Renvoi le droit sur les caractéristiques d'une version.
    /// </summary>
    /// <param name="statut">Statut de la version.</param>
    /// <param name="perimetreId">Perimetre Id de l'utilisateur.</param>
    /// <param name="perimetreProgrammeId">Perimetre Id du progTrv.</param>
    /// <param name="perimetreVersionId">Périmetre Id de la version.</param>
    /// <param name="origine">L'origine de la version.</param>
    /// <returns>Le droit sur la version.</returns>
    public static RightType DroitCaracteristiquesVersion(StatutVersionProgTravail statut, Guid perimetreId, Guid perimetreProgrammeId, Guid perimetreVersionId, OrigineVersionProgTravail origine)
    {
      // Write access requires a version still in development. Beyond that, it requires one of two
      // things: the user, the programme and the version all share one perimeter, or the version
      // was created (not copied) in the user's own perimeter.
      if (statut == StatutVersionProgTravail.Developpement)
      {
        if (GuidHelper.IsEqual(perimetreId, perimetreProgrammeId) && GuidHelper.IsEqual(perimetreVersionId, perimetreProgrammeId))
        {
          return RightType.Update;
        }

        if (GuidHelper.IsEqual(perimetreId, perimetreVersionId) && origine == OrigineVersionProgTravail.Creation)
        {
          return RightType.Update;
        }
      }

      return RightType.ReadOnly;
    }

    /// <summary>
    /// Vérifie si l'utilisateur à le droit de changer le statut de la version.
    /// </summary>
    /// <param name="domaineUtilisateurId">Domaine de l'utilisateur.</param>
    /// <param name="domaineProgrammeId">Domaine du programme.</param>
    /// <param name="perimetreVersionId">Perimetre de la version étudiée.</param>
    /// <param name="perimetreProgrammeId">Perimetre du programme.</param>
    /// <returns>Droit de l'utilisateur.</returns>
    public static bool UtilisateurPeutChangerStatutVersion(int domaineUtilisateurId, int domaineProgrammeId, Guid perimetreVersionId, Guid perimetreProgrammeId)
    {
      // si le statut appartient au programme, peut le faire
      if (Equals(perimetreProgrammeId, perimetreVersionId) && (domaineProgrammeId == domaineUtilisateurId))
      {
        return true;
      }

      // si le programme n'appartient pas à l'utilisateur et que le statut n'appartient pas au programme
      // on ne peut pas changer le statut.
      return false;
    }

    /// <summary>
    /// Controler la saisie du programme de travail.
    /// </summary>
    /// <param name="br">RésultatMéthode à ajouter dans BusinessResult.</param>
    /// <param name="programme">Programme de travail à vérifier.</param>
    /// <param name="pathLibelle">Path du libellé.</param>
    /// <param name="pathCode">Path du code.</param>
    private static void ControlerSaisie(BusinessResult br, ProgTravailDomaine programme, Expression<Func<string>> pathLibelle, Expression<Func<string>> pathCode)
    {
      if (string.IsNullOrEmpty(programme.Infos.Code))
      {
        br.AddError(pathCode, BusinessErrorKindsCompta.Revisions.ErreurProgTravailCodeLibelleObligatoires, BusinessErrorResCompta.Revisions.CodeLibelleObligatoires);
      }

      if (string.IsNullOrEmpty(programme.Infos.Libelle))
      {
        br.AddError(pathLibelle, BusinessErrorKindsCompta.Revisions.ErreurProgTravailCodeLibelleObligatoires, BusinessErrorResCompta.Revisions.CodeLibelleObligatoires);
      }
    }

    /// <summary>
    /// Contrôler Branche et Feuille
    /// </summary>
    /// <param name="codeBranche">Code de la branche</param>
    /// <param name="libelleBranche">Libelle de la branche</param>
    /// <param name="pathLibelle">Chemin pour localiser le libellé à contrôler</param>
    /// <param name="pathCode">Chemin pour localiser le code à contrôler</param>
    /// <param name="feuilleTravailSelectionneeId">Indentifiant fonctionnel sélectionné dans la liste des feuilles de travail</param>
    /// <returns>Le résultat du controle.</returns>
    public static BusinessResult ControlerBrancheFeuille(string codeBranche, string libelleBranche, Expression<Func<string>> pathLibelle, Expression<Func<string>> pathCode, Guid feuilleTravailSelectionneeId)
    {
      var brancheResult = new BusinessResult();

      brancheResult.Merge(ControlerBranche(codeBranche, libelleBranche, pathLibelle, pathCode));

      if (GuidHelper.IsNullOrEmpty(feuilleTravailSelectionneeId))
      {
        brancheResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Erreurs.ErreurFeuilleNonSelectionnee");
      }

      return brancheResult;
    }

    /// <summary>
    /// Contrôler branche
    /// </summary>
    /// <param name="codeBranche">Code de la branche</param>
    /// <param name="libelleBranche">Messages d'erreur</param>
    /// <param name="pathLibelle">Chemin pour localiser le libellé à contrôler</param>
    /// <param name="pathCode">Chemin pour localiser le code à contrôler</param>
    /// <returns>Le résultat du controle.</returns>
    public static BusinessResult ControlerBranche(string codeBranche, string libelleBranche, Expression<Func<string>> pathLibelle, Expression<Func<string>> pathCode)
    {
      var brancheResult = new BusinessResult();

      if (string.IsNullOrEmpty(codeBranche))
      {
        brancheResult.AddError(pathCode, BusinessErrorKindsCompta.Revisions.ErreurProgTravailCodeLibelleObligatoires, BusinessErrorResCompta.Revisions.CodeLibelleObligatoires);
      }

      if (string.IsNullOrEmpty(libelleBranche))
      {
        brancheResult.AddError(pathLibelle, BusinessErrorKindsCompta.Revisions.ErreurProgTravailCodeLibelleObligatoires, BusinessErrorResCompta.Revisions.CodeLibelleObligatoires);
      }

      return brancheResult;
    }

    /// <summary>
    /// Controler la saisie des variables de la version d'un programme de travail.
    /// </summary>
    /// <param name="br">RésultatMéthode à ajouter dans BusinessResult.</param>
    /// <param name="version">Version à vérifier.</param>
    private static void ControlerSaisieVersion(BusinessResult br, VersionProgTravail version)
    {
      br.Merge(ControlerSaisieNoVersion(version.Numero));
    }

    /// <summary>
    /// Controler les dates de clôture.
    /// </summary>
    /// <param name="br">ResultatMéthode à ajouter dans BusinessResult.</param>
    /// <param name="version">Version du programme étudié.</param>
    private static void ControlerDatesCloture(BusinessResult br, VersionProgTravail version)
    {
      if (version.Caracteristiques != null && version.Caracteristiques.Proprietes != null)
      {
        // The check only runs when both dates are set. An open-ended range is accepted.
        if (version.Caracteristiques.Proprietes.DateDebutCloture != null)
        {
          if (version.Caracteristiques.Proprietes.DateFinCloture != null)
          {
            // Vérifie que la date de début de cloture est antérieure à la date de fin de clôture
            if (version.Caracteristiques.Proprietes.DateDebutCloture.IsGreaterThan(version.Caracteristiques.Proprietes.DateFinCloture, DateComparisonType.DateOnly))
            {
              br.Violations.Add(
                                BusinessErrorKindsCompta.Revisions.ErreurProgTravailDatesCloture,
                                BusinessViolationLevel.Error,
                                BusinessErrorResCompta.Revisions.DatesCloture);
            }
          }
        }
      }
    }

    /// <summary>
    /// Obtient le numéro de version par concaténation de deux numéros de version.
    /// </summary>
    /// <param name="numeroVersionSource">Numéro de la version source.</param>
    /// <param name="numeroVersionDestination">Numéro de la version de destination.</param>
    /// <returns>Le numéro de version par concaténation.</returns>
    public static string ObtenirNumeroVersionParConcatenation(string numeroVersionSource, string numeroVersionDestination)
    {
      // Plain concatenation with no separator. Example: "1.0" and "2" give "1.02".
      return string.Format(CultureInfo.CurrentCulture, "{0}{1}", numeroVersionSource, numeroVersionDestination);
    }

    /// <summary>
    /// Controler la saisie de la version d'un programme de travail.
    /// </summary>
    /// <param name="numero">Numero de version à vérifier.</param>
    /// <param name="versionACopierId">Version à vérifier.</param>
    /// <returns>BusinessResult</returns>
    public static BusinessResult ControlerVersionCopiee(string numero, Guid versionACopierId)
    {
      // Only the number being empty is checked, not whether it is unique.
      var br = ControlerSaisieNoVersion(numero);

      if (GuidHelper.IsNullOrEmpty(versionACopierId))
      {
        br.Violations.Add(BusinessErrorKindsCompta.Revisions.ErreurProgTravailVersionACopierObligatoire, BusinessViolationLevel.Error, BusinessErrorResCompta.Revisions.VersionACopierObligatoire);
      }

      return br;
    }

    /// <summary>
    /// Controler la saisie de la version d'un programme de travail.
    /// </summary>
    /// <param name="numero">Numero de version à vérifier.</param>
    /// <param name="versionACopierId">Version à vérifier.</param>
    /// <param name="programmeACopierId">Programme à vérifier.</param>
    /// <returns>BusinessResult</returns>
    public static BusinessResult ControlerProgrammeCopie(string numero, Guid versionACopierId, Guid programmeACopierId)
    {
      var br = ControlerSaisieNoVersion(numero);

      if (GuidHelper.IsNullOrEmpty(versionACopierId))
      {
        br.Violations.Add(BusinessErrorKindsCompta.Revisions.ErreurProgTravailVersionACopierObligatoire, BusinessViolationLevel.Error, BusinessErrorResCompta.Revisions.VersionACopierObligatoire);
      }

      if (GuidHelper.IsNullOrEmpty(programmeACopierId))
      {
        br.Violations.Add(BusinessErrorKindsCompta.Revisions.ErreurProgTravailProgrammeACopierObligatoire, BusinessViolationLevel.Error, BusinessErrorResCompta.Revisions.ProgrammeACopierObligatoire);
      }

      return br;
    }

    /// <summary>
    /// Controler la numéro de version.
    /// </summary>
    /// <param name="numeroVersion">Numero de version à vérifier.</param>
    /// <returns>BusinessResult</returns>
    public static BusinessResult ControlerSaisieNoVersion(string numeroVersion)
    {
      var br = new BusinessResult();

      if (string.IsNullOrEmpty(numeroVersion))
      {
        br.Violations.Add(BusinessErrorKindsCompta.Revisions.ErreurProgTravailNumeroVersionObligatoire, BusinessViolationLevel.Error, BusinessErrorResCompta.Revisions.NumeroVersionObligatoire);
      }

      return br;
    }

    /// <summary>
    /// Permet de renvoyer le statut de la nouvelle version.
    /// </summary>
    /// <returns>Nouveau statut de la version</returns>
    public static StatutVersionProgTravail ObtientStatutNouvelleVersion()
    {
      // Every new or copied version starts in development, which is the only status in which its
      // branches can be edited.
      return StatutVersionProgTravail.Developpement;
    }
    
    /// <summary>
    /// Permet d'incrémenter le numéro de version.
    /// </summary>
    /// <param name="numeroVersionSource">Numero de version à incrémenter.</param>
    /// <param name="listeNumerosExistants">Liste des numéros existants.</param>
    /// <returns>Retourne le numéro incrémenté.</returns>
    public static string IncrementerNumeroVersion(string numeroVersionSource, List<string> listeNumerosExistants)
    {
      // Vérification longueur max ==> Donc on arrête tout.
      // Version 9999.99999.999.99
      if (numeroVersionSource.Length == LongueurMaxNumeroVersion && numeroVersionSource.EndsWith("9", StringComparison.OrdinalIgnoreCase))
      {
        return string.Empty;
      }

      // Digits are scanned from the right. Each trailing 9 becomes 0 (collected in str) and the
      // carry moves left, like an odometer.
      var indexNumero = numeroVersionSource.Length - 1;
      var str = string.Empty;
      int numero;

      // The loop stops at the first non-digit character, such as the dot, or at the start of the
      // string.
      while ((indexNumero > -1) && int.TryParse(numeroVersionSource.Substring(indexNumero, 1), out numero))
      {
        if (numero < 9)
        {
          // Example: "1.09" gives "1.10". The 9 becomes 0 and the 0 before it becomes 1.
          var numeroCalcule = numeroVersionSource.Substring(0, indexNumero) + (numero + 1) + str;

          if (!listeNumerosExistants.Contains(numeroCalcule))
          {
            return numeroCalcule;
          }
          
          // If the candidate is already taken, it becomes the new source and the same digit is
          // bumped again. Example: "1.01" taken turns "1.00" into "1.02".
          numeroVersionSource = numeroCalcule;
        }
        else
        {
          str = "0" + str;
          indexNumero--;
        }
      }

      // This is reached when the carry ran into a non-digit or the start, so a "1" is inserted at
      // that point. Example: "9.99" gives "9.100", and "99" gives "100".
      if (indexNumero < numeroVersionSource.Length - 1)
      {
        var numeroCalcule = numeroVersionSource.Substring(0, indexNumero + 1) + "1" + str;

        // An empty string means no free number was found. Callers must treat it as "no
        // suggestion".
        return listeNumerosExistants.Contains(numeroCalcule) ? string.Empty : numeroCalcule;
      }

      return string.Empty;
    }

    /// <summary>
    /// Permet de copier une version vers une nouvelle version.
    /// </summary>
    /// <param name="versionSource">La version de copie.</param>
    /// <param name="versionDestination">La version de destination.</param>
    /// <returns>La version copiée dans la version de destination.</returns>
    public static BusinessResult<VersionProgTravail> CopierVersion(VersionProgTravail versionSource, VersionProgTravail versionDestination)
    {
      var versionDestinationResult = new BusinessResult<VersionProgTravail>
                                     {
                                       Value = new VersionProgTravail
                                               {
                                                 DomaineId = versionDestination.DomaineId,
                                                 EstActifMajAuto = versionSource.EstActifMajAuto,
                                                 Id = versionDestination.Id,
                                                 Numero = versionDestination.Numero,
                                                 PerimetreId = versionDestination.PerimetreId,
                                                 Statut = ObtientStatutNouvelleVersion(),
                                                 DateModification = DateTime.Now
                                               }
                                     };

      // The origin is carried over from the source, so a copy of a Created version keeps the
      // Creation rights in DroitCaracteristiquesVersion.
      versionDestinationResult.Value.Caracteristiques = new InfosVersionProgTravail { Origine = versionSource.Caracteristiques.Origine };

      // on copie le contenu de la liste dictionnaire à calculer
      versionDestinationResult.Value.Caracteristiques.DictionnairesACalculer = new List<string>();
      // The list is copied into a new list, so later edits on one version don't affect the other.
      versionDestinationResult.Value.Caracteristiques.DictionnairesACalculer.AddRange(versionSource.Caracteristiques.DictionnairesACalculer);

      // Copie de ProprietesVersionProgTravail
      var proprietesVersion = versionSource.Caracteristiques.Proprietes;
      // Unlike DupliquerProgramme, closing dates and replacement programme links are copied too.
      versionDestinationResult.Value.Caracteristiques.Proprietes = new ProprietesVersionProgTravail
                                                                   {
                                                                     DateDebutCloture = proprietesVersion.DateDebutCloture,
                                                                     DateFinCloture = proprietesVersion.DateFinCloture,
                                                                     EstActifDispenseCommentaire = proprietesVersion.EstActifDispenseCommentaire,
                                                                     EstActifGenerationAutoEcri = proprietesVersion.EstActifGenerationAutoEcri,
                                                                     EstInterditAjoutDocument = proprietesVersion.EstInterditAjoutDocument,
                                                                     EstActifTransfoPointImportant = proprietesVersion.EstActifTransfoPointImportant,
                                                                     EstInterditAjoutFeuille = proprietesVersion.EstInterditAjoutFeuille,
                                                                     EstInterditAjoutQuestion = proprietesVersion.EstInterditAjoutQuestion,
                                                                     IdFonctionnelFeuilTrvEnTete = proprietesVersion.IdFonctionnelFeuilTrvEnTete,
                                                                     IdFonctionnelFeuilTrvPiedPage = proprietesVersion.IdFonctionnelFeuilTrvPiedPage,
                                                                     ProgRemplacementId = proprietesVersion.ProgRemplacementId,
                                                                     ProgTravailRemplacementDomaineId = proprietesVersion.ProgTravailRemplacementDomaineId
                                                                   };

      // The display condition is copied only when it holds an assistant or a formula. Otherwise
      // the copy has no condition object at all (null).
      if (versionSource.Caracteristiques.ConditionAffichageCaracteristiques != null)
      {
        if (versionSource.Caracteristiques.ConditionAffichageCaracteristiques.AssistantCondition != null ||
            versionSource.Caracteristiques.ConditionAffichageCaracteristiques.FormuleCondition != null)
        {
          var conditionAffichage = versionSource.Caracteristiques.ConditionAffichageCaracteristiques;
          versionDestinationResult.Value.Caracteristiques.ConditionAffichageCaracteristiques = new FiltreEvolueCompta
                                                                                               {
                                                                                                 AssistantCondition = conditionAffichage.AssistantCondition,
                                                                                                 PossedeAssistant = conditionAffichage.PossedeAssistant,
                                                                                                 PossedeFormule = conditionAffichage.PossedeFormule,
                                                                                                 OperateurAssistantFormule = conditionAffichage.OperateurAssistantFormule,
                                                                                                 FormuleCondition = conditionAffichage.FormuleCondition,
                                                                                                 PossedeCritereNonIndiv = conditionAffichage.PossedeCritereNonIndiv,
                                                                                                 PossedeVariableDico = conditionAffichage.PossedeVariableDico
                                                                                               };
        }
      }

      // With a null source list, the copy's ListeBranches also stays null instead of being an
      // empty list.
      if (versionSource.ListeBranches != null)
      {
        versionDestinationResult.Value.ListeBranches = new List<ProgTrvBranche>();
        foreach (var branche in versionSource.ListeBranches)
        {
          /* on s'occupe des branches et sous branches de la version à copier */
          versionDestinationResult.Value.ListeBranches.Add(CopierBrancheEntiere(branche, versionDestination.DomaineId, versionDestination.PerimetreId, versionDestination.Id));
        }
      }

      return versionDestinationResult;
    }

    /// <summary>
    /// Permet d'obtenir le numéro de version par défaut
    /// </summary>
    /// <param name="numeroVersionSource">Le numéro de version de la source.</param>
    /// <param name="perimetreIdVersionSource">Le périmetre de la version source.</param>
    /// <param name="perimetreIdVersionDestination">Le périmetre de la version de destination.</param>
    /// <param name="listeNumerosExistants">La liste des numéros existants.</param>
    /// <returns>Le numéro de version par défaut.</returns>
    public static string ObtenirNumeroVersionParDefaut(string numeroVersionSource, Guid perimetreIdVersionSource, Guid perimetreIdVersionDestination, List<string> listeNumerosExistants)
    {
      // A number is only suggested within the same perimeter. Across perimeters the caller gets an
      // empty string and must ask for one.
      return perimetreIdVersionDestination.Equals(perimetreIdVersionSource) ? IncrementerNumeroVersion(numeroVersionSource, listeNumerosExistants) : string.Empty;
    }

    /// <summary>
    /// Indique si l'on peut passer au statut en cours depuis le statut actuel.
    /// </summary>
    /// <param name="statutActuel">Statut actuel.</param>
    /// <returns>Indique si la version peut passer au statut en cours.</returns>
    public static bool PeutPasserAuStatutEnCours(StatutVersionProgTravail statutActuel)
    {
      // Development is absent from this list, so a version already in development can't be moved
      // to it again.
      if (statutActuel.Equals(StatutVersionProgTravail.Test) || statutActuel.Equals(StatutVersionProgTravail.EnProduction) || statutActuel.Equals(StatutVersionProgTravail.Diffuse))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Indique si on peut passer au statut test depuis le statut actuel.
    /// </summary>
    /// <param name="statutActuel">Statut actuel.</param>
    /// <returns>Indique si l'on peut passer au statut test depuis le statut actuel.</returns>
    public static bool PeutPasserAuStatutEnTest(StatutVersionProgTravail statutActuel)
    {
      if (statutActuel.Equals(StatutVersionProgTravail.Developpement) || statutActuel.Equals(StatutVersionProgTravail.EnProduction) || statutActuel.Equals(StatutVersionProgTravail.Diffuse))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Indique si l'on peut passer au statut production depuis le statut actuel.
    /// </summary>
    /// <param name="statutActuel">Statut actuel.</param>
    /// <returns>Indique si l'on peut passer au statut production depuis le statut actuel.</returns>
    public static bool PeutPasserAuStatutEnProduction(StatutVersionProgTravail statutActuel)
    {
      if (statutActuel.Equals(StatutVersionProgTravail.Test) || statutActuel.Equals(StatutVersionProgTravail.Developpement) || statutActuel.Equals(StatutVersionProgTravail.Diffuse))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Indique si l'on peut passer au statut production pour le nouveau statut.
    /// </summary>
    /// <param name="listeVersionEnProduction">Liste des versions qui sont en production.</param>
    /// <param name="statutAChanger">Le statut que l'on veut mettre sur la version.</param>
    /// <returns>Vrai ou faux.</returns>
    public static bool PeutPasserAuStatutEnProductionEffectif(List<VersionProgTravail> listeVersionEnProduction, StatutVersionProgTravail statutAChanger)
    {
      // Only the move to Diffuse is blocked by an existing production version. Every other target
      // status is always allowed here.
      if (statutAChanger.Equals(StatutVersionProgTravail.Diffuse))
      {
        if (listeVersionEnProduction.Count > 0)
        {
          return false;
        }
        return true;
      }

      return true;
    }

    /// <summary>
    /// Récuperer la version en test AutresVersions, et regarde si on peut passer en test.
    /// </summary>
    /// <param name="versionEnTest">La version en test.</param>
    /// <returns>On peut passer en statut test ou non.</returns>
    public static bool PeutPasserAuStatutEnTestEffectif(VersionProgTravail versionEnTest)
    {
      // At most one version may be in test. Any version already in test blocks the move.
      if (versionEnTest == null)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Vérifier cycles compatible avec passage présentation version selon la liste branches.
    /// </summary>
    /// <param name="nouveauStatut">Le statut dans lequel passer.</param>
    /// <param name="listeBranche">La liste des branches de la version.</param>
    /// <returns>Correspond à l'etat du controle (success, warning ou error).</returns>
    public static BusinessResult VerifierEtatActivationCyclesCompatibleAvecPassageVersionAutreStatut(StatutVersionProgTravail nouveauStatut, List<ProgTrvBranche> listeBranche)
    {
      var br = new BusinessResult();

      // A version moving to test or production needs branches and at least one active cycle. Other
      // target statuses are never checked.
      if (nouveauStatut == StatutVersionProgTravail.EnProduction || nouveauStatut == StatutVersionProgTravail.Test)
      {
        if (listeBranche.IsNullOrEmpty())
        {
          br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Erreurs.PassageVersionEnProdOuTestImpossibleAucuneBranche");
        }
        else
        {
          // CaracteristiquesBranche.Proprietes must be non-null on every cycle, or this lookup
          // throws.
          if (listeBranche.Find(x => x.TypeBranche == ProgTrvBrancheType.Cycle && x.CaracteristiquesBranche.Proprietes.EstActif) == null)
          {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Erreurs.PassageVersionEnProdOuTestImpossibleAucunCycleActif");
          }
        }
      }

      return br;
    }

    /// <summary>
    /// Filtrer la liste passer en paramètre à partir d'un intervalle.
    /// </summary>
    /// <param name="listeVersion">Liste à filtrer.</param>
    /// <param name="UtilisateurCourantPerimetreId">Périmetre utilisateur.</param>
    /// <param name="ProgTravailPerimetreId">Périmetre du programme.</param>
    /// <returns>Liste filtrée.</returns>
    public static List<VersionProgTravail> FiltrerListeVersionACopier(List<VersionProgTravail> listeVersion, Guid UtilisateurCourantPerimetreId, Guid ProgTravailPerimetreId)
    {
      // Only versions of the programme's perimeter or the user's own perimeter are offered for
      // copying.
      return listeVersion.FindAll(v => v.PerimetreId.Equals(ProgTravailPerimetreId) || v.PerimetreId.Equals(UtilisateurCourantPerimetreId));
    }

    /// <summary>
    /// Obtenir le droit pour la suppression d'une version
    /// </summary>
    /// <param name="perimetreId">Perimetre de la version</param>
    /// <param name="utilisateurCourantId">Perimetre de l'utilisateur courant</param>
    /// <returns> Le droit de l'utilisateur pour la spuppression de la version.</returns>
    public static RightType DroitSuppressionVersion(Guid perimetreId, Guid utilisateurCourantId)
    {
      // On retourne le droit en lecture seul si la version n'appartient pas à l'utilisateur. La suppression lui est interdite.
      return GuidHelper.IsEqual(perimetreId, utilisateurCourantId) ? RightType.Update : RightType.ReadOnly;
    }

    /// <summary>
    /// Méthode qui verifie le droit d'ajout d'une branche sur la version actuelle.
    /// </summary>
    /// <param name="typeBrancheAAjouter">Type de la branche à ajouter/copier</param>
    /// <param name="estCreation">Booléen qui détermine si c'est un ajout/copie sans structure (true) ou un ajout/copie classique (false)</param>
    /// <param name="typeBrancheSelectionnee">Type de la branche selectionnée lors de l'ajout/copie</param>
    /// <param name="statutVersion">Statut de VersionProgTravail</param>
    /// <param name="UtilisateurCourantPerimetreId">Périmetre utilisateur</param>
    /// <param name="ProgTravailPerimetreId">Périmetre du programme</param>
    /// <param name="VersionPerimetreId">Périmetre de la version</param>
    /// <returns>Résultat de la méthode</returns>
    public static BusinessResult VerifierDroitAjoutBranche(ProgTrvBrancheType typeBrancheAAjouter, bool estCreation, ProgTrvBrancheType? typeBrancheSelectionnee, StatutVersionProgTravail statutVersion, Guid UtilisateurCourantPerimetreId, Guid ProgTravailPerimetreId, Guid VersionPerimetreId)
    {
      // Placement rules are only checked once the user is allowed to modify the version.
      var br = VerifierDroitModificationBranche(statutVersion, UtilisateurCourantPerimetreId, ProgTravailPerimetreId, VersionPerimetreId);

      if (br.IsSuccess)
      {
        // Si aucune branche n'est séléctionnée, il n'est possible que d'ajouter un cycle
        // Si un cycle est séléctionné, il n'est possible d'ajouter ni une branche individuelle ni une question
        // Si une branche individuelle ou une question est séléctionnée, il n'est pas possible d'ajouter une branche individuelle
        if ((typeBrancheSelectionnee == null && typeBrancheAAjouter != ProgTrvBrancheType.Cycle)
            || ((typeBrancheAAjouter == ProgTrvBrancheType.Individuel || typeBrancheAAjouter == ProgTrvBrancheType.Question) && typeBrancheSelectionnee == ProgTrvBrancheType.Cycle)
            || (typeBrancheAAjouter == ProgTrvBrancheType.Individuel && (typeBrancheSelectionnee == ProgTrvBrancheType.Individuel || typeBrancheSelectionnee == ProgTrvBrancheType.Question)))
        {
          // The same error kind is used for both cases. Only the message differs between adding
          // and copying.
          if (estCreation)
          {
            br.Violations.Add(
            BusinessErrorKindsCompta.Revisions.ErreurBrancheEmplacementNonAutorise,
            BusinessViolationLevel.Error,
            BusinessErrorResCompta.Revisions.BrancheEmplacemenNonAutorise);
          }
          else
          {
            br.Violations.Add(
            BusinessErrorKindsCompta.Revisions.ErreurBrancheEmplacementNonAutorise,
            BusinessViolationLevel.Error,
            BusinessErrorResCompta.Revisions.BrancheEmplacemenCopieNonAutorise);
          }
        }
      }

      return br;
    }

    /// <summary>
    /// Méthode qui verifie le droit de suppression d'une branche de la version actuelle.
    /// </summary>
    /// <param name="UtilisateurCourantPerimetreId">Périmetre utilisateur</param>
    /// <param name="VersionPerimetreId">Périmetre de la version</param>
    /// <returns>Résultat de la méthode (true, false)</returns>
    public static BusinessResult VerifierDroitSuppressionBranche(Guid UtilisateurCourantPerimetreId, Guid VersionPerimetreId)
    {
      var br = new BusinessResult();

      if (!Equals(UtilisateurCourantPerimetreId, VersionPerimetreId))
      {
        br.Violations.Add(
          BusinessErrorKindsCompta.Revisions.ErreurBrancheSuppressionInterdite,
          BusinessViolationLevel.Error,
          BusinessErrorResCompta.Revisions.BrancheSuppressionInterdite);
      }

      return br;
    }

    /// <summary>
    /// Méthode qui verifie si le programme de travail fait parti de la liste des programmes de travail du domaine.
    /// </summary>
    /// <param name="programmePerimetreId">Periemetre du programme de travail.</param>
    /// <param name="listePerimetreAutorise">Liste des périmetres autorisé.</param>
    /// <returns>Resultat de la valdidation.</returns>
    public static BusinessResult VerifierProgTrvDansListeDomaineAutorise(Guid programmePerimetreId, List<Guid> listePerimetreAutorise)
    {
      var br = new BusinessResult();

      if (!listePerimetreAutorise.Contains(programmePerimetreId))
      {
        br.Violations.Add(
          BusinessErrorKindsCompta.Revisions.ErreurProgTravailSuppressionInterdite,
          BusinessViolationLevel.Error,
          BusinessErrorResCompta.Revisions.ProgTravailSuppressionInterdite);
      }

      return br;
    }

    /// <summary>
    /// Méthode qui détermine si l'utilisateur est le proprietaire d'un programme de travail.
    /// </summary>
    /// <param name="utilisateurCourantPerimetreId">Périmetre utilisateur.</param>
    /// <param name="programmePerimetreId">Périmetre du programme.</param>
    /// <returns>Un booléen qui indique si l'utilisateur est le proprietaire du programme de travail.</returns>
    public static BusinessResult<bool> EstUtilisateurProprietaireProgTrv(Guid utilisateurCourantPerimetreId, Guid programmePerimetreId)
    {
      BusinessResult<bool> result = new BusinessResult<bool>();
      result.Value = true;

      if (!Equals(utilisateurCourantPerimetreId, programmePerimetreId))
      {
        result.Value = false;
      }

      return result;
    }

    /// <summary>
    /// Obtient la liste des Id fille de la branche fonctionnelle.
    /// </summary>
    /// /// <param name="branche">La branche fonctionnelle.</param>
    /// <param name="listeBranche">Liste de branche fonctionnelle.</param>
    /// <returns>Liste d'Id fille.</returns>
    public static List<Guid> ObtientListeFille(ProgTrvBranche branche, List<ProgTrvBranche> listeBranche)
    {
      List<Guid> listeIdBrancheFille = new List<Guid>();
      // The branch's own Id comes first, then its descendants depth first. Children are matched on
      // IdFonctionnel, but technical Ids are returned.
      listeIdBrancheFille.Add(branche.Id);

      // Recursion has no visited set, so a parent cycle in the data would loop until the stack
      // overflows.
      var listeFille = listeBranche.FindAll(fille => fille.IdFonctionnelParent.Equals(branche.IdFonctionnel));

      foreach (ProgTrvBranche brancheFille in listeFille)
      {
        listeIdBrancheFille.AddRange(ObtientListeFille(brancheFille, listeBranche));
      }

      return listeIdBrancheFille;
    }

    /// <summary>
    /// Méthode qui verifie le droit de modification manuel d'une branche.
    /// </summary>
    /// <param name="statutVersion">Statut de la version.</param>
    /// <param name="UtilisateurCourantPerimetreId">Périmetre utilisateur.</param>
    /// <param name="ProgTravailPerimetreId">Périmetre du programme.</param>
    /// <param name="VersionPerimetreId">Périmetre de la version.</param>
    /// <returns>Le résultat de la méthode.</returns>
    public static BusinessResult VerifierDroitModificationBranche(StatutVersionProgTravail statutVersion, Guid UtilisateurCourantPerimetreId, Guid ProgTravailPerimetreId, Guid VersionPerimetreId)
    {
      var br = new BusinessResult();

      // L'appartenance doit t'être la même pour l'utilisateur, programme, version
      if (!Equals(UtilisateurCourantPerimetreId, ProgTravailPerimetreId) || !Equals(UtilisateurCourantPerimetreId, VersionPerimetreId))
      {
        br.Violations.Add(BusinessErrorKindsCompta.Revisions.ErreurActionBrancheNonAutorise, BusinessViolationLevel.Error, BusinessErrorResCompta.Revisions.ActionBrancheNonAutorise);
      }

      // Le statut de la version doit être en developpement
      if (br.IsSuccess && !statutVersion.Equals(StatutVersionProgTravail.Developpement))
      {
        br.Violations.Add(BusinessErrorKindsCompta.Revisions.ErreurActionBrancheNonAutorise, BusinessViolationLevel.Error, BusinessErrorResCompta.Revisions.ActionBrancheNonAutorise);
      }

      return br;
    }

    /// <summary>
    /// Fonctionne permettant de déterminer si l'on peut gerer la supervision en fonction du type de branche passé en paramètre.
    /// </summary>
    /// <param name="typeBranche">Type de la branche fonctionnelle.</param>
    /// <returns>Booléen, vrai si l'on peut gerer la supervision, faux sinon.</returns>
    public static bool PeutGererSupervision(ProgTrvBrancheType typeBranche)
    {
      // La supervision peut être gérée si c'est un Chapitre.
      bool peutAfficherSupervision = typeBranche == ProgTrvBrancheType.Chapitre;
      return peutAfficherSupervision;
    }

    /// <summary>
    /// Fonctionne permettant de déterminer si l'on peut gerer la couleur en fonction du type de branche passé en paramètre.
    /// </summary>
    /// <param name="typeBranche">Type de la branche fonctionnelle.</param>
    /// <returns>Booléen, vrai si l'on peut gerer la couleur, faux sinon.</returns>
    public static bool PeutGererCouleur(ProgTrvBrancheType typeBranche)
    {
      // La couleur peut être gérée si c'est un Chapitre ou un Cycle.
      bool peutAfficherCouleur = typeBranche == ProgTrvBrancheType.Chapitre || typeBranche == ProgTrvBrancheType.Cycle;
      return peutAfficherCouleur;
    }

    /// <summary>
    /// Fonctionne permettant de déterminer si l'on peut gerer la supervision, la couleur et l'autorisation de modifier les branches et sousBranches du cycle en fonction du type de branche passé en paramètre.
    /// </summary>
    /// <param name="typeBranche">Type de la branche fonctionnelle.</param>
    /// <returns>Booléen, vrai si l'on peut gerer les propriétés, faux sinon.</returns>
    public static bool PeutGererProprietes(ProgTrvBrancheType typeBranche)
    {
      return typeBranche == ProgTrvBrancheType.Chapitre
             || typeBranche == ProgTrvBrancheType.Cycle
             || typeBranche == ProgTrvBrancheType.Question;
    }

    /// <summary>
    /// Méthode permettant de comparer les domaines de l'utilisateur, du programme et de la version.
    /// </summary>
    /// <param name="versionDomaineId">Domaine de la version.</param>
    /// <param name="progTrvDomaineId">Domaine du programme.</param>
    /// <param name="utilisateurDomaineId">Domaine de l'utilisateurt.</param>
    /// <returns>Retourne un booléen qui permet de savoir si le domaine de l'utilisateur concoire avec le domaine du programme/version.</returns>
    public static bool VerifierDomaineUtilisateur(int versionDomaineId, int progTrvDomaineId, int utilisateurDomaineId)
    {
      if (utilisateurDomaineId == progTrvDomaineId && utilisateurDomaineId == versionDomaineId)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Méthode permettant de vérifier si l'utilisateur à les droits en modification.
    /// </summary>
    /// <param name="versionProgTravail">VersionProgTravail.</param>
    /// <param name="progTrvDomaineId">Domaine du programme.</param>
    /// <param name="utilisateurDomaineId">Domaine de l'utilisateurt.</param>
    /// <returns>Retourne un booléen qui permet de savoir si l'utilissateur à les droits en modification (Domaine et statut en développement).</returns>
    public static bool DroitModificationBranche(VersionProgTravail versionProgTravail, int progTrvDomaineId, int utilisateurDomaineId)
    {
      // Modification Ok si la version est en développement et si le domaine de l'utilisateur correpond aux domaines du programme et de la version.
      if (versionProgTravail.Statut == StatutVersionProgTravail.Developpement && VerifierDomaineUtilisateur(versionProgTravail.DomaineId, progTrvDomaineId, utilisateurDomaineId))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Méthode permettant de vérifier si l'utilisateur à les droits pour déplacer une branche.
    /// </summary>
    /// <param name="versionDomaineId">Domaine de la version.</param>
    /// <param name="progTrvDomaineId">Domaine du programme.</param>
    /// <param name="utilisateurDomaineId">Domaine de l'utilisateurt.</param>
    /// <returns>Retourne un booléen qui permet de savoir si l'utilissateur à les droits de déplacement (Domaine).</returns>
    public static bool DroitDeplacementBranche(int versionDomaineId, int progTrvDomaineId, int utilisateurDomaineId)
    {
      if (VerifierDomaineUtilisateur(versionDomaineId, progTrvDomaineId, utilisateurDomaineId))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Méthode permettant de savoir si l'utilisateur peut déplacer une branche et tous ses enfants
    /// </summary>
    /// <param name="typeBranche">Type de la branche</param>
    /// <returns>Retourne un booléen qui permet de savoir si l'utilissateur peut déplacer une branche et ses enfants</returns>
    public static bool DroitDeplacementBrancheEnProfondeur(ProgTrvBrancheType typeBranche)
    {
      // L'utilisateur ne peut déplacer les filles d'une branche que s'il déplace une feuille de travail
      return typeBranche == ProgTrvBrancheType.Question;
    }

    /// <summary>
    /// Méthode permettant de vérifier si l'utilisateur à les droits pour copier une branche.
    /// </summary>
    /// <param name="typeBranche">Le type de branche fonctionnelle.</param>
    /// <returns>Retourne un booléen qui permet de savoir si l'utilissateur peut copier une branche.</returns>
    public static bool DroitCopieBranche(ProgTrvBrancheType typeBranche)
    {
      //si l'utilisateur n'a pas le droit de modifié une branche il n'a pas le droit de la copier
      if (typeBranche == ProgTrvBrancheType.Chapitre || typeBranche == ProgTrvBrancheType.Cycle)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Construire le code de copie sur une branche
    /// </summary>
    /// <param name="progTrvBranche">Branche fonctionnelle.</param>
    /// <returns>Retourne le code pour la copie d'une branche.</returns>
    public static string ConstruireCodeCopieBranche(ProgTrvBranche progTrvBranche)
    {
      // Format: PrefixeCopie;DomaineId;Id;ProgTrvVersionId. The ';' separator must not appear in
      // these values for the code to be split back.
      return PrefixeCopie + SeparateurCodeCopie + progTrvBranche.DomaineId + SeparateurCodeCopie + progTrvBranche.Id + SeparateurCodeCopie + progTrvBranche.ProgTrvVersionId;
    }

    /// <summary>
    /// Permet de savoir si le programme de travail du domaine est en remplacement d'un autre programme de travail.
    /// </summary>
    /// <param name="progTrvRempl">Le programme a verifier.</param>
    /// <returns>Retourne true si le programme de travail existe et qu'il est actif, sinon retourne false.</returns>
    public static bool PossedeNouveauProgTrv(ProgTravailDomaine progTrvRempl)
    {
      return (progTrvRempl != null) && progTrvRempl.EstActifSurDomaine;
    }

    /// <summary>
    /// Permet de savoir si le programme de travail est obsolete pour une periode donné.
    /// </summary>
    /// <param name="programme">Le programme de travail à vérifier.</param>
    /// <param name="periode">La periode sur laquelle il faut vérifier l'obsolescence.</param>
    /// <param name="estdossierdeTest">Est ce que le dossier est un dossier en test.</param>
    /// <param name="versionProgTravail">la version du programme de travail.</param>
    /// <returns>Retourne une valeur booléenne, vrai si le programme de travail est obsolete et faux dans le cas contraire.</returns>
    public static bool EstObsoleteProgTrvPerio(ProgTravailDomaine programme, Periode periode, bool estdossierdeTest, VersionProgTravail versionProgTravail)
    {
      // A programme with no versions is never reported obsolete.
      if (programme != null && programme.ListeVersion != null && programme.ListeVersion.HasElement())
      {
        if (!programme.EstActifSurDomaine)
        {
          return true;
        }

        // The version is also obsolete when no version is given, or when its closing end date
        // falls before the end of the period.
        if ((versionProgTravail == null) || (versionProgTravail.Caracteristiques != null && versionProgTravail.Caracteristiques.Proprietes != null && versionProgTravail.Caracteristiques.Proprietes.DateFinCloture.HasValue && versionProgTravail.Caracteristiques.Proprietes.DateFinCloture.Value.Date.IsLessThan(periode.DtFin, DateComparisonType.DateOnly)))
        {
          return true;
        }

        // A test file accepts a version in test or in production. Any other file needs a version
        // in production.
        if ((estdossierdeTest && !programme.ListeVersion.Exists(x => x.Statut == StatutVersionProgTravail.Test || x.Statut == StatutVersionProgTravail.EnProduction)) || (!estdossierdeTest && !programme.ListeVersion.Exists(x => x.Statut == StatutVersionProgTravail.EnProduction)))
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Méthode permettant de savoir si la version doit récupérer toutes les caractéristiques.
    /// </summary>
    /// <param name="periode">Periode.</param>
    /// <param name="exercicePeriodeP">ExercicePeriodeP.</param>
    /// <param name="progTrvPerio">PerioGeneraleProgTrv.</param>
    /// <param name="progTravailDomaine">ProgTravailDomaine.</param>
    /// <returns>Retourne la version.</returns>    
    public static bool EstConditionRechercheVersion(Periode periode, Periode exercicePeriodeP, ProgTrvPerio progTrvPerio, ProgTravailDomaine progTravailDomaine)
    {
      // contraintes de sélection de la version
      if (periode.EtatPeriodeId == EtatPeriode.Ouverte && exercicePeriodeP.EtatPeriodeId != EtatPeriode.Close && !PossedeCycleSupervise(progTrvPerio.ListeBranche))
      {
        if (progTravailDomaine != null && progTravailDomaine.ListeVersion.Count > 0)
        {
          // At least one version must be in a status other than test, and the exercise must not
          // carry a closed visa.
          if (progTravailDomaine.ListeVersion.Exists(x => x.Statut != StatutVersionProgTravail.Test))
          {
            return !(exercicePeriodeP.PerioVisa != null && exercicePeriodeP.PerioVisa.EtatVisaId == EtatVisa.Vise);
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Permet de savoir si la liste de branche envoyée en paramètre contient un cycle supervisé.
    /// </summary>
    /// <param name="arbre">L'arbre dans lequel on va effectuer la recherche.</param>
    /// <returns>Retourn true si l'arbre countient un cycle supervisé, et retourne false dans le cas contraire.</returns>
    private static bool PossedeCycleSupervise(List<ProgTrvPerioBranche> arbre)
    {
      // A supervised cycle means any cycle holding a closed supervision visa. Other visa types
      // don't count.
      List<ProgTrvPerioBranche> listeBrancheCycle = arbre.FindAll(x => x.TypeBranche == ProgTrvBrancheType.Cycle);

      if (listeBrancheCycle.Count > 0)
      {
        foreach (var brancheCycle in listeBrancheCycle)
        {
          if (brancheCycle.ListeVisa != null)
          {
            if (
              brancheCycle.ListeVisa.Find(
                x => x.TypeVisa == TypeVisa.VisaSuperviseur && x.EtatVisa == EtatVisa.Vise) !=
                null)
            {
              return true;
            }
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Methode permettant de récuperer la version applicable pour l'actualisation d'un dossier.
    /// </summary>
    /// <param name="periode">Periode.</param>
    /// <param name="exercicePeriodeP">ExercicePeriodeP.</param>
    /// <param name="progTrvPerio">PerioGeneraleProgTrv.</param>
    /// <param name="progTravailDomaine">ProgTravailDomaine.</param>
    /// <returns>Retourne la version.</returns>    
    public static VersionProgTravail VersionAMettreJour(Periode periode, Periode exercicePeriodeP, ProgTrvPerio progTrvPerio, ProgTravailDomaine progTravailDomaine)
    {
      // Nothing is refreshed for a closed period, or for one whose visa is closed. A null result
      // means "no refresh".
      if (periode.EtatPeriodeId != EtatPeriode.Close)
      {
        if (periode.PerioVisa == null || (periode.PerioVisa != null && periode.PerioVisa.EtatVisaId != EtatVisa.Vise))
        {
          // On doit mettre à jour
          return progTravailDomaine.ListeVersion.Find(x =>
          {
            // Dates are compared down to the second and milliseconds are ignored. A version whose
            // modification time equals the file's last refresh time is treated as already applied.
            // A file never refreshed (no DtModification) accepts any version.
            if ((progTrvPerio.DtModification.HasValue && (x.DateModification.Year != progTrvPerio.DtModification.Value.Year || x.DateModification.Month != progTrvPerio.DtModification.Value.Month || x.DateModification.Day != progTrvPerio.DtModification.Value.Day || x.DateModification.Hour != progTrvPerio.DtModification.Value.Hour || x.DateModification.Minute != progTrvPerio.DtModification.Value.Minute || x.DateModification.Second != progTrvPerio.DtModification.Value.Second)) || !progTrvPerio.DtModification.HasValue)
            {
              if (x.Statut == StatutVersionProgTravail.EnProduction)
              {
                // Only a production version whose closing window contains the exercise end date
                // qualifies. A missing bound is open on that side. The first match in list order
                // wins.
                if (!x.Caracteristiques.Proprietes.DateDebutCloture.HasValue || (x.Caracteristiques.Proprietes.DateDebutCloture.HasValue && exercicePeriodeP.DtFin.IsGreaterThanOrEqualTo(x.Caracteristiques.Proprietes.DateDebutCloture.Value, DateComparisonType.DateOnly)))
                {
                  return !x.Caracteristiques.Proprietes.DateFinCloture.HasValue || (x.Caracteristiques.Proprietes.DateFinCloture.HasValue && exercicePeriodeP.DtFin.IsLessThanOrEqualTo(x.Caracteristiques.Proprietes.DateFinCloture.Value, DateComparisonType.DateOnly));
                }
              }
            }

            return false;
          });
        }
      }

      return null;
    }

    /// <summary>
    /// Permet de mettre à jour la branche du dossier avec les caractéristiques correspondant à la branche du paramétrage/version.
    /// </summary>
    /// <param name="brancheParam">Branche du paramétrage.</param>
    /// <param name="brancheDossier">Branche du dossier.</param>
    /// <param name="feuilleTravail">La feuille de travail associé à la branche du paramétrage.</param>
    public static void MAJBranche(ProgTrvBranche brancheParam, ProgTrvPerioBranche brancheDossier, FeuilleTravail feuilleTravail)
    {
      // The file branch takes the links from the parameter branch. Anything specific to the file
      // or the exercise is cleared, since the branch now follows the parameter branch again.
      brancheDossier.DomaineId = brancheParam.DomaineId;
      brancheDossier.IdFonctionnelParent = brancheParam.IdFonctionnelParent;
      brancheDossier.IdFonctionnelPrecedent = brancheParam.IdFonctionnelPrecedent;

      brancheDossier.EstSpecifiqueDossier = false;
      brancheDossier.EstSpecifiqueExo = false;

      if (brancheParam.CaracteristiquesBranche != null)
      {
        brancheDossier.ListeIntervCpt = ListeBrancheIntervCptVersListePerioBrancheIntervCpt(brancheDossier, brancheParam);
        brancheDossier.CodeAffichage = brancheParam.CaracteristiquesBranche.Code;
        if (brancheParam.TypeBranche == ProgTrvBrancheType.Question && brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee != null)
        {
          // The existing work sheet object is reused when present, so its file-specific data
          // (entries, spreadsheet, label flag) is kept.
          if (brancheDossier.FeuilTrv == null)
          {
            brancheDossier.FeuilTrv = new ProgTrvPerioBrancheFeuilTrv();
          }

          brancheDossier.FeuilTrv.ActionFeuilTrv = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.FeuilTrvActionDefautId;
          brancheDossier.FeuilTrv.EstActifActuAuto = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifActuAuto;
          brancheDossier.FeuilTrv.EstActifImportBalanceApresActu = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportBalanceApresActu;
          brancheDossier.FeuilTrv.EstActifImportBalanceAvantActu = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportBalanceAvantActu;
          brancheDossier.FeuilTrv.EstActifImportGLAuto = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportGLAuto;
          brancheDossier.FeuilTrv.EstActifRepriseN1 = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifRepriseN1;
          brancheDossier.FeuilTrv.EstNonImprimable = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstNonImprimable;
          brancheDossier.FeuilTrv.FeuilTrvPerimetreId = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.PerimetreId;
          brancheDossier.FeuilTrv.IdFonctionnelFeuilTrv = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv;

          // The current work sheet takes precedence for code and type. Otherwise, the values
          // stored on the parameter branch are used.
          if (feuilleTravail != null)
          {
            brancheDossier.FeuilTrv.CodeFeuilTrv = feuilleTravail.Code;
            brancheDossier.FeuilTrv.TypeFeuille = feuilleTravail.TypeFeuille;
          }
          else
          {
            if (!brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.CodeFeuilTrv.IsNullOrEmpty())
            {
              brancheDossier.FeuilTrv.CodeFeuilTrv = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.CodeFeuilTrv;
            }
            else
            {
              // A placeholder code is used when no code is known at all, so the field is never
              // left empty.
              brancheDossier.FeuilTrv.CodeFeuilTrv = "XXXXX";
            }

            brancheDossier.FeuilTrv.TypeFeuille = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille;
          }

          // Si le flag ActifEcraserLibActu est false, le libellé sera ecrasé lors de l'actualisation par celui de la feuille de travail.
          // Il faut alors recalculer le libellé de la branche à partir de celui de la feuille de travail
          if (!brancheDossier.FeuilTrv.EstActifEcraserLibActu)
          {
            brancheDossier.Libelle = brancheParam.CaracteristiquesBranche.Libelle;
          }
        }
        else
        {
          brancheDossier.Libelle = brancheParam.CaracteristiquesBranche.Libelle;
        }

        // Branch properties are applied only when present. Otherwise the previous file values
        // stay.
        if (brancheParam.CaracteristiquesBranche.Proprietes != null)
        {
          brancheDossier.EstActifCtrlBloquant = brancheParam.CaracteristiquesBranche.Proprietes.EstActifCtrlBloquant;
          brancheDossier.EstActifCtrlCoherence = brancheParam.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence;
          brancheDossier.EstActifInhiberSaisieCommentaire = brancheParam.CaracteristiquesBranche.Proprietes.EstActifInhiberSaisieCommentaires;
          brancheDossier.EstActifPrendreCptOrphelins = brancheParam.CaracteristiquesBranche.Proprietes.EstActifPrendreCptOrhpelin;
          brancheDossier.EstActifVisaManuelInterdit = brancheParam.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit;
          brancheDossier.EstSupervision = brancheParam.CaracteristiquesBranche.Proprietes.EstSupervision;
          brancheDossier.Couleur = brancheParam.CaracteristiquesBranche.Proprietes.Couleur;
          brancheDossier.EstActifVoirTousCpt = brancheParam.CaracteristiquesBranche.Proprietes.EstActifVoirTousCpt;
        }
      }
    }
    
    /// <summary>
    /// Permet de créer une branche de type dossier à partir d'une branche de type paramétrage.
    /// </summary>
    /// <param name="brancheParam">Branche du programme.</param>
    /// <param name="feuilleTravail">La feuille de travail associé à la branche du paramétrage.</param>
    /// <param name="periodeId">L'Id de la période.</param>
    /// <param name="dossierId">L'Id du dossier.</param>
    /// <returns>Retourne une nouvelle instance d'un objet ProgTrvPerioBranche.</returns>
    public static ProgTrvPerioBranche CreerBrancheDossier(ProgTrvBranche brancheParam, FeuilleTravail feuilleTravail, Guid periodeId, Guid dossierId)
    {
      // The file branch gets a new technical Id but keeps the parameter IdFonctionnel. That shared
      // key is how later refreshes match the two trees.
      ProgTrvPerioBranche brancheDossier = new ProgTrvPerioBranche
                                           {
                                             Id = Guid.NewGuid(),
                                             DomaineId = brancheParam.DomaineId,
                                             IdFonctionnel = brancheParam.IdFonctionnel,
                                             IdFonctionnelParent = brancheParam.IdFonctionnelParent,
                                             IdFonctionnelPrecedent = brancheParam.IdFonctionnelPrecedent,
                                             TypeBranche = brancheParam.TypeBranche,
                                             PeriodeId = periodeId,
                                             DossierId = dossierId,
                                             EstCorbeille = false,
                                             EstSpecifiqueDossier = false
                                           };

      if (brancheParam.CaracteristiquesBranche != null)
      {
        // copie des intervalles de compte
        brancheDossier.ListeIntervCpt = ListeBrancheIntervCptVersListePerioBrancheIntervCpt(brancheDossier, brancheParam);

        // copie du code de la branche
        brancheDossier.CodeAffichage = brancheParam.CaracteristiquesBranche.Code;

        // copie du Libelle de la branche
        brancheDossier.Libelle = brancheParam.CaracteristiquesBranche.Libelle;
  
        // si la branche est une question, et que  la branche possède une feuille de travail,
        // c.a.d la propriété FeuilleTrvAssociee du paramètrage existe, on doit la copier dans feuilleTrv du dossier
        if (brancheParam.TypeBranche == ProgTrvBrancheType.Question && brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee != null)
        {
          // Without a current work sheet, the sheet is built from the parameter data only. The
          // default action and IdFonctionnelFeuilTrv are left unset in that case.
          if (feuilleTravail != null)
          {
            brancheDossier.FeuilTrv = CreerFeuilTrvPerioBranche(brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee, feuilleTravail, brancheParam.DomaineId, dossierId, periodeId);
          }
          else
          {
            brancheDossier.FeuilTrv = new ProgTrvPerioBrancheFeuilTrv
                                      {
                                        BrancheId = brancheDossier.Id,
                                        CodeFeuilTrv = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.CodeFeuilTrv,
                                        DomaineId = brancheDossier.DomaineId,
                                        DossierId = brancheDossier.DossierId,
                                        EstActifActuAuto = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifActuAuto,
                                        EstActifImportBalanceApresActu = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportBalanceApresActu,
                                        EstActifImportBalanceAvantActu = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportBalanceAvantActu,
                                        EstActifImportGLAuto = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifImportGLAuto,
                                        EstActifRepriseN1 = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstActifRepriseN1,
                                        EstNonImprimable = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.EstNonImprimable,
                                        FeuilTrvPerimetreId = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.PerimetreId,
                                        PeriodeId = brancheDossier.PeriodeId,
                                        TypeFeuille = brancheParam.CaracteristiquesBranche.FeuilleTrvAssociee.TypeFeuille
                                      };
          }
        }

        if (brancheParam.CaracteristiquesBranche.Proprietes != null)
        {
          brancheDossier.EstActifCtrlBloquant = brancheParam.CaracteristiquesBranche.Proprietes.EstActifCtrlBloquant;
          brancheDossier.EstActifCtrlCoherence = brancheParam.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence;
          brancheDossier.EstActifInhiberSaisieCommentaire = brancheParam.CaracteristiquesBranche.Proprietes.EstActifInhiberSaisieCommentaires;
          brancheDossier.EstActifPrendreCptOrphelins = brancheParam.CaracteristiquesBranche.Proprietes.EstActifPrendreCptOrhpelin;
          brancheDossier.EstActifVisaManuelInterdit = brancheParam.CaracteristiquesBranche.Proprietes.EstActifVisaManuelInterdit;
          brancheDossier.EstSupervision = brancheParam.CaracteristiquesBranche.Proprietes.EstSupervision;
          brancheDossier.Couleur = brancheParam.CaracteristiquesBranche.Proprietes.Couleur;
          brancheDossier.EstActifVoirTousCpt = brancheParam.CaracteristiquesBranche.Proprietes.EstActifVoirTousCpt;
        }
      }

      return brancheDossier;
    }

    /// <summary>
    /// Crée un objet ProgTrvPerioBrancheFeuilTrv.
    /// </summary>
    /// <param name="brancheFeuilTrvProp">La branche de type BrancheFeuilTrvProp.</param>
    /// <param name="feuilleTravail">La feuille de travail associé à la branche du paramétrage.</param>
    /// <param name="domaineId">L'Id du domaine.</param>
    /// <param name="dossierId">Le dossier en cours.</param>
    /// <param name="periodeId">L'Id de la période.</param>
    /// <returns>Retourne une nouvelle instance d'un objet ProgTrvPerioBrancheFeuilTrv.</returns>
    public static ProgTrvPerioBrancheFeuilTrv CreerFeuilTrvPerioBranche(BrancheFeuilTrvProp brancheFeuilTrvProp, FeuilleTravail feuilleTravail, int domaineId, Guid dossierId, Guid periodeId)
    {
      // A missing default action becomes the type's default value.
      return new ProgTrvPerioBrancheFeuilTrv
             {
               ActionFeuilTrv = brancheFeuilTrvProp.FeuilTrvActionDefautId.GetValueOrDefault(),
               BrancheId = brancheFeuilTrvProp.BrancheId,
               CodeFeuilTrv = feuilleTravail.Code,
               DomaineId = domaineId,
               DossierId = dossierId,
               DtModifFeuilTrv = feuilleTravail.DateModification,
               EstActifActuAuto = brancheFeuilTrvProp.EstActifActuAuto,
               EstActifImportBalanceApresActu = brancheFeuilTrvProp.EstActifImportBalanceApresActu,
               EstActifImportBalanceAvantActu = brancheFeuilTrvProp.EstActifImportBalanceAvantActu,
               EstActifImportGLAuto = brancheFeuilTrvProp.EstActifImportGLAuto,
               EstActifRepriseN1 = brancheFeuilTrvProp.EstActifRepriseN1,
               EstNonImprimable = brancheFeuilTrvProp.EstNonImprimable,
               FeuilTrvPerimetreId = brancheFeuilTrvProp.PerimetreId,
               IdFonctionnelFeuilTrv = brancheFeuilTrvProp.IdFonctionnelFeuilTrv,
               PeriodeId = periodeId,
               TypeFeuille = brancheFeuilTrvProp.TypeFeuille
             };
    }

    /// <summary>
    /// Crée une liste de ProgTrvPerioBrancheIntervCpt à partir d'une liste de ProgTrvBrancheIntervCpt.
    /// </summary>
    /// <param name="brancheDossier">La branche du dossier.</param>
    /// <param name="brancheParam">La branche de paramétrage.</param>
    /// <returns>Retourne une nouvelle liste d'objets ProgTrvPerioBrancheIntervCpt.</returns>
    public static List<ProgTrvPerioBrancheIntervCpt> ListeBrancheIntervCptVersListePerioBrancheIntervCpt(ProgTrvPerioBranche brancheDossier, ProgTrvBranche brancheParam)
    {
      List<ProgTrvPerioBrancheIntervCpt> listeBrancheIntervCpt = null;

      // Returns null, not an empty list, when the parameter branch has no ranges.
      if (brancheParam.CaracteristiquesBranche != null && brancheParam.CaracteristiquesBranche.IntervalleCompte != null && brancheParam.CaracteristiquesBranche.IntervalleCompte.Count > 0)
      {
        listeBrancheIntervCpt = new List<ProgTrvPerioBrancheIntervCpt>();

        foreach (var intervalleCompte in brancheParam.CaracteristiquesBranche.IntervalleCompte)
        {
          ProgTrvPerioBrancheIntervCpt brancheIntervCpt = new ProgTrvPerioBrancheIntervCpt
                                                          {
                                                            BrancheId = brancheDossier.Id,
                                                            CptDebut = intervalleCompte.CptDebut,
                                                            CptFin = intervalleCompte.CptFin,
                                                            DomaineId = intervalleCompte.DomaineId,
                                                            Ordre = (short)intervalleCompte.Ordre,
                                                            DossierId = brancheDossier.DossierId,
                                                            PeriodeId = brancheDossier.PeriodeId,
                                                            Id = Guid.NewGuid()
                                                          };
          listeBrancheIntervCpt.Add(brancheIntervCpt);
        }
      }

      return listeBrancheIntervCpt;
    }

    /// <summary>
    /// Permet de récuperer une branche (ProgTrvPerioBranche) à partir de son ID fonctionnel.
    /// </summary>
    /// <param name="idFonctionelleBranche">ID fonctionnelle de la branche.</param>
    /// <param name="listeBranche">La liste dans laquelle il faut chercher.</param>
    /// <returns>Retourne la branche, null si la branche n'existe pas.</returns>
    public static ProgTrvPerioBranche RechercherBranchePeriode(Guid idFonctionelleBranche, List<ProgTrvPerioBranche> listeBranche)
    {
      return listeBranche.Find(x => Equals(x.IdFonctionnel, idFonctionelleBranche));
    }

    /// <summary>
    /// Permet de mettre à jour l'ID Fonctionnel des branches filles avec l'ID Fonctionnel de leurs parents.
    /// </summary>
    /// <param name="arbre">La liste des branches qui sera parcourue.</param>
    public static void MiseAJourIdFonctionelCycleEtChapitre(List<ProgTrvPerioBranche> arbre)
    {
      // Only root cycles are walked. A chapter sets IdFonctionnelChapitre only for branches under
      // its cycle, so an orphan chapter is left untouched.
      var listeRacineFiltre = arbre.FindAll(x => (!x.IdFonctionnelParent.HasValue) && (x.TypeBranche == ProgTrvBrancheType.Cycle));

      foreach (var cycle in listeRacineFiltre)
      {
        var listeEnfantsCycle = RechercherToutesLesSousBranches(cycle, arbre);
        foreach (var enfant in listeEnfantsCycle)
        {
          // The value is written only when it changes, which avoids marking unchanged branches as
          // modified.
          if (!enfant.IdFonctionnelCycle.HasValue || !GuidHelper.IsEqual(enfant.IdFonctionnelCycle, cycle.IdFonctionnel))
          {
            enfant.IdFonctionnelCycle = cycle.IdFonctionnel;
          }
        }

        var listeRacineFiltre2 = arbre.FindAll(x => GuidHelper.IsEqual(x.IdFonctionnelParent, cycle.IdFonctionnel) && (x.TypeBranche == ProgTrvBrancheType.Chapitre));

        foreach (var chapitre in listeRacineFiltre2)
        {
          var listeEnfantsCycle2 = RechercherToutesLesSousBranches(chapitre, arbre);

          foreach (var enfant in listeEnfantsCycle2)
          {
            if (!enfant.IdFonctionnelChapitre.HasValue || !GuidHelper.IsEqual(enfant.IdFonctionnelChapitre, chapitre.IdFonctionnel))
            {
              enfant.IdFonctionnelChapitre = chapitre.IdFonctionnel;
            }
          }
        }
      }
    }

    /// <summary>
    /// Permet de trier une liste de branche par un parcours profondeur.
    /// </summary>
    /// <typeparam name="TBranche">Le type de branche a trier.</typeparam>
    /// <param name="listeSource">La liste de branche initiale.</param>
    /// <param name="listeTrie">La liste que l'on renvoie triée.</param>
    /// <returns>Retourne les branches qui n'ont pas pu être placées dans l'arbre.</returns>
    public static BusinessResult<List<TBranche>> TrieListeParcoursAbreProfondeur<TBranche>(List<TBranche> listeSource, List<TBranche> listeTrie) where TBranche : IProgTrvBranche
    {
      TBranche brancheCourante;
      var returnValue = new BusinessResult<List<TBranche>>();
      List<TBranche> listeObtenueTemp = new List<TBranche>();
      listeObtenueTemp.AddRange(listeSource);
      var pileParcours = new Stack<TBranche>();

      ///on vide la liste trié avant le debut du tri
      listeTrie.Clear();

      // rq : une liste sera considérée comme un arbre si :
      // - Le père de la premier élémént de la liste est null
      // - Chaque branche ne doit posseder qu'une branche a sa gauche, c.a.d que chaque branche doit avoir un identifiant unique != null
      BusinessResult<List<TBranche>> listeCombinee = OrdonneListeDeBranche(listeSource.FindAll(x => x.IdFonctionnelParent == null), true);
      returnValue.Merge(listeCombinee);

      if (returnValue.IsSuccess && listeCombinee.Value.HasElement())
      {
        foreach (var item in listeCombinee.Value)
        {
          pileParcours.Push(item);
          // Each placed branch leaves the temporary list. Whatever remains at the end never hung
          // from a reachable parent, and it is returned as orphans.
          listeObtenueTemp.Remove(item);
        }

        while (!pileParcours.IsEmpty())
        {
          brancheCourante = pileParcours.Pop();
          listeTrie.Add(brancheCourante);
          listeCombinee = OrdonneListeDeBranche(listeObtenueTemp.FindAll(x => Equals(x.IdFonctionnelParent, brancheCourante.IdFonctionnel)), true);
          returnValue.Merge(listeCombinee);
          // After a chain error the walk still drains the stack, but no more children are pushed.
          if (returnValue.IsSuccess)
          {
            foreach (var item in listeCombinee.Value)
            {
              pileParcours.Push(item);
              listeObtenueTemp.Remove(item);
            }
          }
        }
      }

      returnValue.Value = listeObtenueTemp;

      return returnValue;
    }

    /// <summary>
    /// Permet de savoir si une liste est triée par un parcours en profondeur.
    /// </summary>
    /// <typeparam name="TBranche">Le type de branche concernée.</typeparam>
    /// <param name="arbre">L'arbre à parcourir.</param>
    /// <returns>Retourne vrai si la liste est triée par un parcours en profondeur, et retourne faux dans le cas contraire.</returns>
    public static BusinessResult<bool> EstTrieListeParcoursAbreProfondeur<TBranche>(List<TBranche> arbre) where TBranche : IProgTrvBranche
    {
      TBranche brancheCourante;
      var returnValue = new BusinessResult<bool> { Value = true };

      var pileParcours = new Stack<TBranche>();

      BusinessResult<List<TBranche>> listeCombinee = OrdonneListeDeBranche(arbre.FindAll(x => x.IdFonctionnelParent == null), true);
      returnValue.Merge(listeCombinee);
      if (returnValue.IsSuccess)
      {
        foreach (var item in listeCombinee.Value)
        {
          if (item != null)
          {
            pileParcours.Push(item);
          }
        }

        int indexArbre = 0;

        while (!pileParcours.IsEmpty())
        {
          brancheCourante = pileParcours.Pop();
          // The list must match the pre-order walk item for item. The first mismatch stops the
          // check with false.
          if (Equals(brancheCourante, arbre[indexArbre]))
          {
            listeCombinee = OrdonneListeDeBranche(arbre.FindAll(x => Equals(x.IdFonctionnelParent, brancheCourante.IdFonctionnel)), true);
            returnValue.Merge(listeCombinee);
            if (returnValue.IsSuccess)
            {
              foreach (var item in listeCombinee.Value)
              {
                pileParcours.Push(item);
              }

              indexArbre++;
            }
            else
            {
              returnValue.Value = false;
              break;
            }
          }
          else
          {
            returnValue.Value = false;
            break;
          }
        }
      }
      else
      {
        returnValue.Value = false;
      }

      return returnValue;
    }

    /// <summary>
    /// Obtient la branche de type corbeille d'un cycle ou d'un chapitre.
    /// </summary>
    /// <param name="typeBranche">Cycle ou Chapitre.</param>
    /// <param name="idFonctionnelParent">L'ID fonctionnel de la branche parent.</param>
    /// <param name="idFonctionnelPrecedent">L'ID fonctionnel de la branche précedante.</param>
    /// <param name="idFonctionnelCycle">L'ID fonctionnel du cycle.</param>
    /// <param name="idFonctionnelChapitre">L'ID fonctionnel du chapitre.</param>
    /// <param name="domainId">Le domaine de la branche.</param>
    /// <param name="periodeId">L'Id de la période.</param>
    /// <param name="dossierId">L'Id du dossier.</param>
    /// <returns>Retourne une nouvelle branche de type corbeille.</returns>
    public static ProgTrvPerioBranche CreerBrancheCorbeille(ProgTrvBrancheType typeBranche, Guid? idFonctionnelParent, Guid? idFonctionnelPrecedent, Guid? idFonctionnelCycle, Guid? idFonctionnelChapitre, int domainId, Guid periodeId, Guid dossierId)
    {
      // A trash branch always gets fresh Ids and EstCorbeille set. Types other than cycle or
      // chapter get no code or label.
      var brancheCorbeille = new ProgTrvPerioBranche
                             {
                               DomaineId = domainId,
                               DossierId = dossierId,
                               Id = Guid.NewGuid(),
                               IdFonctionnel = Guid.NewGuid(),
                               IdFonctionnelParent = idFonctionnelParent,
                               IdFonctionnelPrecedent = idFonctionnelPrecedent,
                               IdFonctionnelCycle = idFonctionnelCycle,
                               IdFonctionnelChapitre = idFonctionnelChapitre,
                               TypeBranche = typeBranche,
                               EstCorbeille = true,
                               PeriodeId = periodeId
                             };

      switch (typeBranche)
      {
        case ProgTrvBrancheType.Cycle:
          brancheCorbeille.CodeAffichage = CodeCycleCorbeille;
          brancheCorbeille.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.CycleCorbeille");
          break;

        case ProgTrvBrancheType.Chapitre:
          brancheCorbeille.CodeAffichage = CodeChapitreCorbeille;
          brancheCorbeille.Libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.ChapitreCorbeille");
          break;
      }

      return brancheCorbeille;
    }

    /// <summary>
    /// Permet de récuperer la branche de type corbeille.
    /// </summary>
    /// <param name="branche">La branche de référence.</param>
    /// <param name="arbre">L'arbre dans lequel on cherche la branche de type corbeille.</param>
    /// <param name="typeBranche">Le type de branche corbeille.</param>
    /// <returns>Retourne la branche de type corbeille si cela existe, NULL dans le cas contraire.</returns>
    public static ProgTrvPerioBranche RechercherBrancheCorbeille(ProgTrvPerioBranche branche, List<ProgTrvPerioBranche> arbre, ProgTrvBrancheType typeBranche)
    {
      // Searches only below the given branch. A null branch searches the whole tree, since
      // RechercherToutesLesSousBranches then returns it as is.
      return RechercherToutesLesSousBranches(branche, arbre).Find(x => x.EstCorbeille && x.TypeBranche == typeBranche);
    }

    /// <summary>
    /// Récupére la liste de toutes les sous branches de la branche de paramètre, parcours en profondeur.
    /// </summary>
    /// <typeparam name="TBranche">Le type de branche concernée.</typeparam>
    /// <param name="brancheRacine">La branche à partir de laquelle on va faire la récuperation des branches filles.</param>
    /// <param name="arbre">L'arbre à parcourir.</param>
    /// <returns>Retourne la liste des sous branches. Si brancheRacine est NULL, on retourne l'arbre passé en paramètre.</returns>
    public static List<TBranche> RechercherToutesLesSousBranches<TBranche>(TBranche brancheRacine, List<TBranche> arbre) where TBranche : IProgTrvBranche
    {
      TBranche brancheCourante;

      List<TBranche> listeToutesBranches = new List<TBranche>();
      Stack<TBranche> listeATraite = new Stack<TBranche>();

      if (brancheRacine == null)
      {
        // With a null root the same list instance is returned, not a copy. Changes to the result
        // change the caller's tree.
        return arbre;
      }

      // On initialise la pile avec la branche courante
      listeATraite.Push(brancheRacine);

      // Tant que la pile n'est pas vide, on récuperer les tête de pile, on récupere les fils et on les ajoutes à la pile.
      while (!listeATraite.IsEmpty())
      {
        // On récupere la tête de pile
        brancheCourante = listeATraite.Pop();

        // On l'ajoute dans la liste des branches traitées.
        listeToutesBranches.Add(brancheCourante);

        // On cherche les fils de la tête de pile, et on les ajoutes dans la pile.
        var listeBranchesFilles = arbre.FindAll(x => Equals(x.IdFonctionnelParent, brancheCourante.IdFonctionnel));

        // On inverse la liste pour avoir de gauche a droite les fils.
        listeBranchesFilles.Reverse();

        foreach (var item in listeBranchesFilles)
        {
          listeATraite.Push(item);
        }
      }

      // The root is removed, so the result holds descendants only.
      listeToutesBranches.Remove(brancheRacine);

      return listeToutesBranches;
    }

    /// <summary>
    /// Permert de d'ordonner une liste de branche.
    /// </summary>
    /// <typeparam name="TBranche">Le type de branche concernée.</typeparam>
    /// <param name="listeBranches">La liste à ordonner.</param>
    /// <returns>Retourne un BusinessResult, contenant une Liste Ordonnée, liste non ordonné si aucune branche trouvé ou si design incorrecte.</returns>
    public static BusinessResult<List<TBranche>> OrdonneListeDeBranche<TBranche>(List<TBranche> listeBranches) where TBranche : IProgTrvBranche
    {
      return OrdonneListeDeBranche(listeBranches, false);
    }

    /// <summary>
    /// Permet d'ordonner la liste de branches.
    /// </summary>
    /// <typeparam name="TBranche">Le type de branche concernée.</typeparam>
    /// <param name="listeBranches">La liste à ordonner.</param>
    /// <param name="ordreInverse"> Booléen qui permet d'inverser l'ordre de la liste.</param>
    /// <returns>Retourne un BusinessResult, contenant une Liste Ordonnée, liste non ordonné si aucune branche trouvé ou si design incorrecte.</returns>
    public static BusinessResult<List<TBranche>> OrdonneListeDeBranche<TBranche>(List<TBranche> listeBranches, bool ordreInverse) where TBranche : IProgTrvBranche
    {
      var returnValue = new BusinessResult<List<TBranche>>();
      List<TBranche> liste = new List<TBranche>();
      // Siblings form a linked list through IdFonctionnelPrecedent. The head is the one whose
      // previous sibling is null.
      Guid? IdFonctionelPrecedent = null;
      List<TBranche> listeRacineFiltre;
      int nombreIteration = 0;

      if (listeBranches.Count > 0)
      {
        listeRacineFiltre = listeBranches.FindAll(x => Equals(x.IdFonctionnelPrecedent, IdFonctionelPrecedent));

        // A non-empty list with no head means the chain is broken.
        if (!listeRacineFiltre.HasElement())
        {
          returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurStructureArbreIncorrecte, BusinessErrorResCompta.Revisions.ErreurStructureArbreIncorrecte);
          return returnValue;
        }

        if (listeBranches.HasOnlyOneElement())
        {
          // A single branch is returned as is, even when its previous sibling is not null.
          returnValue.Value = listeBranches;
          return returnValue;
        }

        while (listeRacineFiltre.HasElement())
        {
          // Two branches claiming the same predecessor are a fork. For file branches, those
          // specific to the file are dropped from the choice before the fork is judged.
          if (listeRacineFiltre.Count != 1)
          {
            if (listeRacineFiltre[0] is ProgTrvPerioBranche)
            {
              listeRacineFiltre.RemoveAll(brancheEnumeration => (brancheEnumeration as ProgTrvPerioBranche).EstSpecifiqueDossier);

              if (listeRacineFiltre.Count != 1)
              {
                returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurStructureArbreIncorrecte, BusinessErrorResCompta.Revisions.ErreurStructureArbreIncorrecte);
                return returnValue;
              }
            }
            else
            {
              returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurStructureArbreIncorrecte, BusinessErrorResCompta.Revisions.ErreurStructureArbreIncorrecte);
              return returnValue;
            }
          }

          // More steps than branches means the chain loops back on itself.
          if (nombreIteration >= listeBranches.Count)
          {
            returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurStructureArbreIncorrecte, BusinessErrorResCompta.Revisions.ErreurStructureArbreIncorrecte);
            return returnValue;
          }

          nombreIteration++;

          liste.Add(listeRacineFiltre[0]);
          // Chain branches not reached from the head are silently left out of the result.
          IdFonctionelPrecedent = listeRacineFiltre[0].IdFonctionnel;
          listeRacineFiltre = listeBranches.FindAll(x => Equals(x.IdFonctionnelPrecedent, IdFonctionelPrecedent));
        }

        // Inverser la liste
        if (ordreInverse)
        {
          // Reversed order is what the stack-based walks need to pop the leftmost branch first.
          liste.Reverse();
        }
      }

      returnValue.Value = liste;

      return returnValue;
    }

    /// <summary>
    /// Permet de trouver la dernière branche d'une liste.
    /// </summary>
    /// <typeparam name="TBranche">Le type de branches de la liste.</typeparam>
    /// <param name="listeBranche">La liste de branche.</param>
    /// <returns>Retourne la dernière branche de la liste.</returns>
    public static BusinessResult<TBranche> TrouverDerniereBranche<TBranche>(List<TBranche> listeBranche) where TBranche : class, IProgTrvBranche
    {
      var returnValue = new BusinessResult<TBranche>();

      if (listeBranche.Count != 0)
      {
        if (listeBranche.Count == 1)
        {
          returnValue.Value = listeBranche[0];
        }
        else
        {
          BusinessResult<List<TBranche>> listeOrdonneeResult = OrdonneListeDeBranche(listeBranche, true);
          returnValue.Merge(listeOrdonneeResult);
          if (returnValue.IsSuccess && listeOrdonneeResult.Value.HasElement())
          {
            returnValue.Value = listeOrdonneeResult.Value[0];
          }

          // The final value comes from a new ordering call, made only when the first ordering
          // succeeded with elements.
          if (returnValue.IsSuccess && listeOrdonneeResult.Value.HasElement())
          {
            returnValue.Value = OrdonneListeDeBranche(listeBranche, true).Value[0];
          }
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Permet de construire l'arbre de paramétrage en fonction des propriétes des branches.
    /// </summary>
    /// <param name="listeSource">La liste sur laquelle il faut parcourir l'arbre avant construction.</param>
    /// <param name="listeTrie">La liste qui sera l'image de l'arbre.</param>
    /// <returns>Retourne les branches restantes après la construction de l'arbre.</returns>
    public static BusinessResult<List<ProgTrvBranche>> ConstructionArbreParametrage(List<ProgTrvBranche> listeSource, List<ProgTrvBranche> listeTrie)
    {
      ProgTrvBranche brancheCourante;
      var returnValue = new BusinessResult<List<ProgTrvBranche>>();
      List<ProgTrvBranche> listeObtenueTemp = new List<ProgTrvBranche>();
      listeObtenueTemp.AddRange(listeSource);
      var pileParcours = new Stack<ProgTrvBranche>();

      ///on vide la liste trié avant le debut du tri
      listeTrie.Clear();

      BusinessResult<List<ProgTrvBranche>> listeCombinee = OrdonneListeDeBranche(listeSource.FindAll(x => x.IdFonctionnelParent == null), true);
      returnValue.Merge(listeCombinee);

      if (returnValue.IsSuccess && listeCombinee.Value.HasElement())
      {
        foreach (var item in listeCombinee.Value)
        {
          pileParcours.Push(item);
          listeObtenueTemp.Remove(item);
        }

        while (!pileParcours.IsEmpty())
        {
          brancheCourante = pileParcours.Pop();
          // An inactive branch is dropped along with its whole subtree.
          if (brancheCourante.CaracteristiquesBranche != null && brancheCourante.CaracteristiquesBranche.Proprietes != null && !(brancheCourante.CaracteristiquesBranche.Proprietes.EstActif))
          {
            var listeEnfant = RechercherToutesLesSousBranches(brancheCourante, listeObtenueTemp);
            if (listeEnfant.HasElement())
            {
              foreach (var enfant in listeEnfant)
              {
                listeObtenueTemp.Remove(enfant);
              }
            }

            {
              // The next sibling is relinked to the dropped branch's predecessor, so the sibling
              // chain stays closed. Example: A→B→C with B inactive gives A→C.
              var listeBasculePrecedance = listeSource.FindAll(x => GuidHelper.IsEqual(x.IdFonctionnelPrecedent, brancheCourante.IdFonctionnel));
              if (listeBasculePrecedance.HasElement())
              {
                if (listeBasculePrecedance.Count != 1)
                {
                  returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurStructureArbreIncorrecte, BusinessErrorResCompta.Revisions.ErreurStructureArbreIncorrecte);
                }
                else
                {
                  // This changes the caller's branch objects, not a copy.
                  listeBasculePrecedance[0].IdFonctionnelPrecedent = brancheCourante.IdFonctionnelPrecedent;
                }
              }
            }

            listeObtenueTemp.Remove(brancheCourante);
            continue;
          }

          listeTrie.Add(brancheCourante);
          listeCombinee = OrdonneListeDeBranche(listeObtenueTemp.FindAll(x => Equals(x.IdFonctionnelParent, brancheCourante.IdFonctionnel)), true);
          returnValue.Merge(listeCombinee);
          if (returnValue.IsSuccess)
          {
            foreach (var item in listeCombinee.Value)
            {
              pileParcours.Push(item);
              listeObtenueTemp.Remove(item);
            }
          }
        }
      }

      returnValue.Value = listeObtenueTemp;

      return returnValue;
    }

    /// <summary>
    /// Permet d'actualiser les branches dont le header est specifique au moment de l'actualisation.
    /// </summary>
    /// <param name="arbreParam">L'arbre de paramétrage.</param>
    /// <param name="arbrePeriode">L'arbre de la période.</param>
    /// <param name="listeFeuilleTravail">La liste de feuille de travail associé à ses branches.</param>
    /// <returns> Retourne un objet qui contient l'arbre de la période modifié ainsi que les branches à supprimé.</returns>
    public static ConteneurMiseAJourProgTrvPerioBranche ActualisationBrancheNonSpecifiqueDossier(List<ProgTrvBranche> arbreParam, List<ProgTrvPerioBranche> arbrePeriode, List<FeuilleTravail> listeFeuilleTravail)
    {
      ProgTrvBranche resultat;
      List<ProgTrvPerioBranche> listeTemp = new List<ProgTrvPerioBranche>();
      var result = new ConteneurMiseAJourProgTrvPerioBranche();
      var brancheASuppr = new List<ProgTrvPerioBranche>();

      // Work is done on a copy, so arbrePeriode can be iterated while branches are added and
      // removed. The original list is refilled at the end.
      listeTemp.AddRange(arbrePeriode);

      foreach (var item in arbrePeriode)
      {
        ///on verifie si la branche de l'arbre du dossier existe bien dans l'arbre de paramétrage
        if (arbreParam.Exists(x => Equals(x.IdFonctionnel, item.IdFonctionnel)))
        {
          resultat = arbreParam.Find(x => Equals(x.IdFonctionnel, item.IdFonctionnel));

          if (resultat.TypeBranche == ProgTrvBrancheType.Question)
          {
            // FeuilleTrvAssociee must be set on parameter questions. The work sheet found here may
            // be null.
            var feuilleTravail = listeFeuilleTravail.Find(x => GuidHelper.IsEqual(x.IdFonctionnel, resultat.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv));

            //si la branche du dossier est de type feuille multipliable et que sa feuille de travail a changé dans le paramétrage
            if (item.FeuilTrv != null && item.FeuilTrv.TypeFeuille == TypeFeuilTrv.Multipliable && !Equals(resultat.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv, item.FeuilTrv.IdFonctionnelFeuilTrv))
            {
              //si le fonctionnel de la feuille de travail multipliable dans le dossier contient des éléments et si le code actuelle de la feuille de travail est différent du code actuelle de la feuille de travail dans le dossier
              if (item.FeuilTrv.ListeFeuilTrvEcriture.HasElement() && (feuilleTravail == null || !string.Equals(item.FeuilTrv.CodeFeuilTrv, feuilleTravail.Code)))
              {
                //on crée une branche (obsolete), et on l'ajoute dans la liste temporaire
                ProgTrvPerioBranche brancheObsolete = new ProgTrvPerioBranche();

                // The obsolete copy is a deep copy, so it doesn't share sub-objects with the
                // branch that gets reset.
                CloneableManager.DeepCopy(item, brancheObsolete);

                brancheObsolete.IdFonctionnel = Guid.NewGuid();

                brancheObsolete.EstSpecifiqueDossier = true;
                brancheObsolete.EstSpecifiqueExo = true;
                brancheObsolete.IdFonctionnelPrecedent = item.IdFonctionnel;

                listeTemp.Add(brancheObsolete);

                // on actualise les branches specifiques
                item.Id = Guid.NewGuid();
                item.FeuilTrv.BrancheId = item.Id;
                item.Reponse = null;
                item.ListeVisa = null;
              }
              else if (item.FeuilTrv.Tableur == null)
              {
                //sinon on crée une liste de branche avec toutes les instances multipliables de la branche actuelle a supprimé.
                if (result.ListeBrancheDeTableurASupprimer == null)
                {
                  result.ListeBrancheDeTableurASupprimer = new List<ProgTrvPerioBranche>();
                }

                result.ListeBrancheDeTableurASupprimer.Add(item);
              }
            }

            MAJBranche(resultat, item, feuilleTravail);
          }
          else
          {
            MAJBranche(resultat, item, null);
          }
        }
        else if (!item.EstSpecifiqueDossier)
        {
          // A question with sheet entries, or any branch with comments, is kept as specific to the
          // file so that work is not lost.
          if (item.TypeBranche == ProgTrvBrancheType.Question && item.FeuilTrv != null &&
              item.FeuilTrv.ListeFeuilTrvEcriture != null && item.FeuilTrv.ListeFeuilTrvEcriture.HasElement())
          {
            item.EstSpecifiqueDossier = true;
          }

          if (item.Reponse != null && item.Reponse.ListeCommentaire != null &&
                   item.Reponse.ListeCommentaire.HasElement())
          {
            item.EstSpecifiqueDossier = true;

            if (item.ListeVisa != null)
            {
              foreach (var visa in item.ListeVisa)
              {
                // Reserved visas, and closed visas of SystemeManuel origin, become closed by
                // refresh. Complement visas go back to waiting.
                if (visa.EtatVisa == EtatVisa.EnSuspens ||
                    (visa.EtatVisa == EtatVisa.Vise && visa.OrigineVisa == OrigineVisa.Manuel))
                {
                  visa.EtatVisa = EtatVisa.Vise;
                  visa.OrigineVisa = OrigineVisa.Revision;
                }
                else if (visa.EtatVisa == EtatVisa.EnAnomalie)
                {
                  visa.EtatVisa = EtatVisa.EnSuspens;
                  visa.OrigineVisa = OrigineVisa.Revision;
                }
              }
            }
          }

          // A branch gone from the parameters that holds no file work is removed from the tree and
          // reported for deletion.
          if (!item.EstSpecifiqueDossier)
          {
            brancheASuppr.Add(item);
            listeTemp.Remove(item);
          }
        }
      }

      arbrePeriode.Clear();

      arbrePeriode.AddRange(listeTemp);

      result.ListeBrancheASupprimer = brancheASuppr;

      return result;
    }

    /// <summary>
    /// Méthode pour ajouter des nouvelles branches au programme de travail.
    /// </summary>
    /// <param name="arbreParam">L'arbre de paramétrage.</param>
    /// <param name="arbrePeriode">L'arbre de la période.</param>
    /// <param name="listeFeuilleTravail">La liste des feuilles de travail.</param>
    /// <param name="periodeId">L'Id de la période.</param>
    /// <param name="dossierId">Le dossier en cours.</param>
    public static void AjoutDeNouvellesBranchesParam(List<ProgTrvBranche> arbreParam, List<ProgTrvPerioBranche> arbrePeriode, List<FeuilleTravail> listeFeuilleTravail, Guid periodeId, Guid dossierId)
    {
      ProgTrvPerioBranche newBrancheDossier;
      ///on boucle sur les branches du paramétrage pour regarder si elles n'existent pas dans l'arbre de la période.
      foreach (ProgTrvBranche paramBranche in arbreParam)
      {
        // Matching uses IdFonctionnel, so a branch already present is never duplicated.
        if (!arbrePeriode.Exists(x => Equals(x.IdFonctionnel, paramBranche.IdFonctionnel)))
        {
          // Si la branche est de type question, on commence par récuperer sa feuille de travail.
          if (paramBranche.TypeBranche == ProgTrvBrancheType.Question)
          {
            // A parameter question must have FeuilleTrvAssociee set. A missing sheet only yields a
            // null work sheet.
            var feuilleTravail = listeFeuilleTravail.Find(x => GuidHelper.IsEqual(x.IdFonctionnel, paramBranche.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv));

            newBrancheDossier = CreerBrancheDossier(paramBranche, feuilleTravail, periodeId, dossierId);
          }
          else
          {
            newBrancheDossier = CreerBrancheDossier(paramBranche, null, periodeId, dossierId);
          }

          arbrePeriode.Add(newBrancheDossier);
        }
      }

      // Cycle and chapter links are recomputed after the additions, so new branches get them too.
      MiseAJourIdFonctionelCycleEtChapitre(arbrePeriode);
    }

    /// <summary>
    /// Permet d'effectuer un ordonnancement sur une liste de branche specifique.
    /// </summary>
    /// <param name="listeBrancheSpecifique">La liste de branche à ordonner.</param>
    /// <returns>Retourne un objet BusinessResult contenant la liste de branche ordonnée..</returns>
    public static BusinessResult<List<ProgTrvPerioBranche>> OrdonnerBrancheSpecifiques(List<ProgTrvPerioBranche> listeBrancheSpecifique)
    {
      List<ProgTrvPerioBranche> listOrdonnee = new List<ProgTrvPerioBranche>();
      BusinessResult<List<ProgTrvPerioBranche>> returnValue = new BusinessResult<List<ProgTrvPerioBranche>>();

      if (listeBrancheSpecifique.HasElement())
      {
        int indexCourantOrdonnee = 0;
        var brancheCourante = listeBrancheSpecifique[indexCourantOrdonnee];

        int taille = listeBrancheSpecifique.Count;

        while (listeBrancheSpecifique.HasElement())
        {
          indexCourantOrdonnee = 0;
          brancheCourante = listeBrancheSpecifique[indexCourantOrdonnee];

          // A branch is taken only when neither its parent nor its previous sibling is still
          // waiting in the list. Parents and predecessors therefore come out first.
          while (listeBrancheSpecifique.Exists(x => Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelParent) || Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelPrecedent)))
          {
            //on sort du while, on arrete tout l'ordonnancement bizarrerie dans les liens de parenté.
            indexCourantOrdonnee = indexCourantOrdonnee + 1;

            // When every remaining branch waits on another one, the links loop and ordering fails.
            if (indexCourantOrdonnee > taille - 1)
            {
              returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurStructureArbreIncorrecte, BusinessErrorResCompta.Revisions.ErreurStructureArbreIncorrecte);
              return returnValue;
            }

            brancheCourante = listeBrancheSpecifique[indexCourantOrdonnee];
          }

          // Items are removed from the caller's list, which is empty after a successful call.
          listeBrancheSpecifique.Remove(brancheCourante);
          listOrdonnee.Add(brancheCourante);
        }
      }

      returnValue.Value = listOrdonnee;

      return returnValue;
    }

    /// <summary>
    /// Permet d'actualiser l'ensemble des branches dossier.
    /// </summary>
    /// <param name="arbrePeriode">L'arbre de la période.</param>
    /// <returns>Renvoi un état de controle BusinessResult.</returns>
    public static BusinessResult ActualisationBranchesPeriode(List<ProgTrvPerioBranche> arbrePeriode)
    {
      /////On gère ici les branches specifiques au dossier en premier.
      BusinessResult<List<ProgTrvPerioBranche>> listeTempResult = new BusinessResult<List<ProgTrvPerioBranche>>();

      ///1 on filtre la branche pour récupérer les branches specifiques posant probelmes
      ///2 on ordonne ces branches speciques pour la corbeille.

      ///rq : Les branches specifiques du dossier que l'on a besoins d'ordonner, sont celles qui sont issues de la corbeille.
      if (arbrePeriode.HasElement())
      {
        BusinessResult<List<ProgTrvPerioBranche>> listeBrancheNonOrdonnee = OrdonnerBrancheSpecifiques(arbrePeriode.FindAll(x => x.EstSpecifiqueDossier));
        listeTempResult.Merge(listeBrancheNonOrdonnee);

        // Specific branches are taken out, then put back one by one in dependency order, so each
        // one finds its neighbours already placed.
        if (listeTempResult.IsSuccess && listeBrancheNonOrdonnee.Value.HasElement())
        {
          arbrePeriode.RemoveRange(listeBrancheNonOrdonnee.Value);

          foreach (var brancheCourante in listeBrancheNonOrdonnee.Value)
          {
            // If another branch holds the same slot (same predecessor, chapter and parent), it is
            // moved behind this one, so the inserted branch comes first.
            if (arbrePeriode.Exists(x => Equals(x.IdFonctionnelPrecedent, brancheCourante.IdFonctionnelPrecedent) && Equals(x.IdFonctionnelChapitre, brancheCourante.IdFonctionnelChapitre) && Equals(x.IdFonctionnelParent, brancheCourante.IdFonctionnelParent) && !Equals(x.IdFonctionnel, brancheCourante.IdFonctionnel)))
            {
              arbrePeriode.Find(x => Equals(x.IdFonctionnelPrecedent, brancheCourante.IdFonctionnelPrecedent) && Equals(x.IdFonctionnelChapitre, brancheCourante.IdFonctionnelChapitre) && Equals(x.IdFonctionnelParent, brancheCourante.IdFonctionnelParent) && !Equals(x.IdFonctionnel, brancheCourante.IdFonctionnel)).IdFonctionnelPrecedent = brancheCourante.IdFonctionnel;
            }
            else if (arbrePeriode.Exists(x => Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelParent)))
            {
              var brancheParent = arbrePeriode.Find(x => Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelParent));
              listeTempResult.Merge(AjouteBrancheEnDenierePosition(arbrePeriode, brancheCourante, brancheParent));

              if (brancheCourante.TypeBranche == ProgTrvBrancheType.Question)
              {
                switch (brancheParent.TypeBranche)
                {
                  ///1er cas : brancheCourante est une question et brancheParent est un chapitre.
                  case ProgTrvBrancheType.Chapitre:

                    if (!Equals(brancheCourante.IdFonctionnelChapitre, brancheParent.IdFonctionnel))
                    {
                      brancheCourante.IdFonctionnelChapitre = brancheParent.IdFonctionnel;
                    }
                    break;

                  ///2ème cas : brancheCourante est une question et brancheParent est une branche individuelle.
                  case ProgTrvBrancheType.Individuel:

                    if (!Equals(brancheCourante.IdFonctionnelChapitre, brancheParent.IdFonctionnelChapitre))
                    {
                      brancheCourante.IdFonctionnelChapitre = brancheParent.IdFonctionnelChapitre;
                    }
                    break;
                }

                if (!Equals(brancheCourante.IdFonctionnelCycle, brancheParent.IdFonctionnelCycle))
                {
                  brancheCourante.IdFonctionnelCycle = brancheParent.IdFonctionnelCycle;
                }
              }
            }
            else
            {
              // Without a parent, the branch goes last under its chapter, or else under its
              // cycle's trash chapter, or else under the global trash.
              listeTempResult = ActualisationBranchesPeriodeChapitre(arbrePeriode, listeTempResult, brancheCourante);
            }

            arbrePeriode.Add(brancheCourante);
          }
        }
      }

      // Trash branches created along the way are added only now, at the end of the tree.
      if (listeTempResult.Value != null)
      {
        arbrePeriode.AddRange(listeTempResult.Value);
      }

      return listeTempResult;
    }

    /// <summary>
    /// Méthode privé pour l'ajout de des nouvelles branches.
    /// </summary>
    /// <param name="arbrePeriode">L'arbre de la période.</param>
    /// <param name="brListeBrancheAAjouter">La liste des branches à ajouter.</param>
    /// <param name="brancheCourante">La branche courante.</param>
    /// <returns>Retourne le  objet passé en paramètre.</returns>
    private static BusinessResult<List<ProgTrvPerioBranche>> ActualisationBranchesPeriodeChapitre(List<ProgTrvPerioBranche> arbrePeriode, BusinessResult<List<ProgTrvPerioBranche>> brListeBrancheAAjouter, ProgTrvPerioBranche brancheCourante)
    {
      if (arbrePeriode.Exists(x => Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelChapitre)))
      {
        var brancheChapitre = arbrePeriode.Find(x => Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelChapitre));

        /////On ajoute cette ligne de créer une branche fictive pour mettre toutes les branches qui n'ont pas d'antécédent en capacité de bouclée.
        /////Si maman existe mais pas les grande mère, les questions orphelines rejoignent le parent le plus proche.
        brListeBrancheAAjouter.Merge(AjouteBrancheEnDenierePosition(arbrePeriode, brancheCourante, brancheChapitre));

        // The branch is reattached directly to its chapter, since its own parent no longer exists.
        brancheCourante.IdFonctionnelParent = brancheChapitre.IdFonctionnel;
      }
      else
      {
        brListeBrancheAAjouter = ActualisationBranchesPeriodeCycle(arbrePeriode, brListeBrancheAAjouter, brancheCourante);
      }

      return brListeBrancheAAjouter;
    }

    /// <summary>
    /// Méthode privé pour l'ajout de des nouvelles branches.
    /// </summary>
    /// <param name="arbrePeriode">L'arbre de la période.</param>
    /// <param name="brListeBrancheAAjouter">La liste des branches à ajouter.</param>
    /// <param name="brancheCourante">La branche courante.</param>
    /// <returns>Retourne le  objet passé en paramètre.</returns>
    private static BusinessResult<List<ProgTrvPerioBranche>> ActualisationBranchesPeriodeCycle(List<ProgTrvPerioBranche> arbrePeriode, BusinessResult<List<ProgTrvPerioBranche>> brListeBrancheAAjouter, ProgTrvPerioBranche brancheCourante)
    {
      if (arbrePeriode.Exists(x => Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelCycle)))
      {
        var brancheCycle = arbrePeriode.Find(x => Equals(x.IdFonctionnel, brancheCourante.IdFonctionnelCycle));

        var brancheCorbeille = RechercherBrancheCorbeille(brancheCycle, arbrePeriode, ProgTrvBrancheType.Chapitre);

        // When no trash chapter is found in the tree and trash branches are pending, those are
        // searched.
        if (brancheCorbeille == null && brListeBrancheAAjouter.Value != null)
        {
          brancheCorbeille = RechercherBrancheCorbeille(brancheCycle, brListeBrancheAAjouter.Value, ProgTrvBrancheType.Chapitre);
        }

        // A missing trash chapter is created as the last child of the cycle.
        if (brancheCorbeille == null)
        {
          var derniereBrancheParentTrie = TrouverDerniereBranche(arbrePeriode.FindAll(x => Equals(x.IdFonctionnelParent, brancheCycle.IdFonctionnel)));

          brListeBrancheAAjouter.Merge(derniereBrancheParentTrie);

          if (brListeBrancheAAjouter.IsSuccess)
          {
            // Value of the last child is read only after success. A cycle with no children gives
            // a null value, and the trash chapter then heads the chain.
            brancheCorbeille = CreerBrancheCorbeille(ProgTrvBrancheType.Chapitre, brancheCycle.IdFonctionnel, derniereBrancheParentTrie.Value != null ? (Guid?)derniereBrancheParentTrie.Value.IdFonctionnel : null, brancheCycle.IdFonctionnel, null, brancheCycle.DomaineId, brancheCycle.PeriodeId, brancheCycle.DossierId);
            if (brListeBrancheAAjouter.Value == null)
            {
              brListeBrancheAAjouter.Value = new List<ProgTrvPerioBranche>();
            }

            brListeBrancheAAjouter.Value.Add(brancheCorbeille);
          }
        }

        if (brancheCorbeille != null)
        {
          //      ///////On ajoute cette ligne de créer une branche fictive pour mettre toutes les branches qui n'ont pas d'antécédent en capacité de bouclée.
          ///////Si maman existe mais pas les grande mère, les questions orphelines rejoignent le parent le plus proche.
          brListeBrancheAAjouter.Merge(AjouteBrancheEnDenierePosition(arbrePeriode, brancheCourante, brancheCorbeille));

          // The trash chapter becomes both the parent and the chapter of the branch.
          brancheCourante.IdFonctionnelParent = brancheCorbeille.IdFonctionnel;
          brancheCourante.IdFonctionnelChapitre = brancheCorbeille.IdFonctionnel;
        }
      }
      else
      {
        // on cherche le cycle corbeille
        var brancheCorbeilleCycle = RechercherBrancheCorbeille(null, arbrePeriode, ProgTrvBrancheType.Cycle);

        if (brancheCorbeilleCycle == null && brListeBrancheAAjouter.Value != null)
        {
          // la corbeille n'est pas trouvée dans l'arbre de la période, on vérifie dans la liste des branches à ajouter.
          brancheCorbeilleCycle = RechercherBrancheCorbeille(null, brListeBrancheAAjouter.Value, ProgTrvBrancheType.Cycle);
        }

        ProgTrvPerioBranche brancheCorbeilleChapitre;

        if (brancheCorbeilleCycle == null)
        {
          //  ///1er cas : si la branche corbeille n'existe pas, on cherche la dernière branche racine dans l'arbre et dans les ajouts.
          // ///2eme cas : si la branche corbeille existe mais pas la branche chapitre dans la corbeille, on cherche onujste le chapitre corbeille.
          var derniereBrancheParentTrie = TrouverDerniereBranche(arbrePeriode.FindAll(x => Equals(x.IdFonctionnelParent, null)));
          /////On ajoute cette ligne de créer une branche fictive pour mettre toutes les branches qui n'ont pas d'antécédent en capacité de bouclée.
          /////Si maman existe mais pas les grande mère, les questions orphelines rejoignent le parent le plus proche.
          brListeBrancheAAjouter.Merge(derniereBrancheParentTrie);

          if (brListeBrancheAAjouter.IsSuccess)
          {
            brancheCorbeilleCycle = CreerBrancheCorbeille(ProgTrvBrancheType.Cycle, null, derniereBrancheParentTrie.Value.IdFonctionnel, null, null, derniereBrancheParentTrie.Value.DomaineId, derniereBrancheParentTrie.Value.PeriodeId, derniereBrancheParentTrie.Value.DossierId);
            if (brListeBrancheAAjouter.Value == null)
            {
              brListeBrancheAAjouter.Value = new List<ProgTrvPerioBranche>();
            }

            brListeBrancheAAjouter.Value.Add(brancheCorbeilleCycle);

            brancheCorbeilleChapitre = CreerBrancheCorbeille(ProgTrvBrancheType.Chapitre, brancheCorbeilleCycle.IdFonctionnel, null, brancheCorbeilleCycle.IdFonctionnel, null, derniereBrancheParentTrie.Value.DomaineId, derniereBrancheParentTrie.Value.PeriodeId, derniereBrancheParentTrie.Value.DossierId);
            brListeBrancheAAjouter.Value.Add(brancheCorbeilleChapitre);
          }
        }

        // When no trash chapter is found anywhere, the lines after this dereference null.
        brancheCorbeilleChapitre = RechercherBrancheCorbeille(brancheCorbeilleCycle, arbrePeriode, ProgTrvBrancheType.Chapitre);
        if (brancheCorbeilleChapitre == null)
        {
          brancheCorbeilleChapitre = RechercherBrancheCorbeille(brancheCorbeilleCycle, brListeBrancheAAjouter.Value, ProgTrvBrancheType.Chapitre);
        }

        /////On ajoute cette ligne de créer une branche fictive pour mettre toutes les branches qui n'ont pas d'antécédent en capacité de bouclée.
        /////Si maman existe mais pas les grande mère, les questions orphelines rejoignent le parent le plus proche.
        brListeBrancheAAjouter.Merge(AjouteBrancheEnDenierePosition(arbrePeriode, brancheCourante, brancheCorbeilleChapitre));

        // The branch ends up in the trash chapter of the trash cycle.
        brancheCourante.IdFonctionnelParent = brancheCorbeilleChapitre.IdFonctionnel;
        brancheCourante.IdFonctionnelChapitre = brancheCorbeilleChapitre.IdFonctionnel;

        if (brancheCorbeilleCycle != null)
        {
          brancheCourante.IdFonctionnelCycle = brancheCorbeilleCycle.IdFonctionnel;
        }
      }

      return brListeBrancheAAjouter;
    }

    /// <summary>
    /// Méthode privé permettant d'ajouté une branche en dernière position de la liste.
    /// </summary>
    /// <param name="arbre">La liste a utilisée pour l'ajout de la branche.</param>
    /// <param name="brancheAPositionner">La branche à ajouter.</param>
    /// <param name="brancheParente">La branche parente à laquelle on va attacher la branche à ajouter.</param>
    /// <returns>Un résultat de la méthode.</returns>
    private static BusinessResult AjouteBrancheEnDenierePosition(List<ProgTrvPerioBranche> arbre, ProgTrvPerioBranche brancheAPositionner, ProgTrvPerioBranche brancheParente)
    {
      var returnValue = new BusinessResult();

      var listeFille = arbre.FindAll(x => Equals(x.IdFonctionnelParent, brancheParente.IdFonctionnel));

      // With no siblings yet, the branch becomes the head of the chain.
      if (listeFille.Count == 0)
      {
        brancheAPositionner.IdFonctionnelPrecedent = null;
      }
      else
      {
        // The branch is removed from its own sibling list first, so it can't end up as its own
        // predecessor.
        listeFille.Remove(brancheAPositionner);
        BusinessResult<ProgTrvPerioBranche> brancheDeniere = TrouverDerniereBranche(listeFille);
        returnValue.Merge(brancheDeniere);
        if (returnValue.IsSuccess)
        {
          if (brancheDeniere.Value != null)
          {
            brancheAPositionner.IdFonctionnelPrecedent = brancheDeniere.Value.IdFonctionnel;
          }
          else
          {
            brancheAPositionner.IdFonctionnelPrecedent = null;
          }
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Méthode permettant d'actualiser les branches.
    /// </summary>
    /// <param name="arbreProgTrv">L'arbe du programme de travail.</param>
    /// <param name="arbreInitial">L'arbre initial.</param>
    /// <param name="listeFeuilleTravail">La liste des feuilles de travail.</param>
    /// <param name="periodeId">L'Id de la période.</param>
    /// <param name="dossierId">Le dossier en cours.</param>
    /// <returns>Retourne les états des controles avant l'actualisation de la période.</returns>
    public static BusinessResult<ConteneurMiseAJourProgTrvPerioBranche> ActualiserBranches(List<ProgTrvBranche> arbreProgTrv, List<ProgTrvPerioBranche> arbreInitial, List<FeuilleTravail> listeFeuilleTravail, Guid periodeId, Guid dossierId)
    {
      BusinessResult<ConteneurMiseAJourProgTrvPerioBranche> returnValue = new BusinessResult<ConteneurMiseAJourProgTrvPerioBranche>();
      returnValue.Value = new ConteneurMiseAJourProgTrvPerioBranche();

      // Inactive parameter branches and their subtrees are pruned before comparing. After this
      // step the parameter list contains only the reachable active tree.
      if (arbreProgTrv.Exists(x => !x.CaracteristiquesBranche.Proprietes.EstActif))
      {
        List<ProgTrvBranche> arbreATriet;

        //// On construit l'arbre du paramétrage
        arbreATriet = new List<ProgTrvBranche>();

        returnValue.Merge(ConstructionArbreParametrage(arbreProgTrv, arbreATriet));

        arbreProgTrv.Clear();
        arbreProgTrv.AddRange(arbreATriet);
      }

      // For an empty file tree, only additions apply. Otherwise the existing branches are updated
      // first, so the additions don't duplicate them.
      if (arbreInitial.Count != 0)
      {
        // On met à jour les branches specifiques au dossier.
        returnValue.Value = ActualisationBrancheNonSpecifiqueDossier(arbreProgTrv, arbreInitial, listeFeuilleTravail);
      }

      // On ajoute les nouvelles branches du programme de travail dans l'arbre du dossier.
      AjoutDeNouvellesBranchesParam(arbreProgTrv, arbreInitial, listeFeuilleTravail, periodeId, dossierId);

      // Ici on calcul avant le trie les branches orphelines.
      ///ETAPE 0 : on gère les les branches orphelines dont les parents restent toujours inexistants.
      ///Pour se faire on récupère les branches ni specifique de type chapitre, on ordonne à l'envers pour que la liste soit trié de gauche à droite,
      ///on les met dans une pile, et on les déjà les ajoutées à notre liste à traitées final.
      ///Vu que ne sont pas spécifiques dans le cas présent, on cherche à partir de la branche la plus a gauche dans la position initiale les branches privées de parents existantes.
      var brancheCorbeilleAAjouter = ActualisationBranchesPeriode(arbreInitial);

      returnValue.Merge(brancheCorbeilleAAjouter);

      if (returnValue.IsSuccess)
      {
        //// On parcourt l'arbre du dossier en profondeur afin de mettre les enfants à la suite des parents
        List<ProgTrvPerioBranche> arbreTrieProfondeur = new List<ProgTrvPerioBranche>();

        // The final order is a pre-order walk, with parents before their children. Branches left
        // out of the walk are reported as orphans, and that is an error.
        var brancheOrpheline = TrieListeParcoursAbreProfondeur(arbreInitial, arbreTrieProfondeur);
        returnValue.Merge(brancheOrpheline);
        if (returnValue.IsSuccess)
        {
          // On les ajoute à la liste d'ajout à la fin.
          returnValue.Value.ListeBrancheAjouterOuModifier = new List<ProgTrvPerioBranche>(arbreTrieProfondeur);

          if (brancheOrpheline.Value.Count != 0)
          {
            returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurBrancheOrpheline, BusinessErrorResCompta.Revisions.ErreurBrancheOrpheline);
          }
        }
      }

      return returnValue;
    }

    /// <summary>
    /// Permet de récuperer la liste des compte orphelin.
    /// </summary>
    /// <param name="listeBranche">La liste de branche.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur lequel on cherche les comptes orphelins.</param>
    /// <returns>Retourne la liste des comptes orphelins.</returns>
    public static List<ProgTrvBrancheIntervCpt> CalculerListeCompteOrphelin(List<ProgTrvBranche> listeBranche, ProgTrvBranche brancheSelectionnee)
    {
      List<ProgTrvBrancheIntervCpt> listeCptOrphelin = new List<ProgTrvBrancheIntervCpt>();

      //selon la porté (definit par la méthode surchargée RechercherListeComptesVerrouilles), on récupère les intervalles toutes les branches du même type du chapitre parent de la branche sélectionnée
      if (listeBranche != null)
      {
        //rq: ici il s'agit de récupérer toutes les branches de type chapitre ayant qu'un seul parent.
        //Si on veut réutilisée cette méthode pour un Cycle qui a plusieurs parents désormais, se servir de la méthode IEnumerableExtension.FindAll qui demande en paramètre
        //un lambda expression deleguée sous la forme de Func<IEnumerable<T>, IEnumerable<T>>
        var listeProgTrvBRanchesProprieeCalcul = listeBranche.FindAll(b => b.TypeBranche == brancheSelectionnee.TypeBranche && GuidHelper.IsEqual(b.IdFonctionnelParent, brancheSelectionnee.IdFonctionnelParent));
        List<ProgTrvBrancheIntervCpt> listeTemporaire = new List<ProgTrvBrancheIntervCpt>();

        foreach (var branche in listeProgTrvBRanchesProprieeCalcul)
        {
          listeTemporaire.AddRange(branche.CaracteristiquesBranche.IntervalleCompte.Where(x => !string.IsNullOrEmpty(x.CptDebut) && !x.EstCptOrphelin));
        }

        // Example: siblings covering 200000–299999 leave 100000–199999 and 300000–899999 as
        // orphans.
        listeCptOrphelin = DonnerListeIntervCptNonPresent(listeTemporaire, brancheSelectionnee, CompteDebutMin, CompteFinMax);

        // For a chapter, orphans are limited to what its parent cycle covers.
        if (brancheSelectionnee.TypeBranche == ProgTrvBrancheType.Chapitre)
        {
          SuppressionComptesHorsCycle(listeBranche, brancheSelectionnee, listeCptOrphelin);
        }
      }

      return listeCptOrphelin;
    }

    /// <summary>
    /// Méthode privé qui determine les intervalles orphelins.
    /// </summary>
    /// <param name="listeTriee">La liste déjà triée des intervales.</param>
    /// <param name="listeCptOrphelin">La liste des comptes orphelins.</param>
    /// <param name="brancheSelectionnee"> La branche actuelle ou l'on cherche les compte orphelins .</param>
    /// <param name="cptDebutMin">Le compte de début minimum.</param>
    /// <param name="cptFinMax">Le compte de fin maximum.</param>
    private static void DetermineIntervallesOrphelins(IEnumerable<ProgTrvBrancheIntervCpt> listeTriee, List<ProgTrvBrancheIntervCpt> listeCptOrphelin, ProgTrvBranche brancheSelectionnee, string cptDebutMin, string cptFinMax)
    {
      long borneDeb = long.MinValue;
      // long.MinValue marks a bound that is absent. Without both bounds, or with start after end,
      // nothing is computed.
      if (!string.IsNullOrEmpty(cptDebutMin))
      {
        borneDeb = long.Parse(cptDebutMin, CultureInfo.CurrentCulture);
      }

      long borneFin = long.MinValue;
      if (!string.IsNullOrEmpty(cptFinMax))
      {
        borneFin = long.Parse(cptFinMax, CultureInfo.CurrentCulture);
      }

      if ((borneDeb > long.MinValue) && (borneFin > long.MinValue) && (borneDeb <= borneFin))
      {
        long cptDebut;
        long cptFin;
        long cptDebutInter;
        long cptFinPrecedant = long.MinValue;
        long cptDebInterSuivant = long.MinValue;
        // The list must be sorted by start. Each range is checked against the global bounds
        // [borneDeb, borneFin], and the previous range's end tells how far coverage has reached.
        for (int i = 0; i < listeTriee.Count(); i++)
        {
          if (!string.IsNullOrEmpty(listeTriee.ElementAt(i).CptDebut) && (!string.IsNullOrEmpty(listeTriee.ElementAt(i).CptFin)))
          {
            cptDebut = long.Parse(listeTriee.ElementAt(i).CptDebut, CultureInfo.CurrentCulture);
            cptFin = long.Parse(listeTriee.ElementAt(i).CptFin, CultureInfo.CurrentCulture);

            // The last range gets long.MaxValue as its next start, so the remaining tail is always
            // closed off.
            if (i >= 0 && i < listeTriee.Count() - 1)
            {
              cptDebInterSuivant = long.Parse(listeTriee.ElementAt(i + 1).CptDebut, CultureInfo.CurrentCulture);
            }
            else
            {
              cptDebInterSuivant = long.MaxValue;
            }

            // The same value is passed as both borneMin and debut. Any change to borneMin inside
            // stays local and doesn't move the start.
            if (TraiterIntervalle(listeCptOrphelin, brancheSelectionnee, borneDeb, borneDeb, borneFin, cptDebut, cptFin, cptFinPrecedant, cptDebInterSuivant))
            {
              break;
            }

            cptFinPrecedant = long.Parse(listeTriee.ElementAt(i).CptFin, CultureInfo.CurrentCulture);
          }
        }
      }
    }

    /// <summary>
    /// Permet de trier un intervale de compte.
    /// </summary>
    /// <param name="listeCptOrphelin">La liste des comptes orphelins.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur laquelle on effectue le calcul des comptes orphelins.</param>
    /// <param name="borneMin">La borne minimum</param>
    /// <param name="debut">Le compte début intervale.</param>
    /// <param name="fin">Le compte fin intervale.</param>
    /// <param name="cptDebut">Le compte début intervale suivant..</param>
    /// <param name="cptFin">Le compte fin intervale suivant.</param>
    /// <param name="cptFinPrecedant">Le compte fin intervale précedant.</param>
    /// <param name="cptDebutSuivant">Le compte début intervale suivant.</param>
    /// <returns>Retourne vrai ou faux.</returns>
    private static bool TraiterIntervalle(List<ProgTrvBrancheIntervCpt> listeCptOrphelin, ProgTrvBranche brancheSelectionnee, long borneMin, long debut, long fin, long cptDebut, long cptFin, long cptFinPrecedant, long cptDebutSuivant)
    {
      // Internally, ends are exclusive (fin + 1). AjouterIntervalleOrphelin converts them back
      // with - 1.
      bool resultat = false;

      // The upper bound lies before this range, so only the gap up to the bound remains and the
      // scan stops.
      if (fin < cptDebut)
      {
        TraiterIntervalleFinPlusPetit(listeCptOrphelin, brancheSelectionnee, debut, fin, cptFinPrecedant);

        resultat = true;
      }
      else if (fin <= cptFin)
      {
        TraiterIntervalleFinEntreDebutEtFin(listeCptOrphelin, brancheSelectionnee, debut, cptDebut, cptFinPrecedant);

        resultat = true;
      }
      else if (fin < cptDebutSuivant)
      {
        TraiterIntervalleFinPlusGrand(listeCptOrphelin, brancheSelectionnee, ref borneMin, debut, fin, cptDebut, cptFin, cptFinPrecedant);

        resultat = true;
      }
      else if (debut < cptDebut)
      {
        TraiterIntervalleFinPlusGrandQueSuivant(listeCptOrphelin, brancheSelectionnee, debut, cptDebut, cptFinPrecedant);
        resultat = false;
      }

      return resultat;
    }

    /// <summary>
    /// Méthode privé de traitement de l'intevalle dont la Fin est plus grande que le supérieur.
    /// </summary>
    /// <param name="listeCptOrphelin">La liste d'intervalles compte orphelin.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur laquelle on calcul les comptes orphelins.</param>
    /// <param name="debut">Le compte début intervale.</param>
    /// <param name="cptDebut">Le compte début intervale suivant.</param>
    /// <param name="cptFinPrecedant">Le compte fin intervale précedant.</param>
    private static void TraiterIntervalleFinPlusGrandQueSuivant(List<ProgTrvBrancheIntervCpt> listeCptOrphelin, ProgTrvBranche brancheSelectionnee, long debut, long cptDebut, long cptFinPrecedant)
    {
      long compteTemp;

      // Without a previous range, the gap starts at debut. Otherwise it starts just after the
      // previous end, unless debut is further on.
      if (cptFinPrecedant == long.MinValue)
      {
        compteTemp = debut;
      }
      else
      {
        if (debut <= cptFinPrecedant)
        {
          compteTemp = cptFinPrecedant + 1;
        }
        else
        {
          compteTemp = debut;
        }
      }

      // Example: coverage up to 199999, next range at 200000, so the gap is empty and nothing is
      // added.
      if (compteTemp != cptDebut)
      {
        AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, compteTemp, cptDebut);
      }
    }

    /// <summary>
    /// Méthode privé permetant de traiter l'intevalle dont la Fin est plus grande que le supérieur.
    /// </summary>
    /// <param name="listeCptOrphelin">La liste d'intervalles compte orphelin.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur laquelle on calcul les comptes orphelins.</param>
    /// <param name="borneMin">La borne minimum.</param>
    /// <param name="debut">Le compte début intervale.</param>
    /// <param name="fin"> Le compte fin intervale.</param>
    /// <param name="cptDebut">Le compte début intervale suivant.</param>
    /// <param name="cptFin">Le compte fin intervale suivant.</param>
    /// <param name="cptFinPrecedant">Le compte fin intervale précedant.</param>
    private static void TraiterIntervalleFinPlusGrand(List<ProgTrvBrancheIntervCpt> listeCptOrphelin, ProgTrvBranche brancheSelectionnee, ref long borneMin, long debut, long fin, long cptDebut, long cptFin, long cptFinPrecedant)
    {
      if (debut < cptDebut)
      {
        if (cptFinPrecedant == long.MinValue)
        {
          borneMin = debut;
        }
        else
        {
          if (debut <= cptFinPrecedant)
          {
            borneMin = cptFinPrecedant + 1;
          }
          else
          {
            borneMin = debut;
          }
        }

        // Example: debut 100000, range 200000–299999, fin 899999 gives 100000–199999 and
        // 300000–899999.
        AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, borneMin, cptDebut);
        borneMin = cptFin + 1L;
        AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, borneMin, fin + 1L);
      }
      else if (debut <= cptFin)
      {
        borneMin = cptFin + 1L;
        AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, borneMin, fin + 1L);
      }
      else
      {
        AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, debut, fin + 1L);
      }
    }

    /// <summary>
    /// Méthode permettant de traiter l'intevalle dont la fin est entre debut et fin.
    /// </summary>
    /// <param name="listeCptOrphelin">La liste d'intervalles compte orphelin.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur laquelle on calcul les comptes orphelins.</param>
    /// <param name="debut">Le compte début intervale.</param>
    /// <param name="cptDebut">Le compte début intervale suivant.</param>
    /// <param name="cptFinPrecedant">Le compte fin intervale précedant.</param>
    private static void TraiterIntervalleFinEntreDebutEtFin(List<ProgTrvBrancheIntervCpt> listeCptOrphelin, ProgTrvBranche brancheSelectionnee, long debut, long cptDebut, long cptFinPrecedant)
    {
      if (cptFinPrecedant == long.MinValue)
      {
        if (debut < cptDebut)
        {
          AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, debut, cptDebut);
        }
      }
      else
      {
        if (debut <= cptFinPrecedant)
        {
          AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, cptFinPrecedant + 1L, cptDebut);
        }
        else if (debut < cptDebut)
        {
          AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, debut, cptDebut);
        }
      }
    }

    /// <summary>
    /// Méthode permettant de traiter l'intevalle dont la fin est plus petit que le début et la fin de l'intervale.
    /// </summary>
    /// <param name="listeCptOrphelin">La liste d'intervalles compte orphelin.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur laquelle on calcul les comptes orphelins.</param>
    /// <param name="debut">Le compte début intervale.</param>
    /// <param name="fin">Le compte fin intervale.</param>
    /// <param name="cptFinPrecedant">Le compte fin intervale précedant.</param>
    private static void TraiterIntervalleFinPlusPetit(List<ProgTrvBrancheIntervCpt> listeCptOrphelin, ProgTrvBranche brancheSelectionnee, long debut, long fin, long cptFinPrecedant)
    {
      if (cptFinPrecedant == long.MinValue)
      {
        AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, debut, fin + 1);
      }
      else
      {
        if (debut <= cptFinPrecedant)
        {
          AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, cptFinPrecedant + 1, fin + 1);
        }
        else
        {
          AjouterIntervalleOrphelin(listeCptOrphelin, brancheSelectionnee, debut, fin + 1);
        }
      }
    }

    /// <summary>
    /// Méthode privé pour ajouter un intervalle orphelin.
    /// </summary>
    /// <param name="listeCptOrphelin">La liste d'intervalles compte orphelin.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur laquelle on calcul les comptes orphelins.</param>
    /// <param name="debut">Le compte du début intervalle.</param>
    /// <param name="fin">Le compte de la fin intervalle.</param>
    private static void AjouterIntervalleOrphelin(List<ProgTrvBrancheIntervCpt> listeCptOrphelin, ProgTrvBranche brancheSelectionnee, long debut, long fin)
    {
      // A half-open range [debut, fin) is stored as debut to fin - 1. Equal values mean an empty
      // gap.
      if (debut != fin)
      {
        listeCptOrphelin.Add(new ProgTrvBrancheIntervCpt { BrancheId = brancheSelectionnee.Id, BrancheProgTrvVersionId = brancheSelectionnee.ProgTrvVersionId, CaracteristiqueOrigineId = brancheSelectionnee.CaracteristiquesBranche.OrigineCaractBranche, CptDebut = debut.ToString(CultureInfo.CurrentCulture), CptFin = (fin - 1).ToString(CultureInfo.CurrentCulture), DomaineId = brancheSelectionnee.DomaineId, EstCptOrphelin = true, Id = Guid.NewGuid() });
      }
    }

    /// <summary>
    /// Méthode permettant de suppimer les comptes hors cycle de la liste des comptes orphelins.
    /// </summary>
    /// <param name="listeBranche">La liste des branches.</param>
    /// <param name="brancheSelectionnee">La branche actuelle sur laquelle on calcul les comptes orphelins.</param>
    /// <param name="listeCptOrphelin">La liste des comptes orphelins.</param>
    private static void SuppressionComptesHorsCycle(List<ProgTrvBranche> listeBranche, ProgTrvBranche brancheSelectionnee, List<ProgTrvBrancheIntervCpt> listeCptOrphelin)
    {
      var listeSupNonCycle = new List<ProgTrvBrancheIntervCpt>();

      // on suppprime du rédu des comptes orphelins les éventuels intervalles qui ne font pas partie du cycle de la branche sélectionnée
      ProgTrvBranche brancheCycleParent = listeBranche.FirstOrDefault(x => GuidHelper.IsEqual(x.IdFonctionnel, brancheSelectionnee.IdFonctionnelParent));

      if (brancheCycleParent != null)
      {
        // The cycle ranges are sorted as strings. This matches numeric order only when all
        // accounts have the same length, which CompleterCompteDebut and CompleterCompteFin pad to.
        var listeIntervCptParentCycle = brancheCycleParent.CaracteristiquesBranche.IntervalleCompte.FindAll(x => !x.EstCptOrphelin).OrderBy(x => x.CptDebut).ToList();

        foreach (var intervalleCompteOrphelin in listeCptOrphelin)
        {
          listeSupNonCycle.AddRange(DeterminerIntersectionCompte(intervalleCompteOrphelin, listeIntervCptParentCycle, false, true));
        }

        // Each orphan range is cut down to the parts inside the parent cycle. Orphans outside the
        // cycle disappear.
        listeCptOrphelin.Clear();
        listeCptOrphelin.AddRange(listeSupNonCycle);
      }
    }

    /// <summary>
    /// Méthode permettant de déterminer l'intersection entre un intervalle de compte et une liste d'intervalle.
    /// </summary>
    /// <param name="intervalle">L'intervalle de comptes.</param>
    /// <param name="listeIntervalle">La liste des intervalles de compte.</param>
    /// <param name="DoitRenvoyerIntervallesEntiers">Doit renvoyer les intervalles les plus englobant possible ou restreint à la délimitation de l'intervalle (intervalle2).</param>
    /// <param name="DoitAffecterIdIntervalle">Doit affecter l'identifiant de l'intervalle (intervalle) plutôt que de l'intervalle intersecté (intervalle2).</param>
    /// <returns>Intervalle de comptes intersecté par chauqe intervalle.</returns>
    private static List<ProgTrvBrancheIntervCpt> DeterminerIntersectionCompte(ProgTrvBrancheIntervCpt intervalle, List<ProgTrvBrancheIntervCpt> listeIntervalle, bool DoitRenvoyerIntervallesEntiers, bool DoitAffecterIdIntervalle)
    {
      List<ProgTrvBrancheIntervCpt> listeIntervallesIntersection = new List<ProgTrvBrancheIntervCpt>();
      
      if (!string.IsNullOrEmpty(intervalle.CptDebut) && !string.IsNullOrEmpty(intervalle.CptFin))
      {
        long borneInit = long.Parse(intervalle.CptDebut, CultureInfo.CurrentCulture);
        long borneFin = long.Parse(intervalle.CptFin, CultureInfo.CurrentCulture);
        long borneDeb2;
        long borneFin2;

        foreach (ProgTrvBrancheIntervCpt intervalleIntersection in listeIntervalle)
        {
          if (!string.IsNullOrEmpty(intervalleIntersection.CptDebut) && !string.IsNullOrEmpty(intervalleIntersection.CptFin))
          {
            borneDeb2 = long.Parse(intervalleIntersection.CptDebut, CultureInfo.CurrentCulture);
            borneFin2 = long.Parse(intervalleIntersection.CptFin, CultureInfo.CurrentCulture);

            // l'intervalle ne se termine pas avant le début de l'intervalle étudié
            if (borneFin2 >= borneInit)
            {
              // on sort de la boucle, il n'y a plus besoin de rechercher des intervalles situés après la borne fin
              if (borneDeb2 > borneFin)
              {
                break;
              }

              // The result is either the whole overlapping range, or the overlap clipped to
              // intervalle. Example: 150000–250000 against 200000–299999, clipped, gives
              // 200000–250000.
              listeIntervallesIntersection.Add(new ProgTrvBrancheIntervCpt()
              {
                BrancheId = DoitAffecterIdIntervalle ? intervalle.BrancheId : intervalleIntersection.BrancheId,
                BrancheProgTrvVersionId = intervalleIntersection.BrancheProgTrvVersionId,
                CaracteristiqueOrigineId = intervalleIntersection.CaracteristiqueOrigineId,
                CptDebut = DoitRenvoyerIntervallesEntiers ? intervalleIntersection.CptDebut : Math.Max(borneDeb2, borneInit).ToString(CultureInfo.InvariantCulture),
                CptFin = DoitRenvoyerIntervallesEntiers ? intervalleIntersection.CptFin : Math.Min(borneFin2, borneFin).ToString(CultureInfo.InvariantCulture),
                DomaineId = intervalleIntersection.DomaineId,
                EstCptOrphelin = true,
                Id = Guid.NewGuid()
              });
            }
          }
        }
      }

      return listeIntervallesIntersection;
    }

    /// <summary>
    /// Compléter le compte de début.
    /// </summary>
    /// <param name="compteDebut">Le compte de début à compléter.</param>
    /// <returns>Renvoi le compte de début complêté.</returns>
    public static string CompleterCompteDebut(string compteDebut)
    {
      // Pads with '0' to LongueurCompte. Example: "41" becomes "410000", the lowest account
      // starting with 41.
      return CompteRules.MettreAJourLongueurCompte(compteDebut, '0', LongueurCompte);
    }

    /// <summary>
    /// Compléter le compte de fin.
    /// </summary>
    /// <param name="compteFin">Le compte de fin à compléter.</param>
    /// <returns>Renvoi le compte de fin complêté.</returns>
    public static string CompleterCompteFin(string compteFin)
    {
      // Pads with '9'. Example: "41" becomes "419999", the highest account starting with 41.
      return CompteRules.MettreAJourLongueurCompte(compteFin, '9', LongueurCompte);
    }

    /// <summary>
    /// Contrôler l'ordre (le de début et de fin) de l'intervalle de compte selectionné.
    /// </summary>
    /// <param name="intervalleCompte">IntervalleCompte à contrôler.</param>
    /// <returns>Le résultat de la méthode.</returns>
    public static BusinessResult ControlerIntervCompteOrdre(ProgTrvBrancheIntervCpt intervalleCompte)
    {
      var br = new BusinessResult();

      if (!string.IsNullOrEmpty(intervalleCompte.CptDebut) && (!string.IsNullOrEmpty(intervalleCompte.CptFin)))
      {
        // long.Parse throws on non-numeric input, so ControlerIntervalleCompte calls this only
        // after the character check.
        if (long.Parse(intervalleCompte.CptDebut, CultureInfo.InvariantCulture) > long.Parse(intervalleCompte.CptFin, CultureInfo.InvariantCulture))
        {
          br.Violations.Add(
          BusinessErrorKindsCompta.Revisions.ErreurCptDebSuperieurACptFin,
          BusinessViolationLevel.Error,
          BusinessErrorResCompta.Revisions.CptDebSuperieurACptFin);
        }
      }

      return br;
    }

    /// <summary>
    /// Contrôler l'existance du compte de début et du compte de fin.
    /// </summary>
    /// <param name="intervalleCompte">IntervalleCompte à contrôler.</param>
    /// <param name="pathCptDeb">Path du champ d'interval de compte de début.</param>
    /// <param name="pathCptFin">Path du champ d'interval de compte de fin.</param>
    /// <returns>Le résultat de la méthode.</returns>
    public static BusinessResult ControlerIntervCompteObligatoires(ProgTrvBrancheIntervCpt intervalleCompte, Expression<Func<string>> pathCptDeb, Expression<Func<string>> pathCptFin)
    {
      var br = new BusinessResult();

      // Both ends empty is accepted. The range is then simply left blank.
      if (!string.IsNullOrEmpty(intervalleCompte.CptFin) && (string.IsNullOrEmpty(intervalleCompte.CptDebut)))
      {
        br.AddError(pathCptDeb, BusinessErrorKindsCompta.Revisions.ErreurCptDebCptFinObligatoires, BusinessErrorResCompta.Revisions.CptDebCptFinObligatoires);
      }
      else if (!string.IsNullOrEmpty(intervalleCompte.CptDebut) && (string.IsNullOrEmpty(intervalleCompte.CptFin)))
      {
        br.AddError(pathCptFin, BusinessErrorKindsCompta.Revisions.ErreurCptDebCptFinObligatoires, BusinessErrorResCompta.Revisions.CptDebCptFinObligatoires);
      }

      return br;
    }

    /// <summary>
    /// Contrôler les caractères du compte saisi.
    /// </summary>
    /// <param name="compte">Numéro de compte saisi.</param>
    /// <param name="pathCpt">Path du compte.</param>
    /// <returns>Le résultat de la méthode.</returns>
    public static BusinessResult ControlerCaracteresIntervCompte(string compte, Expression<Func<string>> pathCpt)
    {
      var br = new BusinessResult();

      if (!CompteRules.EstCompteNumerique(compte))
      {
        br.AddError(pathCpt, BusinessErrorKindsCompta.Revisions.ErreurCptDoitEtreNumerique, BusinessErrorResCompta.Revisions.ErreurCptDoitEtreNumerique);
      }

      return br;
    }

    /// <summary>
    /// Contrôler les caractéristiques de l'intervalle de compte selectionné.
    /// </summary>
    /// <param name="intervalleCompte">IntervalleCompte à contrôler.</param>
    /// <param name="pathCptDeb">Path du champ d'interval de compte de début.</param>
    /// <param name="pathCptFin">Path du champ d'interval de compte de fin.</param>
    /// <returns>Le résultat de la méthode.</returns>
    public static BusinessResult ControlerIntervalleCompte(ProgTrvBrancheIntervCpt intervalleCompte, Expression<Func<string>> pathCptDeb, Expression<Func<string>> pathCptFin)
    {
      BusinessResult br = ControlerIntervCompteObligatoires(intervalleCompte, pathCptDeb, pathCptFin);

      // Format, order and limit checks run only once both ends are present.
      if (br.IsSuccess)
      {
        br.Merge(ControlerCaracteresIntervCompte(intervalleCompte.CptDebut, pathCptDeb));
        br.Merge(ControlerCaracteresIntervCompte(intervalleCompte.CptFin, pathCptFin));
        if (br.IsSuccess)
        {
          br.Merge(ControlerIntervCompteOrdre(intervalleCompte));
        }
        br.Merge(ControlerLimitesIntervCompte(intervalleCompte.CptDebut, pathCptDeb));
        br.Merge(ControlerLimitesIntervCompte(intervalleCompte.CptFin, pathCptFin));
      }

      return br;
    }

    /// <summary>
    /// Contrôler les limites du numéro de compte saisi.
    /// </summary>
    /// <param name="compte">Numéro de compte saisi.</param>
    /// <param name="pathCpt">Path du compte.</param>
    /// <returns>Le résultat de la méthode.</returns>
    public static BusinessResult ControlerLimitesIntervCompte(string compte, Expression<Func<string>> pathCpt)
    {
      var br = new BusinessResult();

      // Accounts must lie within CompteDebutMin–CompteFinMax (100000–899999).
      if (!IntervalleRules.TesterAppartenanceCompteAIntervalle(CompteDebutMin, CompteFinMax, compte))
      {
        br.AddError(pathCpt, BusinessErrorKindsCompta.Revisions.ErreurCptDoitEtreDansIntervalle1, BusinessErrorResCompta.Revisions.ErreurCptDoitEtreDansIntervalle1, CompteDebutMin, CompteFinMax);
      }

      return br;
    }

    /// <summary>
    /// Fonctionne permettant de déterminer si l'on peut afficher tous les comptes.
    /// </summary>
    /// <param name="typeBranche">Le type de branche fonctionnelle à contrôler.</param>
    /// <returns>Retourne vrai ou faux si l'on peut afficher tous les comptes.</returns>
    public static bool PeutAfficherTousCompte(ProgTrvBrancheType typeBranche)
    {
      if (typeBranche == ProgTrvBrancheType.Cycle)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Fonctionne permettant de déterminer si l'on peut associer les comptes orphelins.
    /// </summary>
    /// <param name="typeBranche">Le type de branche fonctionnelle à contrôler.</param>
    /// <returns>Retourne vrai ou faux si l'on peut associer les comptes orphelins.</returns>
    public static bool PeutAssocierOrphelins(ProgTrvBrancheType typeBranche)
    {
      if (typeBranche == ProgTrvBrancheType.Cycle || typeBranche == ProgTrvBrancheType.Chapitre)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Fonctionne permettant de déterminer si l'on peut afficher "Reperndre les comptes" au niveau du cycle.
    /// </summary>
    /// <param name="progTrvBrancheType">Le type de branche fonctionnelle à contrôler.</param>
    /// <returns>Retourne vrai ou faux si l'on peut afficher "Reperndre les comptes" au cycle.</returns>
    public static bool PeutAfficherReprendreCompteCycle(ProgTrvBrancheType progTrvBrancheType)
    {
      if (progTrvBrancheType == ProgTrvBrancheType.Chapitre)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Fonctionne permettant de déterminer si l'on peut afficher "Reperndre les comptes" au niveau du chapitre.
    /// </summary>
    /// <param name="progTrvBrancheType">Le type de branche fonctionnelle à contrôler.</param>
    /// <returns>Retourne vrai ou faux si l'on peut afficher "Reperndre les comptes" au chapitre.</returns>
    public static bool PeutAfficherReprendreCompteChapitre(ProgTrvBrancheType progTrvBrancheType)
    {
      if (progTrvBrancheType == ProgTrvBrancheType.Individuel || progTrvBrancheType == ProgTrvBrancheType.Question || progTrvBrancheType == ProgTrvBrancheType.QuestionParNature)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    ///  Fonction permettant d'obtenir la branche qui peut réprendre les comptes orphelins.
    /// </summary>
    /// <param name="listeBranche">La liste des branches du programme de travail.</param>
    /// <param name="branche">La branche pour laquélle on cherche la liste des chapitres.</param>
    /// <returns>La branche correspondante.</returns>
    public static ProgTrvBranche ObtenirBrancheQuiAssocieOrphelin(List<ProgTrvBranche> listeBranche, ProgTrvBranche branche)
    {
      // Returns the first other sibling of the same type that takes orphan accounts.
      return listeBranche.FirstOrDefault(x => x.TypeBranche == branche.TypeBranche && GuidHelper.IsEqual(x.IdFonctionnelParent, branche.IdFonctionnelParent) && x.CaracteristiquesBranche.Proprietes.EstActifPrendreCptOrhpelin && !GuidHelper.IsEqual(x.Id, branche.Id));
    }

    /// <summary>
    /// Permet de construire un objet de type DiffusionParametrageProgTrv à partir du ProgTravailDomaine passé en paramètre.
    /// </summary>
    /// <param name="progTravailDomaine">Le ProgTravailDomaine source de l'objet.</param>
    /// <returns>Un nouvel objet DiffusionParametrageProgTrv.</returns>
    public static DiffusionParametrageProgTrv ConstruireDiffusionParametrageProgTrv(ProgTravailDomaine progTravailDomaine)
    {
      return new DiffusionParametrageProgTrv
             {
               Code = progTravailDomaine.Infos.Code,
               DateDerniereMAJ = DiffusionParametrageRules.ObtientDerniereDateMAJProgTrv(progTravailDomaine),
               DomaineId = progTravailDomaine.ProgTravailDomaineId,
               EstActif = progTravailDomaine.EstActifSurDomaine,
               PerimetreId = progTravailDomaine.Infos.PerimetreId,
               Id = progTravailDomaine.ProgTravailId,
               Libelle = progTravailDomaine.Infos.Libelle
             };
    }

    /// <summary>
    /// Permet de contrôler si les intervalles de comptes des cycles ne contiennent pas de chevauchement.
    /// </summary>
    /// <param name="listeBranche">Liste des branches fonctionnelles.</param>
    /// <returns>Business Result avec le résultat et les communications associées.</returns>
    public static BusinessResult ControlerChevauchementComptesCyclesActifs(List<ProgTrvBranche> listeBranche)
    {
      var result = new BusinessResult();

      // Only active cycles with a regulatory visa type take part. A missing visa type counts as
      // the default value.
      var listeCycles = listeBranche
        .Where(x => x.CaracteristiquesBranche.Proprietes.EstActif && x.TypeBranche == ProgTrvBrancheType.Cycle && x.CaracteristiquesBranche.TypeVisa.GetValueOrDefault() == TypeVisa.Visa2).ToList();

      var listeIntervalles = new List<ProgTrvBrancheIntervCpt>();

      // On commence par revenser dans une seule liste tous les intervalles de comptes appartenant aux différents cycles
      foreach (var cycle in listeCycles)
      {
        listeIntervalles.AddRange(cycle.CaracteristiquesBranche.IntervalleCompte.Where(x => !x.EstCptOrphelin).
                                                                            ToList());
      }

      // Pour chaque intervalle de la liste, on va chercher les chevauchements potentiels avec les autres intervalles
      for (int i = 0; i < listeIntervalles.Count; i++)
      {
        // Each range is compared with every other remaining range. Ranges of the same cycle are
        // included, so overlaps inside one cycle are reported too.
        var listeIntervallesTries = listeIntervalles
                                     .Where(x => !Equals(x.Id, listeIntervalles[i].Id)
                                                 && !x.EstCptOrphelin)
                                     .OrderBy(x => x.CptDebut)
                                     .ToList();
        List<ProgTrvBrancheIntervCpt> listeTemporaireIntervIntersection = DeterminerIntersectionCompte(listeIntervalles[i], listeIntervallesTries, true, false);

        string NomCycleCourant = string.Empty;
        string nomCycleIntersection = string.Empty;

        // S'il existe des intervalles chevauchés, on affiche les messages d'erreur correspondant.
        if (listeTemporaireIntervIntersection.Count > 0)
        {
          // First throws if the range's BrancheId is not one of the cycles listed, since
          // DeterminerIntersectionCompte keeps the intersected range's branch id when
          // DoitAffecterIdIntervalle is false.
          var cycleCourant = listeCycles.First(x => Equals(x.Id, listeIntervalles[i].BrancheId));
          NomCycleCourant = cycleCourant.CaracteristiquesBranche.Code + "-" + cycleCourant.CaracteristiquesBranche.Libelle;
        }

        foreach (var intervalleIntersection in listeTemporaireIntervIntersection)
        {
          var cycleIntersection = listeCycles.First(x => Equals(x.Id, intervalleIntersection.BrancheId));
          nomCycleIntersection = cycleIntersection.CaracteristiquesBranche.Code + "-" + cycleIntersection.CaracteristiquesBranche.Libelle;

          result.AddError(BusinessErrorKindsCompta.Revisions.ErreurChevauchementCycle, BusinessErrorResCompta.Revisions.ErreurChevauchementCycle, listeIntervalles[i].CptDebut, listeIntervalles[i].CptFin, NomCycleCourant, intervalleIntersection.CptDebut, intervalleIntersection.CptFin, nomCycleIntersection);
        }

        // The checked range is removed and the index is stepped back, so the loop always takes
        // position 0 next. Each pair of ranges is therefore reported once. Example: ranges A, B, C
        // are checked as A against B and C, then B against C.
        listeIntervalles.RemoveAt(i);
        i--;
      }

      return result;
    }

    /// <summary>
    /// Permet de contrôler si les intervalles de comptes des chapitres ne contiennent pas de chevauchement.
    /// </summary>
    /// <param name="listeBranche">Liste des branches fonctionnelles.</param>
    /// <returns>Business Result avec le résultat et les communications associées.</returns>
    public static BusinessResult ControlerChevauchementComptesChapitresActifs(List<ProgTrvBranche> listeBranche)
    {
      var result = new BusinessResult();

      // on récupère la liste de tous les cycles de la liste de branches du programme de travail.
      var listeCycles = listeBranche.Where(x => x.CaracteristiquesBranche.Proprietes.EstActif && x.TypeBranche == ProgTrvBrancheType.Cycle).ToList();

      // Pour chaque cycle, on va chercher s'il existe des chevauchements entre les chapitres appartenant à un même cycle
      foreach (var cycle in listeCycles)
      {
        // Overlaps are checked only between active chapters of the same active cycle. Chapters of
        // different cycles never conflict.
        var listeChapitres = listeBranche.Where(x => x.CaracteristiquesBranche.Proprietes.EstActif && x.TypeBranche == ProgTrvBrancheType.Chapitre && GuidHelper.IsEqual(x.IdFonctionnelParent, cycle.IdFonctionnel)).ToList();

        var listeIntervalles = new List<ProgTrvBrancheIntervCpt>();

        // On commence par revenser dans une seule liste tous les intervalles de comptes appartenant aux chapitres dont on connait le cycle parent.
        foreach (var chapitre in listeChapitres)
        {
          listeIntervalles.AddRange(chapitre.CaracteristiquesBranche.IntervalleCompte.Where(x => !x.EstCptOrphelin).ToList());
        }

        // Pour chaque intervalle de la liste, on va chercher les chevauchements potentiels avec les autres intervalles
        for (int i = 0; i < listeIntervalles.Count; i++)
        {
          var listeIntervallesTries = listeIntervalles
                                       .Where(x => !Equals(x.Id, listeIntervalles[i].Id) && !x.EstCptOrphelin)
                                       .OrderBy(x => x.CptDebut)
                                       .ToList();
          var listeTemporaireIntervIntersection = DeterminerIntersectionCompte(listeIntervalles[i], listeIntervallesTries, true, false);

          string nomChapitreCourant = string.Empty;
          string nomChapitreIntersection = string.Empty;
          string nomCycle = string.Empty;

          // S'il existe des intervalles chevauchés, on affiche les messages d'erreur correspondant.
          if (listeTemporaireIntervIntersection.Count > 0)
          {
            nomCycle = cycle.CaracteristiquesBranche.Code + "-" + cycle.CaracteristiquesBranche.Libelle;
            var chapitreCourant = listeChapitres.First(x => Equals(x.Id, listeIntervalles[i].BrancheId));
            nomChapitreCourant = chapitreCourant.CaracteristiquesBranche.Code + "-" + chapitreCourant.CaracteristiquesBranche.Libelle;
          }

          foreach (var intervalleIntersection in listeTemporaireIntervIntersection)
          {
            var chapitreIntersection = listeChapitres.First(x => Equals(x.Id, intervalleIntersection.BrancheId));
            nomChapitreIntersection = chapitreIntersection.CaracteristiquesBranche.Code + "-" + chapitreIntersection.CaracteristiquesBranche.Libelle;

            result.AddError(BusinessErrorKindsCompta.Revisions.ErreurChevauchementChapitre, BusinessErrorResCompta.Revisions.ErreurChevauchementChapitre, nomCycle, listeIntervalles[i].CptDebut, listeIntervalles[i].CptFin, nomChapitreCourant, intervalleIntersection.CptDebut, intervalleIntersection.CptFin, nomChapitreIntersection);
          }

          // Same once-per-pair removal as in the cycle check.
          listeIntervalles.RemoveAt(i);
          i--;
        }
      }

      return result;
    }

    /// <summary>
    /// Controler que la version, peut passée en présentation.
    /// </summary>
    /// <param name="listeBranche">La liste de branches de la version.</param>
    /// <returns>Le résultat des controles.</returns>
    public static BusinessResult<List<ProgTrvBranche>> ControlerVersion(List<ProgTrvBranche> listeBranche)
    {
      // The wait status is switched off in finally, so it ends even when a check throws.
      Wait.EnableWaitStatus();
      try
      {
        // ControlerTousComptesAssocies runs first because it regenerates orphan ranges. The later
        // checks then see the updated ranges.
        var result = ControlerTousComptesAssocies(listeBranche);
        result.Merge(ControlerChevauchementComptesCyclesActifs(listeBranche));
        result.Merge(ControlerChevauchementComptesChapitresActifs(listeBranche));
        result.Merge(ControlerSousBrancheVise(listeBranche));
        result.Merge(ControlerCtrlCoherenceVisaAuto(listeBranche));
        result.Merge(ControlerComptesPresentsSurParent(listeBranche));
        return result;
      }
      finally
      {
        Wait.DisableWaitStatus();
      }
    }

    /// <summary>
    /// Controler que tous les comptes soient associées.
    /// </summary>
    /// <param name="listeBranche">La liste de branches de la version.</param>
    /// <returns>Le résultat des controles.</returns>
    public static BusinessResult<List<ProgTrvBranche>> ControlerTousComptesAssocies(List<ProgTrvBranche> listeBranche)
    {
      var returnValue = new BusinessResult<List<ProgTrvBranche>>();
      var branchesActives = listeBranche.FindAll(x => x.CaracteristiquesBranche.Proprietes.EstActif);

      foreach (var branche in listeBranche)
      {
        // All previously computed orphan ranges are removed from every branch before being
        // recalculated. The caller's branches are changed in place.
        branche.CaracteristiquesBranche.IntervalleCompte.RemoveAll(x => x.EstCptOrphelin);
      }

      var cyclePrendOrphelins = branchesActives.FirstOrDefault(x => x.CaracteristiquesBranche.Proprietes.EstActifPrendreCptOrhpelin && x.TypeBranche == ProgTrvBrancheType.Cycle);
      List<ProgTrvBrancheIntervCpt> listeCptOrphelin;

      // Without a cycle taking the orphans, any uncovered account is an error. Otherwise the
      // orphans are attached to that cycle.
      if (cyclePrendOrphelins == null)
      {
        if (branchesActives.Count != 0)
        {
          // First throws when there are active branches but no active cycle among them.
          var racine = branchesActives.First(x => x.TypeBranche == ProgTrvBrancheType.Cycle);
          listeCptOrphelin = CalculerListeCompteOrphelin(branchesActives, racine);
        }
        else
        {
          // cas ou il n'y a pas de branche dans la version, on affecte les comptes min et max à la liste de comptes orphelins
          listeCptOrphelin = new List<ProgTrvBrancheIntervCpt>
                             {
                               new ProgTrvBrancheIntervCpt
                               {
                                 CptDebut = CompteDebutMin,
                                 CptFin = CompteFinMax,
                               }
                             };
        }

        if (listeCptOrphelin.Count > 0)
        {
          var result = new StringBuilder();
          foreach (var compte in listeCptOrphelin)
          {
            result.Append(compte.CptDebut);
            result.Append("-");
            result.Append(compte.CptFin);
            result.Append(", ");
          }

          // Removes the trailing ", ". Example: "100000-199999, 300000-899999".
          result.Remove(result.Length - 2, 2);

          returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurCycleOrphelinNonRepris, BusinessErrorResCompta.Revisions.ErreurCycleOrphelinNonRepris, result.ToString());
        }
      }
      else
      {
        listeCptOrphelin = CalculerListeCompteOrphelin(branchesActives, cyclePrendOrphelins);
        cyclePrendOrphelins.CaracteristiquesBranche.IntervalleCompte.AddRange(listeCptOrphelin);
      }

      foreach (var chapitrePrendOrphelins in branchesActives.FindAll(x => x.CaracteristiquesBranche.Proprietes.EstActifPrendreCptOrhpelin && x.TypeBranche == ProgTrvBrancheType.Chapitre))
      {
        // Each chapter taking orphans receives the part of its cycle that no sibling chapter
        // covers.
        chapitrePrendOrphelins.CaracteristiquesBranche.IntervalleCompte.AddRange(CalculerListeCompteOrphelin(branchesActives, chapitrePrendOrphelins));
      }

      returnValue.Value = listeBranche;
      return returnValue;
    }

    /// <summary>
    /// Controler les sous branches viser.
    /// </summary>
    /// <param name="listeBranche">La liste de branches de la version.</param>
    /// <returns>Le résultat des controles.</returns>
    public static BusinessResult<List<ProgTrvBranche>> ControlerSousBrancheVise(List<ProgTrvBranche> listeBranche)
    {
      var result = new BusinessResult<List<ProgTrvBranche>>();

      var listeBranchesControleBloquant = listeBranche.Where(x => x.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence && x.CaracteristiquesBranche.Proprietes.EstActifCtrlBloquant).ToList();

      foreach (var branchesControleBloquant in listeBranchesControleBloquant)
      {
        result.Merge(ControlerParentSousBrancheVise(branchesControleBloquant, listeBranche, branchesControleBloquant.CaracteristiquesBranche.Code));
      }

      return result;
    }

    /// <summary>
    /// Controler les sous branches viser.
    /// </summary>
    /// <param name="brancheCourante">La branche courante qui peut être parent.</param>
    /// <param name="listeBranche">La liste des branches du programme de travail.</param>
    /// <param name="codeCtrlCoherence">Le code du ctrl de cohérence.</param>
    /// <returns>Le résultat des controles.</returns>
    private static BusinessResult ControlerParentSousBrancheVise(ProgTrvBranche brancheCourante, List<ProgTrvBranche> listeBranche, string codeCtrlCoherence)
    {
      var br = new BusinessResult();
      if (!GuidHelper.IsNullOrEmpty(brancheCourante.IdFonctionnelParent))
      {
        // The parent must be in the list, or First throws. Recursion climbs to the root, so every
        // ancestor is checked.
        var brancheParent = listeBranche.First(x => GuidHelper.IsEqual(x.IdFonctionnel, brancheCourante.IdFonctionnelParent));

        // Each ancestor with an automatic visa condition must require visas on its sub-branches,
        // because a blocking control depends on them.
        if (brancheParent.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto &&
            !brancheParent.CaracteristiquesBranche.ConditionVisaAutomatique.EstActifSousBrancheVises)
        {
          if (brancheParent.TypeBranche == ProgTrvBrancheType.Cycle)
          {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Erreurs.CycleSousBrancheViseObligatoire", codeCtrlCoherence, brancheParent.CaracteristiquesBranche.Code);
          }
          else if (brancheParent.TypeBranche == ProgTrvBrancheType.Chapitre)
          {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Erreurs.ChapitreSousBrancheViseObligatoire", codeCtrlCoherence, brancheParent.CaracteristiquesBranche.Code);
          }
          else if (brancheParent.TypeBranche == ProgTrvBrancheType.Individuel)
          {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Erreurs.QuestionSousBrancheViseObligatoire", codeCtrlCoherence, brancheParent.CaracteristiquesBranche.Code);
          }
        }

        br.Merge(ControlerParentSousBrancheVise(brancheParent, listeBranche, codeCtrlCoherence));
      }

      return br;
    }

    /// <summary>
    /// Controler les sous branches viser.
    /// </summary>
    /// <param name="listeBranche">La liste de branches de la version.</param>
    /// <returns>Le résultat des controles.</returns>
    public static BusinessResult ControlerCtrlCoherenceVisaAuto(List<ProgTrvBranche> listeBranche)
    {
      var result = new BusinessResult();

      // A coherence control requires the automatic visa condition. Each branch missing it is
      // reported separately.
      var listeBranchesControleCoherence = listeBranche.Where(x => x.CaracteristiquesBranche.Proprietes.EstActifCtrlCoherence && !x.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto).ToList();

      foreach (var branchesControleCoherence in listeBranchesControleCoherence)
      {
        result.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Erreurs.CtrlCoherenceVisaAutoObligatoire", branchesControleCoherence.CaracteristiquesBranche.Code);
      }

      return result;
    }

    /// <summary>
    /// Controler les comptes pour les filles d'un parent.
    /// </summary>
    /// <param name="listeBranche">La liste de branches de la version.</param>
    /// <returns>Le résultat des controles.</returns>
    public static BusinessResult ControlerComptesPresentsSurParent(List<ProgTrvBranche> listeBranche)
    {
      var result = new BusinessResult();

      foreach (var branche in listeBranche.Where(x => x.TypeBranche != ProgTrvBrancheType.Cycle))
      {
        var brancheCycleParent = DonnerCycleParent(listeBranche, branche);

        foreach (var intervalle in branche.CaracteristiquesBranche.IntervalleCompte)
        {
          // Each non-cycle range must be inside its cycle's ranges, and each gap is reported. A
          // branch with no cycle ancestor makes brancheCycleParent null and throws.
          var listeComptesNonPresents = DonnerListeIntervCptNonPresent(brancheCycleParent.CaracteristiquesBranche.IntervalleCompte.OrderBy(x => x.CptDebut).Where(y => !y.EstCptOrphelin).ToList(), branche, intervalle.CptDebut, intervalle.CptFin);
          foreach (var intervelleNonPresent in listeComptesNonPresents)
          {
            result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Erreurs.CtrlComptesPresentsSurParent", intervelleNonPresent.CptDebut, intervelleNonPresent.CptFin, branche.CaracteristiquesBranche.Code, brancheCycleParent.CaracteristiquesBranche.Code);
          }
        }
      }

      return result;
    }

    /// <summary>
    /// Donne la liste des intervalles de compte qui ne sont pas present dans la liste d'intervalles de compte donnée.
    /// </summary>
    /// <param name="listeIntervalleCpt">La liste des intervalles de compte.</param>
    /// <param name="brancheSelectionnee">La branche fonctionnelle concernée.</param>
    /// <param name="cptDebutMin">Le compte de début minimal.</param>
    /// <param name="cptFinMax">Le compte de fin maximum.</param>
    /// <returns>Retourne la liste des intervalles de compte.</returns>
    public static List<ProgTrvBrancheIntervCpt> DonnerListeIntervCptNonPresent(List<ProgTrvBrancheIntervCpt> listeIntervalleCpt, ProgTrvBranche brancheSelectionnee, string cptDebutMin, string cptFinMax)
    {
      var listeResult = new List<ProgTrvBrancheIntervCpt>();
      // An empty coverage list means the whole requested span is missing.
      if (listeIntervalleCpt == null || listeIntervalleCpt.Count == 0)
      {
        listeResult.Add(new ProgTrvBrancheIntervCpt { BrancheId = brancheSelectionnee.Id, BrancheProgTrvVersionId = brancheSelectionnee.ProgTrvVersionId, CaracteristiqueOrigineId = brancheSelectionnee.CaracteristiquesBranche.OrigineCaractBranche, CptDebut = cptDebutMin, CptFin = cptFinMax, DomaineId = brancheSelectionnee.DomaineId, EstCptOrphelin = true, Id = Guid.NewGuid() });
      }
      else
      {
        // Ranges are sorted by start, then end, as DetermineIntervallesOrphelins requires.
        DetermineIntervallesOrphelins(listeIntervalleCpt.Select(interv => interv).OrderBy(b => b.CptDebut).ThenBy(b => b.CptFin), listeResult, brancheSelectionnee, cptDebutMin, cptFinMax);
      }

      return listeResult;
    }

    /// <summary>
    /// Donne la branche cycle parent d'une branche.
    /// </summary>
    /// <param name="listeBranche">La liste des branches fonctionnelles.</param>
    /// <param name="branche">La branche fonctionnelle.</param>
    /// <returns>Retourne la branche cycle parente.</returns>
    private static ProgTrvBranche DonnerCycleParent(List<ProgTrvBranche> listeBranche, ProgTrvBranche branche)
    {
      // Climbs one parent at a time until a cycle is found. Without a cycle ancestor the result is
      // null.
      var brancheParent = listeBranche.FirstOrDefault(x => GuidHelper.IsEqual(x.IdFonctionnel, branche.IdFonctionnelParent));
      if (brancheParent != null)
      {
        if (brancheParent.TypeBranche == ProgTrvBrancheType.Cycle)
        {
          return brancheParent;
        }

        return DonnerCycleParent(listeBranche, brancheParent);
      }

      return null;
    }

    /// <summary>
    ///  Fonction permettant de déterminer si l'on peut gerer les conditions de visibilité.
    /// </summary>
    /// <param name="typeBranche">Le type de branche fonctionnelle.</param>
    /// <returns>Retourne vrai ou faux.</returns>
    public static bool PeutGererConditionsVisibilite(ProgTrvBrancheType typeBranche)
    {
      if (typeBranche == ProgTrvBrancheType.Chapitre || typeBranche == ProgTrvBrancheType.Cycle || typeBranche == ProgTrvBrancheType.Question || typeBranche == ProgTrvBrancheType.Individuel)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Permet de récuperer le libellé du bloc avec les conditions de visa auto ou la condition de controle bloquant.
    /// </summary>
    /// <param name="estControleBloquant">Indique si le libellé doit etre affiché dans le context d'un contrôle bloquant.</param>
    /// <returns>Retourne le libellé à afficher.</returns>
    public static string DonnerLibelleBlocVisaAuto(bool estControleBloquant)
    {
      if (estControleBloquant)
      {
        return "ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.ExpressionAVerifier";
      }

      return "ComptaGenerale.Administrations.Revisions.ParamBrancheProgTravailForm.ConditionVisaAutomatique";
    }

    /// <summary>
    /// Méthode permettant de savoir si le bloc permettant de gerer les propriétés liées au controle est visible ou non.
    /// </summary>
    /// <param name="typeBranche">Le type de branche fonctionnelle.</param>
    /// <returns>Retourne vrai ou faux.</returns>
    public static bool EstVisibleBlocControle(ProgTrvBrancheType typeBranche)
    {
      if (typeBranche == ProgTrvBrancheType.Individuel || typeBranche == ProgTrvBrancheType.Question)
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// Méthode permettant de savoir si le bloc permettant de gerer les propriétés liées au visa manuel est visible ou non.
    /// </summary>
    /// <param name="estActifCtrlCoherence">Le ctrl de cohérence est-il actif.</param>
    /// <param name="estActifCtrlBloquant">Le ctrl bloquant est-il actif.</param>
    /// <returns>Retourne vrai ou faux.</returns>
    public static bool EstVisibleBlocVisaManuel(bool estActifCtrlCoherence, bool estActifCtrlBloquant)
    {
      // The manual visa block is hidden only when a coherence control is also blocking.
      if (estActifCtrlCoherence && estActifCtrlBloquant)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Contrôle que les conditions de visa automatique et manuel actives sont renseignées.
    /// </summary>
    /// <param name="branche">La branche fonctionnelle à contrôler.</param>
    /// <returns>Le résultat du contrôle.</returns>
    public static BusinessResult ControlerSaisieCondition(ProgTrvBranche branche)
    {
      var returnValue = new BusinessResult();

      // An active condition, automatic or manual, must require either checked accounts, checked
      // sub-branches or a non-empty assistant condition. A formula alone doesn't count.
      if ((branche.CaracteristiquesBranche.Proprietes.EstActifCondiVisaAuto && !branche.CaracteristiquesBranche.ConditionVisaAutomatique.EstActifCptVises && !branche.CaracteristiquesBranche.ConditionVisaAutomatique.EstActifSousBrancheVises && (!branche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.PossedeAssistant || (branche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.AssistantCondition == null || branche.CaracteristiquesBranche.ConditionVisaAutomatique.Condition.AssistantCondition.IsEmpty()))) || (branche.CaracteristiquesBranche.Proprietes.EstActifCondiVisaManuel && !branche.CaracteristiquesBranche.ConditionVisaManuel.EstActifCptVises && !branche.CaracteristiquesBranche.ConditionVisaManuel.EstActifSousBrancheVises && (!branche.CaracteristiquesBranche.ConditionVisaManuel.Condition.PossedeAssistant || (branche.CaracteristiquesBranche.ConditionVisaManuel.Condition.AssistantCondition == null || branche.CaracteristiquesBranche.ConditionVisaManuel.Condition.AssistantCondition.IsEmpty()))))
      {
        returnValue.AddError(BusinessErrorKindsCompta.Revisions.ErreurConditionVisa, BusinessErrorResCompta.Revisions.ErreurConditionVisa);
      }

      return returnValue;
    }
  }
}
