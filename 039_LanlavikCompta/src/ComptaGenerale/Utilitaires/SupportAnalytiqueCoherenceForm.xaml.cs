/*
 * Repairs broken analytic assignments, one dossier at a time, for dossiers the user picks. On OK,
 * ValoriserListesDossierCandidat builds an exclusion list (client tiers ids and étalon dossiers,
 * minus the dossiers the service reports as broken) in the _listeDossierExclu field, which the
 * lookup Initialize handler then reads to hide those dossiers. Each picked dossier is loaded,
 * corrected through ISupportAnalytiqueService and timed, and a block of counters is appended to a
 * timestamped text report that is opened at the end. All service results are merged into the
 * candidate-list result, whose errors are shown once after the loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Lookups;
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    public partial class SupportAnalytiqueCoherenceForm : UIForm
    {
        #region Constructeur

        /// <summary>
        /// Only the dialog button handler is hooked here; the lookup handler is attached each time
        /// the lookup is built.
        /// </summary>
        public SupportAnalytiqueCoherenceForm()
            : base()
        {
            this.InitializeComponent();

            this.DialogButtonClick += SupportAnalytiqueCoherenceForm_DialogButtonClick;
        }

        #endregion // Constructeur

        private void SupportAnalytiqueCoherenceForm_DialogButtonClick(object sender, Lanlavik.Windows.Host.DialogHostButtonClickEventArgs e)
        {
            if (e.Action == DialogHostFlags.OK)
            {
                // Récupération de la liste des dossiers candidats au traitement
                BusinessResult<List<Guid>> brListeFinaleDossierCandidat = ValoriserListesDossierCandidat();

                // Nothing runs unless candidate collection succeeded and yielded at least one
                // dossier; errors from that step still reach the violation display below.
                if (brListeFinaleDossierCandidat.IsSuccess && brListeFinaleDossierCandidat.Value != null && brListeFinaleDossierCandidat.Value.Count > 0)
                {   // Lancement de la boucle de traitement
                    Wait wait = new Wait();
                    // The progress bar has one step per dossier; ProgressOne is called at the end
                    // of every iteration that is not cancelled, including those whose dossier
                    // failed to load.
                    wait.Start(WaitOptions.None, brListeFinaleDossierCandidat.Value.Count, "Correction données", "Début traitement");

                    try
                    {
                        // One report file per run, named from the local start time in
                        // ddMMyyyy_HHmmss form and placed in the program folder; each processed
                        // dossier appends its block to it.
                        string nomFichierrapport = string.Format("SupportAffectationAnalytique_{0}.txt", DateTime.Now.ToString("ddMMyyyy_HHmmss"));
                        nomFichierrapport = Path.Combine(ApplicationHelper.ProgramPath, nomFichierrapport);

                        for (int i = 0; i < brListeFinaleDossierCandidat.Value.Count; i++)
                        {
                            // Cancellation is checked before each dossier, so the dossier in
                            // progress finishes and the later ones are skipped.
                            if (wait.CheckCancel())
                            {
                                break;
                            }

                            Guid dossierId = brListeFinaleDossierCandidat.Value[i];
                            var brChargerDossier = ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService>.Instance.ChargerDossierParEntrepriseId(dossierId, NiveauContenuDossier.EnteteTemporel, false);
                            // Load and correction results are merged into the list's result, so
                            // failures accumulate across dossiers without stopping the loop.
                            brListeFinaleDossierCandidat.Merge(brChargerDossier);

                            if (brChargerDossier.IsSuccess && brChargerDossier.Value != null)
                            {
                                wait.Status = string.Format("Traitement dossier n°{0}", brChargerDossier.Value.Code);
                                // Environment.TickCount counts milliseconds, so the difference
                                // below is the correction time in ms, turned into seconds in the
                                // report.
                                long tempsTraitement = Environment.TickCount;
                                var resultatCorrection = ServiceProviderHelper<ISupportAnalytiqueService>.Instance.CorrigerAffectationsDossier(dossierId);
                                brListeFinaleDossierCandidat.Merge(resultatCorrection);
                                tempsTraitement = Environment.TickCount - tempsTraitement;

                                // A block is written only when the correction returned a value,
                                // which GenererRapportTraitement relies on.
                                if (resultatCorrection.Value != null)
                                {
                                    GenererRapportTraitement(nomFichierrapport, brChargerDossier.Value.Code, tempsTraitement, resultatCorrection);
                                }
                            }

                            wait.ProgressOne();
                        }

                        // If any dossier wrote a block the file exists, and it is opened with the
                        // program associated with its extension.
                        if (File.Exists(nomFichierrapport))
                        {
                            Process.Start(nomFichierrapport);
                        }
                    }
                    finally
                    {
                        // Stopped in finally so the wait dialog closes even if a service call or a
                        // file write throws.
                        wait.Stop();
                    }
                }

                // Shown after the wait dialog is gone, and also when candidate collection failed
                // and no dossier was processed.
                if (!brListeFinaleDossierCandidat.IsSuccess)
                {
                    UIBusinessResultHelper.ShowViolations(brListeFinaleDossierCandidat, false);
                }
            }
        }

        /// <summary>
        /// Appends one block per file. It reads brReparation.Value and its ResultatIntegration
        /// without checks, so the caller passes only a correction result with a value.
        /// </summary>
        private static void GenererRapportTraitement(string nomFichierrapport, string codeDossier, long tempsTraitement, BusinessResult<RetourCorrectionAffectationsDossier> brReparation)
        {
            List<string> lstLigne = new List<string>();
            lstLigne.Add("############################################################");
            lstLigne.Add("Réparation dossier : " + codeDossier);
            // Milliseconds become seconds rounded to two decimals: 1234 ms gives 1.23, written
            // with the current culture's decimal separator.
            decimal tempsTraitementSecond = Math.Round(Math.RoundKind.RoundOff, ((decimal)tempsTraitement / 1000), 2);
            lstLigne.Add("Durée traitement : " + tempsTraitementSecond.ToString(CultureInfo.CurrentCulture) + "s");
            lstLigne.Add("Réutilisation activite dossier : " + brReparation.Value.NbActivitesRebrancheesSurDossier);
            lstLigne.Add("Réutilisation activite étalon : " + brReparation.Value.NbActivitesRepriseEtalon);
            lstLigne.Add("Création nouvelle activité : " + brReparation.Value.NbActivitesCreeesSpecifiquement);
            lstLigne.Add("Réparation liens cassés :");
            // One line per entry of ResultatIntegration, in the form "- key : value".
            lstLigne.AddRange(brReparation.Value.ResultatIntegration.Select(c => "- " + c.Key + " : " + c.Value).ToList());
            lstLigne.Add("############################################################");

            System.IO.File.AppendAllLines(nomFichierrapport, lstLigne);
        }

        /// <summary>
        /// Builds the dossiers to repair. The exclusion list starts from client tiers ids plus
        /// étalon ids; dossiers with broken links are then removed from it so they stay pickable.
        /// The lookup opens only if the broken-dossier list loaded, and the picked ids form the
        /// returned value; every service result is merged into it.
        /// </summary>
        private BusinessResult<List<Guid>> ValoriserListesDossierCandidat()
        {
            BusinessResult<List<Guid>> brListeFinaleDossierCandidat = new BusinessResult<List<Guid>>()
            {
                Value = new List<Guid>(),
            };

            BusinessResult<List<ClientCFGIP>> brListeClient = ServiceProviderHelper<IClientService>.Instance.LireListeClient();
            brListeFinaleDossierCandidat.Merge(brListeClient);
            if (brListeClient.IsSuccess && brListeClient.Value != null)
            {
                // Replaces the field's list; if the client list cannot be read, the field keeps
                // its earlier content, which is the empty initial list on a first run.
                this._listeDossierExclu = brListeClient.Value.Select(client => client.TiersId).ToList();

                BusinessResult<List<DossierEtalon>> brListEtalon = ServiceProviderHelper<IDossierEtalonService>.Instance.ChargerListeDossierEtalon();
                brListeFinaleDossierCandidat.Merge(brListEtalon);
                if (brListEtalon.IsSuccess && brListEtalon.Value != null)
                {
                    this._listeDossierExclu.AddRange(brListEtalon.Value.Select(et => et.Id));
                }
            }

            // Récupération liste dossier ayant des anomalies de liens analytiques sur les écritures
            BusinessResult<List<Guid>> brDossierCasse = ServiceProviderHelper<ISupportAnalytiqueService>.Instance.ChargerListeDossierIdAvecAffectationCassee();
            brListeFinaleDossierCandidat.Merge(brDossierCasse);
            if (brDossierCasse.IsSuccess && brDossierCasse.Value != null)
            {
                // On enleve de la liste les dossiers qui ont des anomalies de liens car il sont candidats
                this._listeDossierExclu.RemoveWhere(dossierId => brDossierCasse.Value.Contains(dossierId));

                // Ouverture du lookup de tous les dossiers afin que l'utilisateur puisse choisir les dossiers à réparer
                BusinessResult<List<Guid>> brListeDossierATraiter = ObtenirListeDossierATraiter();
                brListeFinaleDossierCandidat.Merge(brListeDossierATraiter);
                if (brListeDossierATraiter.IsSuccess && brListeDossierATraiter.Value != null)
                {
                    brListeFinaleDossierCandidat.Value.AddRange(brListeDossierATraiter.Value);
                }
            }

            // Liste contenant les dossiers candidats au traitement
            return brListeFinaleDossierCandidat;
        }

        /// <summary>
        /// Opens the multi-select company lookup and returns the picked ids; cancelling gives a
        /// result with an empty list and no error.
        /// </summary>
        private BusinessResult<List<Guid>> ObtenirListeDossierATraiter()
        {
            BusinessResult<List<Guid>> br = new BusinessResult<List<Guid>>()
            {
                Value = new List<Guid>(),
            };

            LookupHelper lookupHelper = LookupHelper.CreateHelper();
            lookupHelper.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
            lookupHelper.IsMultiSelection = true;
            // The handler reads _listeDossierExclu when the lookup initializes, so the field has
            // to be filled before this call.
            ChoixEntrepriseLookupModule.LookupEvents[lookupHelper].Initialize += this.SupportAnalytiqueCoherenceForm_Initialize;
            if (lookupHelper.ShowDialog() == DialogResult.OK)
            {
                foreach (Guid id in lookupHelper.SelectedKeys)
                {
                    br.Value.Add(id);
                }
            }

            return br;
        }

        /// <summary>
        /// Loads all dossiers except the excluded ones, hides masked companies, bypasses rights
        /// management and saves the filters.
        /// </summary>
        private void SupportAnalytiqueCoherenceForm_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            e.Params.TypeDossierACharger = TypeDossierChoixEntreprise.TousDossiersSauf;
            e.Params.ListeAExclure = this._listeDossierExclu;
            e.Params.VoirEntreprisesMasquees = false;
            e.Params.OutrepasserGestionDroits = true;
            e.Params.FiltresASauvegarder = true;
            e.Params.VisibiliteEntreprises = ChoixEntrepriseVisible.TousDossier;
        }

        /// <summary>
        /// Shared between ValoriserListesDossierCandidat, which fills it, and the lookup Initialize
        /// handler, which passes it as the list to exclude.
        /// </summary>
        private List<Guid> _listeDossierExclu = new List<Guid>();
    }
}
