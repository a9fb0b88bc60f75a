/*
 * Drives a filter form for update consultation: on start it creates a FiltreMiseAjour, initializes
 * it through FiltreMiseAjourView.InitialiserFiltre and makes it current. The apply command enters
 * edit mode if needed and asks the module manager to save the module as executed default; the
 * cancel command cancels that default and replaces the current entity with a freshly initialized
 * filter. Handler lookups are delegated to the owning module set through ModuleOwner.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.ConsultationMiseAJour;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Lookup
{
    public class FiltreMiseAjourModule : UIItemModule<FiltreMiseAjour, FiltreMiseAjourView>
    {
        #region Fields

        /// <summary>
        /// Owner given by ModuleOwner; stays null until that call.
        /// </summary>
        private IUIModule _moduleOwner;

        #endregion // Fields

        #region Properties

        protected override IHandlersRepository ParentHandlersRepository
        {
            get
            {
                // The as cast yields null when no owner was set or the owner does not implement
                // IHandlersRepository.
                return _moduleOwner as IHandlersRepository;
            }
        }

        #endregion // Properties

        #region Methods

        public void ModuleOwner(IUIModule module)
        {
            _moduleOwner = module;
        }

        public override void OnInitialized()
        {
            base.OnInitialized();
            FiltreMiseAjour filtre = new FiltreMiseAjour();
            // The cancel command repeats this same initialization, so both start from identical
            // defaults.
            FiltreMiseAjourView.InitialiserFiltre(filtre);
            Manager.MoveCurrentTo(filtre);
        }

        private void AppliquerFiltre()
        {
            // Editing is opened first, if not already open, before the manager is asked to save
            // the module as executed default.
            if (!IsEditing) BeginEdit();
            ((UIModuleManager)Manager).SaveExecutedDefault(this);
        }

        #endregion // Methods

        #region Commands

        #region AppliquerFiltreCommand

        public ViewCommand AppliquerFiltreCommand
        {
            get
            {
                return GetValue(AppliquerFiltreCommandProperty);
            }
        }

        private static void AppliquerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreMiseAjourModule> e)
        {
            // Null arguments or a missing EntityView make the command do nothing.
            if (e != null && e.EntityView != null)
            {
                e.EntityView.AppliquerFiltre();
            }
        }

        #endregion // AppliquerFiltreCommand

        #region AnnulerFiltreCommand

        public ViewCommand AnnulerFiltreCommand
        {
            get
            {
                return GetValue(AnnulerFiltreCommandProperty);
            }
        }

        private static void AnnulerFiltreCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreMiseAjourModule> e)
        {
            ((UIModuleManager)e.EntityView.Manager).CancelExecutedDefault(e.EntityView);
            // The manager's executed default is cancelled before a freshly initialized filter
            // replaces the current entity.
            FiltreMiseAjour filtre = new FiltreMiseAjour();
            FiltreMiseAjourView.InitialiserFiltre(filtre);
            e.EntityView.CurrentEntity = filtre;
        }

        #endregion // AnnulerFiltreCommand
        #endregion // Commands

        #region Descriptions

        public static readonly ObjectDescription<FiltreMiseAjourModule> Description = new ObjectDescription<FiltreMiseAjourModule>(ObjectScope.Local);

        /// <summary>
        /// Each command property binds its name to a static handler, which receives the module as
        /// EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<FiltreMiseAjourModule> AppliquerFiltreCommandProperty = new ViewCommandProperty<FiltreMiseAjourModule>("AppliquerFiltreCommand", new EventHandler<ViewCommandExecutedEventArgs<FiltreMiseAjourModule>>(AppliquerFiltreCommandProperty_Execute));

        public static readonly ViewCommandProperty<FiltreMiseAjourModule> AnnulerFiltreCommandProperty = new ViewCommandProperty<FiltreMiseAjourModule>("AnnulerFiltreCommand", new EventHandler<ViewCommandExecutedEventArgs<FiltreMiseAjourModule>>(AnnulerFiltreCommandProperty_Execute));

        #endregion // Descriptions
    }
}
