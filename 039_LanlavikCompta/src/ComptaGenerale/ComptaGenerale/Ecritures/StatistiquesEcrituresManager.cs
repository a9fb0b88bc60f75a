/*
 * Exports entry statistics for a set of dossiers to an SLK output file, driven by an ini file
 * whose path is the command parameter. The command reads the STAT section into a filter, loads the
 * named dossiers and splits them into batches. For each batch it asks the streaming service first
 * for the dossiers' exercises and then for statistics per dossier and exercise. Each streamed
 * reply is deserialized and appended to one result, and that result is written to the file with
 * running row counters. One filter object is shared across batches, and its ListeDossier is
 * replaced on each pass.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using System.IO;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.IO;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public static class StatistiquesEcrituresManager
    {

        #region Public method
        /// <summary>
        /// Traitement des statistiques entre plusieurs dossiers d'un exercice
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public static BusinessResult<StatistiqueEcriture> ChargerStatistiquesEcritures(StatistiquesEcritureStreamParameters filtre)
        {
            // The result and both lists are created before any call, so callers such as the export
            // loop can read the list counts even when no dossier list was given or loading failed.
            BusinessResult<StatistiqueEcriture> br = new BusinessResult<StatistiqueEcriture>();
            br.Value = new StatistiqueEcriture();


            br.Value.StatistiquesEcritureExo = new List<StatistiquesEcritureExo>();
            br.Value.StatistiquesEcritureAgroedi = new List<StatistiquesEcritureAgroedi>();

            if (filtre.ListeDossier != null)
            {
                // The first step returns the exercises and DPEntreprise of each dossier, which the
                // second step needs to build its per-exercise requests.
                BusinessResult<StatistiqueDossier> brStatListeInfo = ChargerStatistiquesDossiers(filtre);
                br.Merge(brStatListeInfo);

                if (br.IsSuccess && brStatListeInfo.Value != null)
                {
                    // This runs only when the dossier step succeeded and returned data; the
                    // per-exercise rows are then appended into br.Value.
                    ChargerStatistiquesEcrituresExercices(filtre, brStatListeInfo.Value, br);
                }
            }
            return br;
        }

        /// <summary>
        /// Traitement des infos entre plusieurs dossiers d'un exercice pour les statistiques
        /// </summary>
        /// <param name="filtre"></param>
        /// <param name="statistiqueDossier"></param>
        /// <param name="br"></param>
        private static void ChargerStatistiquesEcrituresExercices(StatistiquesEcritureStreamParameters filtre, StatistiqueDossier statistiqueDossier, BusinessResult<StatistiqueEcriture> br)
        {
            // A single service instance serves every request in both loops and is released once in
            // finally, even if a call or a deserialization throws.
            IStatistiquesEcrituresStreamingService service = ServiceProviderHelper<IStatistiquesEcrituresStreamingService>.Instance;

            try
            {
                StatistiquesEcritureExerciceStreamParameters parametre;
                // There is one streaming call per dossier and exercise pair. For example, 3
                // dossiers with 2 exercises each make 6 calls, and their rows are concatenated in
                // dossier order, then exercise order.
                foreach (StatistiqueInfoDossier infoDossier in statistiqueDossier.StatistiqueInfoDossier)
                {
                    foreach (Exercice exercice in infoDossier.ListeExercice)
                    {
                        parametre = new StatistiquesEcritureExerciceStreamParameters();
                        parametre.Dossier = infoDossier.Dossier;
                        parametre.DPEntreprise = infoDossier.DPEntreprise;
                        parametre.Exercice = exercice;
                        // Dates, the exercise filter and the output settings come unchanged from
                        // the caller's filter for every request.
                        parametre.Filtres = filtre.Filtres;

                        using (StreamResponse response = service.ChargerStatistiquesExercice(parametre))
                        {
                            br.Merge(response.Br);
                            // The stream is deserialized only while br still reports success after
                            // merging this reply's result.
                            if (br.IsSuccess)
                            {
                                DataContractSerializer stc = new DataContractSerializer(typeof(StatistiqueEcriture));
                                StatistiqueEcriture estats = (StatistiqueEcriture)stc.ReadObject(response.Stream);
                                // Both lists of the reply are appended to the accumulated result
                                // rather than replacing it.
                                br.Value.StatistiquesEcritureAgroedi.AddRange(estats.StatistiquesEcritureAgroedi);
                                br.Value.StatistiquesEcritureExo.AddRange(estats.StatistiquesEcritureExo);
                            }
                        }
                    }
                }
            }
            finally
            {
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }
        }

        /// <summary>
        /// Traitement des infos entre plusieurs dossiers d'un exercice pour les statistiques
        /// </summary>
        /// <param name="filtre"></param>
        /// <returns></returns>
        public static BusinessResult<StatistiqueDossier> ChargerStatistiquesDossiers(StatistiquesEcritureStreamParameters filtre)
        {
            // Value stays null when no dossier list is given or when the service reply fails; the
            // caller checks for that before the per-exercise step.
            BusinessResult<StatistiqueDossier> br = new BusinessResult<StatistiqueDossier>();
            if (filtre.ListeDossier != null)
            {
                IStatistiquesEcrituresStreamingService service = ServiceProviderHelper<IStatistiquesEcrituresStreamingService>.Instance;

                try
                {
                    // The whole filter, including its dossier list, is sent in one call. The reply
                    // carries a business result and a stream holding a serialized
                    // StatistiqueDossier.
                    using (StreamResponse response = service.ChargerStatistiquesDossiers(filtre))
                    {
                        br.Merge(response.Br);
                        if (br.IsSuccess)
                        {
                            DataContractSerializer stc = new DataContractSerializer(typeof(StatistiqueDossier));
                            StatistiqueDossier stats = (StatistiqueDossier)stc.ReadObject(response.Stream);
                            br.Value = stats;
                        }
                    }
                }
                finally
                {
                    // The service is released even when the call or the deserialization throws.
                    ServiceStreamingHelper.LibererServiceStreaming(service);
                }
            }
            return br;
        }


        #endregion

        #region PRIVATE METHOD

        /// <summary>
        /// Retourne une instance de filtre CreerStatistiquesEcritureStreamParameters selon les informations trouvées  dans le fichier ini
        /// </summary>
        /// <param name="fichierIni">Chemin du fichier ini</param>
        /// <returns>Instance de filtre</returns>
        /// <exception cref="ArgumentNullException">fichierIni est null</exception>
        /// <exception cref="IniFormatException">fichierIni n'est pas un fichier ini</exception>
        private static StatistiquesEcritureStreamParameters PreparerFiltreSelonFichierIni(string fichierIni)
        {
            // The returned filter is never null. Filtres stays null when the file has no sections
            // or no STAT section, and the export then does nothing.
            StatistiquesEcritureStreamParameters filtre = new StatistiquesEcritureStreamParameters();

            IniSectionCollection iniSection = new IniDocument(fichierIni).Sections;

            if (iniSection != null)
            {
                IniSection iniSectionStat = iniSection["STAT"];
                if (iniSectionStat != null)
                {
                    String dateDebut = iniSectionStat.GetValue(IniParametres.SECTION_DATE_DEBUT);
                    String dateFin = iniSectionStat.GetValue(IniParametres.SECTION_DATE_FIN);
                    String filtreExercice = iniSectionStat.GetValue(IniParametres.SECTION_FILTRE_EXERCICE);
                    String repertoire = iniSectionStat.GetValue(IniParametres.SECTION_FICHIER);
                    String codesDossiers = "";

                    int indexDossier = 0;

                    // Items are walked by index because several may carry the DOSSIER name, which
                    // is compared ignoring case. Each match replaces codesDossiers, so only the
                    // last one is kept.
                    while (indexDossier < iniSectionStat.ItemCount)
                    {
                        IniItem item = iniSectionStat.GetItem(indexDossier);
                        if (string.Equals(item.Name, IniParametres.SECTION_DOSSIER, StringComparison.OrdinalIgnoreCase))
                        {
                            // The item's value and its comment are joined with ';'. For instance,
                            // value "A;B" with an empty comment gives "A;B;", and the empty piece
                            // is dropped when the text is split below.
                            codesDossiers = item.Value + ";" + item.Comment;
                        }
                        indexDossier++;
                    }

                    filtre.Filtres = new FiltreStatistiquesEcriture();

                    // A date that is missing or fails DateTime.TryParse (current culture) leaves
                    // the filter's own value untouched.
                    if (!string.IsNullOrEmpty(dateDebut) && DateTime.TryParse(dateDebut, out DateTime outDateDebut))
                    {
                        filtre.Filtres.DateDebut = outDateDebut;
                    }

                    if (!string.IsNullOrEmpty(dateFin) && DateTime.TryParse(dateFin, out DateTime outDateFin))
                    {
                        filtre.Filtres.DateFin = outDateFin;
                    }

                    // The exercise filter is set only when the text parses into a
                    // FiltreExerciceStatistiquesEcriture value.
                    if (!string.IsNullOrEmpty(filtreExercice) && EnumHelper.Parse(filtreExercice, out FiltreExerciceStatistiquesEcriture fitreExerciceStatistiquesEcriture))
                    {
                        filtre.Filtres.FiltreExerciceStatistiquesEcriture = fitreExerciceStatistiquesEcriture;
                    }

                    // The output path is copied as read, even when it is empty or absent.
                    filtre.Filtres.FichierSortie = repertoire;

                    // Without a DOSSIER item, ListeCodesDossiers is not assigned here.
                    if (!string.IsNullOrEmpty(codesDossiers))
                    {
                        filtre.Filtres.ListeCodesDossiers = codesDossiers.Split(';').Where(code => !string.IsNullOrEmpty(code)).ToList();
                    }
                }
            }

            return filtre;
        }

        private static void ExporterStatistiquesEcrituresCommandExecuted(object parameter)
        {
            // The parameter is the ini file path, which
            // ExporterStatistiquesEcrituresCommandCanExecute requires to name an existing file.
            StatistiquesEcritureStreamParameters filtre = PreparerFiltreSelonFichierIni((String)parameter);
            if (filtre != null && filtre.Filtres != null)
            {
                BusinessResult br = new BusinessResult();

                Wait.ShowWaitStatus();
                WaitService windows = new WaitService();
                // This first gauge has no step count and covers loading the dossier list.
                windows.Start(WaitDialogMode.Jauge, WaitOptions.None, 0, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.AttenteTraitement"), ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.JaugeChargementListeDossier"));

                try
                {
                    BusinessResult<List<Dossier>> brDossier = ServiceProviderHelper<IDossierService>.Instance.ChargerListeDossierParCode(filtre.Filtres.ListeCodesDossiers, Administrations.Enumerations.NiveauContenuDossier.Entete);
                    br.Merge(brDossier);
                    // Nothing is exported when the lookup fails or finds no dossier; a failure is
                    // reported after the gauge closes.
                    if (br.IsSuccess && brDossier.Value != null && brDossier.Value.Count != 0)
                    {
                        int ligneSLKEcritures = 1;
                        int ligneSLKAgroedi = 1;
                        bool isPremier = false;
                        bool isDernier = false;

                        // StatistiquesEcritureRules splits the dossiers into sublists using the
                        // NbDossierParLot setting, and each sublist becomes one batch.
                        List<List<Dossier>> decoupageDossier = StatistiquesEcritureRules.DecouperEnSousListe(brDossier.Value, ParametresStatistiquesEcritures.Default.NbDossierParLot.Value);

                        windows.Stop();
                        // The gauge is restarted with one step per batch plus one extra step,
                        // which is consumed at once for the dossier loading already done. With 3
                        // batches, the gauge has 4 steps.
                        windows.Start(WaitDialogMode.Jauge, WaitOptions.None, decoupageDossier.Count + 1, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.AttenteTraitement"), ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.JaugeChargementListeDossier"));
                        windows.ProgressOne();
                        for (int i = 0; i < decoupageDossier.Count; i++)
                        {
                            // isPremier and isDernier let CreerFichierSLK treat the first and last
                            // batches differently; with a single batch, both are true.
                            isPremier = i == 0;
                            isDernier = i == decoupageDossier.Count - 1;

                            filtre.ListeDossier = decoupageDossier[i];
                            // The codes of the batch's first and last dossiers appear in the
                            // status text together with its position, such as batch 2 of 3.
                            string premierCode = filtre.ListeDossier[0].Code;
                            string dernierCode = filtre.ListeDossier[filtre.ListeDossier.Count - 1].Code;

                            windows.Status = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.JaugeChargementStatistiques", premierCode, dernierCode, (i + 1).ToString(), decoupageDossier.Count.ToString());

                            // The shared filter's ListeDossier now holds only this batch, so each
                            // call loads statistics for that batch alone.
                            BusinessResult<StatistiqueEcriture> stats = StatistiquesEcrituresManager.ChargerStatistiquesEcritures(filtre);
                            br.Merge(stats);
                            windows.ProgressOne();

                            // A batch with no per-year rows is still passed on when there are
                            // several batches, so the shared output file is started and finished.
                            if (br.IsSuccess && (stats.Value.StatistiquesEcritureExo.Count != 0 || decoupageDossier.Count > 1))
                            {
                                StatistiquesEcritureRules.CreerFichierSLK(filtre.Filtres.FichierSortie, stats.Value, ligneSLKEcritures, ligneSLKAgroedi, isPremier, isDernier);
                                // Both row counters start at 1 and advance by the rows just
                                // written. If batch one yields 40 per-year rows, the next batch's
                                // per-year rows start at 41; the Agroedi counter advances the same
                                // way on its own.
                                ligneSLKEcritures += stats.Value.StatistiquesEcritureExo.Count;
                                ligneSLKAgroedi += stats.Value.StatistiquesEcritureAgroedi.Count;
                            }
                            else
                            {
                                // A failed or empty batch ends the loop after the message, so
                                // later batches are neither loaded nor written.
                                DialogBox.ShowMessage(ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.FinTraitementErreur") + " " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.PasDeValeur"), MessageBoxButton.OK);
                                break;
                            }
                        }
                    }
                }
                finally
                {
                    // The gauge is closed even when a call throws.
                    windows.Stop();
                }

                // Violations gathered from the dossier lookup and from every processed batch are
                // shown once, after the gauge is closed.
                if (!br.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(br);
                }
            }
        }

        private static bool ExporterStatistiquesEcrituresCommandCanExecute(object parameter)
        {
            String fichierConfig = (String)parameter;

            // The command is available only when its parameter is a non-empty path to an existing
            // file.
            return !string.IsNullOrEmpty(fichierConfig) && File.Exists(fichierConfig);
        }
        #endregion

        #region Delegate Command Utilitaire 

        public static DelegateCommand CreerDelegateCommandExporterStatistiquesEcritures(Type commandOwnerType)
        {
            // Binds the command named ExporterStatistiquesEcritures to the execute and can-execute
            // methods above; its parameter is the ini file path.
            return new DelegateCommand("ExporterStatistiquesEcritures", commandOwnerType, ExporterStatistiquesEcrituresCommandExecuted, ExporterStatistiquesEcrituresCommandCanExecute);
        }
        #endregion

    }
}
