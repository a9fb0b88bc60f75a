using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.ServiceModel;
using System;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Static entry points that chain the VAT return recalculation steps on a progress gauge; each
    /// step runs only while the merged result is still a success.
    /// </summary>
    public static class CalculDeclTvaServiceManager
    {
        #region Propriétés

        /// <summary>
        /// Le contexte de recherche des ressources pour la classe
        /// </summary>
        private const string Cst_ResourcesContext = "ComptaGenerale.ComptaGenerale.TVAs.CalculDeclarationTVA";

        /// <summary>
        /// Le nombre d'etapes dans la gestion de la jauge d'avancement pour le processus de recalcul d'une déclaration TVA.
        /// </summary>
        public static readonly int NbEtapesRecalculDeclarationTVA = 5;

        /// <summary>
        /// Le nombre d'etapes dans la gestion de la jauge d'avancement du calcul TVA d'encaissement.
        /// </summary>
        public static readonly int NbEtapesCalculTVAEncaissement = 2;

        /// <summary>
        /// Le nombre d'etapes dans la gestion de la jauge d'avancement du recalcul TVA d'encaissement.
        /// </summary>
        public static readonly int NbEtapesRecalculTVAEncaissement = NbEtapesCalculTVAEncaissement + 1;
        #endregion

        #region Méthodes

        /// <summary>
        /// Recalcule la déclaration de TVA.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTvaId">L'identifiant de la déclaration TVA.</param>
        /// <param name="tailleCompte">La taille du compte</param>
        /// <param name="etatDeclTva">L'état de la déclaration de TVA.</param>
        /// <param name="modeCalcDeclTVA">Le mode de calcul de la déclaration de TVA</param>
        /// <param name="codePays">Le code pays du dossier.</param>
        /// <param name="wait">L'objet <see cref="Lanlavik.Wait"/> gérant la jauge d'avancement du calcul.</param>
        /// <returns>Le résultat d'exécution du calcul de la déclaration.</returns>
        /// <remarks>
        /// Attention, pour que le calcul fonctionne correctement, il est nécessaire de rendre accessible la ressource du processus de validation/déclaration de TVA
        /// (satellite CO.ComptaGenerale.ClientButlers.AssemblyInfo.cs) :
        /// IP.ClientButlers.ClientButlerResources("Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.CalculDeclarationTVA", "ComptaGenerale.ComptaGenerale.TVAs.CalculDeclarationTVA")
        /// </remarks>
        public static BusinessResult<bool> RecalculerDeclarationTVA(Guid dossierId, Guid declarationTvaId, int tailleCompte, EtatDeclarationTVA etatDeclTva, ModeCalculDeclarationTVA modeCalcDeclTVA, string codePays, Wait wait = null)
        {
            var operationResult = new BusinessResult<bool>();

            // True only when this method created the gauge, so only then does the finally block
            // stop it; a gauge passed in by a caller stays open for the caller to stop.
            bool isLocalJaugeInitialized = false;

            try
            {
                if (wait == null)
                {
                    // Five steps: deletion, VAT journal, receipt VAT, summary and movement check.
                    // The gauge helper adds one more and consumes it at once.
                    wait = InitialiserJaugeAvancement(NbEtapesRecalculDeclarationTVA);
                    isLocalJaugeInitialized = true;
                }

                wait.Status = ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".SuppressionCalcul");

                // Démarre le chronomètre du temps calcul TVA
                var stopWatch = new CpuStopWatch();
                // Durations are in seconds and summed into dureeTotale; a step skipped after a
                // failure still adds its near-zero timing.
                double dureeTotale = 0;
                double dureeSuppressionDecl = 0, dureeCalculJournalTVA = 0, dureeCalculRecapTVA = 0, dureeControleTVA = 0;
                stopWatch.Start();
                var mesureCalculTVA = new TraceEventParameters();

                // The deletion result seeds Value; the next steps OR their own Value into it, so
                // the final Value is true if any step returned true.
                var operationResultSuppressionCalcul = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.SupprimerCalculDeclarationTVA(dossierId, declarationTvaId);
                operationResult.Merge(operationResultSuppressionCalcul);
                if (operationResult.IsSuccess)
                {
                    operationResult.Value = operationResultSuppressionCalcul.Value;
                }

                // Arrête et mesure le chronomètre
                stopWatch.Stop();
                dureeSuppressionDecl = stopWatch.TotalDuration.TotalSeconds;
                dureeTotale += dureeSuppressionDecl;
                stopWatch.Reset();
                // The gauge advances even when the previous step failed, so the bar still reaches
                // its end on an early failure.
                wait.ProgressOne();
                wait.Status = ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".CalculJournalTVA");

                // Démarre le chronomètre du calcul du journal TVA
                stopWatch.Start();
                if (operationResult.IsSuccess)
                {
                    var operationResultCalculJournalTVA = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.CalculerJournalTVA(dossierId, declarationTvaId);
                    operationResult.Merge(operationResultCalculJournalTVA);
                    if (operationResult.IsSuccess)
                    {
                        operationResult.Value |= operationResultCalculJournalTVA.Value;
                    }
                }

                // Arrête et mesure le chronomètre
                stopWatch.Stop();
                dureeCalculJournalTVA = stopWatch.TotalDuration.TotalSeconds;
                dureeTotale += dureeCalculJournalTVA;
                stopWatch.Reset();

                // This timer covers receipt VAT and the summary, which CalculerTVAEncaissement
                // runs together, hence the recap duration name.
                stopWatch.Start();
                // CalculerTVAEncaissement advances the same gauge twice more (receipt VAT, then
                // summary), which matches the step count.
                wait.ProgressOne();

                if (operationResult.IsSuccess)
                {
                    var operationResultCalculTVAEncaissement = CalculerTVAEncaissement(dossierId, declarationTvaId, tailleCompte, codePays, wait);
                    operationResult.Merge(operationResultCalculTVAEncaissement);
                    if (operationResult.IsSuccess)
                    {
                        operationResult.Value |= operationResultCalculTVAEncaissement.Value;
                    }
                }

                // Arrête et mesure le chronomètre
                stopWatch.Stop();
                dureeCalculRecapTVA = stopWatch.TotalDuration.TotalSeconds;
                dureeTotale += dureeCalculRecapTVA;
                stopWatch.Reset();

                stopWatch.Start();
                wait.ProgressOne();
                // A return already in the Valide state is checked as if it were Cree, so
                // recalculating a validated return still allows the movement check.
                var estPossibleControlerMouvement = DeclarationTVARules.EstPossibleControlerTVA((etatDeclTva == EtatDeclarationTVA.Validee)
                                                           ? EtatDeclarationTVA.Ouverte
                                                           : etatDeclTva, modeCalcDeclTVA);
                if (operationResult.IsSuccess && estPossibleControlerMouvement)
                {
                    // The check's Value is not OR'ed into operationResult.Value; only its messages
                    // and success state are merged.
                    var operationResultControlerMouvementsTVA = ControlerMouvementsTVA(dossierId, declarationTvaId, tailleCompte, estPossibleControlerMouvement, wait);
                    operationResult.Merge(operationResultControlerMouvementsTVA);
                }
                // Arrête et mesure le chronomètre
                stopWatch.Stop();
                // The stopwatch is not reset after this step, unlike the earlier ones; it is not
                // reused afterwards.
                dureeControleTVA = stopWatch.TotalDuration.TotalSeconds;
                dureeTotale += dureeControleTVA;

                // Monitoring Performances
                mesureCalculTVA.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.DureeSuppressionDeclarationTVA"), dureeSuppressionDecl.ToString(CultureInfo.InvariantCulture));
                // InvariantCulture keeps the decimal point fixed whatever the workstation's
                // locale, so monitoring values stay comparable.
                mesureCalculTVA.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.DureeCalculJournalTVA"), dureeCalculJournalTVA.ToString(CultureInfo.InvariantCulture));
                mesureCalculTVA.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.DureeCalculTVAEncaissementRecap"), dureeCalculRecapTVA.ToString(CultureInfo.InvariantCulture));
                mesureCalculTVA.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.DureeControleMouvements"), dureeControleTVA.ToString(CultureInfo.InvariantCulture));

                mesureCalculTVA.SetProperty(ApplicationResources.Instance.GetString("Common.Performances.Performance.DureeTotal"), dureeTotale.ToString(CultureInfo.InvariantCulture));
                Trace.TrackEvent(ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringCalculTVA"), mesureCalculTVA);

                // The total is sent both as an event property and as a separate metric under the
                // same resource name.
                Trace.TrackMetric(ApplicationResources.Instance.GetString("Common.Performances.Performance.MonitoringCalculTVA"), dureeTotale);
            }
            finally
            {
                // Runs even when a step throws, so a gauge created here is never left open.
                if (isLocalJaugeInitialized && wait != null)
                {
                    wait.Stop();
                }
            }

            return operationResult;
        }

        /// <summary>
        /// Calcule le journal et le mouvement de TVA d'encaissement.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTvaId">Identifiant de la déclaration de TVA à calculer.</param>
        /// <param name="tailleCompte">la taille du compte.</param>
        /// <param name="codePays">le code pays du dossier.</param>
        /// <returns>Le résultat d'exécution du calcul du journal et du mouvement de TVA d'encaissement.</returns>
        public static BusinessResult<bool> CalculerDeclarationTVASiOuverte(Guid dossierId, Guid declarationTvaId, int tailleCompte, string codePays)
        {
            var operationResult = new BusinessResult<bool>();
            // One step more than a plain recalculation, for loading the return; the helper adds
            // its own extra step on top.
            Wait wait = InitialiserJaugeAvancement(NbEtapesRecalculDeclarationTVA + 1);

            try
            {
                // Chargement de la déclaration TVA associée
                ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".ChargementDeclaration");
                // Loading only at the CodesTaux level is enough to read EtatDecl and ModeCalcul
                // and to apply DoitCalculerDeclarationTVA.
                var operationDeclarationTVA = ServiceProviderHelper<IDeclarationTVAService>.Instance.ChargerDeclarationTVA(dossierId, declarationTvaId, NiveauContenuDeclarationTVA.DeclarationTVACode);
                operationResult.Merge(operationDeclarationTVA);
                wait.ProgressOne();

                // Si l'opération de chargement de la déclaration réussi ET que la déclaration a calculer n'est pas null ET si la déclaration peut être recalculée alors on traite
                if (operationResult.IsSuccess && operationDeclarationTVA.Value != null && CalculDeclarationTVARules.DoitCalculerDeclarationTVA(operationDeclarationTVA.Value))
                {
                    // On calcule la déclaration de TVA
                    var operation = RecalculerDeclarationTVA(dossierId, declarationTvaId, tailleCompte, operationDeclarationTVA.Value.EtatDecl, operationDeclarationTVA.Value.ModeCalcul, codePays, wait);
                    operationResult.Merge(operation);
                    if (operationResult.IsSuccess)
                    {
                        operationResult.Value = operation.Value;
                    }
                }
            }
            finally
            {
                // Always stops the gauge, even when loading fails or the recalculation throws.
                wait.Stop();
            }


            return operationResult;
        }

        /// <summary>
        /// Calcul journal TVA dépendant des encaissements/décaissements.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTvaId">l'identifiant de la déclaration TVA à calculer.</param>
        /// <param name="tailleCompte">La taille du compte</param>
        /// <param name="codePays">Le code pays du dossier.</param>
        /// <param name="wait">L'objet <see cref="Lanlavik.Wait"/> gérant la jauge d'avancement du calcul.</param>
        private static BusinessResult<bool> CalculerTVAEncaissement(Guid dossierId, Guid declarationTvaId, int tailleCompte, string codePays, Wait wait = null)
        {
            var operationResult = new BusinessResult<bool>();

            bool isLocalJaugeInitialized = false;

            try
            {
                if (wait == null)
                {
                    // Two steps: receipt VAT, then the summary, which advances the gauge itself.
                    wait = InitialiserJaugeAvancement(NbEtapesCalculTVAEncaissement);
                    isLocalJaugeInitialized = true;
                }

                wait.Status = ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".CalculTVAEncaissement");
                var operationResultMajCalcul = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.CalculerTVAEncaissement(dossierId, declarationTvaId, tailleCompte);
                operationResult.Merge(operationResultMajCalcul);
                if (operationResult.IsSuccess)
                {
                    operationResult.Value = operationResultMajCalcul.Value;
                }
                // Advances even on failure so the shared gauge stays in step with its expected
                // count.
                wait.ProgressOne();

                if (operationResult.IsSuccess)
                {
                    // The summary runs only after receipt VAT succeeded, since it is built from
                    // that step's output.
                    var operationResultMajRecap = CalculerRecapTVA(dossierId, declarationTvaId, codePays, wait);
                    operationResult.Merge(operationResultMajRecap);
                    if (operationResult.IsSuccess)
                    {
                        operationResult.Value |= operationResultMajRecap.Value;
                    }
                }

            }
            finally
            {
                if (isLocalJaugeInitialized && wait != null)
                {
                    wait.Stop();
                }
            }

            return operationResult;
        }

        /// <summary>
        /// Contrôle la cohérence de la déclaration de TVA.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTvaId">L'identifiant de la déclaration TVA.</param>
        /// <param name="tailleCompte">La taille du compte</param>
        /// <param name="estPossibleControlerMouvement">Si le contrôle peut être effectué</param>
        /// <param name="wait">L'objet <see cref="Lanlavik.Wait"/> gérant la jauge d'avancement du calcul.</param>
        public static BusinessResult<bool> ControlerMouvementsTVA(Guid dossierId, Guid declarationTvaId, int tailleCompte, bool estPossibleControlerMouvement, Wait wait = null)
        {
            var operationResult = new BusinessResult<bool>();

            bool isLocalJaugeInitialized = false;

            try
            {
                if (wait == null)
                {
                    // One step plus the helper's extra one; the gauge is started with 2 and
                    // already shows 1.
                    wait = InitialiserJaugeAvancement(1);
                    isLocalJaugeInitialized = true;
                }

                wait.Status = ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".ControleMouvementTVA");
                // When the flag is false no service call happens and the result stays a default
                // success with Value false.
                if (estPossibleControlerMouvement)
                {
                    // Replaces the local result outright instead of merging into it; nothing has
                    // been merged into it before this point.
                    operationResult = ServiceProviderHelper<IControleTVAService>.Instance.EstControleTVAValide(dossierId, declarationTvaId, tailleCompte);
                }
            }
            finally
            {
                if (isLocalJaugeInitialized && wait != null)
                {
                    wait.Stop();
                }
            }

            return operationResult;
        }

        /// <summary>
        /// Recalcule enchaînement l'ensemble des calculs.
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTvaId">l'identifiant de la déclaration TVA à calculer.</param>
        /// <param name="tailleCompte">La taille du compte</param>
        /// <param name="codePays">Le code pays du dossier.</param>
        /// <param name="wait">L'objet <see cref="Lanlavik.Wait"/> gérant la jauge d'avancement du calcul.</param>
        public static BusinessResult<bool> RecalculerTVAEncaissement(Guid dossierId, Guid declarationTvaId, int tailleCompte, string codePays, Wait wait = null)
        {
            var operationResult = new BusinessResult<bool>();

            bool isLocalJaugeInitialized = false;

            try
            {
                if (wait == null)
                {
                    // Three steps: deletion of the receipt VAT calculation, then the two steps of
                    // CalculerTVAEncaissement.
                    wait = InitialiserJaugeAvancement(NbEtapesRecalculTVAEncaissement);
                    isLocalJaugeInitialized = true;
                }

                wait.Status = ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".SuppressionCalcul");
                var operationSuppressionCalcul = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.SupprimerCalculTVAEncaissement(dossierId, declarationTvaId);
                operationResult.Merge(operationSuppressionCalcul);
                if (operationResult.IsSuccess)
                {
                    operationResult.Value = operationSuppressionCalcul.Value;
                }
                wait.ProgressOne();

                if (operationResult.IsSuccess)
                {
                    var operationCalcul = CalculerTVAEncaissement(dossierId, declarationTvaId, tailleCompte, codePays, wait);
                    operationResult.Merge(operationCalcul);
                    // Tests the step's own success, not the merged result; the merged result
                    // already failed if the step did.
                    if (operationCalcul.IsSuccess)
                    {
                        operationResult.Value |= operationCalcul.Value;
                    }
                }
            }
            finally
            {
                if (isLocalJaugeInitialized && wait != null)
                {
                    wait.Stop();
                }
            }

            return operationResult;
        }

        /// <summary>
        /// Calcul tva encaissement d'un compte donné.
        /// (Utile lors de la création d'immos ou de valeurs)
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="declarationTvaId">identifiant de la déclaration TVA à calculer.</param>
        /// <param name="compteId">Identifiant du compte à calculer.</param>
        /// <param name="tailleCompte">La taille du compte</param>
        /// <param name="codePays">Le code pays du dossier.</param>
        public static BusinessResult<bool> CalculerTVAEncaissementPourUnCompte(Guid dossierId, Guid declarationTvaId, Guid compteId, int tailleCompte, string codePays)
        {
            // Without a gauge. The summary is rebuilt only when the service reports success with
            // Value true.
            var operationResult = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.CalculerTVAEncaissementPourUnCompte(dossierId, declarationTvaId, compteId, tailleCompte);
            if (operationResult.IsSuccess && operationResult.Value)
            {
                // The summary's Value is not kept; only its messages and success state are merged
                // into the account's result.
                operationResult.Merge(CalculerRecapTVA(dossierId, declarationTvaId, codePays));
            }
            return operationResult;
        }

        /// <summary>
        /// Calculer le récap de la TVA
        /// </summary>
        /// <param name="dossierId">Le dossier</param>
        /// <param name="declarationTvaId">la déclaration TVA à calculer</param>
        /// <param name="codePays">Le code pays du dossier</param>
        /// <param name="wait">L'objet <see cref="Lanlavik.Wait"/> gérant la jauge d'avancement du calcul.</param>
        private static BusinessResult<bool> CalculerRecapTVA(Guid dossierId, Guid declarationTvaId, string codePays, Wait wait = null)
        {
            // The gauge is optional here because CalculerTVAEncaissementPourUnCompte calls without
            // one.
            if (wait != null)
            {
                wait.Status = ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".RecapAlimentationTVA");
            }

            var operationResultRecap = ServiceProviderHelper<ICalculDeclarationTVAService>.Instance.CalculerRecapTva(dossierId, declarationTvaId, codePays);

            // Contribue à l'avancement
            if (wait != null)
            {
                wait.ProgressOne();
            }
            return operationResultRecap;
        }

        /// <summary>
        /// Permet d'initialiser la jauge d'avancement qui a le contexte de la lecture du paramétrage fiscal pour la validation/déclaration.
        /// </summary>
        /// <param name="nbEtapes">Le nombre d'étapes sur lequel on souhaite afficher la progression de l'avancement</param>
        /// <returns>Retourne une instance de Wait qui servira dans le processus de déclaration.</returns>
        private static Wait InitialiserJaugeAvancement(int nbEtapes)
        {
            Wait operationResult = new Wait();
            var titreJauge = ApplicationResources.Instance.GetString(Cst_ResourcesContext + ".TitreProcessus");
            // Sized at nbEtapes + 1 and advanced once straight away, so the bar is never empty
            // when shown; for example 5 steps make a gauge of 6 starting at 1.
            operationResult.Start(WaitDialogMode.Message, WaitOptions.None, nbEtapes + 1, titreJauge);
            operationResult.ProgressOne(); // On crée la jauge + 1 "pour le fun".

            return operationResult;
        }
        #endregion
    }
}
