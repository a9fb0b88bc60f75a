/*
 * List module behind the scheduled-task screen. It loads the tasks for the current domain sorted
 * by start date, saves only the current item through ITacheService, and reloads after a successful
 * add or update. Type changes are forwarded through TypeTache_Changed so the view can show the
 * matching parameter control, whether the user typed them or another task became current. An edit
 * of the type also wipes the launch parameters. A refresh first saves pending changes, then
 * reloads and tries to reselect the task that was current, and a flag guards it against re-entry.
 */
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.SaisieTachePlanifiee;
using Lanlavik.Compta.ComptaGenerale.Administrations.Taches.UIRules;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Rights;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;
using System;
using System.Diagnostics;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Taches
{
    /// <summary>
    /// Module de la vue SaisieTachePlanifieeForm
    /// </summary>
    public class SaisieTachePlanifieeModule : UIListModule<TachePlanifiee, TachePlanifieeView>
    {
        #region ATTRIBUTS
        /// <summary>
        /// Set for the length of Manager_RefreshExecuted so that a refresh requested while one is
        /// running returns at once.
        /// </summary>
        private bool actualisationEnCours = false;
        /// <summary>
        /// Set by Manager_SaveExecuted, true after an add or update and false after a delete, and
        /// read by Manager_AfterSaveExecuted to decide whether to reload.
        /// </summary>
        private bool _peutRafraichirApresSauvegarde;
        #endregion

        #region CONSTRUCTEURS

        public SaisieTachePlanifieeModule()
            : base(UIListModuleOptions.ItemSaveMode)
        {
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;
            Manager.AfterSaveExecuted += Manager_AfterSaveExecuted;
            Manager.RefreshExecuted += Manager_RefreshExecuted;
            TachePlanifieeView.TypeTacheProperty.Changed += TypeTacheProperty_Changed;
            // Moving to another task is reported as a type change too, so the view rebuilds its
            // parameter control for the new task's type.
            CurrentItemsProperty.CurrentItemChange += CurrentItemsProperty_CurrentItemChange;
        }

        #endregion
        #region EVENEMENTS

        /// <summary>
        /// Evenement est levé lorsque le type est changé
        /// </summary>
        public event EventHandler<UpdatablePropertyChangedEventArgs<TachePlanifiee, TachePlanifieeView, TaskType?>> TypeTache_Changed;
        #endregion
        #region METHODES PRIVEES

        /// <summary>
        /// Réception d'un changement du type d'une tache planifiée
        /// </summary>
        private void TypeTacheProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<TachePlanifiee, TachePlanifieeView, TaskType?> e)
        {
            // Launch parameters entered for the previous type are cleared before listeners rebuild
            // the parameter control.
            e.EntityView.ParametresLancement = string.Empty;
            TypeTache_Changed?.Invoke(sender, e);
        }

        #endregion

        #region METHODES

        /// <summary>
        /// Réception d'un changement de tache planifiée courante
        /// </summary>
        private void CurrentItemsProperty_CurrentItemChange(object sender, CurrentItemChangeEventArgs<TachePlanifieeView> e)
        {
            if(e.NewCurrentItem != null)
            {
                // Builds change args by hand: the new value is the new task's type, and the old
                // value is the previous task's type, or null when there was none.
                // ParametresLancement is not cleared here, unlike on an edit of the type.
                TypeTache_Changed?.Invoke(sender, new UpdatablePropertyChangedEventArgs<TachePlanifiee, TachePlanifieeView, TaskType?>(TachePlanifieeView.TypeTacheProperty, e.NewCurrentItem, e.NewCurrentItem.TypeTache, e.OldCurrentItem?.TypeTache));
            }
        }

        /// <summary>
        /// Rafraîchit l'affichage de l'écran
        /// </summary>
        private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
        {
            if(actualisationEnCours)
            {
                return;
            }

            actualisationEnCours = true;

            try
            {
                // Guid.Empty stands for "no task was current" and leads to MoveCurrentToFirst
                // after the reload.
                Guid idTacheCourante = Guid.Empty;

                if(!CurrentItems.IsEmpty)
                {
                    idTacheCourante = CurrentItems.CurrentItem.Id;
                }

                // Pending changes are saved first. If the save fails, the reload is skipped so
                // unsaved edits are not replaced, and the finally block still resets the flag.
                if (!Manager.SaveExecutedDefault(this))
                {
                    return;
                }

                Manager.LoadExecutedDefault(this);

                if(GuidHelper.IsNullOrEmpty(idTacheCourante) || CurrentItems.IsEmpty)
                {
                    CurrentItems.MoveCurrentToFirst();
                    return;
                }

                // After the reload the previous task is searched by Id. If it is no longer listed,
                // Find returns null and the first task is selected instead.
                TachePlanifieeView tacheRetrouvee = CurrentItems.ToList<TachePlanifieeView>().Find(item => GuidHelper.IsEqual(item.Id, idTacheCourante));

                if(tacheRetrouvee != null)
                {
                    CurrentItems.MoveCurrentTo(tacheRetrouvee);
                }
                else
                {
                    CurrentItems.MoveCurrentToFirst();
                }
            }
            finally
            {
                actualisationEnCours = false;
            }
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            // The initial load happens here, once the base module is initialised.
            Manager.LoadExecutedDefault(this);
        }

        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            var result = ServiceProviderHelper<ITacheService>.Instance.ChargerListeTachePlanifiee(ClientContext.Current.DomainId, Guid.Empty, string.Empty);
            if (CheckBusinessResult(result))
            {
                // Sorted in place by DateDebut ascending, so the earliest start comes first.
                result.Value.Sort((TachePlanifiee tache1, TachePlanifiee tache2) => tache1.DateDebut.CompareTo(tache2.DateDebut));
                CurrentEntities.LoadFrom(result.Value);
            }
        }

        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            var result = new BusinessResult();

            if (CurrentItems.CurrentItem != null)
            {
                if (CurrentItems.CurrentItem.IsAdded || CurrentItems.CurrentItem.IsModified)
                {
                    // Only added or modified items are stamped with the UI rules token before
                    // being sent.
                    CurrentItems.CurrentItem.Entity.Token = TachePlanifieeUIRules.Token;
                }

                if (CurrentItems.CurrentItem.IsAdded)
                {
                    result = ServiceProviderHelper<ITacheService>.Instance.AjouterTachePlanifiee(CurrentItems.CurrentItem.Entity);
                    this._peutRafraichirApresSauvegarde = true;
                }
                else if (CurrentItems.CurrentItem.IsModified)
                {
                    result = ServiceProviderHelper<ITacheService>.Instance.ModifierTachePlanifiee(CurrentItems.CurrentItem.Entity);
                    this._peutRafraichirApresSauvegarde = true;
                }
                else
                {
                    // An item that is neither added nor modified is treated as a deletion, sent by
                    // Id only, and no reload follows it.
                    result = ServiceProviderHelper<ITacheService>.Instance.SupprimerTachePlanifiee(CurrentItems.CurrentItem.Id);
                    this._peutRafraichirApresSauvegarde = false;
                }
            }

            // With no current item, the empty BusinessResult created above is the one checked.
            e.Success = CheckBusinessResult(result);
        }

        private void Manager_AfterSaveExecuted(object sender, ExecutedEventArgs e)
        {
            if (this._peutRafraichirApresSauvegarde)
            {
                // Reloads through the refresh command after an add or update; after a delete no
                // refresh is requested.
                UIModuleManager.RefreshCommand.Execute(this, null);
            }
        }

        #endregion
        #region PROPRIETES

        /// <summary>
        /// Retourne les droits de saisie sur la tache planifiée courante.
        /// Interdiction de modifier une tâche Publication Fichiers.
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.Id")]
        public RightType DetailRightType
        {
            // Read-only only for the fixed file-publication task Id; every other task is editable.
            get { return CurrentItems.CurrentItem.Id.Equals(PublicationFichierRules.ID_PUBLICATION_FICHIER) ? RightType.ReadOnly : RightType.Update; }
        }

        /// <summary>
        /// Retourne les droits de saisie sur le champs Typetache
        /// </summary>
        [DependOn("CurrentItems.CurrentItem.IsAdding")]
        public RightType TypeTacheRightType
        {
            // The type is editable only while the current item is being added. An empty list, no
            // current item or an existing task all give ReadOnly, so a saved task's type cannot be
            // changed here.
            get { return !EnumerableHelper.IsNotNullOrEmpty(CurrentItems) || CurrentItems.CurrentItem == null || !CurrentItems.CurrentItem.IsAdding ? RightType.ReadOnly : RightType.Update; }
        }

        /// <summary>
        /// Commande pour ouvrir l'aide en ligne du sujet "Taches_Planifiees"
        /// </summary>
        public ViewCommand OuvrirAideInternetCommand
        {
            get { return GetValue(OuvrirAideInternetCommandProperty); }
        }

        public static readonly ViewCommandProperty<SaisieTachePlanifieeModule> OuvrirAideInternetCommandProperty =
            new ViewCommandProperty<SaisieTachePlanifieeModule>("OuvrirAideInternetCommand", OuvrirAideInternetCommandProperty_Execute);

        private static void OuvrirAideInternetCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisieTachePlanifieeModule> e)
        {
            // The help address is built from the key Taches_Planifiees_URL and opened with
            // Process.Start, which hands it to the shell's default handler.
            var sitewebUrl = AideEnLigneRules.ConstruireAdresseVersionnee("Taches_Planifiees_URL");
            Process.Start(sitewebUrl);
        }
        #endregion
    }
}
