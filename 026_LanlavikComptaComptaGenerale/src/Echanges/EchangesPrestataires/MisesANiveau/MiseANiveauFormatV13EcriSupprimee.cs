/*
 * Converts the deleted-entries table of a provider exchange container into deletion instructions.
 * For each row it rebuilds a deleted-entry record and checks that the target period and exercise
 * allow deletion. It then either queues the matching stored entry for deletion or queues a new
 * deleted-entry record when no entry is stored. The exchange periods are loaded first into a field
 * that every row check reads, and the raw table is cleared after all rows are handled. A second,
 * abstract class runs a MettreANiveauConteneur override from its sealed UpdateContainer and
 * publishes the merged result in a notification.
 */
using Lanlavik;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Collections.Generic;
using static Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.EchangesCollaboratifRules;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
  public class MiseANiveauFormatV13EcriSupprimee : MiseANiveauFormatV13CollaboratifEchangePrest
  {
    /// <summary>
    /// Schema descriptor for entries. It supplies only the entity name under which stored entries
    /// are queued with TypeModification.Suppression.
    /// </summary>
    private readonly EchangeEcriture _echangeEcriture;
    /// <summary>
    /// Schema descriptor for the incoming deleted-entry table. It gives the source table name, the
    /// column names read per row and the entity name for new deleted-entry records.
    /// </summary>
    private readonly EchangeEcriSupprimee _echangeEcriSupprimee;
    /// <summary>
    /// Exchange periods loaded by MettreANiveauConteneur. PrecontrolesEstSuppressionPossible reads
    /// them for each row, so they must be set before any row is converted.
    /// </summary>
    private List<Periode> _periodesEchange;

    public MiseANiveauFormatV13EcriSupprimee(IFournisseurDonneesEchangePrest fournisseur,
                                             DefinitionFormatV13EchangePrest definition,
                                             EntrepotDonneesEchangePrest entrepotDonnees)
      : base(fournisseur, definition, entrepotDonnees)
    {
      _echangeEcriture = new EchangeEcriture();
      _echangeEcriSupprimee = new EchangeEcriSupprimee();
    }

    protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
    {
      var resultat = new BusinessResult();

      // Periods are fetched and stored before the row loop. Their lookup result is merged even on
      // failure, so a period error is reported alongside any row errors.
      var brPeriodesEchange = DonnerPeriodesEchangePrest(Fournisseur, Definition);
      resultat.Merge(brPeriodesEchange);
      _periodesEchange = brPeriodesEchange.Value;

      resultat.Merge(ConteneurEcriSupprimeeVersEntiteEcriSupprimee(conteneur));

      // The source table is emptied only after every row has been turned into either a Suppression
      // row on the entry entity or a deleted-entry entity row. Clearing earlier would leave
      // nothing to iterate.
      conteneur.ClearTable(_echangeEcriSupprimee.NomTable);

      return resultat;
    }

    private BusinessResult ConteneurEcriSupprimeeVersEntiteEcriSupprimee(IDataTransferContainer conteneur)
    {
      var resultat = new BusinessResult();

      if (conteneur != null)
      {
        // Each row is handled independently. A failing row merges its errors into the shared
        // result but does not stop the remaining rows.
        foreach (var ligneCourante in conteneur[_echangeEcriSupprimee.NomTable])
        {
          resultat.Merge(LigneEcriSupprimeeVersEntiteEcriSupprimee(conteneur, ligneCourante));
        }

        // The VAT-declaration rejection motive is set to NonDisponible only when no motive was
        // recorded yet, so an earlier, more specific motive is kept.
        if (!resultat.IsSuccess && (EntrepotDonnees.MotifNonIntegrationDeclTVA == TypeMotifRejetDeclarationTVA.Aucun))
        {
          EntrepotDonnees.MotifNonIntegrationDeclTVA = TypeMotifRejetDeclarationTVA.NonDisponible;
        }
      }

      return resultat;
    }

    private BusinessResult LigneEcriSupprimeeVersEntiteEcriSupprimee(IDataTransferContainer conteneur,
                                                                     IDataTransferContainerRow ligneEcriSupprimee)
    {
      var resultat = new BusinessResult();

      // The order number is resolved first because CollaCreation below also needs it to derive the
      // creating collaborator.
      var noOrdre = RechercheEcritureRules.DonnerNoOrdre(ligneEcriSupprimee.Field<int>(_echangeEcriSupprimee.NoOrdre.ColumnName));

      var ecriSupprimeeCourante = new EcritureSupprimee
      {
        DossierId = Definition.DossierId,
        NoOrdre = noOrdre,
        ProvenanceEcriture = RechercheEcritureRules.DonnerProvenanceEcriture(ligneEcriSupprimee.Field<int?>(_echangeEcriSupprimee.ProvenanceEcriId.ColumnName)),
        SiteCreation = RechercheEcritureRules.DonnerSiteCreation(ligneEcriSupprimee.Field<string>(_echangeEcriSupprimee.SiteCreation.ColumnName), Definition),
        CollaCreation = RechercheEcritureRules.DonnerCollaCreation(ligneEcriSupprimee.Field<string>(_echangeEcriSupprimee.CollaCreation.ColumnName),
                                                                   noOrdre,
                                                                   Definition),
        DtCreation = RechercheEcritureRules.DonnerDateCreation(ligneEcriSupprimee.Field<DateTime>(_echangeEcriSupprimee.DtCreation.ColumnName)),
        DtSuppression = ligneEcriSupprimee.Field<DateTime>(_echangeEcriSupprimee.DtSuppression.ColumnName)
      };

      // Rows are skipped without any error when the definition carries no dossier id.
      if (!GuidHelper.IsNullOrEmpty(ecriSupprimeeCourante.DossierId))
      {
        var brTestPossible = PrecontrolesEstSuppressionPossible(ecriSupprimeeCourante.DossierId,
                                                                ecriSupprimeeCourante.ProvenanceEcriture,
                                                                ligneEcriSupprimee.Field<Guid>(_echangeEcriSupprimee.IdFonctionnelPeriode.ColumnName),
                                                                out var idPeriodeTechnique);
        resultat.Merge(brTestPossible);
        // The id-based lookup runs only when the prechecks succeeded and returned true. A period
        // that cannot be found leaves Value at its default false, so that row is dropped.
        if (resultat.IsSuccess && brTestPossible.Value)
        {
          // The technical period id must be set before the lookup, since it is part of the
          // functional key passed to the provider.
          ecriSupprimeeCourante.PeriodeId = idPeriodeTechnique.Value;//Définition de l'idTechnique de la periode cible pour la suppression
          var brEcritureExistanteEnBase = Fournisseur.DonnerEcritureIdDepuisIdFonctionnel(ecriSupprimeeCourante.DossierId,
                                                                                          exerciceId: null,
                                                                                          periodeId: ecriSupprimeeCourante.PeriodeId,
                                                                                          siteCreation: ecriSupprimeeCourante.SiteCreation,
                                                                                          collaCreation: ecriSupprimeeCourante.CollaCreation,
                                                                                          noOrdre: ecriSupprimeeCourante.NoOrdre,
                                                                                          dateCreation: ecriSupprimeeCourante.DtCreation,
                                                                                          provenance: ecriSupprimeeCourante.ProvenanceEcriture);
          resultat.Merge(brEcritureExistanteEnBase);

          // Value is a nullable id. A non-null id means the entry is still stored and is queued
          // for deletion. Any other outcome falls to recording a deleted-entry row instead.
          if (brEcritureExistanteEnBase.IsSuccess && (brEcritureExistanteEnBase.Value != null))
          {
            resultat.Merge(TransformationEcritureExistanteEnBase(conteneur, brEcritureExistanteEnBase.Value.Value));
          }
          else
          {
            resultat.Merge(TransformationEcritureNonExistanteEnBase(conteneur, ecriSupprimeeCourante));
          }
        }
      }

      return resultat;
    }

    /// <summary>
    /// Controle préliminaires pour la suppression d'une écriture
    /// </summary>
    /// <param name="idFonctionnelPeriode">L'id fonctionnel de la période issu des paramètres de l'échange</param>
    /// <param name="idTechniquePeriode">L'id technique de la période cible de la suppression</param>
    /// <returns>Est-ce que l'on peut supprimer l'écriture ?</returns>
    private BusinessResult<bool> PrecontrolesEstSuppressionPossible(Guid dossierId,
                                                                    ProvenanceEcriture provenanceEcriture,
                                                                    Guid idFonctionnelPeriode,
                                                                    out Guid? idTechniquePeriode)
    {
      var resultat = new BusinessResult<bool>();

      // Cleared up front so callers see null whenever the period is not found.
      idTechniquePeriode = null;

      var brPeriodeDepuisIdFonctionnel = Fournisseur.DonnerPeriode(dossierId, idFonctionnelPeriode);
      resultat.Merge(brPeriodeDepuisIdFonctionnel);

      if (brPeriodeDepuisIdFonctionnel.IsSuccess && (brPeriodeDepuisIdFonctionnel.Value != null))
      {
        idTechniquePeriode = brPeriodeDepuisIdFonctionnel.Value.Id;

        // The exercise check uses _periodesEchange, which is why MettreANiveauConteneur must load
        // it first. If this check fails, Value stays false.
        if (resultat.IsSuccess && PeutEnregistrerSurExerciceVise(idTechniquePeriode, Definition, _periodesEchange))
        {
          // Deletion permission depends on the period's exercise, the entry's provenance, the
          // definition's two exercise ids and the two opening-entry reversal flags.
          resultat.Value = ControleurEcritureRules.EstSuppressionEcriturePossible(brPeriodeDepuisIdFonctionnel.Value.ExerciceId,
                                                                                                   provenanceEcriture, Definition.Exercice1Id,
                                                                                                   Definition.Exercice2Id,
                                                                                                   Definition.EstRecuperationEcriANouveauExtournesExo1Coche,
                                                                                                   Definition.EstRecuperationEcriANouveauExtournesExo2Coche);
        }
      }

      return resultat;
    }

    /// <summary>
    /// Remplissage du conteneur avec l'écriture courante de base
    /// </summary>
    /// <param name="conteneur">Conteneur de destination</param>
    /// <param name="ecritureExistanteId">L'écriture en base à supprimer</param>
    private BusinessResult TransformationEcritureExistanteEnBase(IDataTransferContainer conteneur,
                                                                 Guid ecritureExistanteId)
    {
      // The entry is loaded at key level with all its movements. That full object is what gets
      // queued for deletion.
      var brLigneEcritureBase = Fournisseur.ChargerEcriture(Definition.DossierId, ecritureExistanteId, NiveauContenuEcriture.Cle, NiveauContenuMouvement.All);

      if (brLigneEcritureBase.IsSuccess && (brLigneEcritureBase.Value != null))
      {
        // Two gates must pass in order: the overridable precheck, then the entry controller's
        // authorization. Both results are merged into the load result, and that result is what the
        // method returns.
        var brControle = ControlePrealableSuppression(brLigneEcritureBase.Value);
        brLigneEcritureBase.Merge(brControle);
        if (brLigneEcritureBase.IsSuccess && brControle.Value)
        {
          var brControleurEcriture = ControleurEcritureRules.EstSuppressionAutorisee(Definition, Fournisseur, brLigneEcritureBase.Value);
          brLigneEcritureBase.Merge(brControleurEcriture);

          if (brControleurEcriture.IsSuccess && brControleurEcriture.Value)
          {
            // The row holds the loaded entry and the modification type. No row is added if either
            // gate refuses or errors.
            conteneur.AddRow(_echangeEcriture.NomEntite, new object[] { brLigneEcritureBase.Value, TypeModification.Suppression });
          }
        }
      }

      return brLigneEcritureBase;
    }

    /// <summary>
    /// Il est possible de redéfinir la méthode de contrôle préalable de l'écriture
    /// </summary>
    /// <param name="ecriture">Une instance de l'écriture</param>
    /// <returns>Un BusinessResult&lt;bool&gt.; avec <Type="bool"> Value </Type> indiquant si la suppression est possible / non</returns>
    protected virtual BusinessResult<bool> ControlePrealableSuppression(Ecriture ecriture)
    {
      // Defaults to allowed. Only stock-provenance entries are further restricted here.
      var brCtrl = new BusinessResult<bool>
      {
        Value = true
      };

      if (ecriture.EcritureInfosBase.ProvenanceEcriture == ProvenanceEcriture.Stock)
      {
        var bril = Fournisseur.EstProgTrvPerioDisponible(Definition.DossierId, ecriture.EcritureInfosBase.PeriodeId);
        brCtrl.Merge(bril);
        // The availability answer is inverted. A stock entry may be deleted only when the provider
        // reports the periodic work program as not available for its period, and blocked when it
        // is available.
        brCtrl.Value = !bril.Value;
      }

      return brCtrl;
    }

    /// <summary>
    /// Traitement en cas d'inexistence de l'écriture en base
    /// </summary>
    /// <param name="conteneur">Conteneur de destination</param>
    /// <param name="ecriSupprimeeCourante">Ecriture supprimée</param>
    private BusinessResult TransformationEcritureNonExistanteEnBase(IDataTransferContainer conteneur,
                                                                    EcritureSupprimee ecriSupprimeeCourante)
    {
      // Guards against duplicates: a deleted-entry record with the same dossier, period, site,
      // collaborator, order number, creation date and provenance is not added twice.
      var existeEnBase = Fournisseur.EstEcritureSupprimeeExistante(ecriSupprimeeCourante.DossierId,
                                                                   ecriSupprimeeCourante.PeriodeId,
                                                                   ecriSupprimeeCourante.SiteCreation,
                                                                   ecriSupprimeeCourante.CollaCreation,
                                                                   ecriSupprimeeCourante.NoOrdre,
                                                                   ecriSupprimeeCourante.DtCreation,
                                                                   ecriSupprimeeCourante.ProvenanceEcriture);

      if (!existeEnBase.Value)
      {
        // A fresh id is assigned only when the record is actually queued, so ids exist only on
        // rows added to the container.
        ecriSupprimeeCourante.Id = Guid.NewGuid();
        conteneur.AddRow(_echangeEcriSupprimee.NomEntite, new object[] { ecriSupprimeeCourante });
      }

      // The existence check result is returned so its messages reach the caller. Its boolean value
      // is not otherwise used.
      return existeEnBase;
    }
  }

  public abstract class MiseANiveauFormatCOFTWEchangePrestBase : MiseANiveauEchangePrestBase<DefinitionFormatCOFTWEchangePrest>
  {
    /// <summary>
    /// Set only by the three-argument constructor. With the two-argument constructor it stays null.
    /// </summary>
    public EntrepotDonneesEchangePrest EntrepotDonnees { get; private set; }

    protected MiseANiveauFormatCOFTWEchangePrestBase(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatCOFTWEchangePrest definition)
      : base(definition, fournisseur)
    {
    }

    protected MiseANiveauFormatCOFTWEchangePrestBase(IFournisseurDonneesEchangePrest fournisseur,
                                                      DefinitionFormatCOFTWEchangePrest definition,
                                                      EntrepotDonneesEchangePrest entrepotDonnees)
      : base(definition, fournisseur)
    {
      EntrepotDonnees = entrepotDonnees;
    }

    protected sealed override void UpdateContainer(IDataTransferContainer container)
    {
      // A new notification is built on each container update. It carries the merged BusinessResult
      // of the conversion as its error handler.
      var notificationEchangesPrest = NotificationEchangeHelper.Initialiser();

      notificationEchangesPrest.DetailRapportConcept.GestionnaireErreur = MettreANiveauConteneur(container);

      // Subscribers receive the notification after MettreANiveauConteneur returns, so they see
      // every error merged during the whole conversion.
      Notifiable.OnNext(notificationEchangesPrest);
    }

    /// <summary>
    /// Implementations convert and clean the container in place. They report all failures through
    /// the returned result rather than by throwing, because UpdateContainer only forwards that
    /// result.
    /// </summary>
    protected abstract BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur);
  }
}
