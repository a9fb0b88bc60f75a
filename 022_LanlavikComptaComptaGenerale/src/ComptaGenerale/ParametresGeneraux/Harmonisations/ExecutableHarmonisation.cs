using System;
using System.Collections.Generic;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Interop;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes;
using Lanlavik.Compta.ComptaGenerale.Transverses.Sauvegardes.Enumerations;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Executable;
using Lanlavik.Notify;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations
{
    /// <summary>
    /// Exécutable correspondant au composite qui effectue le processus d'harmonisation.
    /// Hérite de NotifierCompositeExecutableBase qui permet de déclencher des notifications à des moments précis du traitement.
    /// </summary>
    internal class ExecutableHarmonisation : NotifierCompositeExecutableBase<NotifiableHarmonisation, NotificationHarmonisation>
    {
        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExecutableHarmonisation"/>.
        /// </summary>
        public ExecutableHarmonisation(ParametresExecutionHarmo parametresExecution, NotifiableHarmonisation notifiable)
        {
            ParametresExecution = parametresExecution;
            this.Notifiable = notifiable;
            // Each harmonisation run gets its own interop sender for the lock, fault, and account
            // calls.
            _harmonisationDossierInteropSrv = new HarmonisationDossierInteropSender();
        }

        #endregion


        #region Attributs internes

        /// <summary>
        /// Service d'interop pour le traitement d'harmo des dossiers.
        /// </summary>
        private HarmonisationDossierInteropSender _harmonisationDossierInteropSrv;
        /// <summary>
        /// Remember what this run actually put in place, so AfterExecute only releases those.
        /// </summary>
        private bool _estPoserVerrou = false;
        private bool _estPoserPanne = false;


        /// <summary>
        /// Static and keyed by dossier id: the backup made the first time a dossier is harmonised
        /// is kept across runs and reused to restore it after a failure.
        /// </summary>
        internal static Dictionary<Guid, FileInfo> DicSauvegardeDossier = new Dictionary<Guid, FileInfo>();//dictionnaire permettant de remonter la sauvegarde du dossier à la fin du traitement en cas de remontée.
        private string _cheminRepertoireSvg = string.Empty;
        #endregion

        #region Propriétés protégées

        /// <summary>
        /// Parametres d'execution.
        /// </summary>
        protected ParametresExecutionHarmo ParametresExecution { get; private set; }

        #endregion

        #region Traitements (exécutable)

        /// <summary>
        /// Traitements effectués avant l'exécution du composite.
        /// </summary>
        /// <returns><c>true</c> si le traitement est un succès.</returns>
        protected override bool BeforeExecute()
        {
            // The base result is ignored; success depends only on the checks below.
            base.BeforeExecute();
            
            
            var result = new BusinessResult();            

            //Notification début traitement.
            var notificationInitialisation = new NotificationHarmonisation { Scenario = ParametresExecution.Scenario, CodeDossier = ParametresExecution.CodeDossier };
            notificationInitialisation.Message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.InitialisationTraitement");
            notificationInitialisation.BusinessResult = new BusinessResult();
            var notification = notificationInitialisation;

            this.Notifiable.OnNext(notification);
            result.Merge(notification.BusinessResult);

            //Préparation du dossier pour l'harmonisation.
            if (result.IsSuccess)
            {
                // Preparation checks validated entries and visas only when the scenario asks for
                // it.
                result.Merge(ServiceProviderHelper<IHarmonisationDossierService>.Instance.PreparerHarmonisationDossier(ParametresExecution.DossierId, HarmonisationDossierRules.DoitVerifierEcrituresValidees(ParametresExecution.Scenario), HarmonisationDossierRules.DoitVerifierVisas(ParametresExecution.Scenario)));
                if (result.IsSuccess)
                {

                    // On s'apprête à lancer le traitement d'harmo auto, il nous faut créer un répertoire de sauvegarde dédié pour la session courante
                    var resultRepertoireSauvegarde = ServiceProviderHelper<ISauvegardeService>.Instance.DonnerRepertoireSauvegardeAuto(ModuleAppelantSauvegarde.HarmonisationDossier, ApplicationHelper.ObtenirRepertoireDossiers());
                    result.Merge(resultRepertoireSauvegarde);
                    if (result.IsSuccess)
                    {
                        _cheminRepertoireSvg = resultRepertoireSauvegarde.Value;
                    }
                }
            }

            // en contexte INTEROP GC : c'est du "quasi-SAAS", on peut appeler LA MAJORITE des services comme en SAAS
            // attention toutefois : certains services d'harmonisation (appel au moteur notamment) ne sont pas adaptés (dépendent du Noyau)
            if (ApplicationHelper.EstInteropAutorise)
            {
                //Toutes les vérifications ont été effectuées.
                //Gestion pour harmonisation GC
                if (result.IsSuccess)
                {
                    // GC dossiers also need the native host's permission and its list of accounts
                    // before the common backup and lock.
                    if (DossierRules.EstDossierGC(ParametresExecution.Dossier))
                    {
                        //Placement verrou et sauvegarde du dossier.
                        result.Merge(_harmonisationDossierInteropSrv.AutoriserHarmonisationGC(ParametresExecution));
                        if (result.IsSuccess && ParametresExecution.Scenario.EstActiverHarmoComptes)
                        {
                            var resultListe= _harmonisationDossierInteropSrv.DonnerListeComptesHarmoGC(ParametresExecution.Dossier);
                            result.Merge(resultListe);
                            // Account preparation is skipped when the native host returns no
                            // accounts.
                            if(result.IsSuccess && !resultListe.Value.IsNullOrEmpty())
                            {
                                result.Merge(ServiceProviderHelper<IHarmonisationDossierService>.Instance.PreparerHarmonisationComptesGC(ParametresExecution.DossierId, resultListe.Value));
                            }
                        }
                    }
                }
                // Backup, lock, and fault are set only after every check passed, so a refused run
                // leaves the dossier untouched.
                if (result.IsSuccess)
                {
                    //Placement verrou et sauvegarde du dossier.
                    result.Merge(GererSauvegardeEtPanne());
                }
            }

            //Notification fin préparation.
            this.Notifiable.OnProgress(notification);

            // On failure all child executables are skipped. AfterExecute still releases whatever
            // lock or fault was set.
            if (!result.IsSuccess)
            {
                this.Notifiable.OnError(result);
                this.Notifiable.Skip(this.ExecutablesCount);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Traitement protégé permettant d'attraper les exceptions non attrapées.
        /// </summary>
        /// <param name="executable">Executable à exécuter.</param>
        /// <returns><c>true</c> si le traitement est un succès.</returns>
        protected override bool ProtectedExecute(IExecutable executable)
        {
            Wait.ShowWaitStatus();
            bool result = false;
            try
            {
                result = base.ProtectedExecute(executable);
            }
            catch (Exception e)
            {
                // HarmonisationDossierException is an expected business stop, so only other
                // exceptions are traced as errors.
                if (e.GetType() != typeof(HarmonisationDossierException))
                {
                    Trace.Write(e, TraceLevel.Error, ExceptionUserImpact.Unknown);
                }
                //S'il y a remontée de sauvegarde, l'envoyer.
                var resultRemonteeSvg = GererRemonteeSauvegarde();
                if (!resultRemonteeSvg.IsSuccess)
                {
                    this.Notifiable.OnError(resultRemonteeSvg);
                }
                // Only the steps not yet run are skipped, so the progress count still adds up to
                // ExecutablesCount.
                this.Notifiable.Skip(this.ExecutablesCount - this.CurrentStep);
            }

            return result;
        }

        /// <summary>
        /// Traitements effectués après l'exécution du composite.
        /// </summary>
        protected override void AfterExecute()
        {
            base.AfterExecute();
            // en-dehors du contexte de l'INTEROP  : pas de traitement particulier pour le SAAS

            // en contexte INTEROP GC  : c'est du "quasi-SAAS", on peut appeler LA MAJORITE des services comme en SAAS
            // attention toutefois : certains services d'harmonisation (appel au moteur notamment) ne sont pas adaptés (dépendent du Noyau)
            if (ApplicationHelper.EstInteropAutorise)
            {
                // The flags record only what this run set; GererRemonteeSauvegarde clears them
                // when the restore has already released the lock or the fault.
                var result = LeverPanneEtVerrous(_estPoserVerrou, _estPoserPanne);
                if (!result.IsSuccess)
                {
                    this.Notifiable.OnError(result);
                }
            }
            this.Notifiable.OnFinish();
        }

        #endregion

        #region Méthodes privées
        
        /// <summary>
        /// Gère la sauvegarde du dossier avant exécution, puis pose la panne et le verrou.
        /// </summary>
        /// <returns>BusinessResult</returns>
        private BusinessResult GererSauvegardeEtPanne()
        {
            // Starts successful, so the first check on it is always true.
            var resultRemonteeSvg = new BusinessResult();
            if (resultRemonteeSvg.IsSuccess && !string.IsNullOrEmpty(this._cheminRepertoireSvg))
            {
                // Only the first run on a dossier makes a backup. Later runs reuse it, so a
                // restore brings back the state before the first harmonisation.
                if (!DicSauvegardeDossier.ContainsKey(ParametresExecution.DossierId))
                {
                    var resultSvg = SauvegardeHelper.CreerSauvegardeDossier(ParametresExecution.CodeDossier, this._cheminRepertoireSvg, true, false);
                    resultRemonteeSvg.Merge(resultSvg);

                    if (resultRemonteeSvg.IsSuccess && resultSvg.Value != null)
                    {
                        DicSauvegardeDossier.Add(ParametresExecution.DossierId, resultSvg.Value);
                    }
                }
                else if (!ParametresExecution.EstDossierCourant)
                {
                    //Si il y a remontée d'erreur technique dans l'exécuatble courant, relancer une entrée dossier pour rétablir les verrous auxquels on aurait pu toucher.
                    resultRemonteeSvg.Merge(HarmonisationDossierClientHelper.Instance.LancerEntreeDossier(this.ParametresExecution.DossierId, TypeEntreeDossier.EntreeClassique));
                }
            }

            // traitement spécifique AVANT soumission au moteur :
            // (on pose le verrou et la panne complète car infocentre/GCUtilisateurs ... ne lit pas les retours du modal)
            // (en fin de traitement, on libèrera le verrou et la panne)
            if (resultRemonteeSvg.IsSuccess && ApplicationHelper.EstInteropAutorise)
            {
                resultRemonteeSvg.Merge(PoserPanneEtVerrou());
            }
            return resultRemonteeSvg;

        }
        /// <summary>
        /// Gère la remontée du fichier de sauvegarde du dossier après l'exécution
        /// </summary>
        /// <returns>BusinessResult</returns>
        private BusinessResult GererRemonteeSauvegarde()
        {
            var result = new BusinessResult();
            if (ExecutableHarmonisation.DicSauvegardeDossier.ContainsKey(ParametresExecution.DossierId))
            {
                // For GC dossiers no restore is done here; the user is only notified of the
                // failure.
                if (DossierRules.EstDossierGC(ParametresExecution.Dossier))
                {
                    this.Notifiable.Notify(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.ErreurHarmonisationGC"));
                }
                else
                {
                    //Forçage : Comme le harmo-engine libère le process dès qu'une exception est levée, alors on force une entrée dans le dossier pour avoir les verrous appliqués sur la base du dossier avant l'appel à la méthode HarmonisationDossierClientHelper.Instance.MettreAJourSauvegardeDossier.
                    result.Merge(HarmonisationDossierClientHelper.Instance.LancerEntreeHorsDossier());

                    if (result.IsSuccess)
                    {
                        _estPoserVerrou = false; //Les verrous sont levés par l'appel à LancerEntreeHorsDossier.
                        FileInfo dossierSauvegarde = ExecutableHarmonisation.DicSauvegardeDossier[ParametresExecution.DossierId];
                        FileInfo dossierClone = null;
                        try
                        {
                            if(dossierSauvegarde != null)
                            {
                                // The restore works on a copy prefixed with "_", so the kept
                                // backup is left intact for later runs.
                                dossierClone=dossierSauvegarde.CopyTo(Path.Combine(dossierSauvegarde.Directory.FullName, "_" + dossierSauvegarde.Name), true);
                            }
                        }
                        catch(DirectoryNotFoundException) { }
                        catch(IOException) { }
                        catch(NotSupportedException) { }
                        catch(UnauthorizedAccessException) { }
                        // The report is saved before the restore and put back only if the restore
                        // succeeds.
                        this.Notifiable.PreparerRestaurationRapport();
                        result.Merge(SauvegardeHelper.RestaurationSauvegardeDossier(dossierClone, false));
                        if (result.IsSuccess)
                        {
                            // The restore path releases the fault, so AfterExecute must not release it again.
                            _estPoserPanne = false;
                            this.Notifiable.RestaurerRapport();
                            this.Notifiable.Notify(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.RemonteeSauvegardeAuto"));
                            // Si c'est le dossier courant, rétablir les verrous.
                            if (ParametresExecution.EstDossierCourant)
                            {
                                result.Merge(HarmonisationDossierClientHelper.Instance.LancerEntreeDossier(this.ParametresExecution.DossierId, TypeEntreeDossier.EntreeClassique));
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Poser le verrou et la panne pour harmonisation.
        /// </summary>
        /// <returns>Résultat du service.</returns>
        private BusinessResult PoserPanneEtVerrou()
        {
            //Mettre un verrou sur le dossier pour harmonisation en saas (toujours en exclusif) 
            var busResultVerrou = new BusinessResult();

            var verrouResult = _harmonisationDossierInteropSrv.PoserVerrou(ParametresExecution.CodeDossier);
            // A call that succeeds but returns false also means the dossier is already locked, and
            // only the first violation message is shown.
            if (!verrouResult.IsSuccess || !verrouResult.Value)
            {
                string message = string.Empty;
                if (verrouResult.HasViolations())
                {
                    message = " (" + verrouResult.Violations[0].Message + ")";
                }
                busResultVerrou.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.TraitementImpossibleDossierVerrouille", message);
            }
            else
            {
                // Set only on success, so AfterExecute never releases a lock this run did not set.
                _estPoserVerrou = true;
            }

            if (busResultVerrou.IsSuccess)
            {
                //Le verrou est posé, mettre une panne de base de données sur le dossier.
                string nomFichierSauvegarde = "";
                // The fault carries the backup file path when one exists, or an empty name
                // otherwise.
                if (ExecutableHarmonisation.DicSauvegardeDossier.ContainsKey(ParametresExecution.DossierId))
                {
                    nomFichierSauvegarde = ExecutableHarmonisation.DicSauvegardeDossier[ParametresExecution.DossierId].FullName;
                }
                var pannedResult = _harmonisationDossierInteropSrv.PoserPanne(ParametresExecution.CodeDossier, nomFichierSauvegarde);
                if (!pannedResult.IsSuccess)
                {
                    // Poser une erreur dans le contexte.
                    busResultVerrou.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.TraitementImpossible", pannedResult.Violations[0].Message);
                }
                else
                {
                    _estPoserPanne = true;
                }
            }
            return busResultVerrou;
        }

        /// <summary>
        /// Libère les panne et les verrous provenant d'un harmonisation en mode saas.
        /// </summary>
        /// <param name="leverVerrou">doit lever verrou.</param>
        /// <param name="leverPanne">doit lever panne.</param>
        /// <returns>résultat du service</returns>
        private BusinessResult LeverPanneEtVerrous(bool leverVerrou, bool leverPanne)
        {
            var busResult = new BusinessResult();

            //Début du traitement finalisé.
            if (leverPanne)
            {
                // The fault is released before the lock, the reverse of the order they were set
                // in.
                busResult.Merge(_harmonisationDossierInteropSrv.LeverPanne(ParametresExecution.CodeDossier));
            }
            if (leverVerrou)
            {
                busResult.Merge(_harmonisationDossierInteropSrv.LeverVerrou(ParametresExecution.CodeDossier));
            }
            return busResult;
        }
        #endregion
        }
}
