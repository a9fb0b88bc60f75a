/*
 * Runs the lifecycle of accounting exercices for a dossier: creating one after or before an
 * existing exercice, choosing the default one, changing its dates, deleting the last active one,
 * looking up neighbours in the external GI service and checking whether journals may be stopped.
 * Each public operation builds up a BusinessResult and runs the next step only while that result
 * is still successful, so the first error stops the later steps. The main work goes through
 * IExerciceService. When ApplicationHelper.EstInteropAutorise is true, the senders for exercices,
 * fixed assets, stocks, forecasts and closing are called around it. Deletion hands the work to a
 * one-way service and polls a treatment report until that report is no longer InProgress.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Lanlavik;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop;
    using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.ApiConnect;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
    using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
    using Lanlavik.Compta.ComptaGenerale.Previsionnel.Interop;
    using Lanlavik.Compta.Stocks.Interop;
    using Lanlavik.ComponentModel;
    using Lanlavik.Data;
    using Lanlavik.GC.External.GestionCom;
    using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;
    using ExerciceV1 = Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1;

    /// <summary>
    /// Enumérations des fonctions concernant les exercices.
    /// </summary>
    public static class ExerciceServiceManager
    {
        /// <summary>
        /// LibelléRessource chemin complet des erreurs spécifiques aux exercices.
        /// </summary>
        private const string RESX = "ComptaGenerale.Periodes.Exercices.Erreurs";

        /// <summary>
        /// Créer un nouvel exercice.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier.</param>
        /// <param name="exerciceN">Code de l'exercice N.</param>
        /// <param name="exerciceNPlus1">Exercice NPlus1.</param>
        /// <param name="typeReport">Type de report.</param>
        /// <returns>Résultat de la création.</returns>
        public static BusinessResult<Exercice> CreerExercice(Guid dossierId, Exercice exerciceN, Exercice exerciceNPlus1, TypeReportValeur typeReport)
        {
            BusinessResult<Exercice> resultat = new BusinessResult<Exercice>();
            // The sender is created even when interop is disabled, so that one instance serves
            // both PoserPanne and CreerNouvelExercice inside a single using scope. It is disposed
            // when the scope ends.
            using (var exoInteropSrv = new ExercicesInteropServiceSender())
            {
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // Before anything is created, registers a failure marker of kind
                    // CreationExercice with the N+1 code followed by the N code. An error here
                    // prevents the main service call below.
                    resultat.Merge(exoInteropSrv.PoserPanne(TypePanneExercice.CreationExercice, exerciceNPlus1.Code, exerciceN.Code));
                }

                if (resultat.IsSuccess)
                {
                    // This is an assignment, not a Merge, so the service result replaces resultat
                    // and its Value becomes the created exercice. Only the dates and CodeAlpha of
                    // exerciceNPlus1 are sent, together with the Id of exercice N.
                    resultat = ServiceProviderHelper<IExerciceService>.Instance.CreerExercice(dossierId, exerciceN.Id, exerciceNPlus1.DtDeb, exerciceNPlus1.DtFin, exerciceNPlus1.CodeAlpha, typeReport);
                }

                // The interop notification and the carry-over steps run only when the main service
                // created the exercice without error.
                if (resultat.IsSuccess)
                {
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        // The payload is filled from the created exercice (resultat.Value), not
                        // from the input, so the interop side receives the code the service
                        // assigned. The two carry-over flags come from typeReport:
                        // DicoExtraComptable | Stocks sets both to true, while Stocks alone sets
                        // only ReporterStocks.
                        ExerciceInteropCreationExercice exerciceInteropCreationExercice = new ExerciceInteropCreationExercice { CodeExerciceN = exerciceN.Code, CodeExerciceN1 = resultat.Value.Code, CodeAlphaExerciceN1 = resultat.Value.CodeAlpha, DateDebutExerciceN1 = resultat.Value.DtDeb, DateFinExerciceN1 = resultat.Value.DtFin, ReporterDonneesExtraComptable = typeReport.HasFlag(TypeReportValeur.DicoExtraComptable), ReporterStocks = typeReport.HasFlag(TypeReportValeur.Stocks) };
                        resultat.Merge(exoInteropSrv.CreerNouvelExercice(exerciceInteropCreationExercice));
                    }

                    // Extra-accounting data is carried over only when the DicoExtraComptable flag
                    // is set and the interop creation did not add an error.
                    if (resultat.IsSuccess && typeReport.HasFlag(TypeReportValeur.DicoExtraComptable))
                    {
                        // Copies legal information from exercice N to N+1 in the FicheTiersDossier
                        // mode. The dictionary update on the next line uses the Id of the new
                        // exercice and is not guarded by IsSuccess, so it runs even if this copy
                        // added an error.
                        resultat.Merge(ServiceProviderHelper<IExerciceService>.Instance.ReporterValeurInfosJuridiquesNVersNPlus1(dossierId, exerciceN.Id, ModeReportInfosJuridiques.FicheTiersDossier));
                        resultat.Merge(ServiceProviderHelper<IExerciceService>.Instance.MettreAJourDictionnaireApresCreationExercice(dossierId, resultat.Value.Id));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Créer un nouvel exercice antérieur.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier.</param>
        /// <param name="exerciceN">Exercice courant.</param>
        /// <param name="exerciceAnterieur">Exercice antérieur.</param>
        /// <returns>Résultat de la création.</returns>
        public static BusinessResult<Exercice> CreerExerciceAnterieur(Guid dossierId, Exercice exerciceN, Exercice exerciceAnterieur)
        {
            // Follows the same pattern as CreerExercice, but creates an exercice that precedes N.
            BusinessResult<Exercice> resultat = new BusinessResult<Exercice>();
            using (ExercicesInteropServiceSender exoInteropSrv = new ExercicesInteropServiceSender())
            {
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The failure marker uses kind CreationExerciceAnterieur and passes the
                    // earlier exercice's code first, then the code of N.
                    resultat.Merge(exoInteropSrv.PoserPanne(TypePanneExercice.CreationExerciceAnterieur, exerciceAnterieur.Code, exerciceN.Code));
                }

                if (resultat.IsSuccess)
                {
                    // The service result is kept in its own variable and merged rather than
                    // assigned. Because of this, resultat.Value has to be set explicitly, and only
                    // when the service returned an exercice.
                    BusinessResult<Exercice> resultCreationExercice = ServiceProviderHelper<IExerciceService>.Instance.CreerExerciceAnterieur(dossierId, exerciceN.Id, exerciceAnterieur.DtDeb, exerciceAnterieur.DtFin, exerciceAnterieur.CodeAlpha);
                    resultat.Merge(resultCreationExercice);
                    // When the service returned no exercice, resultat keeps no Value and the
                    // interop notification is skipped.
                    if (resultat.IsSuccess && resultCreationExercice.Value is not null)
                    {
                        resultat.Value = resultCreationExercice.Value;

                        if (ApplicationHelper.EstInteropAutorise)
                        {
                            // Both carry-over flags are forced to false, because nothing is
                            // carried into an exercice that precedes N. The new exercice is still
                            // sent through the CodeExerciceN1 fields.
                            ExerciceInteropCreationExercice exerciceInteropCreationExercice = new ExerciceInteropCreationExercice { CodeExerciceN = exerciceN.Code, CodeExerciceN1 = resultCreationExercice.Value.Code, CodeAlphaExerciceN1 = resultCreationExercice.Value.CodeAlpha, DateDebutExerciceN1 = resultCreationExercice.Value.DtDeb, DateFinExerciceN1 = resultCreationExercice.Value.DtFin, ReporterDonneesExtraComptable = false, ReporterStocks = false };
                            resultat.Merge(exoInteropSrv.CreerNouvelExercice(exerciceInteropCreationExercice));
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Modifier exercice par défaut.
        /// </summary>
        /// <param name="contexte">infos objets préparées par la couche cliente.</param>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="exerciceParDefaut">Exercice par défaut.</param>
        /// <param name="majPeriode">Booléen de ajout période.</param>
        /// <returns>résultat.</returns>
        public static BusinessResult ModifierExerciceParDefaut(IObjectProvider contexte, Guid dossierId, Exercice exerciceParDefaut, bool majPeriode)
        {
            BusinessResult resultat = new BusinessResult();
            // The default exercice is first changed on the main service. The interop side is told
            // afterwards, and only if that change succeeded.
            resultat.Merge(ServiceProviderHelper<IExerciceService>.Instance.ModifierExerciceParDefaut(dossierId, exerciceParDefaut.Id));
            if (resultat.IsSuccess)
            {
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The interop sender is created only when interop is enabled, and it is
                    // disposed right after the single call.
                    using (var oProxyInterop = new ExercicesInteropServiceSender())
                    {
                        // The interop side identifies the exercice by its Code, while the main
                        // service uses its Id.
                        resultat.Merge(oProxyInterop.ModifierExerciceParDefaut(exerciceParDefaut.Code));
                    }
                }
            }

            // Work periods are realigned only when the caller asks for it through majPeriode and
            // every earlier step succeeded.
            if (resultat.IsSuccess & majPeriode)
            {
                // Uses the domain of the current client context and the DossierId held by the
                // exercice itself, not the dossierId parameter.
                resultat.Merge(ServiceProviderHelper<IPeriodesTravailService>.Instance.MajPeriodesSuiteExerciceParDefaut(ClientContext.Current.DomainId, exerciceParDefaut.DossierId, exerciceParDefaut));
                if (resultat.IsSuccess)
                {
                    // Clears the cached work periods held by the client-side provider, so later
                    // reads load the periods updated on the line above.
                    contexte.InstanceFor<Periodes.PeriodesTravail.PeriodeTravailDataProvider>(Periodes.PeriodesTravail.PeriodeTravailDataProvider.Description).ViderCache();
                }
            }

            // The partner update runs on any success, whether or not periods were realigned.
            if (resultat.IsSuccess)
            {
                // Mise à jour la clé de reconstitution des chaînes de partenaires.
                ServiceProviderHelper<Lanlavik.Compta.Common.IEntrepriseOneWayService>.Instance.MiseAJourPartenairesDansDictionnaires(dossierId);
            }

            return resultat;
        }

        /// <summary>
        /// Est exercice peut être modifié anticipativement ou non via l'interop.
        /// </summary>
        /// <param name="exerciceAvecModification">Exercice avec modification.</param> 
        /// <param name="exerciceSansModification">Exercice sans modification.</param>
        /// <param name="exerciceSuivantModifie">Exercice suivant.</param>
        /// <param name="estModuleImmobilisationWeb">Booléen flag dossier web.</param>
        /// <returns>BusinessResult.</returns>
        public static BusinessResult EstPossibleModifierExerciceInterop(Exercice exerciceAvecModification, Exercice exerciceSansModification, Exercice? exerciceSuivantModifie, bool estModuleImmobilisationWeb)
        {
            var resultat = new BusinessResult();

            // Nothing is checked unless the start or the end date differs from the stored
            // exercice. A change limited to CodeAlpha therefore returns an empty result.
            if (ExerciceRules.EstDateDebutModifiee(exerciceSansModification, exerciceAvecModification) || ExerciceRules.EstDateFinModifiee(exerciceSansModification, exerciceAvecModification))
            {
                // Contrôles des modifications de date.
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // Le module de la DLL.
                    using (ExercicesInteropServiceSender exercicesInterop = new ExercicesInteropServiceSender())
                    {
                        // Asks the external side whether the new start and end dates are allowed
                        // for this exercice code. It is skipped when interop is disabled.
                        resultat.Merge(exercicesInterop.GCGIAutoriserModificationExercice(exerciceAvecModification.Code, exerciceAvecModification.DtDeb, exerciceAvecModification.DtFin));
                    }
                }

                if (resultat.IsSuccess)
                {
                    // The finer checks run only when the external side raised no error, or when
                    // interop is disabled.
                    resultat.Merge(EstPossibleModifierDeuxDatesExercicesOuDateFinExercice(exerciceSansModification, exerciceAvecModification, exerciceSuivantModifie, estModuleImmobilisationWeb));
                }
            }

            return resultat;
        }

        /// <summary>
        /// Est exercice peut être modifié anticipativement ou non si on modifie deux dates.
        /// </summary>
        /// <param name="exerciceAvecModification">Exercice avec modification.</param> 
        /// <param name="exerciceSansModification">Exercice sans modification.</param>
        /// <param name="exerciceSuivantModifie">Exercice suivant.</param>
        /// <param name="estModuleImmobilisationWeb">Booléen flag dossier web.</param>
        /// <returns>BusinessResult.</returns>
        private static BusinessResult EstPossibleModifierDeuxDatesExercicesOuDateFinExercice(Exercice exerciceSansModification, Exercice exerciceAvecModification, Exercice? exerciceSuivantModifie, bool estModuleImmobilisationWeb)
        {
            var resultat = new BusinessResult();

            // Le module de la DLL pour controlé la suppression des immos et des stocks.
            if (ExerciceRules.SontDeuxDatesModifiees(exerciceSansModification, exerciceAvecModification))
            {
                resultat.Merge(EstPossibleModifierDeuxDatesExerciceInterop(estModuleImmobilisationWeb));
            }
            else if (exerciceAvecModification.DtFin.IsLessThan(exerciceSansModification.DtFin) && (exerciceSuivantModifie is null))
            {
                // Uniquement pour les immos delphi
                BusinessResult<bool> canUpdateExercice = ControllerDatesCessionImmos(exerciceAvecModification, estModuleImmobilisationWeb);
                // ControllerDatesCessionImmos returns null when interop is disabled or the module
                // is web.
                resultat.Merge(canUpdateExercice);
                // The null check lets the change through when no disposal check was made. A
                // returned false adds the ModificationCessionImmoHorsExercice error.
                if (resultat.IsSuccess && canUpdateExercice != null && !canUpdateExercice.Value)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + ".ModificationCessionImmoHorsExercice");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Contrôle des dates exercices des cessions immos.
        /// </summary>
        /// <param name="exercice">Exercice.</param>
        /// <param name="estModuleImmobilisationWeb">Booléen flag dossier web.</param>
        /// <returns>Booléen contrôle pour l'exercice.</returns>
        private static BusinessResult<bool> ControllerDatesCessionImmos(Exercice exercice, bool estModuleImmobilisationWeb)
        {
            // Stays null unless interop is enabled and the dossier does not use the web
            // fixed-asset module. Callers must handle a null result.
            BusinessResult<bool> canUpdateExercice = null;
            if (ApplicationHelper.EstInteropAutorise && !estModuleImmobilisationWeb)
            {
                using (ImmosInteropServiceSender immosInterop = new ImmosInteropServiceSender())
                {
                    // Only the new end date is sent, to check disposals of fixed assets against
                    // it.
                    canUpdateExercice = immosInterop.ControlerCessionImmo(exercice.DtFin);
                }
            }

            return canUpdateExercice;
        }

        /// <summary>
        /// Est exercice peut être modifié anticipativement ou non si on modifie deux dates.
        /// Par rapport à l'omnia l'utilisateur peut modifier anticipativement tant qu'il n'y a pas d'immobillisation / stock créé.
        /// </summary>
        /// <param name="estModuleImmobilisationWeb">Booléen flag dossier web.</param>
        /// <returns>BusinessResult.</returns>
        private static BusinessResult EstPossibleModifierDeuxDatesExerciceInterop(bool estModuleImmobilisationWeb)
        {
            BusinessResult resultat = new BusinessResult();
            // Without interop the whole check is skipped and an empty result is returned.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // Starts as permissive. Each existence check can only turn this to false.
                bool canUpdateExercice = true;
                BusinessResult<bool> hasImmoOrStock = null;
                // The fixed-asset check through interop is made only for dossiers outside the web
                // module.
                if (!estModuleImmobilisationWeb)
                {
                    using (ImmosInteropServiceSender immosInterop = new ImmosInteropServiceSender())
                    {
                        hasImmoOrStock = immosInterop.ExisteImmoDossier();
                    }

                    resultat.Merge(hasImmoOrStock);
                    if (resultat.IsSuccess)
                    {
                        // An existing fixed asset blocks the change. In that case the stock check
                        // below is skipped.
                        canUpdateExercice = !hasImmoOrStock.Value;
                    }
                }

                // Il faut tester également les stocks dans tous les cas.
                if (resultat.IsSuccess && canUpdateExercice)
                {
                    using (StocksInteropServiceSender stockInterop = new StocksInteropServiceSender())
                    {
                        hasImmoOrStock = stockInterop.ExisteStockDossier();
                    }

                    resultat.Merge(hasImmoOrStock);
                    if (resultat.IsSuccess)
                    {
                        // An existing stock blocks the change in the same way.
                        canUpdateExercice = !hasImmoOrStock.Value;
                    }
                }

                // If an existence call itself failed, the flag keeps its earlier value. The call's
                // error is then returned without this message.
                if (!canUpdateExercice)
                {
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + ".ModificationDeuxDatesImpossible");
                }
            }

            return resultat;
        }

        /// <summary>
        /// Modifier un exercice.
        /// </summary>
        /// <param name="codeDossier">code dossier.</param>
        /// <param name="exerciceAvecModification">Exercice avec modification.</param> 
        /// <param name="exerciceSuivant">Exercice suivant.</param>
        /// <param name="listeExercice">Liste des exercices.</param>
        /// <param name="estModuleImmobilisationWeb">Indique si le dossier envisagé est géré dans le module immos web.</param>
        /// <returns>Résultat de la modification.</returns>
        public static BusinessResult ModifierExercice(string codeDossier, Exercice exerciceAvecModification, Exercice exerciceSuivant, List<Exercice> listeExercice, bool estModuleImmobilisationWeb)
        {
            var resultat = new BusinessResult();
            // Collects warnings raised for the treatment report by ModifierExerciceWeb. It is
            // combined with resultat for the report and, through brRapportGlobal, also reaches the
            // caller.
            var brRapportUnique = new BusinessResult();

            // Reloads the stored exercice, because the argument holds only the new values. The old
            // dates are needed to detect which dates moved and to find the web period.
            BusinessResult<Exercice> exerciceSansModification = ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(exerciceAvecModification.DossierId, exerciceAvecModification.Id);
            resultat.Merge(exerciceSansModification);
            if (resultat.IsSuccess && exerciceSansModification.Value is not null)
            {
                Exercice exerciceInitial = exerciceSansModification.Value;
                // The main service is updated first. Interop clean-up and the web update follow
                // only if it succeeded, and both receive the stored version as the "before" state.
                resultat.Merge(ServiceProviderHelper<IExerciceService>.Instance.ModifierExercice(exerciceAvecModification.DossierId, exerciceAvecModification.Id, exerciceAvecModification.DtDeb, exerciceAvecModification.DtFin, exerciceAvecModification.CodeAlpha));
                if (resultat.IsSuccess)
                {
                    resultat.Merge(ModifierExerciceInterop(exerciceInitial, exerciceAvecModification, exerciceSuivant, estModuleImmobilisationWeb));
                }

                // The web fixed-asset module is updated only for dossiers that use it, and only
                // after the interop step succeeded.
                if (resultat.IsSuccess && estModuleImmobilisationWeb)
                {
                    // Modification des dates de l'exercice dans le module immos
                    resultat.Merge(ModifierExerciceWeb(exerciceInitial, exerciceAvecModification, listeExercice, brRapportUnique));
                }
            }

            // Merges the main outcome with the report-only warnings, so the report reflects every
            // message.
            BusinessResult brRapportGlobal = new BusinessResult();

            brRapportGlobal.Merge(resultat);
            brRapportGlobal.Merge(brRapportUnique);

            // The report is written even when the load or the modification failed. Its state
            // follows brRapportGlobal.IsSuccess.
            GenererRapportTraitementModification(codeDossier, exerciceAvecModification, brRapportGlobal);

            // Hands the combined messages back to the caller.
            resultat.Merge(brRapportGlobal);

            return resultat;
        }

        /// <summary>
        /// Modifier un exercice interop.
        /// </summary>
        /// <param name="exerciceSansModification">Exercice sans modification.</param>
        /// <param name="exerciceAvecModification">Exercice avec modification.</param>
        /// <param name="exerciceSuivant">Exercice suivant.</param>
        /// <param name="estModuleImmobilisationWeb">Booléen flag dossier web.</param>
        /// <returns>Résultat de la modification.</returns>
        private static BusinessResult ModifierExerciceInterop(Exercice exerciceSansModification, Exercice exerciceAvecModification, Exercice exerciceSuivant, bool estModuleImmobilisationWeb)
        {
            var resultat = new BusinessResult();

            if (ApplicationHelper.EstInteropAutorise)
            {
                // The fixed-asset sender stays open for the whole method, because it is used both
                // before the date change (deletion) and after it (recalculation).
                using (ImmosInteropServiceSender immosInterop = new ImmosInteropServiceSender())
                {
                    // Suppression des immo (avant la modification de l'exercice)
                    if (ExerciceRules.EstDateModifiee(exerciceSansModification, exerciceAvecModification) && !ExerciceRules.SontDeuxDatesModifiees(exerciceSansModification, exerciceAvecModification))
                    {
                        // Suppression des stocks (avant la modification de l'exercice)
                        using (StocksInteropServiceSender stocksInterop = new StocksInteropServiceSender())
                        {
                            // When the end date moves and a next exercice exists, the stocks of
                            // that next exercice are deleted, since its start date will change
                            // too.
                            if (ExerciceRules.EstDateFinModifiee(exerciceSansModification, exerciceAvecModification) && exerciceSuivant is not null)
                            {
                                resultat.Merge(stocksInterop.SupprimerStocks(exerciceSuivant.Code));
                            }

                            if (resultat.IsSuccess)
                            {
                                // Gets the span between the old and the new boundary. The
                                // deletions of specific stocks, fixed assets and forecasts below
                                // are limited to this span.
                                ExerciceRules.ObtenirDatePeriodeTransition(exerciceSansModification, exerciceAvecModification, out DateTime dateDebutTransition, out DateTime dateFinTransition);

                                // Stocks inside the span are deleted only when the exercice is
                                // reduced.
                                if (ExerciceRules.EstExerciceReduit(exerciceSansModification, exerciceAvecModification))
                                {
                                    resultat.Merge(stocksInterop.SupprimerStocksSpecifiques(dateDebutTransition, dateFinTransition));
                                }

                                // Fixed assets inside the span are deleted through interop only
                                // for dossiers outside the web module.
                                if (resultat.IsSuccess && !estModuleImmobilisationWeb)
                                {
                                    resultat.Merge(immosInterop.SupprimerImmobilisations(dateDebutTransition, dateFinTransition));
                                }

                                if (resultat.IsSuccess)
                                {
                                    using (PrevInteropServiceSender prevInterop = new PrevInteropServiceSender())
                                    {
                                        // Budget forecasts inside the span are deleted in every
                                        // case where the earlier steps succeeded.
                                        resultat.Merge(prevInterop.SupprimerPrevisionsBud(dateDebutTransition, dateFinTransition));
                                    }
                                }
                            }
                        }
                    }

                    // Appel interop du gestion interne pour modifier les dates d'exercice
                    ExercicesInteropServiceSender exercicesInterop = new ExercicesInteropServiceSender();
                    // The sender is created on the line above and then disposed by this using
                    // block.
                    using (exercicesInterop)
                    {
                        // Modifier l'exercice en cours
                        if (resultat.IsSuccess)
                        {
                            // Sends the new dates, code, state and provisional-close flag. The
                            // stored end date is passed as the last argument.
                            resultat.Merge(exercicesInterop.ModifierExercice(exerciceAvecModification.Code, exerciceAvecModification.DtDeb, exerciceAvecModification.DtFin, exerciceAvecModification.CodeAlpha, exerciceAvecModification.EtatExerciceId, exerciceAvecModification.EstClosProvisoire, exerciceSansModification.DtFin));
                        }

                        // Modifier l'exercice suivant
                        if (resultat.IsSuccess && ExerciceRules.EstDateFinModifiee(exerciceSansModification, exerciceAvecModification) && exerciceSuivant is not null)
                        {
                            // The next exercice keeps its own end date but starts on the day after
                            // the new end, e.g. a new DtFin of 30/09/2024 gives it a start of
                            // 01/10/2024.
                            resultat.Merge(exercicesInterop.ModifierExercice(exerciceSuivant.Code, exerciceAvecModification.DtFin.AddDays(1), exerciceSuivant.DtFin, exerciceSuivant.CodeAlpha, exerciceSuivant.EtatExerciceId, exerciceSuivant.EstClosProvisoire));
                        }
                    }

                    // Uses the same single-date condition as the clean-up, and also excludes the
                    // web module. The recalculation runs after the interop date change, so it sees
                    // the new dates.
                    if (resultat.IsSuccess && !estModuleImmobilisationWeb && ExerciceRules.EstDateModifiee(exerciceSansModification, exerciceAvecModification) && !ExerciceRules.SontDeuxDatesModifiees(exerciceSansModification, exerciceAvecModification))
                    {
                        // Recalcul des amortissements (aprés la modification de l'exercice)
                        BusinessResult<bool> brExisteAmtExercice = immosInterop.ExisteAmtExercice(exerciceAvecModification.Code);
                        // Recalculation is needed only if depreciation already exists for this
                        // exercice.
                        resultat.Merge(brExisteAmtExercice);
                        if (resultat.IsSuccess && brExisteAmtExercice.Value)
                        {
                            // The warning is added whenever depreciation existed, right after the
                            // recalculation call, whatever that call returned.
                            resultat.Merge(immosInterop.ReclaculerAmortissementImmo(exerciceAvecModification.Code));
                            resultat.AddWarning(0, "ComptaGenerale.Periodes.Exercices.Avertissements.MsgImmoRecalculPlanAmort");
                        }
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Modifier un exercice web.
        /// </summary>
        /// <param name="exerciceSansModification">Exercice sans modification.</param>
        /// <param name="exerciceAvecModification">Exercice avec modification.</param>
        /// <param name="listeExercice">liste des exercices.</param>
        /// <param name="brRapportTraitementUniquement">rapportTraitement.</param>
        /// <returns>Résultat de la modification.</returns>
        private static BusinessResult ModifierExerciceWeb(Exercice exerciceSansModification, Exercice exerciceAvecModification, List<Exercice> listeExercice, BusinessResult brRapportTraitementUniquement)
        {
            BusinessResult brGlobal = new BusinessResult();

            // Opens an authenticated web connection for the dossier. If it fails, the method
            // returns at once, before any web call.
            BusinessResult<IApiConnectManager> connexionMsal = Compta.ComptaGenerale.MigrationsVersWeb.Helper.ConnexionMsalHelper.CreerConnexionMsal(exerciceSansModification.DossierId);
            brGlobal.Merge(connexionMsal);

            if (!brGlobal.IsSuccess)
            {
                return brGlobal;
            }

            // Connector to the web reference data, built from the connection and the installed
            // licence of the client context.
            Compta.ComptaGenerale.MigrationsVersWeb.Referentiel.ConnecteurReferentielWeb connecteurReferentielWeb = new Compta.ComptaGenerale.MigrationsVersWeb.Referentiel.ConnecteurReferentielWeb(connexionMsal.Value, ClientContext.Current.InstalledLicence);

            // Captured by the lambda below and assigned inside it. Its Value stays null when no
            // web period matches.
            BusinessResult<Guid?> brObtenirAccountingPeriodId = new BusinessResult<Guid?>();

            // Récupération l'accountingPeriodId web de l'exercice correspondant à l'exercice delphi
            Task.Run(
                async () =>
            {
                // Looks up the web period using the old dates, because the web side still holds
                // those dates. The async call is run on the thread pool and the calling thread
                // blocks until it completes.
                brObtenirAccountingPeriodId = await connecteurReferentielWeb.ObtenirAccountingPeriodId(exerciceSansModification.DtDeb, exerciceSansModification.DtFin);
            })
                .GetAwaiter()
                .GetResult();

            // A lookup error stops the method before any update.
            brGlobal.Merge(brObtenirAccountingPeriodId);

            if (!brGlobal.IsSuccess)
            {
                return brGlobal;
            }

            // Mise à jour uniquement si il exite un exercice web correspondant sur le mois exerice delphi.
            if (brObtenirAccountingPeriodId.Value is not null)
            {
                BusinessResult brMettreAJourDatesExercice = new BusinessResult();

                // Mise à jour des propriétés de l'exercice
                Task.Run(
                    async () =>
                {
                    // Writes the new start and end dates onto the web period found above, again
                    // blocking until the call completes.
                    var result = await connecteurReferentielWeb.MettreAJourDatesExercice(brObtenirAccountingPeriodId.Value.Value, exerciceAvecModification.DtDeb, exerciceAvecModification.DtFin);
                    brMettreAJourDatesExercice = result;
                })
                    .GetAwaiter()
                    .GetResult();

                brGlobal.Merge(brMettreAJourDatesExercice);
            }

            // An update error stops the method before the messages and the deletion.
            if (!brGlobal.IsSuccess)
            {
                return brGlobal;
            }

            // Adds messages for the web fixed-asset module to brGlobal, based on the old and new
            // dates and the list of exercices.
            ExerciceRules.AjouterMessagesPourImmobilisationWeb(brGlobal, exerciceSansModification, exerciceAvecModification, listeExercice);

            // Once the web period is updated, the fixed assets held on the interop side are
            // removed.
            brGlobal.Merge(SupprimerImmmobililisationsDossierDelphi(brRapportTraitementUniquement));

            return brGlobal;
        }

        /// <summary>
        /// Suppression des immobilisations du dossier delphi.
        /// </summary>
        /// <param name="brRapportTraitementUniquement">rapportTraitement.</param>
        /// <returns>Résultat.</returns>
        private static BusinessResult SupprimerImmmobililisationsDossierDelphi(BusinessResult brRapportTraitementUniquement)
        {
            BusinessResult brGlobal = new BusinessResult();

            // Suppression des immos du dossier Delphi correspondants aux périodes supprimées.
            using (ImmosInteropServiceSender immosInterop = new ImmosInteropServiceSender())
            {
                // Contrôle si des immos existent dans le dossier.
                BusinessResult<bool> brExisteImmoDossier = immosInterop.ExisteImmoDossier();
                // An error from the existence check stops the method before any deletion.
                brGlobal.Merge(brExisteImmoDossier);

                if (!brGlobal.IsSuccess)
                {
                    return brGlobal;
                }

                // When the dossier has no fixed assets, nothing is deleted and no warning is
                // added.
                if (brExisteImmoDossier.Value)
                {
                    // Suppression des immos
                    brGlobal.Merge(immosInterop.SupprimerImmobilisationsDossier());

                    // Avertissement de la suppression des immos du dossier
                    brRapportTraitementUniquement.AddWarning(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Periodes.Exercices.Avertissements.MsgImmoWebSuppressionImmoDelphi", System.Array.Empty<object>());
                }
            }

            return brGlobal;
        }

        /// <summary>
        /// Généreration d'un rapport de traitement à la modification.
        /// </summary>
        /// <param name="codeDossier">Code du dossier.</param>
        /// <param name="exerciceModifie">Exercice modifié.</param>
        /// <param name="brModificationExercice">Résultat de la modification pour le statut du rapport.</param>
        private static void GenererRapportTraitementModification(string codeDossier, Exercice exerciceModifie, BusinessResult brModificationExercice)
        {
            // Every exception is caught and ignored, so a report that fails to build or save never
            // changes the outcome of the modification.
            try
            {
                // Start and end are set to the same instant, and the comment holds every violation
                // message of the combined result. The state is Success or Error according to
                // IsSuccess. The treatment type Id is the numeric value of the enum member cast to
                // short, and the version comes from the executing assembly.
                TreatmentReport rapportModif = new TreatmentReport()
                {
                    Comment = brModificationExercice.GetAllViolationMessages().ToCharArray(),
                    ComputerName = Environment.MachineName,
                    DomainId = ClientContext.Current.DomainId,
                    FunctionalId = exerciceModifie.Id,
                    Id = Guid.NewGuid(),
                    StartDate = DateTime.Now,
                    EndDate = DateTime.Now,
                    Title = ApplicationResources.Instance.GetString("ComptaGenerale.Periodes.Exercices.Avertissements.LibelleRapportTraitementModification", exerciceModifie.CodeAlpha),
                    TreatmentState = brModificationExercice.IsSuccess ? TreatmentState.Success : TreatmentState.Error,
                    Grouping = codeDossier,
                    UserCode = ClientContext.Current.AuthenticatedUser.Login,
                    TreatmentType = new TreatmentType()
                    {
                        Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(EnumTreatmentType.RaReprise_DossierComptaGeneraleFluxMigrationVersWeb),
                    },
                    TreatmentReportInformations = new(),
                    VersionApplication = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
                };

                // Ajout du rapport (le statut peut être OK et contenir des erreurs. Ex: si des immobilisations migrées contiennent des anomalies).
                ServiceProviderHelper<IExerciceService>.Instance.AjouterRapportTraitement(rapportModif);
            }
            catch (System.Exception)
            {
                // On ne plante pas le service si le rapport de traitement n'est pas généré
            }
        }

        /// <summary>
        /// Suppression du dernier exercice actif.
        /// </summary>
        /// <param name="exercice">Exercice.</param>
        /// <param name="rapportId">id du rapport de traitement.</param>
        /// <returns>Résultat de la suppression.</returns>
        public static BusinessResult SupprimerDernierExerciceActif(Exercice exercice, Guid rapportId)
        {
            BusinessResult resultat = new BusinessResult();

            // The sender is shared with the private overload, so one interop session covers the
            // authorisation, the failure marker and the final deletion.
            using (ExercicesInteropServiceSender exoInteropSrv = new ExercicesInteropServiceSender())
            {
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // The external side must first authorise deleting this exercice code.
                    resultat.Merge(exoInteropSrv.GCGIAutoriserSuppressionExercice(exercice.Code));
                }

                if (resultat.IsSuccess)
                {
                    // The main service then checks that this exercice can be deleted as the last
                    // one.
                    resultat.Merge(ServiceProviderHelper<IExerciceService>.Instance.EstPossibleSupprimerDernierExercice(exercice.DossierId, exercice.Id));
                    if (resultat.IsSuccess)
                    {
                        // The actual deletion runs only when both checks passed.
                        resultat.Merge(SupprimerDernierExerciceActif(exoInteropSrv, exercice, rapportId));
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Suppression du dernier exercice actif.
        /// </summary>
        /// <param name="exoInteropSrv">service appelant même prg.</param>
        /// <param name="exercice">Exercice.</param>
        /// <param name="rapportId">id du rapport de traitement.</param>
        /// <returns>Résultat de la suppression.</returns>
        private static BusinessResult SupprimerDernierExerciceActif(ExercicesInteropServiceSender exoInteropSrv, Exercice exercice, Guid rapportId)
        {
            BusinessResult resultat = new BusinessResult();

            Wait wait = new Wait();

            // Counts the progress steps: one for the main deletion, plus two when interop is
            // enabled (failure marker and interop deletion). So the gauge has 3 steps with interop
            // and 1 without.
            int tachesEnCoursAFaire = 1;

            if (ApplicationHelper.EstInteropAutorise)
            {
                tachesEnCoursAFaire += 2;
            }

            // Opens a gauge dialog with the step count and the deletion message.
            wait.Start(WaitDialogMode.Jauge, WaitOptions.None, tachesEnCoursAFaire, null, ApplicationResources.Instance.GetString(RESX + ".MessageSuppression"));

            // The finally block closes the dialog even if a step throws.
            try
            {
                if (ApplicationHelper.EstInteropAutorise)
                {
                    // Registers a SuppressionDernierExercice failure marker before anything is
                    // deleted. An error here skips the deletion.
                    resultat.Merge(exoInteropSrv.PoserPanne(TypePanneExercice.SuppressionDernierExercice, exercice.Code));
                    wait.ProgressOne();
                }

                if (resultat.IsSuccess)
                {
                    // This one-way call returns nothing. Completion is found by polling the
                    // treatment report identified by rapportId.
                    ServiceProviderHelper<IExerciceOneWayService>.Instance.SupprimerDernierExerciceActif(exercice.DossierId, exercice.Id, rapportId);
                    // Blocks until the report leaves the InProgress state or gives an error or KO
                    // message.
                    resultat.Merge(VerifierProgressionSuppressionExercice(rapportId));
                    wait.ProgressOne();

                    if (resultat.IsSuccess && ApplicationHelper.EstInteropAutorise)
                    {
                        // The interop deletion happens only after the main deletion was reported
                        // as successful.
                        resultat.Merge(exoInteropSrv.SupprimerDernierExercice(exercice.Code));
                        wait.ProgressOne();
                    }
                }
            }
            finally
            {
                wait.Stop();
            }

            return resultat;
        }

        /// <summary>
        /// Vérifier la progression de la suppression.
        /// </summary>
        /// <param name="rapportTraitementId">Identifiant du rapport de traitement.</param>
        /// <returns>Résultat de la vérification.</returns>
        private static BusinessResult VerifierProgressionSuppressionExercice(Guid rapportTraitementId)
        {
            BusinessResult result = new BusinessResult();

            BusinessResult<TreatmentReport> resultRapportTraitements;
            // Each pass sleeps first, so the report is never read before one full interval has
            // passed.
            do
            {
                System.Threading.Thread.Sleep(Suppression.PiloteSuppressionExercice.FrequenceLectureRapport);

                // Reads the report for this deletion type and the general identifier of the
                // deletion pilot.
                resultRapportTraitements = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements.IRapportTraitementsService>.Instance.ChargerRapportTraitementParId(rapportTraitementId, EnumTreatmentType.RaOutils_SuppressionExerciceDossierFluxGestionFinanciereWeb, Suppression.PiloteSuppressionExercice.IdentifiantGeneral);
                result.Merge(resultRapportTraitements);
                if (result.IsSuccess && resultRapportTraitements.Value is not null)
                {
                    // Only the comment of the first information line is read. When there is none,
                    // the message is empty and matches no prefix.
                    string message = resultRapportTraitements.Value.TreatmentReportInformations.FirstOrDefault()?.Comment ?? string.Empty;
                    // An OK prefix ends polling at once with the accumulated result.
                    if (message.StartsWith(Suppression.PiloteSuppressionExercice.EtatOk))
                    {
                        return result;
                    }
                    else if (message.StartsWith(Suppression.PiloteSuppressionExercice.EtatKo) || message.StartsWith(Suppression.PiloteSuppressionExercice.EtatException))
                    {
                        // With a count of 2, the split cuts only at the first dash, so a message
                        // "X-a-b" gives "a-b" as the error text.
                        string[] decoupageMessage = message.Split(new[] { '-' }, 2);
                        if (!string.IsNullOrEmpty(decoupageMessage[1]))
                        {
                            // Adding this error makes IsSuccess false, which ends the loop.
                            result.Violations.Add(COBusinessErrorKinds.SuppressionImpossible, BusinessViolationLevel.Error, decoupageMessage[1]);
                        }
                    }
                }
            } while (result.IsSuccess && Equals(resultRapportTraitements.Value.TreatmentState, TreatmentState.InProgress));

            // Reached when the loop condition fails: an error was merged, or the report left the
            // InProgress state without an OK prefix.
            return result;
        }

        /// <summary>
        /// Service: Donner l'exercice suivant.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="dateFinExerciceN">date fin de l'exercice N.</param>
        /// <returns>service: Exercice Suivant en cours GI.</returns>
        public static BusinessResult<Exercice> DonnerExerciceSuivantGI(Guid dossierId, DateTime dateFinExerciceN)
        {
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();

            // Only applies in the FluxEntreeGI mode. In any other mode the result is returned
            // without a Value.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.FluxEntreeGI)
            {
                // Asks the external GI exercices service for the exercice that follows the given
                // end date, using the shared external context.
                SimpleBusinessResultV2<ExerciceV1> exerciceResult = ServiceProvider.Instance
                              .GetService<IExercicesServiceV1>()
                              .DonnerExerciceSuivant(ExternalServicesHelper.ExternalContextV1, dossierId, dateFinExerciceN);

                // Turns the external result into a BusinessResult, classing its violations as
                // DonneeIncorrecte.
                result.Merge(BusinessResultHelper.CreateFrom(exerciceResult, COBusinessErrorKinds.DonneeIncorrecte));

                if (result.IsSuccess)
                {
                    // The value is null when the external service returned no exercice.
                    result.Value = ConvertirExerciceV1GIEnExercice(exerciceResult.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Service: Donner l'exercice Precédent.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="dateDebutExerciceN">date début de l'exercice N.</param>
        /// <returns>service: Exercice Precédent en cours GI.</returns>
        public static BusinessResult<Exercice> DonnerExercicePrecedentGI(Guid dossierId, DateTime dateDebutExerciceN)
        {
            BusinessResult<Exercice> result = new BusinessResult<Exercice>();

            // Same flow as DonnerExerciceSuivantGI, but searches before the given start date.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.FluxEntreeGI)
            {
                SimpleBusinessResultV2<ExerciceV1> exerciceResult = ServiceProvider.Instance
                              .GetService<IExercicesServiceV1>()
                              .DonnerExercicePrecedent(ExternalServicesHelper.ExternalContextV1, dossierId, dateDebutExerciceN);

                result.Merge(BusinessResultHelper.CreateFrom(exerciceResult, COBusinessErrorKinds.DonneeIncorrecte));

                if (result.IsSuccess)
                {
                    // A returned exercice receives a newly generated Id (see
                    // ConvertirExerciceV1GIEnExercice).
                    result.Value = ConvertirExerciceV1GIEnExercice(exerciceResult.Value);
                }
            }

            return result;
        }

        /// <summary>
        /// Vérifie s'il est possible d'arrêter les journaux pour cet exercice.
        /// </summary>
        /// <param name="contexte">le contexte instanciées des entities et métiers.</param>
        /// <param name="dossier">Dossier.</param>
        /// <param name="exercice">Exercice.</param>
        /// <param name="listeJournaux">Liste des journaux.</param>
        /// <param name="dateArreteJournaux">Date d'arrêt des exercices passée en paramètre.</param>
        /// <returns>BusinessResult.</returns>
        public static BusinessResult EstPossibleArreteJournaux(IObjectProvider contexte, Dossier dossier, Exercice exercice, List<Journal> listeJournaux, DateTime dateArreteJournaux)
        {
            BusinessResult resultat = new BusinessResult();
            // Dossiers that fail EstDossierGCGI get an empty result and no checks at all.
            if (!DossierRules.EstDossierGCGI(dossier))
            {
                return resultat;
            }

            // Arrêt des journaux Omnia seulement.
            BusinessResult<bool> estAutorise = null;
            if (ApplicationHelper.EstInteropAutorise)
            {
                // Verifie si on peut arreter les journaux d'Omnia
                using (var clotureInterop = new ClotureInteropServiceSender(contexte))
                {
                    // Asks the closing interop whether the listed journals of this exercice code
                    // may be stopped at the given date.
                    estAutorise = clotureInterop.GCGIAutoriserArreteListeJournal(exercice.Code, listeJournaux, dateArreteJournaux);
                }

                // Adds an error when the call failed or answered false. The identifier argument of
                // the message is an empty string.
                if (!(estAutorise.IsSuccess && estAutorise.Value))
                {
                    string? identifiantsNonAutorisesOmnia = string.Empty;
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + "Cloture.GCGIAutorisePasArreteJournal", identifiantsNonAutorisesOmnia);
                }
            }

            // The external check runs only when the interop check did not refuse.
            if (resultat.IsSuccess)
            {
                SimpleBusinessResultV2<bool> resultatExterne = new SimpleBusinessResultV2<bool> { Value = true };

                // Arrêter les journaux de GC et GC GI
                if (DossierRules.EstDossierGC(dossier))
                {
                    // GC GI
                    List<JournalV1> journaux = new List<JournalV1>();
                    // Only the Id and Code of each journal are passed on.
                    foreach (Journal journal in listeJournaux)
                    {
                        journaux.Add(new JournalV1
                        {
                            Id = journal.Id,
                            Code = journal.Code
                        });
                    }

                    // GC dossiers go through the GC journal service with JournalV1 items and the
                    // enterprise id. Other dossiers go through the GI exercices service with
                    // journal codes only and the default-entry exercice id.
                    resultatExterne = ServiceProvider.Instance
                                      .GetService<IJournalServiceV1>()
                                      .AutoriserArretJournaux(ExternalServicesHelper.ExternalContextV1, dossier.DossierEntreprise.EntrepriseId, journaux, ConvertirExerciceEnExerciceV1GC(exercice, dossier.DossierEntreprise.EntrepriseId));
                }
                else
                {
                    // Arrêter les journaux d'un dossier Gestion interne
                    resultatExterne = ServiceProvider.Instance
                                          .GetService<IExercicesServiceV1>()
                                          .AutoriserArreteJournal(ExternalServicesHelper.ExternalContextV1, dossier.DossierEntreprise.EntrepriseId, listeJournaux.Select(j => j.Code).ToList(), ConvertirExerciceEnExerciceV1GI(exercice, dossier.ExoDefaultSaisieId));
                }

                // A failure or a false answer from the external service adds the same refusal
                // error.
                if (!(resultatExterne.IsSuccess && resultatExterne.Value))
                {
                    string? identifiantsNonAutorisesExterne = string.Empty;
                    resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, RESX + "Cloture.GCGIAutorisePasArreteJournal", identifiantsNonAutorisesExterne);
                }
            }

            return resultat;
        }

        #region Convertions

        /// <summary>
        /// Convertions d'une entity exercice V1 de GI en une entities exercice.
        /// </summary>
        /// <param name="exerciceV1">exercice V1.</param>
        /// <returns>Exercice.</returns>
        private static Exercice? ConvertirExerciceV1GIEnExercice(ExerciceV1 exerciceV1)
        {
            Exercice? exercice = null;

            // A null input gives a null output.
            if (exerciceV1 is not null)
            {
                // The Id is newly generated, not taken from the external exercice. A missing start
                // or end date becomes DateTime.MinValue.
                exercice = new Exercice
                {
                    Id = Guid.NewGuid(),
                    Code = exerciceV1.Code,
                    CodeAlpha = exerciceV1.CodeAlpha,
                    DtDeb = exerciceV1.DateDebut ?? DateTime.MinValue,
                    DtFin = exerciceV1.DateFin ?? DateTime.MinValue
                };
            }

            return exercice;
        }

        /// <summary>
        /// Convertions d'une entity une entity exercice de GI.
        /// </summary>
        /// <param name="exercice">exercice Gpiciel.</param>
        /// <param name="idExoDefaut">Identifiant exercice par défaut.</param>
        /// <returns>ExerciceV1 GI.</returns>
        private static ExerciceV1? ConvertirExerciceEnExerciceV1GI(Exercice? exercice, Guid? idExoDefaut)
        {
            ExerciceV1? exerciceV1 = null;

            // A null input gives a null output.
            if (exercice is not null)
            {
                // Defaut is true only when the exercice Id equals the given default-exercice id,
                // as compared by GuidHelper.IsEqual.
                exerciceV1 = new ExerciceV1
                {
                    Code = exercice.Code,
                    CodeAlpha = exercice.CodeAlpha,
                    DateDebut = exercice.DtDeb,
                    DateFin = exercice.DtFin,
                    Clos = (exercice.EtatExerciceId == EtatExercice.Clos) || (exercice.EtatExerciceId == EtatExercice.Clos),
                    Defaut = GuidHelper.IsEqual(exercice.Id, idExoDefaut)
                };
            }

            return exerciceV1;
        }

        /// <summary>
        /// Convertions d'une entity une entity exercice de GC GI.
        /// </summary>
        /// <param name="exercice">exercice Gpiciel.</param>
        /// <param name="entrepriseTiersId">entrepriseTiers identifiant.</param>
        /// <returns>ExerciceV1 GC GI.</returns>
        private static Lanlavik.GC.External.GestionCom.ExerciceV1? ConvertirExerciceEnExerciceV1GC(Exercice? exercice, Guid entrepriseTiersId)
        {
            Lanlavik.GC.External.GestionCom.ExerciceV1? exerciceV1 = null;

            // A null input gives a null output.
            if (exercice is not null)
            {
                // Copies the identifiers, dates and closing date directly, and attaches the given
                // enterprise id.
                exerciceV1 = new Lanlavik.GC.External.GestionCom.ExerciceV1
                {
                    Id = exercice.Id,
                    Code = exercice.Code,
                    CodeAlpha = exercice.CodeAlpha,
                    DtDeb = exercice.DtDeb,
                    DtFin = exercice.DtFin,
                    EntrepriseId = entrepriseTiersId,
                    DtCloture = exercice.DtCloture
                };
            }

            return exerciceV1;
        }
        #endregion
    }
}
