/*
 * Keeps a filter entity in an item module and turns its two view commands into static weak events
 * that list modules subscribe to. The apply command first validates the filter view with the
 * invariant culture and raises Appliquer only when validation passes. The reset command cancels
 * the edit and then raises Reinitialiser. The event fields are static, so every instance with the
 * same TEntity and TEntityView pair raises to the same subscribers, whichever instance ran the
 * command. InitilizeModuleOwner must be called before the parent handler repository can return
 * anything other than null.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Globalization;

namespace Lanlavik.CFGIP.Common.Modules
{
    /// <summary>
    /// Module de gestion des filtres
    /// </summary>
    public class FiltreModule<TEntity, TEntityView> : UIItemModule<TEntity, TEntityView> where TEntity : class
                                 where TEntityView : Lanlavik.Windows.Data.Internal.ViewBase<TEntity>
    {
        #region Description d'objet

        /// <summary>
        /// Description pour l'injection objet
        /// </summary>
        internal static readonly ObjectDescription<FiltreModule<TEntity, TEntityView>> Description = new ObjectDescription<FiltreModule<TEntity, TEntityView>>(ObjectScope.Local);

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public FiltreModule() : base()
        {
        }


        #endregion

        #region Owner

        /// <summary>
        /// le module auquel est associé le filtre
        /// </summary>
        public Lanlavik.Windows.Data.Internal.IUIModule ModuleOwner
        {
            // Set only through InitilizeModuleOwner, and null until that call.
            get; private set;
        }

        /// <summary>
        /// Initialise le module auquel est associé le filtre
        /// </summary>
        /// <param name="owner">module propriétaire</param>
        internal void InitilizeModuleOwner(Lanlavik.Windows.Data.Internal.IUIModule owner)
        {
            ModuleOwner = owner;
        }

        /// <summary>
        /// Permet d'accéder au service de cycle de vie du module
        /// </summary>
        protected override Lanlavik.ComponentModel.IHandlersRepository ParentHandlersRepository
        {
            // The as cast gives null when no owner has been set or when the owner does not
            // implement IHandlersRepository.
            get { return ModuleOwner as Lanlavik.ComponentModel.IHandlersRepository; }
        }

        #endregion



        #region évènements

        #region Appliquer
        /// <summary>
        /// Created lazily on the first subscription, so it stays null while nothing has subscribed.
        /// Each closed generic type has its own field.
        /// </summary>
        private static WeakEvent<WeakEventArgs> _appliquer;

        /// <summary>
        /// évènement action Appliquer
        /// </summary>
        public static event EventHandler<WeakEventArgs> Appliquer
        {
            add
            {
                // Bubble routing is chosen once, when the event object is first created, and later
                // subscriptions reuse that object.
                if (FiltreModule<TEntity, TEntityView>._appliquer == null) { FiltreModule<TEntity, TEntityView>._appliquer = new WeakEvent<WeakEventArgs>(RoutingStrategy.Bubble); }
                WeakEventHelper.Add<WeakEvent<WeakEventArgs>, WeakEventArgs>(ref FiltreModule<TEntity, TEntityView>._appliquer, value);
            }
            remove
            {
                WeakEventHelper.Remove<WeakEvent<WeakEventArgs>, WeakEventArgs>(ref FiltreModule<TEntity, TEntityView>._appliquer, value);
            }
        }

        /// <summary>
        /// la commande associée à l'action Appliquer
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand AppliquerCommand
        {
            // Read through AppliquerCommandProperty, declared below, which binds the command to
            // AppliquerCommandProperty_Execute.
            get { return this.GetValue<ViewCommand>(FiltreModule<TEntity, TEntityView>.AppliquerCommandProperty); }

        }

        private static void AppliquerCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<FiltreModule<TEntity, TEntityView>> e)
        {

            // An invalid filter raises nothing, so subscribers never apply a filter that failed
            // validation.
            if (e.EntityView.Validate(CultureInfo.InvariantCulture))
            {
                // Skips the call when no handler has ever been added and the field is still null.
                if (FiltreModule<TEntity, TEntityView>._appliquer != null)
                {
                    // The filter view is passed as the sender, so handlers can read the validated
                    // values from it.
                    FiltreModule<TEntity, TEntityView>._appliquer.Invoke(e.EntityView, new WeakEventArgs());
                }
            }

        }

        /// <summary>
        /// Propriété de commande AppliquerCommand
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<FiltreModule<TEntity, TEntityView>> AppliquerCommandProperty
            = new ViewCommandProperty<FiltreModule<TEntity, TEntityView>>("AppliquerCommand", AppliquerCommandProperty_Execute);

        #endregion

        #region Réinitialiser
        private static WeakEvent<WeakEventArgs> _reinitialiser;

        /// <summary>
        /// Action Réinitialiser
        /// </summary>
        public static event EventHandler<WeakEventArgs> Reinitialiser
        {
            add
            {
                // Same lazy creation as for Appliquer, kept in its own separate field.
                if (FiltreModule<TEntity, TEntityView>._reinitialiser == null) { FiltreModule<TEntity, TEntityView>._reinitialiser = new WeakEvent<WeakEventArgs>(RoutingStrategy.Bubble); }
                WeakEventHelper.Add<WeakEvent<WeakEventArgs>, WeakEventArgs>(ref FiltreModule<TEntity, TEntityView>._reinitialiser, value);
            }
            remove
            {
                WeakEventHelper.Remove<WeakEvent<WeakEventArgs>, WeakEventArgs>(ref FiltreModule<TEntity, TEntityView>._reinitialiser, value);
            }
        }

        /// <summary>
        /// La commande associée à l'action Réinitialiser
        /// </summary>
        public Lanlavik.Windows.Input.ViewCommand ReinitialiserCommand
        {
            // Read through ReinitialiserCommandProperty, which binds the command to
            // ReinitialiserCommandProperty_Execute.
            get { return this.GetValue<ViewCommand>(FiltreModule<TEntity, TEntityView>.ReinitialiserCommandProperty); }

        }

        private static void ReinitialiserCommandProperty_Execute(object sender, ViewCommandPropertyEventArgs<FiltreModule<TEntity, TEntityView>> e)
        {
            // The edit is cancelled before the event is raised, so subscribers see the view as it
            // is after the cancellation.
            e.EntityView.CancelEdit();
            // Unlike the apply command, no validation is done here: the event is raised whenever a
            // handler has been added.
            if (FiltreModule<TEntity, TEntityView>._reinitialiser != null)
            {
                FiltreModule<TEntity, TEntityView>._reinitialiser.Invoke(e.EntityView, new WeakEventArgs());
            }
        }

        /// <summary>
        ///  Propriété de la commande ReinitialiserCommand
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<TEntity>>.ViewCommandProperty<FiltreModule<TEntity, TEntityView>> ReinitialiserCommandProperty
            = new ViewCommandProperty<FiltreModule<TEntity, TEntityView>>("ReinitialiserCommand", ReinitialiserCommandProperty_Execute);

        #endregion

        #endregion

    }
}
