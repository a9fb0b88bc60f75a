using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Data;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.Import
{
  /// <summary>
  /// Moteur d'import des relevés bancaires d'un fichier dans un dossier : lecture du fichier avec l'interpréteur
  /// de son format, rattachement de chaque relevé au compte bancaire et au compte comptable du dossier,
  /// et rapport de traitement de l'import.
  /// </summary>
  public class MoteurImportReleveBancaire
  {
    #region Constructeurs

    /// <summary>
    /// Initialise un moteur dont le rapport n'a pas d'identifiant fonctionnel.
    /// </summary>
    public MoteurImportReleveBancaire()
      : this((Guid?)null)
    {
    }

    /// <summary>
    /// Initialise un moteur dont le rapport est rangé sous l'identifiant fonctionnel donné.
    /// </summary>
    /// <param name="idFonctionnel">Identifiant fonctionnel du rapport de traitement.</param>
    public MoteurImportReleveBancaire(Guid idFonctionnel)
      : this((Guid?)idFonctionnel)
    {
    }

    /// <summary>
    /// Initialise un moteur dont le rapport reçoit, si demandé, un identifiant fonctionnel propre.
    /// </summary>
    /// <param name="genererIdFonctionnel">Vrai pour donner au rapport un nouvel identifiant fonctionnel.</param>
    public MoteurImportReleveBancaire(bool genererIdFonctionnel)
      : this(genererIdFonctionnel ? Guid.NewGuid() : (Guid?)null)
    {
    }

    private MoteurImportReleveBancaire(Guid? idFonctionnel)
    {
      // Le rapport existe dès la construction : l'appelant le consulte et l'enregistre même quand l'import échoue.
      Rapport = RapportTraitementHelper.Creer(
        ClientContext.Current.DomainId,
        null,
        ClientContext.Current.AuthenticatedUser?.Login,
        string.Empty,
        Environment.MachineName,
        EnumTreatmentType.ImportReleveBancaire,
        idFonctionnel);
    }

    #endregion Constructeurs

    #region Propriétés

    /// <summary>
    /// Rapport de traitement de l'import.
    /// </summary>
    public TreatmentReport Rapport { get; private set; }

    #endregion Propriétés

    #region Méthodes publiques

    /// <summary>
    /// Importe les relevés bancaires d'un fichier dans le dossier.
    /// </summary>
    /// <param name="flux">Le flux du fichier.</param>
    /// <param name="fournisseur">Le fournisseur des données du dossier.</param>
    /// <param name="typeFormat">Le format du fichier.</param>
    /// <param name="dossierId">L'identifiant du dossier.</param>
    /// <param name="nomFichier">Le nom du fichier importé.</param>
    /// <param name="prefixerParDate">Vrai pour préfixer le titre du rapport par la date de l'import, faux pour garder le nom du fichier.</param>
    /// <param name="moduleAppelant">Le module qui lance l'import.</param>
    /// <param name="parametresTrace">Les paramètres de suivi de l'import, complétés du nombre d'opérations lues.</param>
    /// <returns>Les relevés à enregistrer.</returns>
    public BusinessResult<List<ReleveBancaire>> ImporterReleveBancaire(
      StreamReader flux,
      FournisseurImportReleveBancaire fournisseur,
      TypeFormatReleveBancaire typeFormat,
      Guid dossierId,
      string nomFichier,
      bool prefixerParDate = false,
      ModuleAppelant moduleAppelant = ModuleAppelant.ReleveBancaire,
      TraceEventParameters parametresTrace = null)
    {
      BusinessResult<List<ReleveBancaire>> result = new BusinessResult<List<ReleveBancaire>> { Value = new List<ReleveBancaire>() };

      Rapport.Title = prefixerParDate
        ? DateTime.Now.ToString("yyyyMMdd-HHmmss", CultureInfo.InvariantCulture) + " " + nomFichier
        : nomFichier;

      BusinessResult<string> codeDossierResult = fournisseur.DonnerCodeDossier(dossierId);
      result.Merge(codeDossierResult);
      Rapport.Grouping = codeDossierResult.Value;

      InterpreteurFormatReleveBancaireBase interpreteur = null;
      try
      {
        interpreteur = InterpreteurReleveBancaireFactory.DonnerInterpreteur(typeFormat);
      }
      catch (NotSupportedException)
      {
        // Un format sans interpréteur (ou aucun format reconnu) ne peut pas être lu.
        result.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, BusinessErrorResCompta.ImportReleveBancaire.FichierFormatIncorrect);
      }

      if (interpreteur != null && result.IsSuccess)
      {
        // L'interprétation est différée : la liste est matérialisée avant de lire les erreurs de l'interpréteur.
        List<IReleveBancaire> relevesLus = interpreteur.InterpreterFichier(flux).ToList();
        result.Merge(interpreteur.BrInterpreteur);

        if (result.IsSuccess)
        {
          foreach (IReleveBancaire releveLu in relevesLus)
          {
            BusinessResult<ReleveBancaire> releveResult = TransformerReleve(releveLu, fournisseur, typeFormat, dossierId, moduleAppelant);
            result.Merge(releveResult);
            if (releveResult.Value != null)
            {
              result.Value.Add(releveResult.Value);
            }
          }

          if (result.IsSuccess && interpreteur.DoitEffectuerNettoyageListeOperations)
          {
            result.Merge(RetirerOperationsDejaValidees(result.Value, fournisseur));
          }
        }
      }

      int nombreOperations = result.Value.Sum(releve => releve.ListeOperation.Count);
      if (parametresTrace != null)
      {
        parametresTrace.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.NbOperation"), nombreOperations.ToString(CultureInfo.InvariantCulture));
      }

      RapportTraitementHelper.AjouterErreur(Rapport, result);
      RapportTraitementHelper.TerminerRapport(Rapport, result);

      return result;
    }

    #endregion Méthodes publiques

    #region Méthodes privées

    /// <summary>
    /// Transforme un relevé lu dans le fichier en relevé du dossier, rattaché à son compte bancaire et à son compte comptable.
    /// </summary>
    private static BusinessResult<ReleveBancaire> TransformerReleve(IReleveBancaire releveLu, FournisseurImportReleveBancaire fournisseur, TypeFormatReleveBancaire typeFormat, Guid dossierId, ModuleAppelant moduleAppelant)
    {
      BusinessResult<ReleveBancaire> result = new BusinessResult<ReleveBancaire>();

      BusinessResult<Guid> compteBancaireResult = fournisseur.VerifierCompteBancaireExiste(releveLu, dossierId);
      result.Merge(compteBancaireResult);
      if (!result.IsSuccess)
      {
        return result;
      }
      if (compteBancaireResult.Value.IsNullOrEmpty())
      {
        result.AddError(BusinessErrorKindsCompta.Ecriture.CompteNonTrouve, BusinessErrorResCompta.ImportReleveBancaire.CompteNonTrouve, releveLu.NumeroCompte);
        return result;
      }

      ReleveBancaire releve = ImportReleveBancaireTransformation.TransformerInterfaceEnReleveBancaire(releveLu);
      releve.DossierId = dossierId;
      releve.CompteBancaireId = compteBancaireResult.Value;
      releve.FormatReleveBancaire = typeFormat;
      releve.ProvenanceReleveBancaire = DonnerProvenance(typeFormat);
      releve.ListeOperation = new List<OperationReleveBancaire>();

      // Le compte comptable est celui que le compte bancaire désigne sur l'exercice de la date du nouveau solde
      // (à défaut, de la première opération).
      DateTime? dateReleve = releveLu.DateNouveauSolde ?? releveLu.ListeOperationReleveBancaire?.Select(operation => (DateTime?)operation.DateOperation).FirstOrDefault();
      if (dateReleve.HasValue)
      {
        BusinessResult<Guid> exerciceResult = fournisseur.DonnerExerciceId(dossierId, dateReleve.Value);
        result.Merge(exerciceResult);
        if (exerciceResult.IsSuccess && exerciceResult.Value.IsNullOrEmpty())
        {
          result.AddError(BusinessErrorKindsCompta.Ecriture.ImportFichierIncorrect, BusinessErrorResCompta.ImportReleveBancaire.OperationExerciceInexistant, dateReleve.Value.ToShortDateString());
        }
        else if (exerciceResult.IsSuccess)
        {
          BusinessResult<ComptePourCompteBancaire> compteResult = fournisseur.ChargerCompteParCompteBancaire(releve.CompteBancaireId.Value, dossierId, exerciceResult.Value);
          result.Merge(compteResult);
          if (compteResult.IsSuccess && compteResult.Value == null)
          {
            result.AddError(BusinessErrorKindsCompta.Ecriture.AucunCompteComptableAssocie, BusinessErrorResCompta.ImportReleveBancaire.CompteBancaireNonLie, releveLu.NumeroCompte);
          }
          else if (compteResult.IsSuccess)
          {
            releve.CompteId = compteResult.Value.Id;
          }
        }
      }

      if (releveLu.ListeOperationReleveBancaire != null)
      {
        int ordre = 1;
        foreach (IOperationReleveBancaire operationLue in releveLu.ListeOperationReleveBancaire)
        {
          BusinessResult<OperationReleveBancaire> operationResult = ImportReleveBancaireTransformation.TransformerInterfaceEnOperationReleveBancaire(operationLue, operationLue.ListeLibelle ?? Enumerable.Empty<ILibelleReleveBancaire>(), fournisseur, dossierId, moduleAppelant);
          result.Merge(operationResult);
          if (operationResult.Value != null)
          {
            operationResult.Value.ReleveBancaireId = releve.Id;
            operationResult.Value.Ordre = ordre++;
            releve.ListeOperation.Add(operationResult.Value);
          }
        }
      }

      result.Value = releve;
      return result;
    }

    /// <summary>
    /// Retire des relevés les opérations déjà importées et validées dans le dossier (même identifiant).
    /// </summary>
    private static BusinessResult RetirerOperationsDejaValidees(List<ReleveBancaire> releves, FournisseurImportReleveBancaire fournisseur)
    {
      BusinessResult result = new BusinessResult();
      BusinessResult<Dictionary<string, Guid>> doublonsResult = fournisseur.LireListeIdentifiantOperationsDoublonsValidees(releves);
      result.Merge(doublonsResult);
      if (doublonsResult.IsSuccess && doublonsResult.Value != null && doublonsResult.Value.Count > 0)
      {
        foreach (ReleveBancaire releve in releves)
        {
          releve.ListeOperation.RemoveAll(operation => !string.IsNullOrEmpty(operation.Identifiant) && doublonsResult.Value.ContainsKey(operation.Identifiant));
        }
      }
      return result;
    }

    /// <summary>
    /// Donne la provenance d'un relevé d'après le format de son fichier.
    /// </summary>
    private static ProvenanceReleveBancaire DonnerProvenance(TypeFormatReleveBancaire typeFormat)
    {
      switch (typeFormat)
      {
        case TypeFormatReleveBancaire.Cfonb:
          return ProvenanceReleveBancaire.Cfonb;
        case TypeFormatReleveBancaire.Ofx:
          return ProvenanceReleveBancaire.Ofx;
        case TypeFormatReleveBancaire.DeprecatedBan:
          return ProvenanceReleveBancaire.Banque;
        default:
          return ProvenanceReleveBancaire.AucuneProvenance;
      }
    }

    #endregion Méthodes privées
  }
}
