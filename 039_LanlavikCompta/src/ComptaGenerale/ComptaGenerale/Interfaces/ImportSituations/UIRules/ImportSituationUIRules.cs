#region Usings

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;

#endregion // Usings

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.UIRules
{
    /// <summary>
    /// Client-side orchestration of situation import: it reads the files, creates the missing
    /// accounts, builds the balances, saves the situations and writes a treatment report for each
    /// file.
    /// </summary>
    public static class ImportSituationUIRules
    {
        /// <summary>
        /// Imports every situation file for the dossier, then deletes the files on success or moves
        /// them to repertoireEchecDestination on error. With no file found, it returns an empty
        /// success.
        /// </summary>
        public static BusinessResult ImportationAutomatique(Dossier dossier, string repertoireFichierSituation, string repertoireEchecDestination, ObjectContext objectContext)
        {
            BusinessResult retour = new BusinessResult();
            List<string> listeFichier = ImportSituationRules.ListerFichiersSituationPourUnDossier(repertoireFichierSituation, dossier.Code);
            if (listeFichier.HasElement())
            {
                // Affichage du message d'attente spécifique de l'import
                Wait.ShowWaitStatus();
                Wait w = new Wait();
                string import = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationForm.FormTitle");
                w.Start(WaitDialogMode.Animate, WaitOptions.None, 2, import, import);
                try
                {
                    List<TreatmentReport> listeRapport = new List<TreatmentReport>();
                    BusinessResult<int> br = ImporterSituations(listeFichier, objectContext, out listeRapport);
                    retour.Merge(br);
                    w.ProgressOne();
                    if (retour.IsSuccess)
                    {
                        // Files are deleted only when at least one situation was created.
                        // Otherwise they stay in place for the next run.
                        if (br.Value > 0)
                        {
                            // suppression du fichier si il est importé correctement
                            foreach (string file in listeFichier)
                            {
                                File.Delete(file);
                            }
                        }
                    }
                    else
                    {
                        foreach (string file in listeFichier)
                        {
                            // si il y a une erreur, copie du fichier dans le répertoire erreur + suppression du fichier initial
                            string periodeCopy = Path.Combine(repertoireEchecDestination, Path.GetFileName(file));
                            // periodeCopy is already a full path. Path.Combine returns its second
                            // argument when that argument is rooted, so the copy lands in the
                            // error folder and overwrites any earlier copy.
                            File.Copy(file, Path.Combine(repertoireEchecDestination, periodeCopy), true);
                            File.Delete(file);
                        }
                    }
                    w.ProgressOne();
                }
                finally
                {
                    // Stops the wait dialog even when the import or a file operation throws.
                    Wait.DefaultWaitService.Stop();
                }
            }
            return retour;
        }

        /// <summary>
        /// Requête l'import de situation pour une liste de fichier d'import.
        /// Extraction et conversion des données du fichier d'import. 
        /// Enregistrement en base
        /// </summary>
        /// <param name="listeFichierImport">liste des fichiers situation à importer</param>
        /// <param name="objectContext">contexte des instances</param>
        /// <param name="listeRapport">liste des rapports de traitement avec les erreurs groupées pour un dossier</param>
        /// <returns>indique si l'opération s'est bien déroulée et le nombre de situations créées</returns>
        public static BusinessResult<int> ImporterSituations(List<string> listeFichierImport, ObjectContext objectContext, out List<TreatmentReport> listeRapport)
        {
            BusinessResult<int> retour = new BusinessResult<int>();
            retour.Value = 0;
            listeRapport = new List<TreatmentReport>();

            // Informations pour le rapport de traitement
            Dictionary<Guid, TreatmentReport> dicoRapport = new Dictionary<Guid, TreatmentReport>();
            // rapport si une erreur est constatée avant le traitement par dossier
            List<TreatmentReport> listeRapportTraitementHorsDossier = new List<TreatmentReport>();

            // Dossier en cours
            Guid dossierId = EntreeComptaUIContext.GetContext(objectContext).DossierId;

            // charger le dossier
            BusinessResult<Dossier> brDossier = objectContext.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            retour.Merge(brDossier);

            if (retour.IsSuccess)
            {
                // charger les exercices du dossier
                BusinessResult<List<Exercice>> brListeExercice = objectContext.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(brDossier.Value.Id);
                retour.Merge(brListeExercice);

                if (retour.IsSuccess)
                {
                    // extraction des données du fichier d'import
                    BusinessResult<List<InfoImportSituation>> brInfoImportSituationBrute = ImportSituationRules.ExtractionDonneesListeFichierImport(brDossier.Value,
                        listeFichierImport, brListeExercice.Value, dicoRapport, listeRapportTraitementHorsDossier);
                    retour.Merge(brInfoImportSituationBrute);
                    if (brInfoImportSituationBrute.Value.HasElement())
                    {
                        // convertir les données extraites dans la liste d'entité à enregistrer en base
                        BusinessResult<List<SituationEntiere>> brInfoImportSituation = ConvertirDonneesBrutesSituationEnDonneesAEnregistrer(
                            brDossier.Value, brInfoImportSituationBrute.Value, brListeExercice.Value, objectContext, dicoRapport);
                        retour.Merge(brInfoImportSituation);
                        // Enregistrer les situations et les balances en BDD
                        BusinessResult<int> brCreerSituationBase = CreerListeSituationEnBase(brDossier.Value.Id, brInfoImportSituation.Value);
                        retour.Merge(brCreerSituationBase);
                        // nombre de situation crée avec succès
                        retour.Value = brCreerSituationBase.Value;
                        // The period cache is invalidated only if at least one situation was
                        // saved.
                        if (brCreerSituationBase.IsSuccess && brCreerSituationBase.Value > 0)
                        {
                            // si au moins une situation a été créée, on invalide le cache de période
                            objectContext.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).InvaliderCachePeriode();
                        }
                    }
                }
                else
                {
                    // Errors found before the per-file processing go into a standalone report that
                    // carries the dossier code.
                    listeRapportTraitementHorsDossier.Add(CreerRapportErreurHorsSituationParticuliere(brDossier.Value.Code, brListeExercice));
                }
            }
            else
            {
                // The dossier failed to load, so no code is available.
                listeRapportTraitementHorsDossier.Add(CreerRapportErreurHorsSituationParticuliere("", brDossier));
            }
            BusinessResult brCompletionRapport;
            // rapports en erreur hors situation particulière
            foreach (TreatmentReport rapport in listeRapportTraitementHorsDossier)
            {
                brCompletionRapport = CompleterEtSauverRapportTraitementKO(rapport, brDossier.Value?.Code ?? "");
                retour.Merge(brCompletionRapport);
                // complétion du rapport pour affichage
                listeRapport.Add(rapport);
            }

            foreach (KeyValuePair<Guid, TreatmentReport> iTup in dicoRapport)
            {
                // Only the save result of a successful report is merged into the return value. A
                // failed save of a failed report does not change retour.
                if (iTup.Value.TreatmentState == TreatmentState.Error)
                {
                    brCompletionRapport = CompleterEtSauverRapportTraitementKO(iTup.Value, brDossier.Value.Code);
                }
                else
                {
                    brCompletionRapport = CompleterEtSauverRapportTraitementOK(iTup.Value, brDossier.Value.Code);
                    retour.Merge(brCompletionRapport);
                }
                // complétion du rapport pour affichage
                listeRapport.Add(iTup.Value);
            }

            return retour;
        }

        /// <summary>
        /// Complète et sauvegarde le rapport de traitement d'un import de situation en échec
        /// </summary>
        /// <param name="rapport">rapport de traitement</param>
        /// <param name="codeDossier">code dossier</param>
        /// <returns>résultat de la sauvegarde du rapport</returns>
        private static BusinessResult CompleterEtSauverRapportTraitementKO(TreatmentReport rapport, string codeDossier)
        {
            BusinessResult retour = new BusinessResult();
            rapport.DomainId = ClientContext.Current.DomainId;
            rapport.Grouping = codeDossier;
            rapport.TreatmentType = new TreatmentType() { Id = (short)EnumTreatmentType.ImportSituation.GetNumericValue() };
            rapport.UserCode = ClientContext.Current.AuthenticatedUser.Login;
            rapport.ComputerName = Environment.MachineName;
            rapport.Title = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LibelleRapportTraitement");
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportImportAnnule"), true);
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportTraitementTermine"), true);
            RapportTraitementHelper.TerminerRapport(rapport, TreatmentState.Error);
            TreatmentReportParameters treatmentReportParameters = new TreatmentReportParameters();
            treatmentReportParameters.TreatmentReports = new List<TreatmentReport> { rapport };
            using (Lanlavik.ServiceModel.Streaming.StreamResponse resp = ServiceProviderHelper<Lanlavik.Progiciel.Treatment.ITreatmentReportService>.Instance.Save(treatmentReportParameters))
            {
                retour.Merge(resp.Br);
            }
            return retour;
        }

        /// <summary>
        /// Complète et sauvegarde le rapport d'import de situation réussi
        /// </summary>
        /// <param name="rapport">rapport de traitement</param>
        /// <param name="codeDossier">code dossier</param>
        /// <returns>résultat de la sauvegarde du rapport</returns>
        private static BusinessResult CompleterEtSauverRapportTraitementOK(TreatmentReport rapport, string codeDossier)
        {
            BusinessResult retour = new BusinessResult();
            rapport.DomainId = ClientContext.Current.DomainId;
            rapport.Grouping = codeDossier;
            rapport.TreatmentType = new TreatmentType() { Id = (short)EnumTreatmentType.ImportSituation.GetNumericValue() };
            rapport.UserCode = ClientContext.Current.AuthenticatedUser.Login;
            rapport.ComputerName = Environment.MachineName;
            rapport.Title = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.LibelleRapportTraitement");
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportTraitementEffectue"), true);
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportTraitementTermine"), true);
            RapportTraitementHelper.TerminerRapport(rapport, TreatmentState.Success);
            TreatmentReportParameters treatmentReportParameters = new TreatmentReportParameters();
            treatmentReportParameters.TreatmentReports = new List<TreatmentReport> { rapport };
            using (Lanlavik.ServiceModel.Streaming.StreamResponse resp = ServiceProviderHelper<Lanlavik.Progiciel.Treatment.ITreatmentReportService>.Instance.Save(treatmentReportParameters))
            {
                retour.Merge(resp.Br);
            }
            return retour;
        }

        /// <summary>
        /// Builds a failed report for an error that is not tied to a specific file. Its Id is new,
        /// so it is never in dicoRapport.
        /// </summary>
        private static TreatmentReport CreerRapportErreurHorsSituationParticuliere(string codeDossier, BusinessResult br)
        {
            TreatmentReport rapport = new TreatmentReport
            {
                Id = Guid.NewGuid(),
                StartDate = DateTime.Now,
                VersionApplication = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString()
            };
            RapportTraitementHelper.ModifierEtat(rapport, TreatmentState.Error);
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportDossier", codeDossier), true);
            RapportTraitementHelper.CompleterCommentaireRapport(rapport, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportImportAnnule"), true);
            RapportTraitementHelper.AjouterErreur(rapport, br);
            return rapport;
        }

        /// <summary>
        /// Charge la liste des numéro de compte du dossier / exercice rattaché
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="exerciceId">id de l'exercice</param>
        /// <returns>dictionnaire contenant numerocompte/id compte</returns>
        private static BusinessResult<Dictionary<string, Guid>> ChargerListeCompteBDD(Guid dossierId, Guid exerciceId)
        {
            BusinessResult<Dictionary<string, Guid>> retour = new BusinessResult<Dictionary<string, Guid>>();
            retour.Value = new Dictionary<string, Guid>();
            // récupération des compte de la base
            BusinessResult<List<Compte>> brListeCompteBase = CompteServiceManager.ChargerListeCompte(new FiltreCompte() { DossierId = dossierId, ExerciceId = exerciceId }, CompteRules.DonnerNiveauContenuCache());
            retour.Merge(brListeCompteBase);
            // création du dictonnaire numéro compte / id
            if (retour.IsSuccess && !EnumerableHelper.IsNullOrEmpty(brListeCompteBase.Value))
            {
                foreach (Compte compte in brListeCompteBase.Value)
                {
                    // Add throws if two accounts share a number. The account numbers for one
                    // dossier and exercice are expected to be unique.
                    retour.Value.Add(compte.CompteInfosBase.Compte, compte.Id);
                }
            }
            return retour;
        }

        /// <summary>
        /// Invalide les cache des comptes
        /// </summary>
        /// <param name="dossierId">id dossier</param>
        /// <param name="exercice">exercice en cours rattaché</param>
        /// <param name="objectContext">contexte des instances</param>
        /// <returns>besult d'import</returns>
        private static BusinessResult InvaliderCacheCompte(Guid dossierId, Exercice exercice, ObjectContext objectContext)
        {
            BusinessResult retour = new BusinessResult();
            // Invalide le cache pour l'exercice de la situation
            objectContext.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache(dossierId, exercice.Id);
            // si l'exercice de la situation est clos, on recharge les comptes du premier exercice créé et ouvert
            if (exercice.EtatExerciceId == EtatExercice.Clos)
            {
                BusinessResult<Exercice> brPremierExoOuvert = objectContext.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(dossierId);
                retour.Merge(brPremierExoOuvert);
                if (!retour.IsSuccess)
                {
                    return retour;
                }
                if (brPremierExoOuvert.Value != null)
                {
                    // si l'exercice situation est le premier exercice ouvert, on recharge les comptes du dernier exercice
                    if (brPremierExoOuvert.Value.Id.IsEqual(exercice.Id))
                    {
                        BusinessResult<Exercice> brDernierExercice = objectContext.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExerciceOuvert(dossierId);
                        retour.Merge(brDernierExercice);
                        // Invalide le cache pour le dernier exercice si il est bien différent  du premier exercice ouvert
                        if (retour.IsSuccess && brDernierExercice.Value != null && !brDernierExercice.Value.Id.IsEqual(exercice.Id))
                        {
                            objectContext.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache(dossierId, brDernierExercice.Value.Id);
                        }
                    }
                    else
                    {
                        // Invalide le cache pour le premier exercice ouvert si il est bien différent  du premier exercice de la situation
                        objectContext.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache(dossierId, brPremierExoOuvert.Value.Id);
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Charge les intervalles de comptes 112 et 113
        /// </summary>
        /// <param name="dossierId">id du dossier en cours</param>
        /// <param name="objectContext">contexte des instances en cours</param>
        /// <param name="intervalle112">intervalle pour le compte 112</param>
        /// <param name="intervalle113">intervalle pour le compte 113</param>
        /// <returns>message d'erreur lors du chargement des intervalle112 et 113</returns>
        private static BusinessResult ObtenirIntervallesComptes112Et113(Guid dossierId, ObjectContext objectContext, out IntervalleCompte intervalle112, out IntervalleCompte intervalle113)
        {
            BusinessResult retour = new BusinessResult();
            IntervallesDataProvider intervallesDataProvider = objectContext.InstanceFor<IntervallesDataProvider>(IntervallesDataProvider.Description);
            // Intervalle pour le compte 112
            BusinessResult<IntervalleCompte> br112 = intervallesDataProvider.CodeVersIntervalle(dossierId, (short)112);
            retour.Merge(br112);
            // If an interval fails to load, an empty IntervalleCompte is used in its place. The
            // error is still merged into the result, which stops the conversion in the caller.
            if (br112.IsSuccess)
            {
                intervalle112 = br112.Value;
            }
            else
            {
                intervalle112 = new IntervalleCompte();
            }
            // Intervalle pour le compte 113
            BusinessResult<IntervalleCompte> br113 = intervallesDataProvider.CodeVersIntervalle(dossierId, (short)113);
            retour.Merge(br113);
            if (br113.IsSuccess)
            {
                intervalle113 = br113.Value;
                return retour;
            }
            intervalle113 = new IntervalleCompte();
            return retour;
        }

        /// <summary>
        /// Création des comptes a créer depuis un dictionnaire
        /// </summary>
        /// <param name="dossier">dossier courant</param>
        /// <param name="exercice">exercice courant</param>
        /// <param name="dicoComptesACreer">dictionnaire compte a créer avec numero compte/libelle compte</param>
        /// <returns>retour de la création des comptes</returns>
        private static BusinessResult CreerComptes(Dossier dossier, Exercice exercice, Dictionary<string, string> dicoComptesACreer)
        {
            BusinessResult retour = new BusinessResult();
            if (dicoComptesACreer.Count > 0)
            {
                // permet de gérer les WS sur un nombre de compte max cohérent
                IEnumerable<List<KeyValuePair<string, string>>> enumerableCompteACreer = dicoComptesACreer.Partition(100);
                Dictionary<string, string> dicoCompteACreerTmp;
                BusinessResult br = new BusinessResult();
                foreach (List<KeyValuePair<string, string>> ktup in enumerableCompteACreer)
                {
                    dicoCompteACreerTmp = new Dictionary<string, string>();
                    dicoCompteACreerTmp.AddRange(ktup);
                    // WS de création des comptes
                    br = ServiceProviderHelper<ICompteService>.Instance.CreerListeNouveauCompte(dossier.Id, exercice.Id, false, (short)dossier.DossierParam.LongueurCompte, dossier.DossierParam.NbCaracRadicalTiers, dicoCompteACreerTmp, ExerciceRules.EstExerciceClos(exercice));
                    retour.Merge(br);
                    if (!br.IsSuccess)
                    {
                        break;
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Extrait les dictionnaires in/existant des comptes dans comptes présent en base des lignes balance
        /// </summary>
        /// <param name="dossier">dossier courant</param>
        /// <param name="listeLigneBalanceBrute">liste des lignes balances</param>
        /// <param name="exerciceId">id de l'exercice</param>
        /// <param name="dicoCompteExistant">dictionnaire des comptes existants (numéro compte / id compte)</param>
        /// <param name="dicoCompteInexistant">dictionnaire des comptes inexistants (numéro compte / libellé compte)</param>
        /// <returns>message d'information</returns>
        static BusinessResult ExtraireCompteExistantEtCompteInexistantLignesBalance(
            Dossier dossier, List<LigneImportBalance> listeLigneBalanceBrute, Guid exerciceId,
            out Dictionary<string, Guid> dicoCompteExistant, out Dictionary<string, string> dicoCompteInexistant)
        {
            BusinessResult retour = new BusinessResult();
            dicoCompteExistant = new Dictionary<string, Guid>();
            dicoCompteInexistant = new Dictionary<string, string>();

            // Charge la liste des comptes présent en base
            BusinessResult<Dictionary<string, Guid>> brListeCompteBase = ChargerListeCompteBDD(dossier.Id, exerciceId);
            retour.Merge(brListeCompteBase);

            if (retour.IsSuccess)
            {
                // Charge les comptes de la base dans la liste de compte existants
                Guid compteId;
                string codeCompteComplet;
                foreach (LigneImportBalance ligneBalance in listeLigneBalanceBrute)
                {
                    // Accounts already in the database keep the imported code exactly as it is.
                    // Only codes missing from the database are padded or truncated below.
                    if (brListeCompteBase.Value.TryGetValue(ligneBalance.CodeCompte, out compteId))
                    {
                        dicoCompteExistant[ligneBalance.CodeCompte] = compteId;
                    }
                    else
                    {
                        long compteNumber;

                        if (long.TryParse(ligneBalance.CodeCompte, out compteNumber))
                        {
                            // Si le numéro de compte est inférieur à la longueur paramétrée du dossier :
                            // on complète le compte par des zéros puis on le classe en compte existant ou à créer
                            // Si le numéro de compte est égal à la longueur du DossierParam :
                            // on le met dans la liste des comptes à créer
                            // Si le numéro de compte est supérieur à la longueur du DossierParam :
                            // on tronque le compte à la bonne longueur puis on le classe en compte existant ou à créer

                            int countOfFinForPadding = dossier.DossierParam.LongueurCompte - ligneBalance.CodeCompte.Length;

                            if (countOfFinForPadding > 0)
                            {
                                codeCompteComplet = ligneBalance.CodeCompte.PadRight(dossier.DossierParam.LongueurCompte, CompteRules.CaractereCompletionCompte0);

                                // The line is rewritten in place so that later lookups by
                                // CodeCompte use the padded code. Those lookups are the one in
                                // ObtenirDicoCompteBalance and the one in
                                // ConvertirDonneesBrutesSituationEnDonneesAEnregistrer.
                                ligneBalance.CodeCompte = codeCompteComplet;

                                if (brListeCompteBase.Value.TryGetValue(codeCompteComplet, out compteId))
                                {
                                    dicoCompteExistant[codeCompteComplet] = compteId;
                                }
                                else
                                {
                                    dicoCompteInexistant[codeCompteComplet] = ligneBalance.LibelleCompte;
                                }
                            }
                            else if (countOfFinForPadding == 0)
                            {
                                // A code that already has the full length but was not found on the
                                // first lookup cannot match after padding or truncation, so it
                                // goes straight to creation.
                                dicoCompteInexistant[ligneBalance.CodeCompte] = ligneBalance.LibelleCompte;
                            }
                            else
                            {
                                // ecraser 
                                ligneBalance.CodeCompte = ligneBalance.CodeCompte.Substring(0, dossier.DossierParam.LongueurCompte);

                                if (brListeCompteBase.Value.TryGetValue(ligneBalance.CodeCompte, out compteId))
                                {
                                    if (!dicoCompteExistant.ContainsKey(ligneBalance.CodeCompte))
                                    {
                                        dicoCompteExistant.Add(ligneBalance.CodeCompte, compteId);
                                    }
                                }
                                else if (!dicoCompteInexistant.ContainsKey(ligneBalance.CodeCompte))
                                {
                                    dicoCompteInexistant.Add(ligneBalance.CodeCompte, ligneBalance.LibelleCompte);
                                }
                            }
                        }
                        else
                        {
                            // Non-numeric codes are neither padded nor truncated. They are sent to
                            // creation with their raw code.
                            dicoCompteInexistant[ligneBalance.CodeCompte] = ligneBalance.LibelleCompte;
                        }
                    }
                }
            }
            return retour;
        }

        /// <summary>
        /// Récupération d'un dictionnaire des numéros de compte / id compte a importer en ligne balance depuis la liste de ligne balances brutes
        /// </summary>
        /// <param name="dossier">dossier courant</param>
        /// <param name="listeLigneBalanceBrute">la liste des lignes balances brutes</param>
        /// <param name="exercice">exercice qui rattache la période</param>
        /// <param name="objectContext">contexte des instances les instances objets</param>
        /// <returns>dictionnaire des numéros de compte / id compte</returns>
        private static BusinessResult<Dictionary<string, Guid>> ObtenirDicoCompteBalance(Dossier dossier, List<LigneImportBalance> listeLigneBalanceBrute, Exercice exercice, ObjectContext objectContext)
        {
            BusinessResult<Dictionary<string, Guid>> retour = new BusinessResult<Dictionary<string, Guid>>();
            Dictionary<string, Guid> dicoCompte;
            Dictionary<string, string> dicoCompteACreer;

            // Récupérer la liste des comptes présents en base et la liste des comptes à créer
            BusinessResult brListeCompteCreerExister = ExtraireCompteExistantEtCompteInexistantLignesBalance
                (dossier, listeLigneBalanceBrute, exercice.Id, out dicoCompte, out dicoCompteACreer);
            retour.Merge(brListeCompteCreerExister);

            if (brListeCompteCreerExister.IsSuccess && dicoCompteACreer.Count > 0)
            {
                // Création des comptes
                BusinessResult brCreer = CreerComptes(dossier, exercice, dicoCompteACreer);
                retour.Merge(brCreer);
                if (brCreer.IsSuccess)
                {
                    // invalidation du cache comptes
                    BusinessResult brCacheInvalide = InvaliderCacheCompte(dossier.Id, exercice, objectContext);
                    retour.Merge(brCacheInvalide);
                    if (retour.IsSuccess)
                    {
                        BusinessResult<Dictionary<string, Guid>> brListeCompteBase = ChargerListeCompteBDD(dossier.Id, exercice.Id);
                        retour.Merge(brListeCompteBase);
                        if (brListeCompteBase.IsSuccess)
                        {
                            Guid compteId;
                            // charger les comptes créés dans le dictionnaire des comptes à ajouter à la période
                            foreach (KeyValuePair<string, string> ktup in dicoCompteACreer)
                            {
                                if (brListeCompteBase.Value.TryGetValue(ktup.Key, out compteId))
                                {
                                    dicoCompte.Add(ktup.Key, compteId);
                                }
                            }
                        }
                    }
                }
            }
            retour.Value = dicoCompte;
            // dicoCompte is always assigned by the out parameter, so this fallback only protects
            // against a later change.
            if (retour.Value == null)
            {
                retour.Value = new Dictionary<string, Guid>();
            }
            return retour;
        }

        /// <summary>
        /// Convertir les données extraient en objet SituationEntiere à importer en base
        /// </summary>
        /// <param name="dossier">dossier courant</param>
        /// <param name="listeSituationBrute">liste d'objet contenant les données extraites des fichiers d'import</param>
        /// <param name="listeExercice">liste des exercices du dossier</param>
        /// <param name="objectContext">contexte des instances</param>
        /// <param name="dicoRapport">dictionnaire des meta données des différents fichiers d'import</param>
        /// <returns>liste des entités situations à importer en base</returns>
        private static BusinessResult<List<SituationEntiere>> ConvertirDonneesBrutesSituationEnDonneesAEnregistrer(
            Dossier dossier, List<InfoImportSituation> listeSituationBrute, List<Exercice> listeExercice, ObjectContext objectContext, Dictionary<Guid, TreatmentReport> dicoRapport)
        {
            BusinessResult<List<SituationEntiere>> retour = new BusinessResult<List<SituationEntiere>>();
            List<SituationEntiere> listeSituationEntiere = new List<SituationEntiere>();
            IntervalleCompte intervalle112;
            IntervalleCompte intervalle113;
            BusinessResult br = ObtenirIntervallesComptes112Et113(dossier.Id, objectContext, out intervalle112, out intervalle113);
            retour.Merge(br);

            if (br.IsSuccess)
            {
                SituationEntiere situationACreer;
                Periode situation;
                Exercice exercice;
                List<Balance> listeBalance = null;
                Balance ligneImportBalanceACreer;
                Guid compteId;
                bool creerSituation = true;

                // charger la liste des périodes du dossier pour montrer si une situation (d'ouverture ou non) a déjà été créé
                BusinessResult<List<Periode>> brListePeriodeDossier = objectContext.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriodeSituation(dossier.Id);
                retour.Merge(brListePeriodeDossier);

                if (brListePeriodeDossier.IsSuccess)
                {
                    // booleen de contrôle pour la présence de plusieurs situations crées de type ouverture dans le fichier import
                    bool situationOuvertureDejaCree = false;
                    foreach (InfoImportSituation situationBrute in listeSituationBrute)
                    {
                        // ne pas conserver les situations d'ouverture en plus si plusieurs trouvées dans le fichier import
                        if (!situationBrute.EnteteSituation.EstOuverte || !situationOuvertureDejaCree)
                        {
                            creerSituation = true;
                            listeBalance = null;
                            // récupérer l'exercice correspondant à la situation entre les dateDebut et dateFin de l'exercice
                            exercice = listeExercice.Find(exo => exo.DtDeb.IsEqualTo(situationBrute.EnteteSituation.DateDebut, DateComparisonType.DateOnly));
                            situation = ImportSituationRules.ObtenirSituationParDefaut(situationBrute.EnteteSituation.DateFin, situationBrute.EnteteSituation.Libelle);
                            situation.DossierId = dossier.Id;
                            situation.ExerciceId = exercice.Id;
                            if (situationBrute.EnteteSituation.EstOuverte)
                            {
                                situation.EtatPeriodeId = EtatPeriode.Ouverte;
                                situation.ModeAlimentationSituId = ModeAlimentationSituation.Manually;
                                situationOuvertureDejaCree = true;
                                // An opening situation is never created twice. If the dossier
                                // already has a Classic, manually fed period, this one is dropped
                                // without any error.
                                if (brListePeriodeDossier.Value.Any(p => (p.EtatPeriodeId == EtatPeriode.Ouverte) && (p.ModeAlimentationSituId == ModeAlimentationSituation.Manually)))
                                {
                                    creerSituation = false;
                                }
                            }
                            else
                            {
                                situation.EtatPeriodeId = EtatPeriode.Close;
                                situation.ModeAlimentationSituId = ModeAlimentationSituation.BalanceSituation;
                                listeBalance = new List<Balance>();
                                BusinessResult<Dictionary<string, Guid>> brDicoCompteBalance = ObtenirDicoCompteBalance(dossier, situationBrute.ListeLigneBalance, exercice, objectContext);
                                retour.Merge(brDicoCompteBalance);

                                if (brDicoCompteBalance.IsSuccess)
                                {
                                    // Lines are merged per account before lookup, so one Balance
                                    // is created per account code.
                                    foreach (LigneImportBalance ligneImportBalance in ObtenirListeBalanceSansDoublon(situationBrute.ListeLigneBalance))
                                    {
                                        if (brDicoCompteBalance.Value.TryGetValue(ligneImportBalance.CodeCompte, out compteId))
                                        {
                                            // construire la balance à créer
                                            ligneImportBalanceACreer =
                                                ObtenirBalanceACreer(dossier.Id, situationBrute, ligneImportBalance, situation.Id,
                                                                    compteId, ligneImportBalance.CodeCompte, intervalle112, intervalle113);
                                            listeBalance.Add(ligneImportBalanceACreer);

                                        }
                                        else
                                        {
                                            // situation ne pouvant pas être importée si les comptes n'existent pas
                                            creerSituation = false;
                                            if (dicoRapport.TryGetValue(situationBrute.EnteteSituation.Id, out TreatmentReport rapport))
                                            {
                                                RapportTraitementHelper.ModifierEtat(rapport, TreatmentState.Error);
                                                BusinessResult br2 = new BusinessResult();
                                                br2.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.ComptaGenerale.Interfaces.ImportSituations.ImportSituationErreur.MessageRapportErreurSituationNonTrouvee", situationBrute.EnteteSituation.Id);
                                                RapportTraitementHelper.AjouterErreur(rapport, br2);
                                            }
                                            break;
                                        }
                                    }
                                }
                                else
                                {
                                    creerSituation = false;
                                    if (dicoRapport.TryGetValue(situationBrute.EnteteSituation.Id, out TreatmentReport rapport))
                                    {
                                        RapportTraitementHelper.ModifierEtat(rapport, TreatmentState.Error);
                                        RapportTraitementHelper.AjouterErreur(rapport, brDicoCompteBalance);
                                    }
                                }

                            }
                            if (creerSituation)
                            {
                                situationACreer = new SituationEntiere();
                                situationACreer.EnteteSituation = situation;
                                situationACreer.ListeBalance = listeBalance;
                                listeSituationEntiere.Add(situationACreer);
                            }
                        }
                    }
                }
            }
            else
            {
                // Erreur en cours 
                // tous les fichiers d'import sont bien référencés comme anormal => permet de présenter l'information en ALD
                foreach (KeyValuePair<Guid, TreatmentReport> tup in dicoRapport)
                {
                    RapportTraitementHelper.ModifierEtat(tup.Value, TreatmentState.Error);
                    RapportTraitementHelper.AjouterErreur(tup.Value, br);
                }
            }

            retour.Value = listeSituationEntiere;
            return retour;
        }

        /// <summary>
        /// Récupérer uniquement les lignes balances sans doublon sur le même compte
        /// </summary>
        /// <param name="listeBalanceBrute">liste des balances du fichier d'import</param>
        /// <returns>liste des lignes balances cumulées par compte</returns>
        static List<LigneImportBalance> ObtenirListeBalanceSansDoublon(List<LigneImportBalance> listeBalanceBrute)
        {
            List<LigneImportBalance> listeImportBalanceSansDoublon = new List<LigneImportBalance>();
            LigneImportBalance ligneImportBalanceExistante;
            foreach (LigneImportBalance ligneImportBalance in listeBalanceBrute)
            {
                // The comparison is ordinal and case-sensitive. It runs after codes were padded or
                // truncated, so merging happens on the normalized code.
                ligneImportBalanceExistante = listeImportBalanceSansDoublon.Find(bal => string.Equals(bal.CodeCompte, ligneImportBalance.CodeCompte));
                if (ligneImportBalanceExistante == null)
                {
                    listeImportBalanceSansDoublon.Add(ligneImportBalance);
                }
                else
                {
                    // Amounts and quantities are summed into the first line for that code. The
                    // caller's input line objects are modified.
                    ligneImportBalanceExistante.MontantDebit += ligneImportBalance.MontantDebit;
                    ligneImportBalanceExistante.MontantCredit += ligneImportBalance.MontantCredit;
                    ligneImportBalanceExistante.Quantite1 += ligneImportBalance.Quantite1;
                    ligneImportBalanceExistante.Quantite2 += ligneImportBalance.Quantite2;
                }
            }
            return listeImportBalanceSansDoublon;
        }

        /// <summary>
        /// Récupérer la balance à enregistrer en base en fonction des informations extraites du fichier d'import de la situation
        /// </summary>
        /// <param name="dossierId">identifiant du dossier courant</param>
        /// <param name="situationBrute">entête de la situation extraite des fichiers d'import</param>
        /// <param name="balanceBrute">informations de la balance extraite du fichier d'import</param>
        /// <param name="idSituation">identifiant de la période à attribuer a la balance a créer</param>
        /// <param name="compteId">identifiant du compte à attribuer à la balance à créer</param>
        /// <param name="numeroCompte">numéro de compte à attribuer à la balance</param>
        /// <param name="intervalleCompte112">numéro de compte min et max du compte 112</param>
        /// <param name="intervalleCompte113">numéro de compte min et max du compte 113</param>
        /// <returns>balance à enregistrer en base</returns>
        static Balance ObtenirBalanceACreer(Guid dossierId, InfoImportSituation situationBrute, LigneImportBalance balanceBrute, Guid idSituation, Guid compteId,
                                            string numeroCompte, IntervalleCompte intervalleCompte112, IntervalleCompte intervalleCompte113)
        {
            Balance ligneImportBalanceACreer = ImportSituationRules.ObtenirBalanceParDefaut();
            ligneImportBalanceACreer.DossierId = dossierId;
            ligneImportBalanceACreer.DtFin = situationBrute.EnteteSituation.DateFin;
            ligneImportBalanceACreer.PeriodeId = idSituation;
            ligneImportBalanceACreer.CumulDebit = balanceBrute.MontantDebit;
            ligneImportBalanceACreer.CumulCredit = balanceBrute.MontantCredit;
            ligneImportBalanceACreer.CompteId = compteId;
            // When both quantities are zero, the quantity cumuls keep the defaults from
            // ObtenirBalanceParDefaut.
            if (balanceBrute.Quantite1 != decimal.Zero || balanceBrute.Quantite2 != decimal.Zero)
            {
                // Mise à jour du signe des quantités
                decimal quantite1 = 0m;
                decimal quantite2 = 0m;
                // The cumuls below are computed from the sign-corrected quantities.
                SaisieBalanceRules.MajSigneQuantiteLigneSaisieBal(numeroCompte, ligneImportBalanceACreer.CumulCredit, ligneImportBalanceACreer.CumulDebit,
                       intervalleCompte112, intervalleCompte113, balanceBrute.Quantite1, balanceBrute.Quantite2, out quantite1, out quantite2);
                // Mise à jour des cumuls de quantités
                decimal quantDebit1;
                decimal quantCredit1;
                decimal quantDebit2;
                decimal quantCredit2;
                SaisieBalanceRules.MajQtesBalParSaisieBal(ligneImportBalanceACreer.CumulDebit, ligneImportBalanceACreer.CumulCredit,
                    quantite1, quantite2, out quantDebit1, out quantCredit1, out quantDebit2, out quantCredit2);
                ligneImportBalanceACreer.CumulQte1Debit = quantDebit1;
                ligneImportBalanceACreer.CumulQte1Credit = quantCredit1;
                ligneImportBalanceACreer.CumulQte2Debit = quantDebit2;
                ligneImportBalanceACreer.CumulQte2Credit = quantCredit2;
            }
            return ligneImportBalanceACreer;
        }

        /// <summary>
        /// enregistrer en base la liste des situations converties
        /// </summary>
        /// <param name="dossierId">id du dossier</param>
        /// <param name="listeSituationACreer">liste des situations a créer</param>
        /// <returns>message de resultat et nombre de situations créées</returns>
        private static BusinessResult<int> CreerListeSituationEnBase(
            Guid dossierId, List<SituationEntiere> listeSituationACreer)
        {
            BusinessResult<int> retour = new BusinessResult<int>();
            retour.Value = 0;
            if (listeSituationACreer.HasElement())
            {
                // Créer les situations en BDD
                int retourServiceCount = 0;
                BusinessResult brSituation;

                // Each situation is saved by its own call, and a failed save does not stop the
                // others. The returned count only covers successful saves, while errors are still
                // merged.
                foreach (SituationEntiere situationACreer in listeSituationACreer)
                {
                    brSituation = ServiceProviderHelper<IImportSituationService>.Instance.AjouterSituation(dossierId, situationACreer.EnteteSituation, situationACreer.ListeBalance);
                    retour.Merge(brSituation);
                    if (brSituation.IsSuccess)
                    {
                        retourServiceCount++;
                    }
                };
                retour.Value = retourServiceCount;
            }
            return retour;
        }
    }
}
