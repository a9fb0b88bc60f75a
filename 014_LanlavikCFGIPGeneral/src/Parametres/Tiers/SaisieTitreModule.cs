using System.ComponentModel;
using System.Windows;
using Lanlavik.CFGIP.General.Parametres.Tiers.SaisieTitre;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.General.Parametres.Tiers {
    /// <summary>
    /// Represents the module of the entities <see cref="Titre"/>.
    /// </summary>
    public class SaisieTitreModule : UIListModule<Titre, TitreView> {
        #region AjouterLigneCommand

        /// <summary>
        /// Defines the <see cref="SaisieTitreModule.AjouterLigneCommand"/> property.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieTitreModule> AjouterLigneCommandProperty =
           new ViewCommandProperty<SaisieTitreModule>("AjouterLigneCommand", AjouterLigneCommandProperty_Executed);

        /// <summary>
        /// Exposes the <see cref="SaisieTitreModule.AjouterLigneCommand"/> instance.
        /// </summary>
        public ViewCommand AjouterLigneCommand {
            get { return GetValue(AjouterLigneCommandProperty); }
        }

        private static void AjouterLigneCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieTitreModule> e) {
            e.EntityView.Manager.AppendExecutedDefault(e.EntityView.CurrentItems);
        }
        #endregion
        #region SupprimerLigneCommand

        /// <summary>
        /// Defines the <see cref="SaisieTitreModule.SupprimerLigneCommand"/> property.
        /// </summary>
        public static readonly ViewCommandProperty<SaisieTitreModule> SupprimerLigneCommandProperty =
           new ViewCommandProperty<SaisieTitreModule>("SupprimerLigneCommand", SupprimerLigneCommandProperty_Executed);

        /// <summary>
        /// Exposes the <see cref="SaisieTitreModule.SupprimerLigneCommand"/> instance.
        /// </summary>
        public ViewCommand SupprimerLigneCommand {
            get { return GetValue(SupprimerLigneCommandProperty); }
        }

        private static void SupprimerLigneCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieTitreModule> e) {
            e.EntityView.Manager.DeleteExecutedDefault(e.EntityView.CurrentItems);
        }
        #endregion

        #region VisibiliteColonneLibelleListe

        /// <summary>
        /// Defines the <see cref="SaisieTitreModule.VisibiliteColonneLibelleListe"/> property.
        /// </summary>
        public static readonly ViewValueProperty<SaisieTitreModule, Visibility> VisibiliteColonneLibelleListeProperty =
           new ViewValueProperty<SaisieTitreModule, Visibility>("VisibiliteColonneLibelleListe");

        /// <summary>
        /// Exposes the <see cref="SaisieTitreModule.VisibiliteColonneLibelleListe"/> instance.
        /// </summary>
        public Visibility VisibiliteColonneLibelleListe {
            get { return GetValue(VisibiliteColonneLibelleListeProperty); }
            set { SetValue(VisibiliteColonneLibelleListeProperty, value); }
        }

        #endregion

        #region Module Part

        /// <summary>
        /// Initializes a new instance of the <see cref="SaisieTitreModule"/> class.
        /// </summary>
        public SaisieTitreModule() {
            Manager.LoadExecuted += Manager_LoadExecuted;
            Manager.SaveExecuted += Manager_SaveExecuted;

            Manager.LoadExecutedDefault(this);
            CurrentItemsProperty.PreviewDeleteItems += CurrentItemsProperty_PreviewDeleteItems;
            // Uses Changed rather than Changing, so the committed code is what gets copied into
            // LibelleListe.
            TitreView.CodeProperty.Changed += CodeProperty_Changed;
        }

        private void CodeProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<Titre, TitreView, string> e)
        {
            // Hidden and Collapsed are treated alike. In both cases the user cannot edit
            // LibelleListe, so it follows the code, for example code "MR" gives LibelleListe "MR".
            if (VisibiliteColonneLibelleListe == Visibility.Collapsed 
                || VisibiliteColonneLibelleListe == Visibility.Hidden)
            {
                //Colonne masquée : le LibelleListe reprend la valeur du code
                e.EntityView.LibelleListe = e.EntityView.Code;
            }
        }

        /// <summary>
        /// Handles the PreviewDeleteItems event of the CurrentItemsProperty control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.PreviewDeleteItemsEventArgs{TitreView}"/> instance containing the event data.</param>
        void CurrentItemsProperty_PreviewDeleteItems(object sender, PreviewDeleteItemsEventArgs<TitreView> e) {
            // Every selected row is checked; the first used one is named in the message. The result decides
            // whether the whole deletion is cancelled.
            var utilise = false;
            foreach (var item in e.DeleteItems) {
                if (!TitreEstUtilise(item.Entity)) { continue; }
                utilise = true;
                var result = new BusinessResult();
                result.AddError(Common.BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Parametres.Tiers.SaisieTitreForm.TitreUtilise",
                    item.Code);
                CheckBusinessResult(result);
                break;
            }

            // True cancels the deletion.
            e.Handled = utilise;
        }

        private bool TitreEstUtilise(Titre titre)
        {
            // A title without a code is treated as unused and the service is not called.
            if (titre != null && !string.IsNullOrEmpty(titre.Code)) {
                BusinessResult response;
                var utilise = ServiceProviderHelper<IParametresTiersService>.Instance.TitreEstUtilise(titre, out response);
                
                // The usage flag is returned even when the response holds an error, once the error
                // has been shown.
                CheckBusinessResult(response);
                
                return utilise;
            }
            return false;
        }

        /// <summary>
        /// Handles the SaveExecuted event of the Manager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.ExecutedEventArgs"/> instance containing the event data.</param>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e) {
            Lanlavik.Wait.EnableWaitStatus();
            try {
                BusinessResult response;

                var Ajouts = new System.Collections.Generic.List<Titre>();
                var Modifs = new System.Collections.Generic.List<Titre>();
                var Suppressions = new System.Collections.Generic.List<Titre>();

                // The entity collections are copied into plain lists before being passed to the
                // service.
                foreach (var s in DeletedEntities) { Suppressions.Add(s); }
                foreach (var a in AddedEntities) { Ajouts.Add(a); }
                foreach (var m in ModifiedEntities) { Modifs.Add(m); }
                ServiceProviderHelper<IParametresTiersService>.Instance.EnregistrerListeTitres(Ajouts, Modifs, Suppressions, out response);

                if (CheckBusinessResult(response)) {
                    // The title cache is cleared only on success, so a failed save keeps the
                    // cached list.
                    InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).InvalideCacheTitre();                    
                    CurrentItems.Refresh();
                }
            }
            finally {
                Lanlavik.Wait.DisableWaitStatus();
            }
        }

        /// <summary>
        /// Handles the LoadExecuted event of the Manager control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.ExecutedEventArgs"/> instance containing the event data.</param>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e) {
            Lanlavik.Wait.EnableWaitStatus();
            try {
                BusinessResult response;

                var result = ServiceProviderHelper<IParametresTiersService>.Instance.LireListeTitres(out response);
                // A failed read marks the module critical and returns before anything is loaded
                // into the list.
                if (!CheckBusinessResult(response))
                {
                    IsCriticalState = true;
                    return;
                }

                CurrentEntities.LoadFrom(result);

                // Tri par défaut en C#, WPF bug pour le trie par défaut en XAML
                using (CurrentItems.DeferRefresh())
                {
                    CurrentItems.SortDescriptions.Clear();
                    // Sorting by code ascending happens in the view and does not change the order
                    // of the loaded entities.
                    CurrentItems.SortDescriptions.Add(new SortDescription(TitreView.CodeProperty.Name, ListSortDirection.Ascending));
                }
                
                // This runs after sorting, so the current row is the lowest code rather than the
                // first entity returned.
                CurrentItems.MoveCurrentToFirst();

                e.Success = response.IsSuccess;
            }
            finally {
                Lanlavik.Wait.DisableWaitStatus();
            }
        }

        #endregion Module Part
    }

}
