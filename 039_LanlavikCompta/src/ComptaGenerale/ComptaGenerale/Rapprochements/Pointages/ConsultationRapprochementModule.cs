using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochement;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.UIRules;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    /// <summary>
    /// Gestion du module Consultation Rapprochement
    /// </summary>
    public class ConsultationRapprochementModule : UIListModule<Rapprochement, RapprochementView>, IContexteInitialiseur<ContexteInformationRapprochement>
    {
        #region Accessor
        public bool MisEnEdition
        {
            get { return GetValue(MisEnEditionProperty); }
            set { SetValue(MisEnEditionProperty, value); }
        }
        #endregion

        #region Champ

        /// <summary>
        /// Liste rapprochement supprimes
        /// </summary>
        public List<DateTime> listeRapprochementSupprime { get; set; }

        #endregion

        #region Propriete
        /// <summary>
        /// Contexte du rapprochement
        /// </summary>
        private ContexteRapprochement Contexte { get; set; }

        /// <summary>
        /// Navigateur
        /// </summary>
        private Navigator Navigateur { get; set; }
        #endregion


        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="navigateur"></param>
        public ConsultationRapprochementModule(Navigator navigateur)
        {
            this.Navigateur = navigateur;

            // Both handlers are attached once, in the constructor, so every load and save of the
            // manager goes through this module.
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.LoadExecuted += Manager_LoadExecuted;
        }

        #region Evenements de manager

        /// <summary>
        /// Evenement de chargement du module
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            ChargerConsultationRapprochement();
        }

        /// <summary>
        /// Evenement de sauvegarde du module
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            SauvegarderConsultationRapprochement(e);
        }

        /// <summary>
        /// Mise a jour du solde des pointages
        /// </summary>
        private void RecalculerSoldesPointes()
        {
            //Activation du sablier
            Wait.EnableWaitStatus();

            //Recalcul de rapprochement
            var listeRapprochement = PointageUIRules.RecalculeCumulRapprochement(Contexte.CompteId,
                                                                    this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                                                    Contexte.ListeMvtParPointageId,
                                                                    Contexte.EstCompteTVA);
            //Sauvegarde si liste non null
            if (!listeRapprochement.IsNullOrEmpty())
            {
                // Recomputed balances are saved before the grid is updated, so the display only
                // changes once the server has accepted them.
                var rapprochementServiceProxy = ServiceModel.ServiceProviderHelper<IRapprochementService>.Instance;
                var resultat = rapprochementServiceProxy.ModifierSoldeCalculeRapprochement(listeRapprochement);

                //MAJ du visuel
                if (CheckBusinessResult(resultat))
                {
                    // The balances are written with SetValueWithoutEdit so that the grid shows
                    // them without marking the rows as edited.
                    MAJVisuelSoldeCalcules(listeRapprochement);
                }
            }

            //Desactivation du sablier
            Wait.DisableWaitStatus();
        }

        /// <summary>
        /// MAJ du visuel des soldes calcules
        /// </summary>
        /// <param name="listeRapprochement"></param>
        private void MAJVisuelSoldeCalcules(List<Rapprochement> listeRapprochement)
        {
            //Mise à jour du visuel de consultation du Pointage
            if (!CurrentItems.IsNullOrEmpty() && !listeRapprochement.IsNullOrEmpty())
            {
                foreach (var rapprochement in listeRapprochement)
                {
                    //Rapprochement view associé
                    var rapprochementView = DonnerRapprochementView(rapprochement.Id);

                    // A recomputed statement with no row in the loaded period is skipped.
                    if (rapprochementView != null)
                    {
                        //Maj des valeurs directement sur la view 
                        rapprochementView.SetValueWithoutEdit(RapprochementView.SoldeCreditCalculeProperty, rapprochement.SoldeCreditCalcule);
                        rapprochementView.SetValueWithoutEdit(RapprochementView.SoldeDebitCalculeProperty, rapprochement.SoldeDebitCalcule);
                    }
                }
            }
        }

        /// <summary>
        /// Donne la view associée au rapprochement
        /// </summary>
        /// <param name="rapprochementId">Identifiant du rapprochement</param>
        private RapprochementView DonnerRapprochementView(Guid rapprochementId)
        {
            // Rows are found by an entity key built from the statement id, not by position in the
            // list.
            return (RapprochementView)CurrentItems.GetViewFromEntityKey(PointageUIRules.CreerEntityKeyConsultationRapprochement(rapprochementId));
        }

        /// <summary>
        /// Enregistre les informations du rapprochement dans la base de données
        /// </summary>
        /// <param name="e">Arguments de l'événement de sauvegarde</param>
        private void SauvegarderConsultationRapprochement(ExecutedEventArgs e)
        {
            // Deletions are handled first; when there are removed items, edits to the current item
            // are not sent in the same save.
            if (DeletedEntities.HasElement())
            {
                var rapprochementProxy = ServiceModel.ServiceProviderHelper<IRapprochementService>.Instance;
                // Only the first removed item is sent to the server, so a save is expected to
                // follow each single deletion; several removals before one save would delete only
                // the first.
                var resultat = rapprochementProxy.SupprimerPointage(this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                                                                        DeletedEntities.First().CompteId,
                                                                        DeletedEntities.First().Id,
                                                                        DeletedEntities.First().DateRapprochement.Value);
                e.Success = CheckBusinessResult(resultat);
            }
            else
            {
                // A single timestamp is taken before the save and written on the edited entity
                // only.
                DateTime dateModification = DateTime.Now;
                // Without a current item nothing is sent and e.Success keeps the value it had on
                // entry.
                if (CurrentItems.CurrentItem != null)
                {
                    var editingEntity = CurrentItems.CurrentItem.UpdatingEntity;
                    editingEntity.DateModification = dateModification;

                    var rapprochementProxy = ServiceModel.ServiceProviderHelper<IRapprochementService>.Instance;
                    var resultat = rapprochementProxy.EnregistrerPointageEntete(editingEntity);
                    e.Success = CheckBusinessResult(resultat);
                }
            }
        }
        #endregion

        /// <summary>
        /// Charge les informations du rapprochement
        /// </summary>
        private void ChargerConsultationRapprochement()
        {
            // The period comes from the context, so loading shows only statements whose date falls
            // in that interval.
            IntervalDate intervalle = new IntervalDate()
            {
                DateDebut = Contexte.DateDebutConsultation,
                DateFin = Contexte.DateFinConsultation
            };

            var rapprochements = ServiceModel.ServiceProviderHelper<IRapprochementService>.Instance.ChargerListePointageParDateConsultation(
                this.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id,
                Contexte.CompteId, intervalle);

            //Chargement des rapprochements
            if (CheckBusinessResult(rapprochements))
            {
                //Chargement des pointages
                this.CurrentEntities.LoadFrom(rapprochements.Value);
            }

            ////Positionnement sur le rapprochement en cours
            if (Contexte.DatePointage.HasValue && CurrentItems.Any(r => r.DateRapprochement.Equals(Contexte.DatePointage)))
            {
                // Several statements can share a date; the last one with that date is selected,
                // matching the choice made after a failed deletion.
                this.CurrentItems.MoveCurrentTo(this.CurrentItems.LastOrDefault(r => r.DateRapprochement.Equals(Contexte.DatePointage)));
            }
            else
            {
                // Without a date in the context, or when no row has that date, the last row is
                // selected.
                this.CurrentItems.MoveCurrentToLast();
            }
        }

        /// <summary>
        /// Initialise les informations du contexte
        /// </summary>
        public void InitialiserContexte(ContexteInformationRapprochement contexte)
        {
            // The context must be set before loading, because the load handler reads the account
            // and period from it.
            Contexte = contexte.Parametre;

            Manager.LoadExecutedDefault(this);
            // The module enters edit mode right after loading so that add, edit and delete can
            // change the rows at once.
            BeginEdit();
            this.MisEnEdition = true;
        }

        #region Commandes
        /// <summary>
        /// Commande de création d'un nouveau rapprochement
        /// </summary>
        public ViewCommand AjouterRapprochementCommand { get { return GetValue(AjouterRapprochementCommandProperty); } }

        /// <summary>
        /// Ajoute un rapprochement dans la liste des rapprochements
        /// </summary>
        private static void AjouterRapprochementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapprochementModule> e)
        {
            Rapprochement rapprochementCree = new Rapprochement();

            //Ouverture de l'écran de saisie
            DialogResult resultatDialog = UIFormProxy<SaisieRapprochementFormProxy>.Instance.OuvrirSaisieRapprochement(null,
                    e.EntityView.CurrentEntities.OrderBy(r => r.DateRapprochement.Value).Select(r => r.DateRapprochement.Value).ToList(), out rapprochementCree);

            //S'il est link à une nouvelle information de rapprochement
            if (resultatDialog == DialogResult.OK)
            {
                //MAJ des infos de view
                rapprochementCree.Id = Guid.NewGuid();
                rapprochementCree.DossierId = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                rapprochementCree.CompteId = e.EntityView.Contexte.CompteId;

                //Ajout du nouveau rapprochement dans la liste
                e.EntityView.CurrentItems.AddEntity(rapprochementCree);
                e.EntityView.CurrentItems.Refresh();
                // The collection is refreshed before the lookup so the new entity is visible and
                // can be found by its id.
                e.EntityView.CurrentItems.MoveCurrentTo(e.EntityView.CurrentItems.First(r => GuidHelper.IsEqual(r.Id, rapprochementCree.Id)));

                // A successful save closes the current form with an Ok result; on failure the form
                // stays open with the added row.
                if (e.EntityView.Manager.SaveExecutedDefault(sender))
                {
                    UIManager.Instance.CurrentForm.Close();
                    UIManager.Instance.CurrentForm.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Commande de suppression d'un rapprochement
        /// </summary>
        public ViewCommand SupprimerRapprochementCommand { get { return GetValue(SupprimerRapprochementCommandProperty); } }

        /// <summary>
        /// Vérifie si la suppression du rapprochement courant est autorisée
        /// </summary>
        private static void SupprimerRapprochementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationRapprochementModule> e)
        {
            // Delete, edit, paste, refresh and copy are enabled only when the list has at least
            // one row; otherwise CanExecute stays false.
            if (!e.EntityView.CurrentItems.IsNullOrEmpty())
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Supprime de la base de données l'élément sélectionné
        /// </summary>
        private static void SupprimerRapprochementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapprochementModule> e)
        {
            if (e.EntityView.CurrentItems.CurrentItem != null)
            {
                // A deep copy keeps the date and id of the statement available after the row is
                // removed from the collection.
                Rapprochement rapprochementCopie = e.EntityView.CurrentItems.CurrentItem.Entity.DeepCopy();

                //Confirmation suppresion rapprochement en cours
                if (DialogBox.Confirm("ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochementForm.ConfirmerSuppressionRapprochement", rapprochementCopie.DateRapprochement.ToShortDateString()) == System.Windows.MessageBoxResult.OK)
                {
                    // The date is read before the removal, because after RemoveCurrentItem the
                    // current item points elsewhere and the date is needed to reselect the row if
                    // the save fails.
                    var datePointageCourantASuppr = e.EntityView.CurrentItems.CurrentItem.DateRapprochement.Value;

                    e.EntityView.CurrentItems.RemoveCurrentItem();

                    //Sauvegarde de manière synchrone des données en base
                    if (!e.EntityView.Manager.SaveExecutedDefault(sender))
                    {
                        // When the save fails the edit is cancelled, so the removed row comes back
                        // and is selected again by its date.
                        e.EntityView.Manager.CancelExecutedDefault(e.EntityView);

                        // LastOrDefault returns null if no row has that date, and MoveCurrentTo
                        // then leaves nothing selected.
                        e.EntityView.CurrentItems.MoveCurrentTo(e.EntityView.CurrentItems.LastOrDefault(r => r.DateRapprochement.Equals(datePointageCourantASuppr)));
                    }
                    else
                    {
                        // The list of deleted dates is created lazily on the first successful
                        // deletion, so it stays null until one happens.
                        if (e.EntityView.listeRapprochementSupprime == null)
                        {
                            e.EntityView.listeRapprochementSupprime = new List<DateTime>();
                        }
                        e.EntityView.listeRapprochementSupprime.Add(rapprochementCopie.DateRapprochement.Value);

                        // Matched entries of the deleted statement are dropped from the context so
                        // that a later recalculation no longer counts them.
                        e.EntityView.Contexte.ListeMvtParPointageId.RemoveWhere(mvt => GuidHelper.IsEqual(mvt.Key, rapprochementCopie.Id));
                    }
                }
            }
        }

        /// <summary>
        /// Commande de modification d'un rapprochement existant
        /// </summary>
        public ViewCommand ModifierRapprochementCommand { get { return GetValue(ModifierRapprochementCommandProperty); } }


        /// <summary>
        /// Vérifie si la modification du rapprochement courant est autorisée
        /// </summary>
        private static void ModifierRapprochementCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationRapprochementModule> e)
        {
            if (!e.EntityView.CurrentItems.IsNullOrEmpty())
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Modifie le rapprochement courant
        /// </summary>
        private static void ModifierRapprochementCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapprochementModule> e)
        {
            //Ouverture écran de saisie
            Rapprochement rapprochementSaisi;
            // The sorted list of existing dates is passed to the entry dialog, built with Value,
            // so every loaded statement must have a date or this throws.
            var resultat = UIFormProxy<SaisieRapprochementFormProxy>.Instance.OuvrirSaisieRapprochement(e.EntityView.CurrentItems.CurrentItem.Entity,
                                    e.EntityView.CurrentEntities.OrderBy(r => r.DateRapprochement.Value).Select(r => r.DateRapprochement.Value).ToList(), out rapprochementSaisi);

            if (resultat == DialogResult.OK && rapprochementSaisi != null)
            {
                // The entry dialog returns a new object, so the id of the edited statement is
                // copied back to keep the same row and server record.
                rapprochementSaisi.Id = e.EntityView.CurrentItems.CurrentItem.Entity.Id;
                rapprochementSaisi.DossierId = e.EntityView.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id;
                rapprochementSaisi.CompteId = e.EntityView.Contexte.CompteId;

                // Values are copied onto the existing view rather than replacing the entity, so
                // the row keeps its identity in the list.
                e.EntityView.CurrentItems.CurrentItem.SetValues(rapprochementSaisi, true);
                e.EntityView.CurrentItems.Refresh();
                e.EntityView.Manager.SaveExecutedDefault(sender);
            }
        }

        /// <summary>
        /// Commande de collage dans excel des soldes pointes
        /// </summary>
        public ViewCommand CollerDansExcelCommand { get { return GetValue(CollerDansExcelCommandProperty); } }

        /// <summary>
        /// Vérifie si la commande coller dans excel est autorisée
        /// </summary>
        private static void CollerDansExcelCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationRapprochementModule> e)
        {
            if (!e.EntityView.CurrentItems.IsNullOrEmpty())
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Colle dans excel les soldes pointes
        /// </summary>
        private static void CollerDansExcelCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapprochementModule> e)
        {
            // Pasting into the spreadsheet is delegated to the shared module command with the same
            // sender.
            UIModuleManager.PasteInExcelCommand.Execute(sender, null);
        }

        /// <summary>
        /// Commande de rafraichisment de des calculs
        /// </summary>
        public ViewCommand RafraichirCommand { get { return GetValue(RafraichirCommandProperty); } }

        /// <summary>
        /// Vérifie si la commande rafraichir est autorisée
        /// </summary>
        private static void RafraichirCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationRapprochementModule> e)
        {
            if (!e.EntityView.CurrentItems.IsNullOrEmpty())
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Rafraichit les soldes pointes
        /// </summary>
        private static void RafraichirCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapprochementModule> e)
        {
            e.EntityView.RecalculerSoldesPointes();
        }

        /// <summary>
        /// Commande de copie vers le presse papier
        /// </summary>
        public ViewCommand CopierCommand { get { return GetValue(CopierCommandProperty); } }

        /// <summary>
        /// Vérifie si la commande copier est autorisée
        /// </summary>
        private static void CopierCommandProperty_CanExecute(object sender, ViewCommandCanExecuteEventArgs<ConsultationRapprochementModule> e)
        {
            if (!e.EntityView.CurrentItems.IsNullOrEmpty())
            {
                e.CanExecute = true;
            }
        }

        /// <summary>
        /// Copie vers presse papier les pointages
        /// </summary>
        private static void CopierCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ConsultationRapprochementModule> e)
        {
            // Copying acts on the navigator given to the constructor, not on this module's list.
            Navigator.NavigatorCopyCommand.Execute(e.EntityView.Navigateur);
        }
        #endregion

        #region Propriétés
        /// <summary>
        /// Propriété de mise en édition
        /// </summary>
        public static readonly new ViewValueProperty<ConsultationRapprochementModule, bool> MisEnEditionProperty = new ViewValueProperty<ConsultationRapprochementModule, bool>("MisEnEdition");

        /// <summary>
        /// Propriété de commande d'ajout du rapprochement
        /// </summary>
        public static readonly new ViewCommandProperty<ConsultationRapprochementModule> AjouterRapprochementCommandProperty = new ViewCommandProperty<ConsultationRapprochementModule>("AjouterRapprochementCommand", AjouterRapprochementCommandProperty_Execute);

        /// <summary>
        /// Propriété de commande de suppresion du rapprochement
        /// </summary>
        public static readonly new ViewCommandProperty<ConsultationRapprochementModule> SupprimerRapprochementCommandProperty = new ViewCommandProperty<ConsultationRapprochementModule>("SupprimerRapprochementCommand", SupprimerRapprochementCommandProperty_Execute, SupprimerRapprochementCommandProperty_CanExecute);

        /// <summary>
        /// Propriété de commande de modification du rapprochement
        /// </summary>
        public static readonly new ViewCommandProperty<ConsultationRapprochementModule> ModifierRapprochementCommandProperty = new ViewCommandProperty<ConsultationRapprochementModule>("ModifierRapprochementCommand", ModifierRapprochementCommandProperty_Execute, ModifierRapprochementCommandProperty_CanExecute);

        /// <summary>
        /// Propriété de commande de collage dans excel
        /// </summary>
        public static readonly new ViewCommandProperty<ConsultationRapprochementModule> CollerDansExcelCommandProperty = new ViewCommandProperty<ConsultationRapprochementModule>("CollerDansExcelCommand", CollerDansExcelCommandProperty_Execute, CollerDansExcelCommandProperty_CanExecute);

        /// <summary>
        /// Propriété de commande pour rafraichir
        /// </summary>
        public static readonly new ViewCommandProperty<ConsultationRapprochementModule> RafraichirCommandProperty = new ViewCommandProperty<ConsultationRapprochementModule>("RafraichirCommand", RafraichirCommandProperty_Execute, RafraichirCommandProperty_CanExecute);

        /// <summary>
        /// Commande d'export vers le presse-papier
        /// </summary>
        public static readonly new ViewCommandProperty<ConsultationRapprochementModule> CopierCommandProperty = new ViewCommandProperty<ConsultationRapprochementModule>("CopierCommand", CopierCommandProperty_Execute, CopierCommandProperty_CanExecute);
        #endregion
    }
}
