/*
 * Lists the accounts of the dossier's open fiscal years whose labels fail a coherence check, and
 * lets the user correct those labels. On load it gathers one label and one account number per
 * account id, runs the label check, and turns each flagged account into a row marked invalid. The
 * grid starts read-only until the edit command grants update rights. A label change is first
 * screened before it is applied, then the row is validated and marked valid.
 * LancerCorrectionLibelle sends only the rows marked valid to the account service, then
 * invalidates the account cache and reloads, so the list reflects the saved labels.
 */
using System;
using System.Collections.Generic;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.ConsultationLibelleIncorrectComptePC;
using Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
    /// The module <see cref="ConsultationLibelleIncorrectComptePCModule"/>.
    /// </summary>
    public class ConsultationLibelleIncorrectComptePCModule : UIListModule<LibelleIncorrectComptePCConsultation, LibelleIncorrectComptePCConsultationView>
    {
        /// <summary>
        /// Droit d'edition datagrid des libellés.
        /// </summary>
        public static readonly ViewValueProperty<ConsultationLibelleIncorrectComptePCModule, RightType> DroitEditionDataGridLibelleProperty;
        /// <summary>
        /// Commande de mise en édition des libellés.
        /// </summary>
        public static readonly ViewCommandProperty<ConsultationLibelleIncorrectComptePCModule> MiseEnEditionCommandProperty;

        /// <summary>
        /// Initializes static members of the <see cref="ConsultationLibelleIncorrectComptePCModule"/> class.
        /// </summary>
        static ConsultationLibelleIncorrectComptePCModule()
        {
            // Registers the view-bound grid right and the edit command, with its static execute
            // handler.
            DroitEditionDataGridLibelleProperty = new ViewValueProperty<ConsultationLibelleIncorrectComptePCModule, RightType>("DroitEditionDataGridLibelle");
            MiseEnEditionCommandProperty = new ViewCommandProperty<ConsultationLibelleIncorrectComptePCModule>("MiseEnEditionCommand", MiseEnEditionCommandProperty_Execute);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsultationLibelleIncorrectComptePCModule"/> class.
        /// </summary>
        public ConsultationLibelleIncorrectComptePCModule()
        {
            // Manager_LoadExecuted builds the rows each time the manager runs a load.
            Manager.LoadExecuted += this.Manager_LoadExecuted;

            // The handlers are attached to the view's static label property, so they run for every
            // row's label edit.
            LibelleIncorrectComptePCConsultationView.LibelleProperty.Changing += this.LibelleProperty_Changing;
            LibelleIncorrectComptePCConsultationView.LibelleProperty.Changed += this.LibelleProperty_Changed;
        }

        /// <inheritdoc/>
        public override void OnInitialized()
        {
            base.OnInitialized();
            // Labels cannot be edited until MiseEnEditionCommand runs.
            this.DroitEditionDataGridLibelle = RightType.ReadOnly;

            // Starts the first load. The rows themselves are built in Manager_LoadExecuted.
            Manager.LoadExecutedDefault(this);
        }

        /// <summary>
        /// Manage the LoadExcucuted event.
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            var listLibelleIncorrectComptePCConsultation = new List<LibelleIncorrectComptePCConsultation>();
            var dicoLibelleCompte = new Dictionary<Guid, string>();
            var dicoNumeroCompte = new Dictionary<Guid, string>();

            Wait.EnableWaitStatus();
            var filtre = new FiltreExercice()
            {
                DossierId = EntreeComptaUIContext.DefaultContext.DossierId,
                EtatExercice = FiltreEtatExercice.Ouvert,
            };

            // Loads only the open fiscal years of the current dossier. When this fails, no
            // accounts are read and the list loads empty.
            var resListExercice = this.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(filtre);

            if (this.CheckBusinessResult(resListExercice))
            {
                foreach (var exercice in resListExercice.Value)
                {
                    // Loads the accounts for each open year in turn. A failed year is skipped, and
                    // the other years still contribute.
                    var resCompte = this.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(EntreeComptaUIContext.DefaultContext.DossierId, exercice.Id);

                    if (this.CheckBusinessResult(resCompte))
                    {
                        foreach (var compte in resCompte.Value)
                        {
                            // The first year that returns an account wins. If the same account id
                            // comes back for two open years with different labels, only the first
                            // label is checked and shown. Both maps are filled together, so they
                            // always share the same keys.
                            if (!dicoLibelleCompte.ContainsKey(compte.Id))
                            {
                                dicoLibelleCompte.Add(compte.Id, compte.CompteInfosExercice.Libelle);
                                dicoNumeroCompte.Add(compte.Id, compte.CompteInfosBase.Compte);
                            }
                        }
                    }
                }
            }

            if (dicoLibelleCompte.HasElement())
            {
                // Receives the id-to-label map and returns the pairs whose label is judged
                // incorrect. Each pair becomes a row.
                var comptesIncorrects = CtrlCoherenceRules.RechercheLibelleIncorrect(dicoLibelleCompte);

                foreach (var compte in comptesIncorrects)
                {
                    LibelleIncorrectComptePCConsultation libelle = new LibelleIncorrectComptePCConsultation();
                    libelle.CompteId = compte.Key;
                    libelle.Libelle = compte.Value;
                    // Each loaded row starts as invalid. Only a successful edit later makes it
                    // count for the correction.
                    libelle.EstLibelleValide = false;

                    if (dicoNumeroCompte.TryGetValue(compte.Key, out var value))
                    {
                        libelle.NumeroCompte = value;
                    }
                    else
                    {
                        // An id missing from the number map shows an empty account number rather
                        // than failing.
                        libelle.NumeroCompte = string.Empty;
                    }

                    listLibelleIncorrectComptePCConsultation.Add(libelle);
                }
            }

            // Runs even when nothing was found, which clears the grid of earlier rows.
            this.CurrentEntities.LoadFrom(listLibelleIncorrectComptePCConsultation);

            Wait.DisableWaitStatus();
        }

        /// <summary>
        /// Evenement déclencher quand la propriétté libelle est modifié
        /// </summary>
        private void LibelleProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<LibelleIncorrectComptePCConsultation, LibelleIncorrectComptePCConsultationView, string> e)
        {
            // The flag is set before validation so that a row which passes keeps it. If validation
            // fails, the entity flag is reset and the user is warned.
            e.EntityView.EstLibelleValide = true;

            if (!e.EntityView.Validate())
            {
                e.EntityView.Entity.EstLibelleValide = false;
                DialogBox.Warning("ComptaGenerale.Utilitaires.ConsultationLibelleIncorrectComptePCForm.MessageErreur");
            }
            else
            {
                // Commits the edit only when the view validated.
                e.EntityView.EndEdit();
            }
        }

        /// <summary>
        /// Evenement déclencher quand la propriétté libelle est modifié
        /// </summary>
        private void LibelleProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<LibelleIncorrectComptePCConsultation, LibelleIncorrectComptePCConsultationView, string> e)
        {
            // Screens the proposed label before it is applied. A rejected value is cancelled, so
            // the previous label stays, and the row is flagged invalid.
            if (!CtrlCoherenceRules.EstLibelleValide(e.ProposedValue))
            {
                e.CancelValue = true;
                e.EntityView.Entity.EstLibelleValide = false;
                DialogBox.Warning("ComptaGenerale.Utilitaires.ConsultationLibelleIncorrectComptePCForm.MessageErreur");
            }
        }

        /// <summary>
        /// Droit d'edition datagrid des libelles
        /// </summary>
        public RightType DroitEditionDataGridLibelle
        {
            get { return GetValue(DroitEditionDataGridLibelleProperty); }
            set { SetValue(DroitEditionDataGridLibelleProperty, value); }
        }

        /// <summary>
        /// Gets la commande de mise en édition des libellés.
        /// </summary>
        public ViewCommand MiseEnEditionCommand
        {
            get { return GetValue(MiseEnEditionCommandProperty); }
        }

        /// <summary>
        /// Handle Execute for the property MiseEnEditionCommand.
        /// </summary>
        private static void MiseEnEditionCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationLibelleIncorrectComptePCModule> e)
        {
            // The command's target is the module itself. Granting update rights makes the label
            // column editable.
            e.EntityView.DroitEditionDataGridLibelle = RightType.Update;
        }

        /// <summary>
        /// Valider la correction des comptes
        /// </summary>
        public void LancerCorrectionLibelle()
        {
            var businessResult = new BusinessResult();
            Dictionary<Guid, string> listeComptesLibelle = new Dictionary<Guid, string>();

            // Only rows flagged valid are sent. Rows never edited, or whose last edit was
            // rejected, keep the label they were loaded with and are skipped.
            foreach (var compte in this.CurrentEntities)
            {
                if (compte.EstLibelleValide)
                {
                    listeComptesLibelle.Add(compte.CompteId, compte.Libelle);
                }
            }

            // When no row qualifies, no service call is made, and the freshly created empty result
            // is checked instead.
            if (!listeComptesLibelle.IsEmpty())
            {
                businessResult = ServiceProviderHelper<ICompteService>.Instance.ModifierListeLibelleCompte(EntreeComptaUIContext.DefaultContext.DossierId, listeComptesLibelle);
            }

            if (CheckBusinessResult(businessResult))
            {
                ((UIModuleManager)this.Manager).CancelExecutedDefault(this);
                // The account cache is invalidated before reloading, so the reload reads the saved
                // labels rather than cached ones.
                InstanceFor<CompteDataProvider>(CompteDataProvider.Description).InvaliderCache();
                Manager.LoadExecutedDefault(this);
            }
        }
    }
}
