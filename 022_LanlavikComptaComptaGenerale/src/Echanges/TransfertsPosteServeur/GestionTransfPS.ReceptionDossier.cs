/*
 * Receives one or more accounting dossiers on this machine, either from the central server's
 * post-server transfer or from a Web Transfert listing. The web entry point asks the Web Transfert
 * for dossiers waiting for a recipient. It reduces that list to one entry per dossier code, then
 * hands the parameters to a separate reception routine. The post-server routine works through the
 * codes one at a time: it loads the dossier, checks permission and transfer state, finds the
 * source provider, downloads the package, then writes report rows and updates the dossier's state
 * and location. Shared state lives in instance fields: _parametreAction with its
 * IndexDossierCourant, _identifiantTransfert, _contexte for progress, and the list of processed
 * codes used by end-of-batch work.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.External.WebTransfertService;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Compta.Common;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.WebTransfert;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public partial class GestionTransfPS : GestionTransfertBase
    {

    #region Réception
        #region Réception de dossier à partir d'un Transfert postes serveur (serveur central)
        /// <summary>Réception de dossier depuis transfert postes serveur (serveur central)</summary>
        /// <remarks>Point d'entrée de la réception d'un dossier</remarks>
        private BusinessResult ReceptionDossierDepuisTransfertPS(TransfPSParametreReception parametreAction)
        {
            if (parametreAction == null)
            {
                throw new ArgumentNullException("parametreAction", 
                    "Sans paramétrage, la réception(s) ne peut(peuvent) avoir lieu !");
            }

            // Stored in a field because the helpers below read it from there, not from the
            // argument: VerifierTypeTransfertSuiteFinReceptionDossier reads TypeTransfert, and
            // ActualiseFinReceptionDossier reads CodeCollaborateur.
            this._parametreAction = parametreAction;

            // Kept aside because TypeTransfert is overwritten for each dossier in the loop; a
            // dossier missing from the per-dossier map falls back to this originally entered
            // value.
            var typeTransfertSaisi = this._parametreAction.TypeTransfert; 

            var resultat = new BusinessResult();


            #region 3.0.0  Initialise les préférences Transfert poste

            // Preferences are loaded first because PrefTransfPS is read throughout the loop; if
            // loading fails, resultat fails and the check below returns before any dossier is
            // touched.
            resultat.Merge(InitPrefTransfPS());

            #endregion

            #region Initialisation (Moniteur, fichier rapport, etc)

            // Progress and monitor updates only happen when an interface context exists; a null
            // _contexte means a run without a screen.
            if (_contexte != null)
            {
                _contexte.AvanceeGlobale = 0;
            }

            if (!string.IsNullOrEmpty(this._parametreAction.CheminRepertoireRapport))
            {
                // The report file is opened here only for post-server transfers; the Web Transfert
                // entry point opens its own report with InitialiseFichierRapportReceptionWT.
                if (!parametreAction.UtiliseWebTransfert)
                {
                    InitialiseFichierRapportReception(this._parametreAction.CheminRepertoireRapport);
                }
            }

            var listeCodeDossiersTraites = new List<string>();
            #endregion

            ModeTransf modeTransfert;
            if (parametreAction.UtiliseWebTransfert)
            {
                modeTransfert = ModeTransf.WebTransfert;
            }
            else
            {
                modeTransfert = ModeTransf.TransfertPosteServeur;
            }

            // The version consistency check with the central server only runs in post-server mode;
            // an error from it makes the run stop at the first check inside the try block.
            if (modeTransfert == ModeTransf.TransfertPosteServeur)
            {
                BusinessResult excBeh = TransfPSServiceProxy.VerifierCoherenceVersionServeurCentral(ClientContext.Current, PrefTransfPS, _contexte == null, false, true,
                        Parametrages.TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(PrefTransfPS));

                resultat.Merge(excBeh);
            }

            try
            {

                // Returning here still runs the outer finally below, so the tracking end, monitor
                // stop and patch integration step are still reached.
                if (!resultat.IsSuccess)
                {
                    if (!string.IsNullOrEmpty(_parametreAction.CheminRepertoireRapport))
                    {
                        //Ecriture du fichier de rapport de transfert.
                        UpdateFichierRapport(resultat);
                    }

                    return resultat;
                }

                // The count is read once; the loop never adds to CodesDossiers, so it stays valid
                // for the whole run.
                int nombreDossiers = _parametreAction.CodesDossiers.Count;


                if (_contexte != null)
                {
                    _contexte.DebuteTraitementNouvelElement = true;
                }

                // Nothing in this method sets this flag to true, so every dossier gets a fresh
                // transfer identifier below.
                var recupDeparametre = false;


                // The loop is driven by this shared index rather than a local counter, so
                // CodeDossierCourant and the helpers see the dossier being processed.
                _parametreAction.IndexDossierCourant = 0;

                while (_parametreAction.IndexDossierCourant < nombreDossiers)
                {
                    var resPourUnDossier = new BusinessResult();
                    var resDossier = new BusinessResult();
                    var dateDebutDossier = DateTime.Now;
                    TaillePaquetDossierCourant = 0;

                    //Recuperation du type de transfert propre a chaque dossier
                    if (_parametreAction.CodesDossiersAvecTypeTransfert != null && _parametreAction.CodesDossiersAvecTypeTransfert.Count > 0)
                    {
                        if (_parametreAction.CodesDossiersAvecTypeTransfert.TryGetValue(CodeDossierCourant, out var typeTransfertDossier))
                        {
                            _parametreAction.TypeTransfert = typeTransfertDossier;
                        }
                        else
                        {
                            _parametreAction.TypeTransfert = typeTransfertSaisi;
                        }
                    }

                    bool isAnnule = false;
                    if (!recupDeparametre)
                    {
                        #region Initialisation de l'identifiant du transfert
                        // The identifier ties together the tracking rows, the report table row
                        // (formatted "D", the hyphenated 36-character form) and the local package
                        // path built below.
                        _identifiantTransfert = Guid.NewGuid();
                        #endregion
                    }
                    recupDeparametre = false;

                    try
                    {
                        #region 3.0.0  Traitement de l'arret demandé par l'utilisateur (fichier ou bouton)

                        // A stop is requested either by a stop file in the report directory or by
                        // the cancel button through _contexte.DemandeAbandon.
                        if (FichierArretUtilisateurPresent(_parametreAction.CheminRepertoireRapport) || (_contexte != null && _contexte.DemandeAbandon))
                        {
                            UpdateFichierRapportArretUtilisateur();
                            if (_contexte != null)
                            {
                                _contexte.EtatTransfertGlobal = Progiciel.Data.Treatment.TreatmentState.Canceled;
                                MajMoniteur(); 
                            }

                            MajFinSuiviTraitementDossier(_identifiantTransfert, ProcedureTransfert.Reception, resultat, true);
                            isAnnule = true;
                            // goto Exit leaves the try block, so the finally block still writes
                            // the report rows for this dossier before the index advances. The loop
                            // continues, and the stop check is repeated for each remaining
                            // dossier.
                            goto Exit;
                        }

                        #endregion

                        #region 3.0.0 Code dossier vide ?

                        // An empty code is recorded as an error on the overall result, not on
                        // resDossier, and the dossier is skipped.
                        if (string.IsNullOrEmpty(CodeDossierCourant))
                        {
                            resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionDossier,
                                "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurDossierAEnvoyerMalIdentifier");
                            goto Exit;
                        }

                        #endregion

                        #region 3.0.1 Maj journalisation Suivi traitement

                        MaJDebutSuiviTraitementReception();

                        #endregion

                        #region 3.1.1 Information dossier (G2P)

                        string emplacementDossier = string.Empty;

                        // ChargerDossier also returns the dossier's location, which is used later
                        // to find the source service provider. A failure goes to resDossier and
                        // blocks every later step for this dossier.
                        var dossierReceptionne = ServiceProviderHelper<ITransfPSService>.Instance.ChargerDossier(CodeDossierCourant, out emplacementDossier);

                        if (!dossierReceptionne.IsSuccess)
                        {
                            resDossier.Merge(dossierReceptionne);
                        }
                        else
                        {
                            if (dossierReceptionne.Value != null)
                            {
                                _identifiantDossier = dossierReceptionne.Value.Id;
                            }
                            else
                            {
                                _identifiantDossier = Guid.Empty;
                            }
                        }

                        #endregion


                        #region 3.1.2 Vérif Autorisation de réception

                        // The permission check only applies to a workstation; a null
                        // ReceptionDossiersAutorisee is treated as allowed.
                        if (PrefTransfPS.TypePoste.Value == TypePoste.Poste)
                        {
                            if (PrefTransfPS.ReceptionDossiersAutorisee != null)
                            {
                                if (!((bool)PrefTransfPS.ReceptionDossiersAutorisee))
                                {
                                    resDossier.AddError
                                        (COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurAutorisationReceptionDossier,
                                        "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurAutorisationReceptionDossier");
                                }
                            }
                        }

                        #endregion

                        #region 3.1.3 Contrôle étape transfert dossier & identification du fournisseur de service serveur source

                        // This check needs a loaded dossier. The state recorded by the Web
                        // Transfert for this code takes priority over the transfer type chosen for
                        // the run.
                        if (resDossier.IsSuccess && dossierReceptionne.Value != null)
                        {
                            TypeDossierTransfert typeTransfertDossierCourant;
                            if (parametreAction.DossiersEtNrWebTransfert.ContainsKey(CodeDossierCourant))
                            {
                                typeTransfertDossierCourant = parametreAction.DossiersEtNrWebTransfert[CodeDossierCourant].etatDossierWebTransfert;
                            }
                            else
                            {
                                typeTransfertDossierCourant = _parametreAction.TypeTransfert;
                            }

                            if (dossierReceptionne.Value.EstEntreprise && dossierReceptionne.Value.DossierEntreprise != null)
                            {
                                resPourUnDossier.Merge(PaquetTransfPSHelper.ControleEtatDossierETTypetransfert(CodeDossierCourant, false,
                                    dossierReceptionne.Value.DossierEntreprise.EtatDossierTransfPS, typeTransfertDossierCourant));
                            }
                            else
                            {
                                // Missing enterprise information is added to the overall result
                                // rather than resPourUnDossier, so this dossier's reception
                                // continues but the end-of-batch work at the bottom is skipped.
                                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurInfoEntrepriseManquant,
                                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurInfoEntrepriseManquant");
                            }

                            resDossier.Merge(resPourUnDossier);

                            // A state and transfer-type mismatch is handled like a cancellation:
                            // tracking is closed and isAnnule stops ActualiseFinReceptionDossier
                            // from changing the dossier's state.
                            if (!resPourUnDossier.IsSuccess)
                            {
                                MajFinSuiviTraitementDossier(_identifiantTransfert, ProcedureTransfert.Reception, resultat, true);
                                isAnnule = true;
                                goto Exit;
                            }
                        }

                        if (resDossier.IsSuccess)
                        {
                            #region 3.2.1 Identification du fournisseur de service serveur source

                            var resIdentifierFournisseurService =
                                RecupererFournisseurService(ProcedureTransfert.Reception, emplacementDossier != null ? emplacementDossier : string.Empty);

                            resDossier.Merge(resIdentifierFournisseurService);

                            // The provider is stored even if identification failed, but the next
                            // step only runs when resDossier is still a success.
                            _serviceProviderSource = resIdentifierFournisseurService.Value;

                            #endregion
                        }

                        if (resDossier.IsSuccess)
                        {

                            #region 3.3.1 Détermination chemin complet paquet transfert

                            // The package is stored in the local backup directory under a name
                            // built from this transfer's identifier.
                            var cheminDestination = PaquetTransfPSHelper.DefinitCheminCompletStockagePaquettransfert
                                (ServiceProviderHelper<ITransfPSService>.Instance.ObtientRepertoireLocalDeSauvegarde(false), this._identifiantTransfert);

                            #endregion
                            MaJSuiviTraitementReception();

                            resDossier.Merge(ReceptionPaquetTransfert(cheminDestination));

                            #region 3.4.1 Traitements fin de transfert (par dossier)

                            if (resDossier.IsSuccess)
                            {
                                // Per-dossier end processing runs only after a successful package
                                // reception. The code is added to the processed list used by the
                                // batch-end step and the patch integration step.
                                resultat.Merge(TraitementFinTransfertDossier(modeTransfert, ProcedureTransfert.Reception, CodeDossierCourant));

                                listeCodeDossiersTraites.Add(CodeDossierCourant);
                            }
                            #endregion


                        }

                        #endregion

                        // The jump skips nothing here; it only makes the path to the index
                        // increment the same for every outcome.
                        goto Exit;  //utilile pour indiquer que le traitement du dossier s'est bien passé. 
                    }
                    catch (Exception ex)
                    {
                        // An exception ends only the current dossier. Its message is recorded and
                        // merged into the overall result, and the loop moves on to the next code.
                        resDossier.AddError(COBusinessErrorKinds.ErreurInattendue, ex.Message);

                        // Apart from this catch, errors collected in resDossier are not merged
                        // into resultat; they only reach the report table, the report file and the
                        // dossier state handling.
                        resultat.Merge(resDossier);

                        // pas de throw dans le catch
                    }
                    finally
                    {
                        #region 3.0.9 Maj Rapport Traitement fin réception transfert (table)

                        // The report table row is written before ActualiseFinReceptionDossier, so
                        // errors that method adds to resDossier show in the report file below but
                        // not in this row.
                        TransfPSHelper.MajRapportTraitementFinReceptionTransfert(_identifiantTransfert.ToString("D"), PrefTransfPS.TypePoste, resDossier);

                        #endregion

                        #region 3.5 Méthode factoriser pour traitements de fin de transfert

                        // Runs for every outcome, including cancellation and errors. The method
                        // itself does nothing unless resDossier succeeded, integration is direct
                        // and isAnnule is false.
                        ActualiseFinReceptionDossier(resDossier, parametreAction.IntegrationDirecte, parametreAction, isAnnule, listeCodeDossiersTraites);

                        #endregion

                        #region 3.3.2 Alimentation rapport

                        if (!string.IsNullOrEmpty(this._parametreAction.CheminRepertoireRapport))
                        {
                            UpdateFichierRapport(CodeDossierCourant, dateDebutDossier, DateTime.Now, resDossier);
                        }
                        #endregion
                    }

               // Every path for a dossier, whether success, skip, cancellation or exception,
               // reaches this increment exactly once.
               Exit:
                    _parametreAction.IndexDossierCourant = _parametreAction.IndexDossierCourant + 1;

                }


                // The batch-level end step runs only when nothing was merged into the overall
                // result as an error.
                if (resultat.IsSuccess)
                {
                    resultat.Merge(TraitementFinTransfertLotDossiers(modeTransfert, ProcedureTransfert.Reception, listeCodeDossiersTraites));
                }


            }
            finally
            {
                // After a full loop the index equals the dossier count, so this brings it back to
                // the last dossier processed. For example, three dossiers end the loop at 3, and
                // the index becomes 2.
                _parametreAction.IndexDossierCourant = _parametreAction.IndexDossierCourant - 1;

                // Matches the report file condition at the start: the Web Transfert report is
                // finalised by its own entry point.
                if (!string.IsNullOrEmpty(this._parametreAction.CheminRepertoireRapport) && !parametreAction.UtiliseWebTransfert)
                {
                    FinaliseFichierRapport();
                }


                #region Met à jour le suivi de traitement à la fin
                // Tracking is closed with the overall result, whatever happened before, including
                // the early return.
                MaJFinSuiviTraitement(resultat);


                if (_contexte != null)
                {

                    MoniteurTransfPS.StopProgress();

                }
                   #endregion Met à jour le suivi de traitement à la fin

                #region Etape 2 Patch setups

                // Patch integration only follows post-server transfers of modifications. It is
                // tested against the last value written to TypeTransfert, which is the last
                // dossier's type when a per-dossier map was used.
                if (modeTransfert != ModeTransf.WebTransfert)
                {
                    var contexteInterface = (_contexte != null);
                    if (_parametreAction.TypeTransfert == TypeDossierTransfert.EnvoiPourIntegrationModifications)
                    {

                        // Only codes still in the processed list are integrated;
                        // VerifierTypeTransfertSuiteFinReceptionDossier may have removed some
                        // during the loop.
                        resultat.Merge(LancerIntegrationMisesAJour(contexteInterface, false, listeCodeDossiersTraites));
                    }
                }

                #endregion

            }



            return resultat;
        }
        #endregion

        #region Réception de dossier à partir d'un Web Transfert (serveur central)

        /// <summary>Démarre passage de requêtes Web Transfert pour réceptionner les dossiers</summary>
        public BusinessResult ReceptionDossierDepuisWebTransfertSansSuivi(TransfPSParametreReception parametreAction)
        {
            BusinessResult resultat = new BusinessResult();
            try
            {
                // These exceptions are thrown inside the outer try, so the catch at the end turns
                // them into a silent trace and an error on the result instead of passing them to
                // the caller.
                if (parametreAction == null)
                {
                    throw new ArgumentNullException("parametreAction",
                        "Sans paramétrage, la réception de dossier(s) ne peut avoir lieu !");
                }

                if (string.IsNullOrEmpty(parametreAction.NomDestinataireWebTransfert))
                {
                    throw new ArgumentNullException("parametreAction",
                        "Sans le code 'Colla' ou 'Site', la(les) réception(s) ne peut(peuvent) avoir lieu !");
                }
                this._parametreAction = parametreAction;

                #region Initialisations
                if (_contexte != null)
                {
                    _contexte.AvanceeGlobale = 0;
                }

                if (!string.IsNullOrEmpty(_parametreAction.CheminRepertoireRapport))
                {
                    InitialiseFichierRapportReceptionWT(parametreAction);
                }
                #endregion

                try
                {
                    #region Maj journalisation suiv

                    // A fresh identifier is created for the filtering step so that its tracking
                    // entries are separate.
                    _identifiantTransfert = Guid.NewGuid();
                    MaJDebutSuiviTraitementFiltreDesDossiersWT();

                    #endregion

                    // Interroge le Web Transfert
                    var resultatWtInfosDossiers = ObtenirListeDossiersWT(parametreAction.NomDestinataireWebTransfert);
                    resultat.Merge(resultatWtInfosDossiers);

                    // Traitement
                    if (resultat.IsSuccess && resultatWtInfosDossiers.Value != null && resultatWtInfosDossiers.Value.Count > 0)
                    {
                        // The filtered codes and Web Transfert details are written into
                        // parametreAction itself, which the reception routine then reads. The
                        // result of the filtering is not kept.
                        ObtenirDossiersATraiter(parametreAction, resultatWtInfosDossiers.Value);
                        // Assignment, not Merge: the returned result is the reception routine's
                        // own, replacing what the listing step produced.
                        resultat = ReceptionDossierDepuisTransfertPSSansSuivi(parametreAction);
                    }
                    else if (parametreAction.TypeDestinataireWebTransfert == TypeDestinataireTransfert.Collaborateur ||
                                parametreAction.TypeDestinataireWebTransfert == TypeDestinataireTransfert.CollaborateurFiduciaire)
                    {
                        Trace.Write(ApplicationResources.Instance.GetStringByLanguage(
                            "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.AucunDossierAReceptionner_Colla", CultureInfo.CurrentUICulture, parametreAction.NomDestinataireWebTransfert), TraceLevel.Verbose);
                    }
                    else if (parametreAction.TypeDestinataireWebTransfert == TypeDestinataireTransfert.Site ||
                                parametreAction.TypeDestinataireWebTransfert == TypeDestinataireTransfert.SiteFiduciaire)
                    {
                        Trace.Write(ApplicationResources.Instance.GetStringByLanguage(
                            "ComptaGenerale.Echanges.TransfertsPosteServeur.SuiviProcessus.AucunDossierAReceptionner_Site", CultureInfo.CurrentUICulture, parametreAction.NomDestinataireWebTransfert), TraceLevel.Verbose);
                    }
                }
                finally
                {
                    #region Met à jour le suivi de traitement à la fin

                    // Unlike the post-server routine, tracking is only closed when an interface
                    // context exists.
                    if (!string.IsNullOrEmpty(_parametreAction.CheminRepertoireRapport))
                    {
                        FinaliseFichierRapport();
                    }

                    if (_contexte != null)
                    {
                        MaJFinSuiviTraitement(resultat);
                        MoniteurTransfPS.StopProgress();
                    }

                      #endregion Met à jour le suivi de traitement à la fin
                }
            }
            catch (Exception ex)
            {
                // Any exception, including the parameter checks above, is traced silently and
                // returned as a server-service error carrying the exception message.
                Trace.Write(ex, TraceLevel.Verbose, ExceptionUserImpact.Silent);
                resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.ErreurObtentionServiceServeur,
                    "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ExceptionObtentionServiceServeurSource", new object[] { ex.Message});
            }

            return resultat;

        }


        /// <summary> Obtient la liste des dossiers à traiter, apres suppression des doublons</summary>
        private static BusinessResult ObtenirDossiersATraiter(TransfPSParametreReception parametreAction, Dictionary<Dossier, TWaitingReceptionInfos> listeDossiers)
        {
            var resultat = new BusinessResult();

            InfosDossierWebTransfert infosDossierCourant;

            // Both collections are rebuilt from scratch, so codes from a previous run or from the
            // caller are dropped.
            parametreAction.CodesDossiers.Clear();
            parametreAction.DossiersEtNrWebTransfert.Clear();

            // enregistrement des codes dossiers et des donnees complémentaires envoyées par le lien : identifiant, date envoi et taille fichier
            Dictionary<string, DateTime> listeStockageDateEnvoi = new Dictionary<string, DateTime>();

            BusinessResult<TypeDossierTransfert> resultatEtatEnvoiDossier;

            foreach (KeyValuePair<Dossier, TWaitingReceptionInfos> waitingReceptionInfosItem in listeDossiers)
            {
                // A state that cannot be converted records an error and falls back to a
                // complete-dossier attempt, so the entry is still kept.
                resultatEtatEnvoiDossier = WebTransfertRules.ConvertionDeEtatEnvoiReception(waitingReceptionInfosItem.Value.EtatEnvoi);
                resultat.Merge(resultatEtatEnvoiDossier);

                infosDossierCourant = new InfosDossierWebTransfert
                {
                    CodeDossier = waitingReceptionInfosItem.Key.Code,
                    IdentifiantFichierTransfert = waitingReceptionInfosItem.Value.Nr,
                    TailleFichierTransfert = waitingReceptionInfosItem.Value.FileSize,
                    etatDossierWebTransfert = resultatEtatEnvoiDossier.IsSuccess ? resultatEtatEnvoiDossier.Value : TypeDossierTransfert.TentativeEnvoiDossierComplet
                };

             
                // Duplicates are resolved by code. An entry with the same state replaces the
                // stored one only if the stored send date compares as earlier (-1). An incoming
                // modification entry replaces a stored complete-dossier entry whatever its date,
                // and every other combination keeps the stored entry.
                if (parametreAction.DossiersEtNrWebTransfert.ContainsKey(waitingReceptionInfosItem.Key.Code))
                {
                    //On ne prend en compte que le dossier le plus recent (avec date la plus recente du colla)
                    if (parametreAction.DossiersEtNrWebTransfert[waitingReceptionInfosItem.Key.Code].etatDossierWebTransfert == infosDossierCourant.etatDossierWebTransfert)
                    {
                        // Example: code A is first seen as complete at 10:00, then complete at
                        // 11:00. The 11:00 entry replaces it and becomes the stored date.
                        if (DateHelper.ComparesDates(listeStockageDateEnvoi[waitingReceptionInfosItem.Key.Code],waitingReceptionInfosItem.Value.DateEnvoi, DateComparisonType.DateAndTime) == -1)
                        {
                            listeStockageDateEnvoi[waitingReceptionInfosItem.Key.Code] = waitingReceptionInfosItem.Value.DateEnvoi;
                            parametreAction.DossiersEtNrWebTransfert[waitingReceptionInfosItem.Key.Code] = infosDossierCourant;
                        }
                    }
                    //On prend en compte les dossiers N sinon
                    else if (parametreAction.DossiersEtNrWebTransfert[waitingReceptionInfosItem.Key.Code].etatDossierWebTransfert==TypeDossierTransfert.TentativeEnvoiDossierComplet &&
                             infosDossierCourant.etatDossierWebTransfert== TypeDossierTransfert.EnvoiPourIntegrationModifications)
                    {
                        // The stored date is not updated here, so later entries for this code are
                        // compared with the date of the replaced complete entry.
                        parametreAction.DossiersEtNrWebTransfert[waitingReceptionInfosItem.Key.Code] = infosDossierCourant;
                    }
                    
                }
                else
                {
                    // First sighting of a code. The order of CodesDossiers follows the order in
                    // which the dictionary is enumerated.
                    listeStockageDateEnvoi.Add(waitingReceptionInfosItem.Key.Code, waitingReceptionInfosItem.Value.DateEnvoi);
                    parametreAction.CodesDossiers.Add(waitingReceptionInfosItem.Key.Code);
                    parametreAction.DossiersEtNrWebTransfert.Add(waitingReceptionInfosItem.Key.Code, infosDossierCourant);
                }
            }
            return resultat;
        }
        #endregion

        #region Methodes partagées entre les deux types de réceptions

        /// <summary>
        /// Effectue les opérations nécessaires à la fin de la réception d'un dossier (sur le poste récepteur)
        /// </summary>
        /// <param name="resultatReception">Rêsultat de réception</param>
        /// <param name="integrationDirecte">Mode d'intégration des données directe ou indirect</param>
        /// <param name="parametreAction"> Paramètre d'action</param>
        /// <param name="estAnnule">Permet de savoir si l'action est annulé</param>
        /// <param name="listeCodeDossierTraites">Liste des codes des dossiers traités en integration</param>
        private void ActualiseFinReceptionDossier(BusinessResult resultatReception, bool integrationDirecte, TransfPSParametreReception parametreAction,
            bool estAnnule, List<string> listeCodeDossierTraites)
        {
            // Uses the non-short-circuit &, but all three conditions must hold. A failed, indirect
            // or cancelled reception leaves the dossier's state and location untouched.
            if (resultatReception.IsSuccess & integrationDirecte && !estAnnule)
            {
                TypeDossierTransfert etatRecuDossier = TypeDossierTransfert.TentativeEnvoiDossierComplet;
                InfosDossierWebTransfert infosTransfertPostesWt;

                // A known source machine marks a post-server transfer, whose final state may be
                // downgraded by the check below. Otherwise the state comes from the Web Transfert
                // entry, and with neither, no state is written.
                if (_machineSource != null)    // transfert postes serveur
                {
                    etatRecuDossier = VerifierTypeTransfertSuiteFinReceptionDossier(resultatReception, listeCodeDossierTraites);
                    ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(CodeDossierCourant, etatRecuDossier);
                }
                else if (parametreAction.DossiersEtNrWebTransfert.TryGetValue(CodeDossierCourant, out infosTransfertPostesWt))//Web transfert
                {
                    ServiceProviderHelper<ITransfPSService>.Instance.ModifieEtatDossier(CodeDossierCourant, infosTransfertPostesWt.etatDossierWebTransfert);
                    etatRecuDossier = infosTransfertPostesWt.etatDossierWebTransfert;
                }

                // Looked up again because the post-server branch never fetched it; the web entry
                // decides below whether the central location must be updated.
                parametreAction.DossiersEtNrWebTransfert.TryGetValue(CodeDossierCourant, out infosTransfertPostesWt); // pour savoir si caf
                if ((ServeurDataProvider != null) && (ServeurDataProvider.ServicesCentral != null))
                {
                    // The central location is updated only for a modifications transfer, either by
                    // final state or, without a source machine, by the Web Transfert entry's
                    // state.
                    if (etatRecuDossier == TypeDossierTransfert.EnvoiPourIntegrationModifications ||
                        ((_machineSource == null) && (infosTransfertPostesWt != null && infosTransfertPostesWt.etatDossierWebTransfert == TypeDossierTransfert.EnvoiPourIntegrationModifications)))
                    //Mise à jour le serveur central pour des caf 
                    {
                        var nomServeur = string.Empty;
                        var nomPoste = Environment.MachineName;
                        // A workstation records its machine name with an empty server. Any other
                        // station type records its preference name as the server with an empty
                        // workstation. Without a station type, the machine name is kept.
                        if(PrefTransfPS != null && PrefTransfPS.TypePoste.HasValue)
                        {
                            if(PrefTransfPS.TypePoste.Value != TypePoste.Poste)
                            {
                                nomPoste = string.Empty;
                                nomServeur = PrefTransfPS.NomPoste;
                            } 
                        }

                        var emplacement = new EmplacementDossier
                        {
                            CodeDossier = CodeDossierCourant,
                            NomServeur = nomServeur,
                            NomPoste = nomPoste,
                            CodeCollaborateur = _parametreAction.CodeCollaborateur
                        };

                        // Errors from the central update are merged into the reception result, so
                        // they appear in the report file written after this call.
                        resultatReception.Merge(ServeurDataProvider.ServicesCentral.MajEmplacementDossier(_identifiantTransfert.ToString("D"), emplacement));
                    }
                }

            }
        }


        /// <summary>
        /// Vérifie le type transfert après la réception d'un dossier
        /// Explication : si l'on chaine une réception dossier a une émission dossier AF sur un même dossier, on se penche sur l'emplacement du dossier
        /// Si le nom poste du dossier est différent du nom poste de la préférences, alors il s'agit d'un cas anormal et on retourne le dossier aux telechargements
        /// </summary>
        private TypeDossierTransfert VerifierTypeTransfertSuiteFinReceptionDossier(BusinessResult resultatReception,List<string> listeCodeDossierTraites)
        {
            // Starts from the run's transfer type, which the loop may have set per dossier; only a
            // modifications transfer received on a workstation can be changed.
            TypeDossierTransfert typeTransfert = _parametreAction.TypeTransfert;
            if(typeTransfert == TypeDossierTransfert.EnvoiPourIntegrationModifications)
            {
                    if(PrefTransfPS.TypePoste == TypePoste.Poste)
                    {
                        // Asks the central server where the dossier is registered for reception. A
                        // failed call is merged into the result and leaves the type unchanged.
                        var caracteristiqueSurLeServeusr = ServeurDataProvider.ServiceProviderCentral.GetService<ITransfPSService>().FournirEmplacementDossier(
                            CodeDossierCourant,TypeEmplacement.Reception);
                    resultatReception.Merge(caracteristiqueSurLeServeusr);
                    if( caracteristiqueSurLeServeusr.IsSuccess && (caracteristiqueSurLeServeusr.Value != null))
                    {
                        // The preference's station name is used, or the machine name when it is
                        // empty. For example, an empty preference on machine PC1 with the server
                        // reporting PC2 gives a mismatch, and the dossier is downgraded to a
                        // complete-dossier state.
                        var nomPoste = !string.IsNullOrEmpty(PrefTransfPS.NomPoste) ? PrefTransfPS.NomPoste : Environment.MachineName;
                        if(!string.IsNullOrEmpty(caracteristiqueSurLeServeusr.Value.NomPoste) && !StringHelper.EqualsIgnoreCase(caracteristiqueSurLeServeusr.Value.NomPoste, nomPoste))
                        {
                            typeTransfert = TypeDossierTransfert.TentativeEnvoiDossierComplet;
                            // Removing the code keeps the downgraded dossier out of the later
                            // batch-end step and the patch integration, which both read this list.
                            if(listeCodeDossierTraites != null && listeCodeDossierTraites.Contains(CodeDossierCourant))
                            {
                                listeCodeDossierTraites.Remove(CodeDossierCourant);
                            }
                        }
                    }
                    }
             
                   
                
            }

            // Returns the original type in every case except the mismatch above.
            return typeTransfert;
        }
      #endregion


    #endregion


      
    }


}
