/*
 * Drives the integration of a provider file in COFTW format. ObtenirExecutable creates the
 * integration sheet and keeps it in Feuille, and ApresExecutionDerivee later reads that sheet's
 * Resultat, so the two must be called in that order. When the sheet succeeded with a value, the
 * rejected lines are written to a file, and the Exercice records are created and then updated
 * through the interop sender if interop is allowed. Errors from every step are merged into the one
 * result and sent to the notifier through OnNext, while a missing result is sent through OnError
 * as a timeout. TerminerRapport appends a closing separator and end message to the report.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Data;
using Lanlavik.Executable;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Pilote de la feuille d'import des données externes pouvant provenir d'un prestataire au format COFTW.
    /// </summary>
    public class ReceptionClientPiloteFormatCOFTWEchangePrest : PiloteExtractionIntegrationClientBase<ContexteFichierFormatCOFTWVersSQLEchangePrest, FournisseurSupportFichierDonneesEchangePrest, FournisseurSupportSQLDonneesEchangePrest, DefinitionFormatCOFTWEchangePrest, NotificationEchangesPrest>
    {
        /// <summary>
        /// Obtient ou définit la feuille d'intégration.
        /// </summary>
        protected FeuillePiloteIntegrationClientFormatCOFTW Feuille { get; set; }

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="ReceptionClientPiloteFormatCOFTWEchangePrest"/>.
        /// </summary>
        /// <param name="contexte">Le contexte d'exécution.</param>
        public ReceptionClientPiloteFormatCOFTWEchangePrest(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte)
            : this(contexte, null)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="ReceptionClientPiloteFormatCOFTWEchangePrest"/>.
        /// </summary>
        /// <param name="contexte">Le contexte d'exécution.</param>
        /// <param name="notifiable">Le module de notification.</param>
        public ReceptionClientPiloteFormatCOFTWEchangePrest(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable)
            : base(ModeExtractionIntegration.Integration, contexte, notifiable)
        {
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe
        /// <see cref="ReceptionClientPiloteFormatCOFTWEchangePrest"/>.
        /// </summary>
        /// <param name="contexte">Le contexte d'exécution.</param>
        /// <param name="notifiable">Le module de notification.</param>
        /// <param name="identifiantTraitement">L'identifiant du traitement.</param>
        public ReceptionClientPiloteFormatCOFTWEchangePrest(ContexteFichierFormatCOFTWVersSQLEchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement)
            : base(ModeExtractionIntegration.Integration, contexte, notifiable, identifiantTraitement)
        {
        }

        /// <summary>
        /// Effectue le traitement principal.
        /// </summary>
        /// <returns>Renvoie l'exécutable asynchrone.</returns>
        public override IExecutable ObtenirExecutable()
        {
            // The sheet is stored because ApresExecutionDerivee reads its Resultat after
            // execution; calling that method before this one would find Feuille null.
            this.Feuille = new FeuillePiloteIntegrationClientFormatCOFTW(this.Contexte, this.IdentifiantTraitement, this.Notifiable);
            return this.Feuille;
        }

        /// <summary>
        /// Effectue des traitements au retour de la feuille.
        /// </summary>
        protected override void ApresExecutionDerivee()
        {
            ((ProgressionEchange)this.Notifiable).LinkedId = this.IdentifiantTraitement;

            // A null Resultat is handled apart from a failed one: it goes to the else branch and
            // is reported as a timeout through OnError.
            BusinessResult<ParametreRetourEchangePrestCOFTW> tmpLBusinessResult = this.Feuille.Resultat;
            if (tmpLBusinessResult != null)
            {
                // The rejection file and the interop steps run only for a successful result that
                // carries a value; their errors are merged into this same result, so any failure
                // there makes IsSuccess false and is reported by the block below.
                if (tmpLBusinessResult.IsSuccess && tmpLBusinessResult.Value != null)
                {
                    tmpLBusinessResult.Merge(this.ConstruireFichierRejet(tmpLBusinessResult.Value));
                    // This runs even when writing the rejection file added an error, since both
                    // Merge calls are unconditional; only the interop steps themselves chain on
                    // success.
                    tmpLBusinessResult.Merge(TraiterExercicesInterop(tmpLBusinessResult.Value));
                }
                // One notification carries the whole merged result, so errors from the sheet and
                // from both follow-up steps reach the notifier together.
                if (!tmpLBusinessResult.IsSuccess)
                {
                    NotificationEchangesPrest lNotification = new NotificationEchangesPrest();
                    lNotification.BusinessResult = tmpLBusinessResult;
                    this.Notifiable.OnNext(lNotification);
                }
            }
            else
            {
                // With no result at all, a fresh result holding a single Empty-kind error with the
                // timeout message is passed to OnError instead of OnNext.
                BusinessResult tmpBusinessResultRetourNull = new BusinessResult();
                tmpBusinessResultRetourNull.AddError(BusinessErrorKinds.Empty, ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.ReceptionEchangePrestErrors.ErreurTimeOut"));
                this.Notifiable.OnError(tmpBusinessResultRetourNull);
            }
        }

        /// <summary>
        /// Ajout d'un message à la fin de la notification.
        /// </summary>
        public virtual void TerminerRapport()
        {
            // The separator line is read with GetStringByLanguage for CurrentUICulture, while the
            // timestamp below is formatted with CurrentCulture using the general "G" pattern, so
            // the two can follow different cultures.
            NotificationEchangesPrest lNotification = new NotificationEchangesPrest();
            StringBuilder lStringBuilderRapport = new StringBuilder();
            lStringBuilderRapport.AppendLine(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.LignePointillee", CultureInfo.CurrentUICulture));
            // Only eTraitementManuel selects the FinReceptionECR message; every other
            // TypeReceptionECR value falls to FinReception.
            if (this.Contexte.Definition.TypeReceptionECR == TypeReceptionECR.eTraitementManuel)
            {
                lStringBuilderRapport.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinReceptionECR", DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
            }
            else
            {
                lStringBuilderRapport.Append(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.FinReception", DateTime.Now.ToString("G", CultureInfo.CurrentCulture)));
            }
            lNotification.Message = lStringBuilderRapport.ToString();
            this.Notifiable.OnNext(lNotification);
        }

        /// <summary>
        /// Créé chemin vers le fichier de rejet de l'intégration.
        /// </summary>
        /// <param name="parametreRetour">Le paramètre retour.</param>
        /// <returns>Renvoie le résultat du traitement.</returns>
        private BusinessResult ConstruireFichierRejet(ParametreRetourEchangePrestCOFTW parametreRetour)
        {
            BusinessResult lBusinessResultRetour = new BusinessResult();
            // When LignesRejet is null or empty, no file is written and an empty successful result
            // is returned.
            if (!EnumerableHelper.IsNullOrEmpty(parametreRetour.LignesRejet))
            {
                try
                {
                    // The file name comes from FichierStreamingServiceHelper for the
                    // EchangesPrestataires module and sits in the context source's work directory;
                    // WriteAllLines creates or overwrites it, with Encoding.Default, whose code
                    // page depends on the runtime and machine.
                    File.WriteAllLines(Path.Combine(this.Contexte.Source.WorkDirectory.FullName, FichierStreamingServiceHelper.DonnerNomFichier(TypeModule.EchangesPrestataires)), parametreRetour.LignesRejet, Encoding.Default);
                }
                catch (Exception e) when (e is NotSupportedException ||
                                          e is IOException ||
                                          e is UnauthorizedAccessException)
                {
                    // Only these three exception kinds become a DonneeIntrouvable error carrying
                    // the exception message; any other exception leaves this method and
                    // ApresExecutionDerivee unhandled.
                    lBusinessResultRetour.AddError(COBusinessErrorKinds.DonneeIntrouvable, e.Message);
                }
            }
            return lBusinessResultRetour;
        }

        /// <summary>
        /// Traitement des exercices interop.
        /// </summary>
        /// <param name="parametreRetour">Le paramètre retour.</param>
        /// <returns>Renvoie le business result du traitement.</returns>
        private static BusinessResult TraiterExercicesInterop(ParametreRetourEchangePrest parametreRetour)
        {
            BusinessResult lBusinessResultRetour = new BusinessResult();

            // When interop is not allowed, an empty successful result is returned and no Exercice
            // is created or modified.
            if (ApplicationHelper.EstInteropAutorise)
            {
                lBusinessResultRetour.Merge(CreerExercicesInterop(parametreRetour));
                // Modification runs only if every creation succeeded, because creation stops at
                // its first error and leaves a failed result.
                if (lBusinessResultRetour.IsSuccess)
                {
                    lBusinessResultRetour.Merge(MettreAJourExercicesInterop(parametreRetour));
                }
            }
            return lBusinessResultRetour;
        }

        /// <summary>
        /// For each Exercice to create, the preceding Exercice is fetched from IExerciceService;
        /// its Code fills CodeExerciceN and the new Exercice fills the N1 fields, with
        /// extra-accounting data and stocks carried forward. For example, a new Exercice with code
        /// X whose predecessor has code Y is sent as N = Y, N1 = X.
        /// </summary>
        private static BusinessResult CreerExercicesInterop(ParametreRetourEchangePrest parametreRetour)
        {
            BusinessResult lBusinessResultRetour = new BusinessResult();
            if (!EnumerableHelper.IsNullOrEmpty(parametreRetour.ListeExerciceACreer))
            {
                BusinessResult<Exercice> tmpBusinessResultExercice;
                foreach (Exercice exercice in parametreRetour.ListeExerciceACreer)
                {
                    tmpBusinessResultExercice = ServiceProviderHelper<IExerciceService>.Instance.DonnerExercicePrecedent(exercice.DossierId, exercice.Id);
                    lBusinessResultRetour.Merge(tmpBusinessResultExercice);
                    // Because the loop breaks on the first failure, IsSuccess here reflects only
                    // the lookup just merged; when it succeeds but finds no predecessor, nothing
                    // is sent for this Exercice and the loop goes on.
                    if (lBusinessResultRetour.IsSuccess && tmpBusinessResultExercice.Value != null)
                    {
                        // A new sender is built for each Exercice and disposed as soon as its
                        // single call returns.
                        using (ExercicesInteropServiceSender lExercicesInteropServiceSender = new ExercicesInteropServiceSender())
                        {
                            ExerciceInteropCreationExercice lExerciceInteropCreationExercice = new ExerciceInteropCreationExercice
                            {
                                CodeExerciceN = tmpBusinessResultExercice.Value.Code,
                                CodeExerciceN1 = exercice.Code,
                                CodeAlphaExerciceN1 = exercice.CodeAlpha,
                                DateDebutExerciceN1 = exercice.DtDeb,
                                DateFinExerciceN1 = exercice.DtFin,
                                ReporterDonneesExtraComptable = true,
                                ReporterStocks = true
                            };
                            lBusinessResultRetour.Merge(lExercicesInteropServiceSender.CreerNouvelExercice(lExerciceInteropCreationExercice));
                        }

                    }

                    // Processing stops at the first failure: later Exercice entries are skipped,
                    // while ones already created by earlier iterations are not undone.
                    if (!lBusinessResultRetour.IsSuccess)
                    {
                        break;
                    }
                }
            }
            return lBusinessResultRetour;
        }

        /// <summary>
        /// For each Exercice to modify, sends its code, start and end dates, alpha code and state,
        /// together with an end date that may come from ListeExerciceDateFinModifier.
        /// </summary>
        private static BusinessResult MettreAJourExercicesInterop(ParametreRetourEchangePrest parametreRetour)
        {
            BusinessResult lBusinessResultRetour = new BusinessResult();

            if (!EnumerableHelper.IsNullOrEmpty(parametreRetour.ListeExerciceAModifier))
            {
                foreach (Exercice exercice in parametreRetour.ListeExerciceAModifier)
                {
                    // The end date defaults to the Exercice's own DtFin and is replaced when an
                    // entry with the same Id exists in ListeExerciceDateFinModifier. For example,
                    // if the Exercice has DtFin E1 and the matching entry has E2, DtFin E1 is
                    // still passed in its usual place and E2 as the last argument.
                    DateTime tmpDateFinModifiee = exercice.DtFin;
                    if (!EnumerableHelper.IsNullOrEmpty(parametreRetour.ListeExerciceDateFinModifier))
                    {
                        // Find returns the first entry whose Id matches according to
                        // GuidHelper.IsEqual, so with duplicate Ids only the earliest one counts.
                        Exercice exerciceRetrouve = parametreRetour.ListeExerciceDateFinModifier.Find(x => GuidHelper.IsEqual(x.Id, exercice.Id));
                        if (exerciceRetrouve != null)
                        {
                            tmpDateFinModifiee = exerciceRetrouve.DtFin;
                        }
                    }
                    using (ExercicesInteropServiceSender lExercicesInteropServiceSender = new ExercicesInteropServiceSender())
                    {
                        lBusinessResultRetour.Merge(lExercicesInteropServiceSender.ModifierExercice(exercice.Code, exercice.DtDeb, exercice.DtFin, exercice.CodeAlpha, exercice.EtatExerciceId, false, tmpDateFinModifiee));
                    }
                    // As with creation, the first failed modification ends the loop and the
                    // remaining Exercice entries are not sent.
                    if (!lBusinessResultRetour.IsSuccess)
                    {
                        break;
                    }
                }
            }

            return lBusinessResultRetour;
        }
    }
}
