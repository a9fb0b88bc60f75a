/*
 * List module behind the message model dialog. On load it fetches every model from the message
 * model data provider and moves the list to the first one. The delete command only removes the
 * view from the current items after the user confirms. The data provider deletion happens on save,
 * and only when exactly one entity has been deleted. Two visibility properties switch between the
 * text and HTML content panes to match the current item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Module pour traiter l'écran de modèles de messages
    /// </summary>
    internal class MessageModelModule : UIListModule<MessageModel, MessageModelView>
    {
        #region Members

        /// <summary>
        /// The form uses this description to get the module from a shared context, with local
        /// scope.
        /// </summary>
        public static readonly IObjectDescription<MessageModelModule> Description = new ObjectDescription<MessageModelModule>(ObjectScope.Local);
        /// <summary>
        /// The command is bound to a static handler that receives the module as e.EntityView.
        /// </summary>
        public static readonly ViewCommandProperty<MessageModelModule> DeleteMessageModelCommandProperty = new ViewCommandProperty<MessageModelModule>("DeleteMessageModelCommand", DeleteMessageModelCommandProperty_Execute);

        #endregion

        #region Constructors

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public MessageModelModule()
            : base(UIModuleBaseOptions.NotNotifyEditing, UIListModuleOptions.ItemSaveMode)
        {
            // Both handlers are attached in the constructor, so every load and save of this module
            // goes through them.
            this.Manager.LoadExecuted += Manager_LoadExecuted;
            this.Manager.SaveExecuted += Manager_SaveExecuted;
        }

        #endregion

        #region Function
        public override void OnInitialized()
        {
            base.OnInitialized();
        }

        /// <summary>
        /// Evenement lancé lors du chargement
        /// </summary>
        private void Manager_LoadExecuted(object sender, ExecutedEventArgs e)
        {
            // The data provider is taken from this module's own object context, through its
            // internal description.
            BusinessResult<List<MessageModel>> br = this.InstanceFor<IMessageModelDataProviderBase>(UIMessageManager.messageModelDataProviderDescriptionInternal)
                .GetMessageModels();

            // The list is touched only when CheckBusinessResult accepts the result.
            if (this.CheckBusinessResult(br))
            {
                // A null or empty result leaves the current entities as they are and does not move
                // the position.
                if (!br.Value.IsNullOrEmpty())
                {
                    this.CurrentEntities.LoadFrom(br.Value);
                    this.CurrentItems.MoveCurrentToFirst();
                }
            }
        }

        /// <summary>
        /// Evènement lancé lors du manager Save
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            // Only a single deletion is sent to the provider. With zero or several deleted
            // entities, e.Success is not set here.
            if (this.DeletedEntities.Count == 1)
            {
                BusinessResult br = this.InstanceFor<IMessageModelDataProviderBase>(UIMessageManager.messageModelDataProviderDescriptionInternal)
                    .DeleteMessageModel(this.DeletedEntities.First().Id);

                if (this.CheckBusinessResult(br))
                {
                    // Success is reported only after the provider deletion passes
                    // CheckBusinessResult.
                    e.Success = true;
                }
            }
        }

        #endregion

        #region Accesseurs

        /// <summary>
        /// Commande pour supprimer un modèle de message
        /// </summary>
        public ViewCommand DeleteMessageModelCommand
        {
            get
            {
                return GetValue<ViewCommand>(DeleteMessageModelCommandProperty);
            }
        }

        /// <summary>
        /// e.Parameter must be a boxed Guid, because the unboxing cast below fails on anything
        /// else.
        /// </summary>
        private static void DeleteMessageModelCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<MessageModelModule> e)
        {
            if (Windows.DialogBox.ShowDeletingWarning() == MessageBoxResult.Yes)
            {
                Guid messageModeleId = (Guid)e.Parameter;
                // An empty Guid skips the lookup, so nothing is removed.
                if (!messageModeleId.IsNullOrEmpty())
                {
                    MessageModelView selectedMessageModelView =
                        e.EntityView.CurrentItems.FirstOrDefault(x => Equals(x.Id, messageModeleId));
                    if (selectedMessageModelView != null)
                    {
                        // This only removes the item from the list. The provider deletion is made
                        // later in Manager_SaveExecuted.
                        e.EntityView.CurrentItems.Remove(selectedMessageModelView);
                    }
                }
            }
        }
        /// <summary>
        /// The value is recomputed whenever the current position changes, so the pane follows the
        /// selection.
        /// </summary>
        [DependOn("CurrentItems.CurrentPosition")]
        public Visibility ContentTextVisibility
        {
            get
            {
                // With an empty list, CurrentItem is null and the text view is shown.
                return CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.IsHtml ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        [DependOn("CurrentItems.CurrentPosition")]
        public Visibility ContentHtmlVisibility
        {
            get
            {
                // This is the exact inverse of ContentTextVisibility, so exactly one pane is
                // visible at a time.
                return CurrentItems.CurrentItem != null && CurrentItems.CurrentItem.IsHtml ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        #endregion
    }
}
