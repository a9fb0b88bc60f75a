using System.Collections.Generic;

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Compta.ComptaGenerale.Contrat.PassageEcritures.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.SaisieTransfertEcrituresContrat
{
    /// <summary>
    /// View associé a la saisie du transfert des ecritures contrats.
    /// </summary>
    public partial class TransfertEcrituresContratView
    {
        /// <summary>
        /// Change la valeur du journal pour les écritures de clôture
        /// </summary>
        private void ODClotureSimulationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> e)
        {
            // Reselects the default closing journal from the new simulation flag, which overwrites
            // a code typed by the user.
            e.EntityView.ODClotureJournal = this.ObtenirJournalOdCloture();
        }

        /// <summary>
        /// Change la valeur du journal pour les écritures de loyers
        /// </summary>
        private void EcrLoyerSimulationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> e)
        {
            // Same as for closing: the rent journal is reset to its default for the new simulation
            // state.
            e.EntityView.EcrLoyerJournal = this.ObtenirJournalLoyers();
        }

        #region événements

        /// <summary>
        /// Initialisation du paramétrage du lookup sur les journaux pour les OD de clôture
        /// </summary>
        /// <param name="sender">Sender de l'action initiale</param>
        /// <param name="e">Evenement / parametres.</param>
        private void TransfertEcrituresContratView_Initialize_ODClotureJournal(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // The allowed types follow simulation and interim-period context. The classes are
            // limited to OD and AN.
            var lstTypeJournal = TransfertEcrituresContratRules.ObtenirTypeJournalAttenduOdCloture(ModuleType.PresenceContratSimulation,
                                                                                                   ODClotureSimulation,
                                                                                                   Module.InstanceFor<ContextDossierCourant>().SituationExiste);
            //cloture
            var lstClasseJournal = new List<ClasseEcriture>()
            {
                ClasseEcriture.Analytique,
                ClasseEcriture.AN
            };
            InitialiseJournalLookupModule(e, lstTypeJournal, lstClasseJournal, Module);
        }
        /// <summary>
        /// Initialisation du paramétrage du lookup sur les journaux pour les ecritures de loyers
        /// </summary>
        /// <param name="sender">Sender de l'action initiale</param>
        /// <param name="e">Evenement / parametres.</param>
        private void TransfertEcrituresContratView_Initialize_EcrLoyerJournal(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            var lstTypeJournal = TransfertEcrituresContratRules.ObtenirTypeJournalAttenduEcrRemboursement(ModuleType.PresenceContratSimulation,
                                                                                                          EcrLoyerSimulation,
                                                                                                          Module.InstanceFor<ContextDossierCourant>().SituationExiste);

            //remboursement
            var lstClasseJournal = new List<ClasseEcriture> { ClasseEcriture.Analytique, ClasseEcriture.AN };
            InitialiseJournalLookupModule(e, lstTypeJournal, lstClasseJournal, Module);
        }

        /// <summary>
        /// Initialisation du paramétrage du lookup sur les journaux pour les OD de retraitement
        /// </summary>
        /// <param name="sender">Sender de l'action initiale</param>
        /// <param name="e">Evenement / parametres.</param>
        private void TransfertEcrituresContratView_Initialize_ODRetraitementJournal(object sender, InitializeLookupModuleEventArgs<JournalLookupParams> e)
        {
            // Assumes the sender is this view type. Any other sender would be null here.
            var view = sender as TransfertEcrituresContratView;

            var estGestion = view.Module.InstanceFor<ContextDossierCourant>().EstEnGestion;
            bool estExtraComptable = this.PreferencesGenerales != null && this.PreferencesGenerales.JnlExtraCompta.Value;

            // A custom predicate is used instead of class and type lists, because the allowed set
            // depends on management mode and preferences.
            InitialiserJournauxSelectionInfos(e.Params, view.Module);

            e.Params.Filtres.FiltrePersoLookup = jnl =>
            {
                // OD journals of type Situation or ExtraComptable are always allowed.
                if (jnl.ClasseEcriture == ClasseEcriture.Analytique
                    && (jnl.TypeJournal == TypeJournal.Situation || jnl.TypeJournal == TypeJournal.ExtraComptable))
                {
                    return true;
                }

                // Stock-class journals are allowed only in management mode.
                if (estGestion && jnl.ClasseEcriture == ClasseEcriture.Stock)
                {
                    return true;
                }

                // AN journals are allowed only when extra-accounting journals are enabled in the
                // preferences.
                return estExtraComptable && jnl.ClasseEcriture == ClasseEcriture.AN;
            };
        }
        #endregion

        /// <summary>
        /// Permet de valider la cohérence du code du journaux en saisie.
        /// </summary>
        /// <returns>True si valide, sinon False.</returns>
        public bool ValidationCoherenceCodesJournaux()
        {
            var situation = Module.InstanceFor<ContextDossierCourant>().SituationExiste;
            var dossierId = Module.InstanceFor<ContextDossierCourant>().DossierCourant.Id;
            var exerciceId = this.ModuleType.ExerciceCourant.Id;

            // Checks follow the order closing, rent, restatement, and stop at the first failure or
            // refusal, so later journals are not checked.
            if (ODClotureActif)
            {
                if (!ValidationCoherenceCodeJournalOdCloture(dossierId, exerciceId, ODClotureJournal, ODClotureSimulation, situation))
                {
                    return false;
                }
            }

            if (EcrLoyerActif)
            {
                if (!ValidationCoherenceCodeJournalEcrLoyers(dossierId, exerciceId, EcrLoyerJournal, EcrLoyerSimulation, situation))
                {
                    return false;
                }
            }

            if (ODRetraitementActif)
            {
                if (!ValidationCoherenceCodeJournalOdRetraitement(dossierId, exerciceId, ODRetraitementJournal))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Retourne le code du journal des OD de clôture selon configuration.
        /// </summary>
        /// <returns>Code journal.</returns>
        private string ObtenirJournalOdCloture()
        {
            return TransfertEcrituresContratRules.ObtenirCodeJournalODClotureSelonContexte(ModuleType.PresenceContratSimulation,
                                                                                           ODClotureSimulation,
                                                                                           Module.InstanceFor<ContextDossierCourant>().SituationExiste,
                                                                                           _journalEcritureODCloture,
                                                                                           _journalEcritureODClotureSituation);
        }
        /// <summary>
        /// Retourne le code du journal des écritures de loyers selon configuration.
        /// </summary>
        /// <returns>Code journal.</returns>
        private string ObtenirJournalLoyers()
        {
            return TransfertEcrituresContratRules.ObtenirCodeJournalSelonContexte(ModuleType.PresenceContratSimulation,
                                                                                  EcrLoyerSimulation,
                                                                                  Module.InstanceFor<ContextDossierCourant>().SituationExiste,
                                                                                  _journalEcritureLoyer,
                                                                                  _journalEcritureLoyerSituation);
        }

        /// <summary>
        /// Change la valeur du journal pour les écritures d'od de retraitement s'il y a une valeur de préférence spécifié
        /// </summary>
        private void ODRetraitementActifProperty_Changed(
            object sender, UpdatablePropertyChangedEventArgs<TransfertEcrituresContrat, TransfertEcrituresContratView, bool> e)
        {
            // Restores the preferred restatement code on every toggle, whether turning on or off.
            // Any value typed by the user is lost.
            e.EntityView.ODRetraitementJournal = _journalEcritureRetraitement;
        }

        /// <summary>
        /// Applique le contexte de simulation à toutes les écritures lorsqu'un contrat de simulation est présent.
        /// </summary>
        /// <param name="etreSimulation">Indicateur de simulation.</param>
        public void EtreContexteSimulation(bool etreSimulation)
        {
            // Without a simulation contract the simulation flags are left untouched.
            if (!ModuleType.PresenceContratSimulation)
            {
                return;
            }
            this.BeginEdit();
            // Each assignment triggers its change handler, which resets the matching default
            // journal.
            this.ODClotureSimulation = etreSimulation;
            this.EcrLoyerSimulation = etreSimulation;
            this.ODRetraitementSimulation = etreSimulation;
        }

        /// <summary>
        /// Met à jour les valeurs par défaut des écritures de loyers.
        /// </summary>
        public void MiseAjourValeursParDefautLoyers(bool? gestionEcritureLoyer, string journalEcritureLoyer, string journalEcritureLoyerSituation)
        {
            this.BeginEdit();
            // A null setting means inactive. When inactive, the saved codes and the journal field
            // are left unchanged.
            this.EcrLoyerActif = gestionEcritureLoyer.GetValueOrDefault();
            if (!this.EcrLoyerActif)
            {
                return;
            }
            _journalEcritureLoyer = journalEcritureLoyer;
            _journalEcritureLoyerSituation = journalEcritureLoyerSituation;
            this.EcrLoyerJournal = this.ObtenirJournalLoyers();
        }

        /// <summary>
        /// Met à jour les valeurs par défaut des OD de retraitement.
        /// </summary>
        public void MiseAjourValeursParDefautOdRetraitement(bool? gestionOdRetraitement, string journalOdRetraitement)
        {
            this.BeginEdit();
            // Restatement always starts unchecked. Only its visibility comes from the setting.
            this.ODRetraitementActif = false;
            this.ODRetraitementVisible = gestionOdRetraitement.GetValueOrDefault();
            if (!this.ODRetraitementVisible)
            {
                return;
            }
            // The code is saved first, so toggling restatement later restores this value.
            _journalEcritureRetraitement = journalOdRetraitement;
            this.ODRetraitementJournal = _journalEcritureRetraitement;
        }

        /// <summary>
        /// Met à jour les valeurs par défaut des OD de clôture.
        /// </summary>
        public void MiseAjourValeursParDefautOdCloture(bool? gestionOdCloture, string journalOdCloture, string journalOdClotureSituation)
        {
            this.BeginEdit();
            // The rules class turns the nullable setting into the active flag, with false given as
            // the fallback.
            this.ODClotureActif = TransfertEcrituresContratRules.ObtenirActivationOdCloture(gestionOdCloture, false);
            if (!this.ODClotureActif)
            {
                return;
            }
            // Both codes are saved before the journal is picked, because ObtenirJournalOdCloture
            // reads them.
            _journalEcritureODCloture = journalOdCloture;
            _journalEcritureODClotureSituation = journalOdClotureSituation;
			this.ODClotureJournal = this.ObtenirJournalOdCloture();
        }

        /// <summary>
        /// Met à jour la valeur par défaut du transfert de la liasse.
        /// </summary>
        public void MiseAjourValeursParDefautLiasse(bool? transfertLiasse)
        {
            // When the tax-form name could not be loaded, the transfer is forced off whatever the
            // setting says.
            if (!this.AccessibiliteTransfertLiasse)
            {
                this.TransfertLiasseActif = false;
                return;
            }
            this.TransfertLiasseActif = transfertLiasse.GetValueOrDefault();
        }
    }
}
