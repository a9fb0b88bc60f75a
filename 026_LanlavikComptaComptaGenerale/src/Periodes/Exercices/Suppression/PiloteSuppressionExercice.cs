/*
 * Deletes one fiscal year of a file while recording progress in a processing report.
 * SupprimerExercice first loads the report, marks it in progress and saves it. It then loads the
 * year and its period, writes the file code and year dates to the report, asks the validator, and
 * runs the module deleters built by the factory one after another. A failing load or validation
 * adds its result to the report's General entry, and any failing step ends the run. A thrown
 * exception becomes a SuppressionImpossible error, and once the report was initialised the overall
 * result is written to it on every path.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
    /// <summary>
    /// Orchestre la suppression d'un exercice.
    /// </summary>
    public class PiloteSuppressionExercice
    {
        #region Champs, Propriétés & Constructeurs

        /// <summary>Corps du message d'information dans l'étape de suppression des documents</summary>
        public static readonly string EtatEnCours = "[EnCours]";

        /// <summary>Corps du message d'information dans l'étape de suppression des documents</summary>
        public static readonly string EtatOk = "[OK]";

        /// <summary>Corps du message d'information dans l'étape de suppression des documents</summary>
        public static readonly string EtatKo = "[KO]";

        /// <summary>Corps du message d'information dans l'étape de suppression des documents</summary>
        public static readonly string EtatException = "[EX]";

        /// <summary>Identifiant de l'information de rapport concernant des informations générales</summary>
        public static readonly string IdentifiantGeneral = "General";

        /// <summary>Identifiant de l'information de rapport concernant les informations de l'exercice</summary>
        private const string IdentifiantInfosExercice = "InfosExo";

        /// <summary>Fréquence en nombre de milliseconde lu par le fichier de rapport</summary>
        public static readonly int FrequenceLectureRapport = 3000; // Correspond à 3 secondes

        /// <summary>
        /// Supplied through the settings object and checked non-null in the constructor, so the
        /// methods below use them without null tests.
        /// </summary>
        private readonly IGestionnaireRapportTraitement _gestionnaireRapport;
        private readonly IFabriqueSupprimeurExerciceModule _fabrique;
        private readonly IValidateurSuppressionExercice _validateur;
        private readonly IFournisseurDonneesSuppressionExercice _fournisseur;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteSuppressionExercice"/>.
        /// </summary>
        /// <param name="parametrages">Paramètrages du pilote permettant la suppression d'un exercice.</param>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">paramètrages</exception>
        /// <exception cref="Lanlavik.FrameworkArgumentNullException">
        /// parametrages.Fabrique;
        /// parametrages.Validateur;
        /// parametrages.Fournisseur;
        /// parametrages.GestionnaireRapport
        /// </exception>
        public PiloteSuppressionExercice(ParametragesSuppressionExercice parametrages)
        {
            // Each missing dependency throws before any field is set, so no half-built pilot is
            // returned.
            Requires.NotNull(parametrages, nameof(parametrages));
            Requires.NotNull(parametrages.Fabrique, nameof(parametrages.Fabrique));
            Requires.NotNull(parametrages.Validateur, nameof(parametrages.Validateur));
            Requires.NotNull(parametrages.Fournisseur, nameof(parametrages.Fournisseur));
            Requires.NotNull(parametrages.GestionnaireRapport, nameof(parametrages.GestionnaireRapport));
            _fabrique = parametrages.Fabrique;
            _validateur = parametrages.Validateur;
            _fournisseur = parametrages.Fournisseur;
            _gestionnaireRapport = parametrages.GestionnaireRapport;
        }

        #endregion Champs, Propriétés & Constructeurs

        #region Méthodes

        /// <summary>
        /// Supprime un exercice.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="rapportId">Identifiant du rapport suppression.</param>
        /// <returns>Résultat de l'opération (succès, message d'erreur...).</returns>
        public BusinessResult SupprimerExercice(Guid dossierId, Guid exerciceId, Guid rapportId)
        {
            // If the report cannot be loaded, marked or saved, nothing is deleted and the report
            // is not finalised; the failed result is returned as is.
            BusinessResult businessResult = InitialiserRapportTraitment(rapportId);

            if (businessResult.IsSuccess)
            {
                try
                {
                    // Constitution et validation des données principales de suppression
                    BusinessResult<Exercice> resultatExercice = LancerObtentionExercice(dossierId, exerciceId);
                    // Merged before the check, so a missing year or a load error lands in the
                    // returned result and stops the run.
                    businessResult.Merge(resultatExercice);

                    if (!businessResult.IsSuccess)
                    {
                        return businessResult;
                    }

                    // The period is loaded only after the year succeeded; the factory needs both
                    // to build the module deleters.
                    BusinessResult<Periode> resultatPeriode = LancerObtentionPeriode(dossierId, exerciceId);
                    businessResult.Merge(resultatPeriode);

                    if (!businessResult.IsSuccess)
                    {
                        return businessResult;
                    }

                    if (resultatExercice.Value != null)
                    {
                        // Report info is written before validation, so even a refused deletion
                        // leaves the file code and year dates in the report.
                        businessResult.Merge(AlimenterRapportInfosExercice(resultatExercice.Value));

                        if (!businessResult.IsSuccess)
                        {
                            return businessResult;
                        }

                        // Validation runs only after the year and period loaded; a refusal is
                        // returned without any module deleter being built.
                        businessResult.Merge(ValiderSuppressionExercice(resultatExercice.Value));

                        if (!businessResult.IsSuccess)
                        {
                            return businessResult;
                        }

                        // Module deleters run last; their combined result is what the final report
                        // records.
                        businessResult.Merge(LancerSuppressionExercice(resultatExercice.Value, resultatPeriode.Value));
                    }
                }
                catch (Exception exception)
                {
                    // The exception is recorded in the report under General, then a
                    // SuppressionImpossible error is added so the caller sees a failure even if
                    // the report write succeeded.
                    businessResult.Merge(_gestionnaireRapport.AjouterInformationRapport(IdentifiantGeneral, exception));
                    businessResult.AddError(COBusinessErrorKinds.SuppressionImpossible, "ComptaGenerale.Periodes.Exercices.Erreurs.SuppressionExerciceEchec");
                }
                finally
                {
                    // Runs on the early returns too, so once initialisation succeeded the overall
                    // result is written to the report on every path.
                    businessResult.Merge(FinaliserRapportTraitement(businessResult));
                }
            }

            return businessResult;
        }

        /// <summary>
        /// On failure, the failing result itself is written to the report and the outcome of that
        /// write is merged back into it.
        /// </summary>
        private BusinessResult<Exercice> LancerObtentionExercice(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Exercice> resultatExercice = ObtenirExerciceASupprimer(dossierId, exerciceId);

            if (!resultatExercice.IsSuccess)
            {
                resultatExercice.Merge(_gestionnaireRapport.AjouterInformationRapport(IdentifiantGeneral, resultatExercice));
            }

            return resultatExercice;
        }

        private BusinessResult<Periode> LancerObtentionPeriode(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Periode> resultatPeriode = ObtenirPeriode(dossierId, exerciceId);

            if (!resultatPeriode.IsSuccess)
            {
                resultatPeriode.Merge(_gestionnaireRapport.AjouterInformationRapport(IdentifiantGeneral, resultatPeriode));
            }

            return resultatPeriode;
        }

        /// <summary>
        /// A successful load with no value means the year was not found; that case becomes an
        /// ExerciceNonTrouve error so callers only need to test IsSuccess.
        /// </summary>
        private BusinessResult<Exercice> ObtenirExerciceASupprimer(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Exercice> resultatExercice = _fournisseur.ChargerExerciceParId(dossierId, exerciceId);
            // S'il n'y a pas d'erreur et que la résultat est null, l'exercice n'a pas été trouvé
            if (resultatExercice.IsSuccess && resultatExercice.Value == null)
            {
                resultatExercice.AddError(COBusinessErrorKinds.SuppressionImpossible, "ComptaGenerale.Periodes.Exercices.Erreurs.ExerciceNonTrouve");
            }
            return resultatExercice;
        }

        /// <summary>
        /// Same rule as for the year: success with a null period becomes PeriodeNonTrouvee.
        /// </summary>
        private BusinessResult<Periode> ObtenirPeriode(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Periode> resultatPeriode = _fournisseur.ChargerPeriodePourExercice(dossierId, exerciceId);

            // S'il n'y a pas d'erreur et que la résultat est null, la période n'a pas été trouvé
            if (resultatPeriode.IsSuccess && resultatPeriode.Value == null)
            {
                resultatPeriode.AddError(COBusinessErrorKinds.SuppressionImpossible, "ComptaGenerale.Periodes.PeriodeNonTrouvee");
            }

            return resultatPeriode;
        }

        /// <summary>
        /// The validator's own result is returned; on a refusal it is also written to the report
        /// and the write outcome merged into it.
        /// </summary>
        private BusinessResult ValiderSuppressionExercice(Exercice exercice)
        {
            BusinessResult businessResult = _validateur.ValiderSuppressionExercice(exercice);

            if (!businessResult.IsSuccess)
            {
                businessResult.Merge(_gestionnaireRapport.AjouterInformationRapport(IdentifiantGeneral, businessResult));
            }

            return businessResult;
        }

        /// <summary>
        /// Runs deleters in the order the factory yields them and stops at the first failure; for
        /// example with three deleters where the second fails, the third is never called and the
        /// aggregate holds the first two results. Work done by earlier deleters is not undone by
        /// this method.
        /// </summary>
        private BusinessResult LancerSuppressionExercice(Exercice exercice, Periode periode)
        {
            BusinessResult aggregateBusinessResult = new BusinessResult();

            foreach (var supprimeurModule in _fabrique.FabriquerSupprimeurExerciceModule(exercice, periode))
            {
                BusinessResult simpleBusinessResult = SupprimerExercice(supprimeurModule, exercice);
                aggregateBusinessResult.Merge(simpleBusinessResult);

                // Arret de traitment en cas d'erreur.
                if (!simpleBusinessResult.IsSuccess)
                {
                    break;
                }
            }

            return aggregateBusinessResult;
        }

        private BusinessResult SupprimerExercice(ISupprimeurExerciceModule supprimeurExerciceModule, Exercice exercice)
        {
            return supprimeurExerciceModule.SupprimerExercice(exercice);
        }

        /// <summary>
        /// Three steps, each only if all earlier ones succeeded: load the report by id, add an
        /// InProgress state under General, then save the report.
        /// </summary>
        private BusinessResult InitialiserRapportTraitment(Guid rapportId)
        {
            BusinessResult businessResult = _gestionnaireRapport.ChargerRapportTraitement(rapportId);

            if (businessResult.IsSuccess)
            {
                businessResult.Merge(_gestionnaireRapport.AjouterInformationRapport(IdentifiantGeneral, TreatmentState.InProgress));
            }
            if (businessResult.IsSuccess)
            {
                businessResult.Merge(_gestionnaireRapport.EnregistrerRapportTraitement());
            }

            return businessResult;
        }

        /// <summary>
        /// Writes the overall result under General and saves only if that write succeeded; the
        /// caller merges this separate result into its own.
        /// </summary>
        private BusinessResult FinaliserRapportTraitement(BusinessResult businessResult)
        {
            BusinessResult businessResultFinalisation = _gestionnaireRapport.AjouterInformationRapport(IdentifiantGeneral, businessResult);
            if (businessResultFinalisation.IsSuccess)
            {
                businessResultFinalisation.Merge(_gestionnaireRapport.EnregistrerRapportTraitement());
            }
            return businessResultFinalisation;
        }

        /// <summary>
        /// A file that fails to load contributes its errors; a file that loads as null adds neither
        /// an error nor a report line.
        /// </summary>
        private BusinessResult AlimenterRapportInfosExercice(Exercice exercice)
        {
            BusinessResult businessResult = new BusinessResult();

            BusinessResult<Dossier> dossier = _fournisseur.ChargerDossier(exercice.DossierId);
            businessResult.Merge(dossier);
            if (dossier.IsSuccessAndNotNull)
            {
                // Stored under InfosExo as code;start;end, e.g. a file coded D01 gives D01
                // followed by the two year dates, separated by semicolons.
                businessResult.Merge(_gestionnaireRapport.AjouterInformationRapport(IdentifiantInfosExercice, $"{dossier.Value.Code};{exercice.DtDeb};{exercice.DtFin}"));
            }

            return businessResult;
        }
        #endregion Méthodes
    }
}
