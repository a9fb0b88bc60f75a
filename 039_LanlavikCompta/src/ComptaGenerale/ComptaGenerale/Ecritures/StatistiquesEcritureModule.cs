/*
 * Builds a statistics file of accounting entries for many dossiers.
 * GenererFichierStatistiquesEcritures loads the dossier list from a streaming service, drops those
 * flagged EstEtalon and sorts the rest by Code. It then splits them into batches of the configured
 * size and loads the statistics of each batch through StatistiquesEcrituresManager. Each batch
 * with rows becomes a block written by StatistiquesEcritureRules.CreerFichierSLK, and each write
 * waits until the next one is known so the last block can be flagged. The erreur and valeur fields
 * carry the outcome to FinDeTraitement, which shows the closing message.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Resources;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class StatistiquesEcritureModule : UIItemModule<FiltreStatistiquesEcriture, StatistiquesEcriture.FiltreStatistiquesEcritureView>
    {
        /// <summary>
        /// Set to true when a run starts and cleared only inside a completed block write, so it
        /// stays true if nothing was written or a write threw.
        /// </summary>
        private bool erreur = false;
        /// <summary>
        /// Becomes true when the first batch returns Exo rows; it marks the first block and picks
        /// the extra "no value" message.
        /// </summary>
        private bool valeur = false;

        public override void OnInitialized()
        {
            base.OnInitialized();
            this.Manager.Add();
        }

        public void GenererFichierStatistiquesEcritures()
        {
            var wait = new Wait();
            // The gauge has no maximum while the dossier list loads, because the number of batches
            // is not known yet.
            wait.Start(
                WaitDialogMode.Jauge,
                WaitOptions.None,
                0,
                ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.AttenteTraitement"),
                ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.JaugeChargementListeDossier"));

            try
            {
                // Both flags are reset on every run, so a previous run's outcome never leaks into
                // the message.
                this.erreur = true;
                this.valeur = false;
                var info = this.ChargerListeDossier();
                // A null or empty list skips all processing; the finally block then reports an
                // error with no value.
                if (!EnumerableHelper.IsNullOrEmpty(info))
                {
                    var parametrage = this.ValoriserStatistiquesEcritureStreamParameters();
                    info = FiltrerEtTrierListeDossier(info);
                    List<List<Dossier>> souslistes = StatistiquesEcritureRules.DecouperEnSousListe(info, ParametresStatistiquesEcritures.Default.NbDossierParLot.Value);
                    wait.Stop();
                    // The gauge restarts with one step for the list loading, ticked at once below,
                    // plus one step per batch.
                    wait.Start(
                        WaitDialogMode.Jauge,
                        WaitOptions.None,
                        souslistes.Count + 1,
                        ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.AttenteTraitement"),
                        ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.JaugeChargementListeDossier"));

                    wait.ProgressOne();

                    this.GenererStatistiquesEcrituresSousListeDossier(souslistes, parametrage, wait);
                }
            }
            finally
            {
                // The wait dialog is closed and the message shown even when an exception escapes,
                // with the flags as they stood at that point.
                wait.Stop();
                this.FinDeTraitement();
            }
        }

        private static List<Dossier> FiltrerEtTrierListeDossier(List<Dossier> listeDossier)
        {
            // RemoveAll changes the caller's list in place before the sorted copy is returned.
            listeDossier.RemoveAll(ld => ld.EstEtalon);
            return listeDossier.OrderBy(d => d.Code).ToList();
        }

        private void GenererStatistiquesEcrituresSousListeDossier(List<List<Dossier>> souslistes, StatistiquesEcritureStreamParameters filtre, Wait wait)
        {
            // premierSousListe and dernierSousListe follow the batches that produced rows: each
            // write is held back until the next batch with rows, or the end, tells whether it is
            // the last block.
            bool premierSousListe = false;
            bool dernierSousListe = false;
            System.Action<bool> ecritureEnAttente = null;
            // Counters start at 1 and give each block its first row numbers: a first block of 3
            // Exo and 2 Agroedi rows uses 1 and 1, the next uses 4 and 3.
            int compteurStatistiqueExo = 1;
            int compteurStatistiqueAgroEdi = 1;

            for (int sousListe = 0; sousListe < souslistes.Count; sousListe++)
            {
                // The same parameter object is reused, and only its dossier list is swapped for
                // each batch.
                filtre.ListeDossier = souslistes[sousListe];
                // Index 0 assumes every batch holds at least one dossier.
                var dossierDebut = filtre.ListeDossier[0].Code;
                var dossierFin = filtre.ListeDossier[filtre.ListeDossier.Count - 1].Code;
                wait.Status = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.JaugeChargementStatistiques", dossierDebut, dossierFin, (sousListe + 1).ToString(), souslistes.Count.ToString());
                var result = StatistiquesEcrituresManager.ChargerStatistiquesEcritures(filtre);
                wait.ProgressOne();

                // A batch whose result fails the check is skipped and the loop moves on to the
                // next batch.
                if (this.CheckBusinessResult(result))
                {
                    // Only the Exo count decides whether a batch is written; a batch with Agroedi
                    // rows but no Exo rows adds nothing and leaves both counters unchanged.
                    if (result.Value.StatistiquesEcritureExo.Count != 0)
                    {
                        // True only for the first batch with rows, since valeur is still false up
                        // to that point.
                        premierSousListe = !this.valeur;
                        this.valeur = true;
                        // The previous pending block is now known not to be the last, so it is
                        // written with false.
                        ecritureEnAttente?.Invoke(false);
                        // Captured before the counters advance, so this batch uses the starting
                        // numbers computed from the previous batches.
                        var valeurLot = result.Value;
                        int debutExo = compteurStatistiqueExo;
                        int debutAgroEdi = compteurStatistiqueAgroEdi;
                        bool premierLot = premierSousListe;
                        ecritureEnAttente = estDernier =>
                        {
                            StatistiquesEcritureRules.CreerFichierSLK(filtre.Filtres.FichierSortie, valeurLot, debutExo, debutAgroEdi, premierLot, estDernier);
                            this.erreur = false;
                        };
                        compteurStatistiqueExo = compteurStatistiqueExo + result.Value.StatistiquesEcritureExo.Count;
                        compteurStatistiqueAgroEdi = compteurStatistiqueAgroEdi + result.Value.StatistiquesEcritureAgroedi.Count;
                    }
                }
            }

            dernierSousListe = true;
            // The remaining pending block is written as the last one; when no batch had rows
            // nothing is written and erreur stays true.
            ecritureEnAttente?.Invoke(dernierSousListe);
        }

        private List<Dossier> ChargerListeDossier()
        {
            // If the service result fails the check, Value keeps its default and the caller treats
            // the list as empty.
            var result = new BusinessResult<List<Dossier>>();
            var service = ServiceProviderHelper<IDossierStreamingService>.Instance;
            try
            {
                using (var response = service.ChargerListeDossier(new DossierStreamParameter() { NiveauContenu = NiveauContenuDossier.Etalon }))
                {
                    result.Merge(response.Br);
                    if (this.CheckBusinessResult(result))
                    {
                        var serializer = new DataContractSerializer(typeof(List<Dossier>));
                        result.Value = (List<Dossier>)serializer.ReadObject(response.Stream);
                    }
                }
            }
            finally
            {
                // The streaming service is released even if the call or the deserialization
                // throws.
                ServiceStreamingHelper.LibererServiceStreaming(service);
            }

            return result.Value;
        }

        /// <summary>
        /// Copies the date range and exercise filter from CurrentItem and passes the output path
        /// through VerifierExtension; the dossier list is filled per batch later.
        /// </summary>
        private StatistiquesEcritureStreamParameters ValoriserStatistiquesEcritureStreamParameters()
        {
            return new StatistiquesEcritureStreamParameters()
            {
                Filtres = new FiltreStatistiquesEcriture()
                {
                    DateDebut = this.CurrentItem.DateDebut,
                    DateFin = this.CurrentItem.DateFin,
                    FichierSortie = StatistiquesEcritureRules.VerifierExtension(this.CurrentItem.FichierSortie),
                    FiltreExerciceStatistiquesEcriture = this.CurrentItem.FiltreExerciceStatistiquesEcriture
                }
            };
        }

        public void FinDeTraitement()
        {
            string message;
            // Error with value means rows were found but no block write finished.
            if (this.erreur)
            {
                message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.FinTraitementErreur");
                if (!this.valeur)
                {
                    message = message + " " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.PasDeValeur");
                }
            }
            else
            {
                message = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.FinTraitement");
            }

            DialogBox.ShowMessage(message, MessageBoxButton.OK);
        }

        #region commande

        /// <summary>
        /// Wires the command name to the static handler below.
        /// </summary>
        public static readonly ViewCommandProperty<StatistiquesEcritureModule> RecupererCheminFichierSortiCommandProperty =
            new ViewCommandProperty<StatistiquesEcritureModule>(
                commandName: "RecupererCheminFichierSortiCommand",
                executeMethod: RecupererCheminFichierSortiCommandProperty_Execute);

        public ViewCommand RecupererCheminFichierSortiCommand
        {
            get { return this.GetValue(RecupererCheminFichierSortiCommandProperty); }
        }

        /// <summary>
        /// The static handler forwards to the module instance carried by the event arguments.
        /// </summary>
        private static void RecupererCheminFichierSortiCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<StatistiquesEcritureModule> e)
        {
            e.EntityView.RecupererCheminFichierSorti();
        }

        private void RecupererCheminFichierSorti()
        {
            // FichierSortie changes only when the dialog returns true, so a cancelled selection
            // leaves the current path as it was.
            if (OpenFileDialogBox.Show(ApplicationResources.Instance.GetString("//ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.SelectionFichier"), null, ApplicationResources.Instance.GetString("//ComptaGenerale.ComptaGenerale.Ecritures.StatistiquesEcritureForm.FiltreSelectionFichier"), out string fichierSelectionne))
            {
                CurrentItem.FichierSortie = fichierSelectionne;
            }
        }

        #endregion



    }
}
