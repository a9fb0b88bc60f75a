/*
 * Migrates report-generator scripts found in the generation directory by generating an xge file
 * for each pair of fiscal year and script, then importing that file through the Bramerio streaming
 * service. LancementTraitement is the entry point. It first checks that the current folder is not
 * an etalon folder. It then fills the script and year lists in fields, runs the nested loop under
 * a progress gauge, and finally saves the scripts that succeeded. The fields must be prepared
 * before ExecuteTraitement reads them, and the first failure stops all remaining work.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.PiloteMigration
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Lanlavik;
    using Lanlavik.ComponentModel;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Interop;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.Data.Treatment;
    using Lanlavik.Progiciel.ServiceModel;
    using Lanlavik.ServiceModel;

    public class PiloteMigrationGEVersBramerio
    {
        private readonly Wait _wait = new Wait();
        /// <summary>
        /// Holds scripts that passed for every selected fiscal year; only these are saved as
        /// integrated, and it is filled during the last year's pass.
        /// </summary>
        private readonly List<GEMigrationValeurDicoHistorique> _listeScriptReussi = new List<GEMigrationValeurDicoHistorique>();
        private ObjectContext _context;
        /// <summary>
        /// Created on first use and then reused for the year provider and the current-folder
        /// lookup.
        /// </summary>
        private ObjectContext Context => _context ?? (_context = new ObjectContext(null));
        
        private Guid _dossierId;
        /// <summary>
        /// Set only when the history load succeeds; LancementTraitement reads it only after
        /// checking that preparation succeeded.
        /// </summary>
        private List<GEMigrationValeurDicoHistorique> _listeScriptExecutable;
        private List<Exercice> _listeExercice;

        public PiloteMigrationGEVersBramerio(Guid dossierId)
        {
            _dossierId = dossierId;
        }

        private BusinessResult PreparationListesPourTraitement()
        {
            var retour = new BusinessResult();

            //Chargement de la liste des scripts
            List<GEMigrationValeurDicoHistorique> listeScript = RecupererListeScript();
            
            //Chargement des scripts déjà intégrés
            BusinessResult<List<GEMigrationValeurDicoHistorique>> scriptDejaIntegre = ServiceProviderHelper<IGEMigrationValeurDicoHistoriqueService>.Instance.ChargerListeGEMigrationValeurDicoHistorique(_dossierId);
            retour.Merge(scriptDejaIntegre);
            if (retour.IsSuccess)
            {
                // Both lists go to the rules class, which decides which directory scripts still
                // need to run for this folder.
                _listeScriptExecutable = MigrationGEVersBramerioRules.RecupererListeScriptAExecuter(listeScript, scriptDejaIntegre.Value);      
            }
            
            //Récupération de l'exercice actif et des trois derniers exercices clos
            BusinessResult<List<Exercice>> ListeExercice = Context.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(_dossierId);
            retour.Merge(ListeExercice);
            // retour already contains the history load result, so a failure there also prevents
            // the year list from being selected, even if the years loaded.
            if (retour.IsSuccess)
            {
                _listeExercice = MigrationGEVersBramerioRules.RecupererExerciceActifEtTroisDerniersClos(ListeExercice.Value);
            }
            
            return retour;
        }

        public BusinessResult LancementTraitement()
        {
            var retour = new BusinessResult();
            var resultat = new BusinessResult();
            
            // Value is true only for a folder that is not an etalon folder; otherwise nothing runs
            // and an empty result is returned.
            BusinessResult<bool> traitementPossible = EstTraitementPossible();
            retour.Merge(traitementPossible);
            
            if (retour.IsSuccess && traitementPossible.Value)
            {
                retour.Merge(PreparationListesPourTraitement());
                if (!retour.IsSuccess)
                {
                    // Copies preparation errors into the returned result; without this the caller
                    // would see success after a failed load.
                    resultat.Merge(retour);
                }
                // With no pending script, no gauge is shown, no xge is generated and nothing is
                // saved.
                if (retour.IsSuccess && _listeScriptExecutable.HasElement())
                {
                    // One gauge step per inner iteration of ExecuteTraitement, e.g. 4 years and 3
                    // scripts give 12 steps; an early stop leaves the gauge short of its maximum.
                    _wait.Start(displayMode: WaitDialogMode.Jauge, options:WaitOptions.None, maximumStep: _listeExercice.Count * _listeScriptExecutable.Count , title:"ComptaGenerale.Administrations.GenerateurEtats.PiloteMigrationGEVersBramerio.LibelleMigrationValeur");
                    try
                    {
                        BusinessResult<bool> erreur = ExecuteTraitement();
                        retour.Merge(erreur);
                        // Messages gathered in retour during processing reach the returned result only
                        // on this error path. When there is no error, only the save result below is returned.
                        if (erreur.Value)
                        {
                            resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.PiloteMigrationGEVersBramerio.ErreurMigrationGEVersBramerio"));
                            resultat.Merge(retour);
                        }

                        // The save runs even after an error, so scripts that completed every year
                        // before the stop are still recorded.
                        BusinessResult listeMigre = ServiceProviderHelper<IGEMigrationValeurDicoHistoriqueService>.Instance.EnregistrerListeGEMigrationValeurDicoHistoriqueService(_listeScriptReussi);
                        resultat.Merge(listeMigre);
                    }
                    finally
                    {
                        // Closes the gauge even if execution or saving throws.
                        _wait.Stop();
                    }
                }
            }
            
            return resultat;
        }

        /// <summary>
        /// The years form the outer loop and the scripts the inner one. A true Value means failure
        /// and ends both loops.
        /// </summary>
        private BusinessResult<bool> ExecuteTraitement()
        {
            var resultat = new BusinessResult<bool>();
            int maxCount = _listeExercice.Count;
            
            //Pour chaque exercice
            for (int i = 0; i < maxCount; i++)
            {
                foreach (GEMigrationValeurDicoHistorique script in _listeScriptExecutable)
                {
                    _wait.Status = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.GenerateurEtats.PiloteMigrationGEVersBramerio.LibelleBarreProgression", _listeExercice[i].CodeAlpha, script.NomFichier);
                    _wait.ProgressOne();
                    //Génération du fichier xge
                    BusinessResult<bool> erreur = GererTraitementFichierXGE(_listeExercice[i], script.NomFichier);
                    resultat.Merge(erreur);
                    // Stops the script loop at the first failing pair; the outer check below then
                    // ends the year loop.
                    if (erreur.Value)
                    {
                        resultat.Value = true;
                        break;
                    }
                    // A script reaches the last year only after passing every earlier year, since
                    // any failure ends both loops. With 2 years and 3 scripts, a failure on script
                    // 3 in year 2 records scripts 1 and 2.
                    if (i == maxCount - 1)
                    {
                        _listeScriptReussi.Add(script);
                    }
                }
                if (resultat.Value)
                {
                    break;
                }
            }
            
            return resultat;
        }
        
        /// <summary>
        /// Inverted flag: Value true means generation or import failed, which the caller uses to
        /// stop the loop.
        /// </summary>
        private BusinessResult<bool> GererTraitementFichierXGE(Exercice exercice, string nomFichier)
        {
            var rapport = new BusinessResult<bool>();
            BusinessResult<string> genererFichierSortieGenerateurEtatResultat = GenererFichierXGE(exercice, nomFichier);
            rapport.Merge(genererFichierSortieGenerateurEtatResultat);
            // If generation fails, nothing is imported, because no file path is available.
            if (genererFichierSortieGenerateurEtatResultat.IsSuccess)
            {
                BusinessResult<bool> integrerFichierXGEResultat = IntegrerFichierXGE(genererFichierSortieGenerateurEtatResultat.Value);
                rapport.Merge(integrerFichierXGEResultat);
                // Treats both error messages and an import that reported an errored treatment as
                // failure.
                if (!rapport.IsSuccess || !integrerFichierXGEResultat.Value)
                {
                    rapport.Value = true;//Permet de couper la boucle et d'envoyer un message d'erreur
                }
            }
            else
            {
                rapport.Value = true;//Permet de couper la boucle et d'envoyer un message d'erreur
            }
            return rapport;
        }

        private BusinessResult<bool> EstTraitementPossible()
        {
            var rapport = new BusinessResult<bool>();
            
            // For an etalon folder Value keeps its default false, so LancementTraitement does
            // nothing.
            if (false == Context.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon)
            {
                rapport.Value = true;
            }
            return rapport;
        }

        private BusinessResult<string> GenererFichierXGE(Exercice exercice, string fichier)
        {
            // The generator receives the fiscal year's start and end dates and the script's full
            // path in the generation directory.
            var parametreGenererFichierSortieGenerateurEtat = new FichierSortieGenerateurEtatParamInterop
            {
                DtDebut = exercice.DtDeb,
                DtFin = exercice.DtFin,
                Fichier = Path.Combine(ApplicationHelper.CheminRepertoireGen, fichier)
            };
			
            InterfaceInteropServiceSender bramerioReseauServiceSender = new InterfaceInteropServiceSender();
            return bramerioReseauServiceSender.GenererFichierSortieGenerateurEtat(parametreGenererFichierSortieGenerateurEtat);
        }
        
        /// <summary>
        /// Value becomes true only when the import returns a non-null report list with no report in
        /// Error state.
        /// </summary>
        private BusinessResult<bool> IntegrerFichierXGE(string nomFichier)
        {
            var result = new BusinessResult<bool>
            {
                Value = false
            };
            IBramerioEchangeStreamingService service = ServiceProviderHelper<IBramerioEchangeStreamingService>.Instance;

            // The file is imported as a stream in migration mode, tagged with the current domain,
            // user login and machine name.
            var param = new ParametreImporterDonneesParametrees()
            {
                InStream = StreamHelperBrameRio.FileToStream(nomFichier),
                EstModeMigration = true,
                Fichier = nomFichier,
                DomaineId = ClientContext.Current.DomainId,
                Login = ClientContext.Current.AuthenticatedUser.Login,
                NomPoste = Environment.MachineName
            };
            
            // The finally block releases the streaming service and closes the input stream even if
            // the import throws.
            try
            {
                using (Lanlavik.ServiceModel.Streaming.StreamResponse response = service.ImporterDonneesParametrees(param))
                {
                    BusinessResult<List<TreatmentReport>> rapports = response.ToBusinessResult<List<TreatmentReport>>();
                    result.Merge(rapports);
                    if (result.IsSuccess && rapports.Value != null)
                    {
                        if (false == rapports.Value.Exists(r => r.TreatmentState == TreatmentState.Error))
                        {
                            result.Value = true;
                        }
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
                param.InStream.Dispose();
                
            }
            
            // The generated file is removed whether the import succeeded or not; if an exception
            // escapes above, this line is not reached and the file stays.
            if (File.Exists(nomFichier))
            {
                File.Delete(nomFichier);
            }
            
            return result;
        }

        private List<GEMigrationValeurDicoHistorique> RecupererListeScript()
        {
            var listeScript = new List<GEMigrationValeurDicoHistorique>();
            string chemin = ApplicationHelper.CheminRepertoireGen;
            var dossierDossier = new DirectoryInfo(chemin);
            
            // Only files matching CODLX*.BELLATRO in the generation directory count as scripts. An
            // empty directory gives an empty list, so no processing takes place.
            foreach (FileInfo fichier in dossierDossier.EnumerateFiles("CODLX*.BELLATRO"))
            {
                // DateIntegration is taken when the directory is read, before any processing, and
                // is saved with the successful scripts.
                listeScript.Add(new GEMigrationValeurDicoHistorique()
                {
                    DossierId = _dossierId,
                    NomFichier = fichier.Name,
                    DateFichier = fichier.LastWriteTime,
                    DateIntegration = DateTime.Now
                });
            }

            return listeScript;
        }
    }
}
