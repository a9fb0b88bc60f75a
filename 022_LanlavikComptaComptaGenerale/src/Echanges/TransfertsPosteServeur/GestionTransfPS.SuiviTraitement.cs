/*
 * Reports the progress of folder transfers between workstation and server and writes the
 * end-of-transfer files. Each step method builds a localized status text, copies it to the shared
 * monitoring context _contexte when one exists and calls MajMoniteur. It then loads the persisted
 * transfer report through ITransfPSService, sets its state, passes the text through
 * TransfertPSRules.ModifierCommentaireRapport and saves it with MajHistoriqueTransfert.
 * CreerEntiteRapport and ModifierEntiteRapport build and alter report entities in memory, and
 * their callers do the saving. A static chain of three DefinitDatePivotRecherchePaquetTransfert
 * overloads loads a folder, its base information and its last automatic backup date by folder
 * code, then compares dates to produce a pivot date. The end-of-transfer methods write log files
 * into the storage directory set in the preferences, one set per folder or one file per batch, and
 * the batch variant then runs ExecuterProgramme.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;

using Lanlavik.Data;

using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;

using Lanlavik.ServiceModel;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public partial class GestionTransfPS : GestionTransfertBase
    {
        /// <summary>
        /// Mise à jour du suivi de traitement de recherche des informations de la machine source.
        /// </summary>
        private void MaJSuiviTraitementRechercheSource()
        {
            // The resource text is formatted with CodeDossierCourant, so the message names
            // whichever folder is current at call time.
            string traitement = ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.RechercheDetenteurActuelDossier",
                CultureInfo.CurrentUICulture,
                this.CodeDossierCourant);
            // _contexte is optional. Without a monitoring context the step only updates the
            // persisted report, and the on-screen progress is left as it was.
            if (_contexte != null)
            {
                // Only the status text changes here. AvanceeGlobale keeps the value the previous
                // step gave it.
                _contexte.RapportTransfertGlobal = traitement;
                MajMoniteur();
            }

            // The report is looked up by the transfer Guid in its hyphenated "D" form, the same
            // textual form CreerEntiteRapport stores in IdTransfert.
            BusinessResult<RapportTransfertDossier> resultat = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(_identifiantTransfert.ToString("D"));
            // When the load fails or no report exists yet, this step saves nothing. Unlike
            // MaJDebutSuiviTraitementIntegration and MiseAJourRapportTraitement, it never creates
            // a report.
            if (resultat.IsSuccess
                && resultat.Value != null)
            {
                // Every intermediate step sets the state to EnCoursTraitement, so a report left in
                // another state by an earlier pass reads as in progress again.
                resultat.Value.EtatTraitement = EtatTraitement.EnCoursTraitement;
                resultat.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(resultat.Value, traitement);
                ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(resultat.Value);
            }
        }

        /// <summary>
        /// Mise à jour du suivi de traitement de la reception du dossier sur le serveur.
        /// </summary>
        private void MaJSuiviTraitementReception()
        {
            // The text depends on whether the original folder or a copy is being received. Every
            // TypeTransfert other than Original takes the copy message.
            string traitement = string.Empty;
            if (_parametreAction.TypeTransfert == TypeDossierTransfert.Original)
            {
                traitement = ApplicationResources.Instance.GetStringByLanguage(
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.ReceptionDossierOriginalSourceVersDestination",
                    CultureInfo.CurrentUICulture,
                    this.CodeDossierCourant);
            }
            else
            {
                traitement = ApplicationResources.Instance.GetStringByLanguage(
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.ReceptionDossierCopieSourceVersDestination",
                    CultureInfo.CurrentUICulture,
                    this.CodeDossierCourant);
            }

            if (_contexte != null)
            {
                // Progress is counted in hundreds per folder, and reception puts the current
                // folder a third of the way through its slice. With IndexDossierCourant 2 the
                // value is (2 + 0.33) * 100 = 233, between the 200 set when integration starts and
                // the 267 of the integration step.
                _contexte.AvanceeGlobale = (_contexte.IndexDossierCourant + 0.33) * 100;
                _contexte.RapportTransfertGlobal = traitement;
                MajMoniteur();
            }

            // This is the same load, state reset and save sequence as the search step, and it also
            // uses the field _identifiantTransfert rather than a parameter.
            BusinessResult<RapportTransfertDossier> resultat = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(_identifiantTransfert.ToString("D"));
            if (resultat.IsSuccess
                && resultat.Value != null)
            {
                resultat.Value.EtatTraitement = EtatTraitement.EnCoursTraitement;
                resultat.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(resultat.Value, traitement);
                ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(resultat.Value);
            }
        }

        /// <summary>
        /// Mise a jour du suivi de traitement d'intégration d'un dossier
        /// </summary>
        private void MaJSuiviTraitementIntegrationSuiteReception()
        {
            string traitement = ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.IntegrationDossierSuiteReception",
                CultureInfo.CurrentUICulture,
                this.CodeDossierCourant);

            if (_contexte != null)
            {
                // This step is two thirds through the current folder's slice. For
                // IndexDossierCourant 2 it gives (2 + 0.67) * 100 = 267, after the reception
                // step's 233.
                _contexte.AvanceeGlobale = (_contexte.IndexDossierCourant + 0.67) * 100;
                _contexte.RapportTransfertGlobal = traitement;
                MajMoniteur();
            }

            // Nothing is saved when the report cannot be loaded, but the monitor update above has
            // already happened by then.
            BusinessResult<RapportTransfertDossier> resultat = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(_identifiantTransfert.ToString("D"));
            if (resultat.IsSuccess
                && resultat.Value != null)
            {
                resultat.Value.EtatTraitement = EtatTraitement.EnCoursTraitement;
                // Like the other steps, this adds to the report text with
                // ModifierCommentaireRapport.
                resultat.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(resultat.Value, traitement);
                ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(resultat.Value);
            }
        }

        /// <summary>
        /// Mise à jour du suivi de traitement de filtre des dossiers
        /// </summary>
        private void MaJDebutSuiviTraitementFiltreDesDossiers()
        {
            // Like the per-folder steps, this message is formatted with CodeDossierCourant.
            string traitement = ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.SauvegardeDossiersFiltreSelectionDossiers",
                CultureInfo.CurrentUICulture,
                this.CodeDossierCourant);

            // The filter steps only touch the monitor. None of the three filter methods loads or
            // saves a transfer report.
            if (_contexte != null)
            {
                _contexte.RapportTransfertGlobal = traitement;
                MajMoniteur();
            }
        }

        /// <summary>
        /// Mise à jour du suivi de traitement de filtre des dossiers pour la reception
        /// </summary>
        private void MaJDebutSuiviTraitementFiltreDesDossiersWT()
        {
            // Here the resource lookup itself sits inside the null check, so no text is built
            // without a context. The message takes no folder code.
            if (_contexte != null)
            {
                string traitement = ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.ReceptionDossiersWTFiltreSelectionDossiers",
                CultureInfo.CurrentUICulture);

                _contexte.RapportTransfertGlobal = traitement;
                MajMoniteur();
            }
        }

        /// <summary>
        /// Announces the selection of folders to integrate. Like the WebTransfert filter step, its
        /// message takes no folder code and only the monitor is updated.
        /// </summary>
        private void MaJDebutSuiviTraitementFiltreDesDossiersAIntegrer()
        {
            string traitement = ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.IntegrationDossiersFiltreSelectionDossiers",
                CultureInfo.CurrentUICulture);

            if (_contexte != null)
            {
                _contexte.RapportTransfertGlobal = traitement;
                MajMoniteur();
            }
        }

        /// <summary>
        /// Mise à jour du suivi de traitement de l'integration
        /// </summary>
        /// <param name="identifiantTransfert">identifiant du transfert</param>
        /// <param name="codeDossier">code du dossier transferé</param>
        /// <param name="typeTransfert">Type de dossier transfert : Dossier original(Standard), Dossier copie(Identique), Dossier complet(Complet), Dossier chargeable HTML(HTML)</param>
        private void MaJDebutSuiviTraitementIntegration(string identifiantTransfert, string codeDossier, TypeDossierTransfert typeTransfert)
        {
            string traitement = ApplicationResources.Instance.GetStringByLanguage(
                "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.DemarrageReceptionDossier",
                CultureInfo.CurrentUICulture,
                this.CodeDossierCourant);

            // Opening a new folder resets the monitor. DebuteTraitementNouvelElement flags a new
            // element, the global state goes back to Unknown, and progress moves to the start of
            // this folder's slice, e.g. IndexDossierCourant 2 gives 200.
            if (_contexte != null)
            {
                _contexte.DebuteTraitementNouvelElement = true;
                _contexte.EtatTransfertGlobal = TreatmentState.Unknown;
                _contexte.RapportTransfertGlobal = traitement;
                _contexte.AvanceeGlobale = _contexte.IndexDossierCourant * 100;
                MajMoniteur();
            }

            // The identifier comes in as a string and is used as is, rather than being formatted
            // from a Guid as in the other steps.
            BusinessResult<RapportTransfertDossier> resultat = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(identifiantTransfert);
            if (resultat.IsSuccess)
            {
                // A successful load with no report means nothing was recorded for this transfer
                // yet. A reception report is then built in memory with the deferred-integration
                // message as its label and saved just below.
                if (resultat.Value == null)
                {
                    String commentaireRapport = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossierIntegrationDifferer", codeDossier);
                    // Unlike CreerEntiteRapport, this entity takes ModeEnvoi from the
                    // typeTransfert parameter and sets no workstation names.
                    resultat.Value = new RapportTransfertDossier()
                    {
                        IdTransfert = identifiantTransfert,
                        CodeDossier = codeDossier,
                        EtatTraitement = EtatTraitement.EnCoursTraitement,
                        Libelle = commentaireRapport,
                        ModeEnvoi = typeTransfert,
                        ProcedureTransfert = ProcedureTransfert.Reception,
                        CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login
                    };
                }

                // After the creation above, this check holds on every successful load. The
                // existing or new report gets the in-progress state and the start message, then is
                // saved.
                if (resultat.Value != null)
                {
                    resultat.Value.EtatTraitement = EtatTraitement.EnCoursTraitement;
                    resultat.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(resultat.Value, traitement);
                    ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(resultat.Value);
                }
            }
        }

        /// <summary>
        /// Mise à jour du moniteur à l'issue du traitement d'integartion d'un dossier
        /// </summary>
        /// <param name="identifiantTransfert">identifiant du transfert</param>
        /// <param name="resultatIntegration">resultat du traitement d'integration</param>
        private void MaJSuiviTraitementIntegrationResultat(string identifiantTransfert, BusinessResult resultatIntegration)
        {
            // Outcome mapping: success gives TreatmentState.Success for the monitor and Termine
            // for the report, and any failure gives Error and EnErreur.
            string traitement = string.Empty;
            TreatmentState etatTransfert = TreatmentState.Unknown;
            EtatTraitement etatRapport = EtatTraitement.EnCoursTraitement;
            if (resultatIntegration.IsSuccess)
            {
                traitement = ApplicationResources.Instance.GetStringByLanguage(
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.BonneResultatIntegrationAutoDossier",
                    CultureInfo.CurrentUICulture);
                etatTransfert = TreatmentState.Success;
                etatRapport = EtatTraitement.Termine;
            }
            else
            {
                traitement = ApplicationResources.Instance.GetStringByLanguage(
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.MauvaisResultatIntegrationAutoDossier",
                    CultureInfo.CurrentUICulture);
                etatTransfert = TreatmentState.Error;
                etatRapport = EtatTraitement.EnErreur;
            }

            if (_contexte != null)
            {
                // The global monitor state is set only for the last folder of the batch. With
                // TotalDossiers 3, IndexDossierCourant 2 gives 2 + 1 >= 3 and the state is set,
                // while index 0 or 1 leaves it at its current value.
                if (_contexte.IndexDossierCourant + 1 >= _contexte.TotalDossiers)
                {
                    _contexte.EtatTransfertGlobal = etatTransfert;
                }
                _contexte.RapportTransfertGlobal = traitement;
                MajMoniteur();
            }

            // The report's final state is written here, Termine or EnErreur depending on
            // resultatIntegration, together with the outcome message.
            BusinessResult<RapportTransfertDossier> resultat = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(identifiantTransfert);
            if (resultat.IsSuccess
                && resultat.Value != null)
            {
                resultat.Value.EtatTraitement = etatRapport;
                resultat.Value.Rapport = TransfertPSRules.ModifierCommentaireRapport(resultat.Value, traitement);
                ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(resultat.Value);
            }
        }

        /// <summary>
        /// Mise à jour du suivi de traitement par procédure d'transfert sur l'identifiant de transfert
        /// </summary>
        /// <param name="identifiantTransfert">identifiant du transfert</param>
        /// <param name="etatTraitement">etat de la procedure d'transfert</param>
        /// <param name="procedureTransfert">type de la procedure d'transfert - Envoi, Reception, Integration</param>
        private void MiseAJourRapportTraitement(Guid identifiantTransfert, EtatTraitement etatTraitement, string commentaireRapport, ProcedureTransfert procedureTransfert)
        {
            // Only Value is read right away so that a missing report can be created. The load's
            // IsSuccess is checked further down, before saving.
            BusinessResult<RapportTransfertDossier> resultat = ServiceProviderHelper<ITransfPSService>.Instance.ChargeRapportDeTraitement(identifiantTransfert.ToString("D"));
            string nomPosteTransfert = String.Empty;

            // Workstation name: a send with a known destination uses that machine's server name. A
            // reception with a known source uses the NomPoste preference, or
            // Environment.MachineName when it is empty. Every other case, including integration or
            // a missing machine, uses TransfPSHelper.NomPosteWebTransfert.
            if (procedureTransfert == ProcedureTransfert.Envoi
                && _machineDestination != null)
            {
                nomPosteTransfert = _machineDestination.NomServeur;
            }
            else if (procedureTransfert == ProcedureTransfert.Reception
                && _machineSource != null)
            {
                nomPosteTransfert = (String.IsNullOrEmpty(PrefTransfPS.NomPoste) ? Environment.MachineName : PrefTransfPS.NomPoste);
            }
            else
            {
                nomPosteTransfert = TransfPSHelper.NomPosteWebTransfert;
            }

            // A missing report is created in memory from CodeDossierCourant, so this method can
            // record a step even when nothing was stored before.
            if (resultat.Value == null)
            {
                resultat.Value = CreerEntiteRapport(
                    identifiantTransfert,
                    procedureTransfert,
                    CodeDossierCourant,
                    nomPosteTransfert);
                // For a new report whose first state is AnnuleErreur or EnErreur, DateFinRapport
                // is stamped right away with the local time. Reports that already existed keep
                // their end date.
                if (etatTraitement == EtatTraitement.AnnuleErreur
                    || etatTraitement == EtatTraitement.EnErreur)
                {
                    resultat.Value.DateFinRapport = DateTime.Now;
                }
            }

            // Saving depends on the load having succeeded. A report created just above is kept
            // only when the service answered without error.
            if (resultat.IsSuccess
                && resultat.Value != null)
            {
                ModifierEntiteRapport(resultat.Value, etatTraitement, commentaireRapport);
                // When no destination name is recorded yet, origin and destination both take
                // nomPosteTransfert. For example, a new reception report gets its destination
                // filled with the same name as its origin.
                if (string.IsNullOrEmpty(resultat.Value.NomPosteDestination))
                {
                    resultat.Value.NomPosteOrigine = nomPosteTransfert;
                    resultat.Value.NomPosteDestination = nomPosteTransfert;
                }
                ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(resultat.Value);
            }
        }

        /// <summary>
        /// Création/Mise à jour du rapport de traitement du transfert
        /// </summary>
        /// <param name="identifiantTransfert">L'identifiant de transfert</param>
        /// <param name="procedureTransfert">type de la procedure d'transfert - Envoi, Reception, Integration</param>
        /// <param name="etatTraitement">L'état du traitement</param>
        /// <param name="typePoste">Type du poste de création du rapport</param>
        /// <param name="codeDossier">Code du dossier concerné</param>
        /// <param name="nomPosteTransfert">nom du poste emetteur/recepteur</param>
        /// <param name="commentaireRapport">Le commentaire du rapport</param>
        
        private void CreerRapportTraitement(Guid identifiantTransfert, ProcedureTransfert procedureTransfert, EtatTraitement etatTraitement, TypePoste? typePoste, string codeDossier, string nomPosteTransfert, string commentaireRapport)
        {
            // The report is always built fresh here, without loading an existing one. It is then
            // given its state and comment and saved locally.
            RapportTransfertDossier rapport = CreerEntiteRapport(
                identifiantTransfert,
                procedureTransfert,
                codeDossier,
                nomPosteTransfert);
            ModifierEntiteRapport(rapport, etatTraitement, commentaireRapport);
            ServiceProviderHelper<ITransfPSService>.Instance.MajHistoriqueTransfert(rapport);

            //Si le rapport à été modifié sur une machine secondaire ou via WebTransfert
            //un deuxième rapport doit être généré pour le serveur central
            if (typePoste.HasValue
                && typePoste.Value != TypePoste.ServeurCentral)
            {
                // A null typePoste skips this second copy. The central server provider is obtained
                // from the current client context, and if that fails, only the local save has been
                // done.
                BusinessResult<ServiceProvider> resultatHote = TransfPSServiceProxy.ObtientServiceProviderTransfertServeurCentral(ClientContext.Current, null);
                if (resultatHote.IsSuccess)
                {
                    // The same rapport instance is sent to the central server's ITransfPSService,
                    // so both copies share identifier, state and comment.
                    resultatHote.Value.GetService<ITransfPSService>().MajHistoriqueTransfert(rapport);
                }
            }
        }

        /// <summary>
        /// Création de l'entité principale du rapport de transfert
        /// </summary>
        /// <param name="identifiantTransfert">L'identifiant de transfert</param>
        /// <param name="procedureTransfert">type de la procedure d'transfert - Envoi, Reception, Integration</param>
        /// <param name="codeDossier">Code du dossier concerné</param>
        /// <param name="nomPosteTransfert">nom du poste emetteur/recepteur</param>
        /// <returns></returns>
        /// <remarks>L'entité créée n'est ni validée ni sauvegardée en base de données</remarks>
        private RapportTransfertDossier CreerEntiteRapport(Guid identifiantTransfert, ProcedureTransfert procedureTransfert, string codeDossier, string nomPosteTransfert)
        {
            // The default label is the no-machines message formatted with the folder code.
            string libelle = ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.TransfertDossierSansMachines", codeDossier);
            // Origin and destination follow the direction. For Reception the given workstation is
            // the origin, for Envoi it is the destination, and for any other procedure both stay
            // empty. NomPoste is always the local machine name, and ModeEnvoi comes from
            // _parametreAction.
            return new RapportTransfertDossier()
            {
                IdTransfert = identifiantTransfert.ToString("D"),
                CodeDossier = codeDossier,
                EtatTraitement = EtatTraitement.EnCoursTraitement,
                Libelle = libelle,
                ModeEnvoi = _parametreAction.TypeTransfert,
                ProcedureTransfert = procedureTransfert,
                CodeUtilisateur = ClientContext.Current.AuthenticatedUser.Login,
                NomPoste = Environment.MachineName,
                NomPosteOrigine = (procedureTransfert == ProcedureTransfert.Reception ? nomPosteTransfert : String.Empty),
                NomPosteDestination = (procedureTransfert == ProcedureTransfert.Envoi ? nomPosteTransfert : String.Empty)
            };
        }

        /// <summary>
        /// Modification des informations de l'entité de rapport de transfert
        /// </summary>
        /// <param name="rapport">L'entité de rapport de transfert</param>
        /// <param name="etatTraitement">L'état du traitement</param>
        /// <param name="commentaireRapport">Le commentaire du rapport</param>
        /// <remarks>L'entité modifie ni validée ni sauvegardée en base de données</remarks>
        private static void ModifierEntiteRapport(RapportTransfertDossier rapport, EtatTraitement etatTraitement, string commentaireRapport)
        {
            // The state is assigned first. The new comment then passes through
            // TransfertPSRules.ModifierCommentaireRapport together with the whole report, and the
            // result replaces Rapport.
            rapport.EtatTraitement = etatTraitement;
            rapport.Rapport = TransfertPSRules.ModifierCommentaireRapport(rapport, commentaireRapport);
        }

        /// <summary>
        /// Public entry for the pivot date used to search transfer packets. It resolves the folder
        /// by code and hands off to the overloads below. Value starts at DateTime.Now, so a failed
        /// call still carries a date, and IsSuccess tells whether that date is meaningful.
        /// </summary>
        public static BusinessResult<DateTime> DefinitDatePivotRecherchePaquetTransfert(string codeDossier, TimeSpan delaiMaJ)
        {
            BusinessResult<DateTime> resultat = new BusinessResult<DateTime>
            {
                Value = DateTime.Now
            };
            // A null or empty code fails at once with the empty-folder error, before any service
            // call.
            if (String.IsNullOrEmpty(codeDossier))
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossierVide");
            }
            else
            {
                // Only the minimal level of folder content is loaded. Its EstEtalon flag selects
                // which base information is read next.
                BusinessResult<Dossier> resultatDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParCode(codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier.Minimal);
                resultat.Merge(resultatDossier);
                // A successful call that finds no folder is turned into an error carrying the
                // code, so the later steps only run with a non-null resultatDossier.Value.
                if (resultat.IsSuccess
                    && resultatDossier.Value == null)
                {
                    resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossier", codeDossier);
                }

                if (resultat.IsSuccess)
                {
                    BusinessResult<InformationDossierBase> resultatDossierBase = ServiceProviderHelper<ITransfPSService>.Instance.ChargerInformationDossierBase(codeDossier, resultatDossier.Value.EstEtalon);
                    resultat.Merge(resultatDossierBase);
                    if (resultat.IsSuccess
                        && resultatDossierBase.Value == null)
                    {
                        resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossier", codeDossier);
                    }

                    if (resultat.IsSuccess)
                    {
                        // On full success the whole result is replaced by the one from the
                        // two-object overload, whose Value and messages become the answer.
                        resultat = DefinitDatePivotRecherchePaquetTransfert(resultatDossier.Value, resultatDossierBase.Value, delaiMaJ);
                    }
                }
            }
            return resultat;
        }
        private static BusinessResult<DateTime> DefinitDatePivotRecherchePaquetTransfert(Dossier infosDossier, InformationDossierBase informationDossierBase, TimeSpan delaiMaJ)
        {
            BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();
            resultat.Value = DateTime.Now;
            // If either object is missing, the result gets the empty-folder error and Value stays
            // at DateTime.Now.
            if (infosDossier == null
                || informationDossierBase == null)
            {
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionInformationDossier, "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurObtentionInfosDossierVide");
            }
            else
            {
                // A folder never auto-saved keeps DateTime.MinValue. That is earlier than any
                // modification date, so it leads to the delay branch of the date comparison.
                DateTime derniereSvgAutoDossier = DateTime.MinValue;
                var resultatDerniereSauvegardeAuto = ServiceProviderHelper<IDossierService>.Instance.ChargerDateDerniereSauvegardeAuto(infosDossier.Id);
                resultat.Merge(resultatDerniereSauvegardeAuto);
                // If the auto-save date cannot be loaded, the error is merged and Value stays
                // DateTime.Now. No comparison is made.
                if (resultatDerniereSauvegardeAuto.IsSuccess)
                {
                    if (resultatDerniereSauvegardeAuto.Value.HasValue)
                    {
                        derniereSvgAutoDossier = resultatDerniereSauvegardeAuto.Value.Value;
                    }

                    var resultatDtModifDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerDtModifDossier(informationDossierBase.DossierId);
                    resultat.Merge(resultatDtModifDossier);
                    // Without a recorded modification date, DateTime.Now is taken as the last
                    // modification. The pivot then becomes now plus the delay, unless an auto-save
                    // is dated at or after that moment.
                    DateTime derniereModifDossier = DateTime.Now;
                    if (informationDossierBase.DateDerniereModif.HasValue)
                    {
                        if (informationDossierBase.DateDerniereModif.HasValue)
                        {
                            derniereModifDossier = informationDossierBase.DateDerniereModif.Value;
                        }
                    }

                    // The pure date comparison decides the pivot, and its Value is copied
                    // explicitly into this result after its messages are merged.
                    BusinessResult<DateTime> recupDatePivotRecherchePaquetTransfert = DefinitDatePivotRecherchePaquetTransfert(derniereModifDossier, derniereSvgAutoDossier, delaiMaJ);
                    resultat.Merge(recupDatePivotRecherchePaquetTransfert);
                    resultat.Value = recupDatePivotRecherchePaquetTransfert.Value;
                }
            }
            return resultat;
        }
        private static BusinessResult<DateTime> DefinitDatePivotRecherchePaquetTransfert(DateTime derniereModifDossier, DateTime derniereSvgAutoDossier, TimeSpan delaiMaJ)
        {
            BusinessResult<DateTime> resultat = new BusinessResult<DateTime>();
            resultat.Value = DateTime.Now;
            // Example: with auto-save at 10:05 and last modification at 10:00, the auto-save is
            // not earlier, so the pivot is 09:59. With last modification at 10:00, auto-save at
            // 09:50 and delaiMaJ of 5 minutes, the else branch gives 10:05.
            if (derniereSvgAutoDossier.CompareTo(derniereModifDossier) >= 0)
            {
                // La sauvegarde automatique effectue le traitement d'archivage du dossier
                // La date d'archivage doit se trouver entre le debut de la sauvegarde automatique
                // et la fin du traitement de sauvegarde automatique
                // Pour identifier le bon paquet archive lors du transfert, la valeur de la date pivot
                // est arbitrairement positionnee à 1 minute avant la derniere modification du dossier.
                resultat.Value = derniereModifDossier.AddMinutes(-1);
            }
            else
            {
                // Le dossier à été modifié après la derniere sauvegarde automatique
                // S'il a disparu depuis le dernier transfert, c'est que le traitement
                // de transfert a mis à jour le dossier durant le temps d'attente
                // pour multi machines
                resultat.Value = derniereModifDossier.Add(delaiMaJ);
            }
            return resultat;
        }

        /// <summary>
        /// Méthode de traitement de fin d'transfert pour un lot de dossier
        /// </summary>
        /// <param name="modeTransfert">mode d'transfert - Automatique ou Web</param>
        /// <param name="procedureTransfert">type de la procedure d'transfert - Envoi, Reception, Integration</param>
        /// <param name="listeCodeDossier">identifiant du lot de dossier</param>
        /// <returns>Le résultat du traitement</returns>
        /// <remarks>
        /// Si la préférence Répertoire de stockage des transferts n'est pas valorisée, aucun fichier n'est généré.
        /// </remarks>
        private BusinessResult TraitementFinTransfertLotDossiers(ModeTransf modeTransfert, ProcedureTransfert procedureTransfert, List<string> listeCodeDossier)
        {
            // Preference loading errors are merged but do not stop file writing. They only prevent
            // ExecuterProgramme at the end.
            BusinessResult resultat = new BusinessResult();
            resultat.Merge(ChargerPreferenceTransfert(modeTransfert));

            string repertoireStockage = RecupererRepertoireStockageFichier(modeTransfert);

            // With no storage directory configured, no log file is written. ExecuterProgramme
            // still runs when the preferences loaded successfully.
            if (!StringHelper.IsNullOrEmpty(repertoireStockage))
            {
                // For the file type, Aucune is grouped with Envoi. Reception, Integration and any
                // other procedure use the reception type name.
                string typeFichier = (procedureTransfert == ProcedureTransfert.Envoi
                                        || procedureTransfert == ProcedureTransfert.Aucune)
                                        ? this._nomTypeTransfertEnvoie : this._nomTypeTransfertReception;

                string codeCollaborateur = String.Empty;
                string nomFichierLog = String.Empty;
                // The collaborator code from _parametreAction goes into the log file name only
                // when the active mode's preference asks for it. A null preference counts as
                // false.
                if ((modeTransfert == ModeTransf.Automatique
                            && PrefTransfPS.AjouterCodeCollaborateur.GetValueOrDefault())
                        || (modeTransfert == ModeTransf.WebTransfert
                            && PrefWebTransf.AjouterCodeColla.GetValueOrDefault()))
                {
                    nomFichierLog = String.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.structureNomFichierLogAvecColla, CstCTransfertPosteServeur.nomfichierLogTransfertDonnees, _parametreAction.CodeCollaborateur);
                }
                else
                {
                    nomFichierLog = CstCTransfertPosteServeur.nomfichierLogTransfertDonnees;
                }

                string listeDossierFichierLog = String.Empty;
                // Each pass rebuilds the content by formatting contenuFichier with the text so
                // far, this folder's log text and Environment.NewLine, following list order. An
                // empty listeCodeDossier leaves the content empty, and CreerFichier is still
                // called.
                foreach (string codeDossier in listeCodeDossier)
                {
                    // A failing folder text is merged as an error, and the loop carries on with
                    // the remaining folders.
                    BusinessResult<string> texteLogDossier = ObtenirTexteFichierLog(modeTransfert, procedureTransfert, codeDossier);
                    resultat.Merge(texteLogDossier);
                    listeDossierFichierLog = String.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.contenuFichier, listeDossierFichierLog, texteLogDossier.Value, Environment.NewLine);
                }

                // One file covers the whole batch. Its name is built from nomFichierLog, the send
                // or reception type name and the log extension.
                resultat.Merge(CreerFichier(modeTransfert, String.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.structureNomFichierLog, nomFichierLog, typeFichier, CstCTransfertPosteServeur.extensionFichierLog), listeDossierFichierLog));
            }

            if (resultat.IsSuccess)
            {
                // Runs only if the preferences loaded and every file step above succeeded.
                resultat.Merge(ExecuterProgramme(procedureTransfert, modeTransfert));
            }
            return resultat;
        }

        /// <summary>
        /// Méthode de traitement de fin d'transfert pour un dossier
        /// </summary>
        /// <param name="modeTransfert">mode d'transfert - Automatique ou Web</param>
        /// <param name="procedureTransfert">type de la procedure d'transfert - Envoi, Reception, Integration</param>
        /// <param name="codeDossierCourant">code du dossier traité</param>
        /// <returns>Le résultat du traitement</returns>
        /// <remarks>
        /// Si la préférence TransfPS.RepertoireStockageFichiersGeneres n'est pas valorisée, aucun fichier n'est généré.
        /// </remarks>
        private BusinessResult TraitementFinTransfertDossier(ModeTransf modeTransfert, ProcedureTransfert procedureTransfert, string codeDossierCourant)
        {
            BusinessResult resultat = new BusinessResult();
            // As in the batch variant, preference errors are collected first and checked only at
            // the end.
            resultat.Merge(ChargerPreferenceTransfert(modeTransfert));

            string repertoireStockage = RecupererRepertoireStockageFichier(modeTransfert);

            if (!StringHelper.IsNullOrEmpty(repertoireStockage))
            {

                // An extra file with the GED extension and empty content is created for this
                // folder only when the active mode's preference asks for it. A null preference
                // counts as false.
                if ((modeTransfert == ModeTransf.Automatique
                        && PrefTransfPS.GenererUnFichierParDossier.GetValueOrDefault())
                    || (modeTransfert == ModeTransf.WebTransfert
                        && PrefWebTransf.GenererUnFichierParDossierWebTransf.GetValueOrDefault()))
                {
                    resultat.Merge(CreerFichier(modeTransfert, String.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.structureNomFichier, codeDossierCourant, CstCTransfertPosteServeur.extensionFichierGed), String.Empty));
                }

                // Whenever a storage directory exists, the per-folder log file is written, named
                // from the folder code and the log extension.
                BusinessResult<string> texteLog = ObtenirTexteFichierLog(modeTransfert, procedureTransfert, codeDossierCourant);
                resultat.Merge(texteLog);
                resultat.Merge(CreerFichier(modeTransfert, String.Format(CultureInfo.CurrentCulture, CstCTransfertPosteServeur.structureNomFichier, codeDossierCourant, CstCTransfertPosteServeur.extensionFichierLog), texteLog.Value));
            }

            // Any failure, including a preference load error, marks the whole monitored transfer
            // as Canceled. Unlike the batch variant, no external program is run here.
            if (!resultat.IsSuccess
                && _contexte != null)
            {
                _contexte.EtatTransfertGlobal = TreatmentState.Canceled;
                MajMoniteur();
            }
            return resultat;
        }

        /// <summary>
        /// Maps the mode to its preference, the automatic transfer directory or the WebTransfert
        /// one. Any other mode yields an empty string, which the callers treat as no directory, so
        /// no files are written.
        /// </summary>
        private String RecupererRepertoireStockageFichier(ModeTransf modeTransfert)
        {
            string repertoireStockage = String.Empty;
            if (modeTransfert == ModeTransf.Automatique)
            {
                repertoireStockage = PrefTransfPS.RepertoireStockageFichiersGeneres;
            }
            else if (modeTransfert == ModeTransf.WebTransfert)
            {
                repertoireStockage = PrefWebTransf.RepertoireStockageFichiersGeneresWebTransf;
            }
            return repertoireStockage;
        }
    }
}
