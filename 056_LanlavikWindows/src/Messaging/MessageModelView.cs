/*
 * Entity view for a MessageModel that exposes its Id, IsHtml and IsDefault values through entity
 * value properties. It also derives two visibilities from IsDefault: one for the delete button and
 * one for a lock image. These two are computed from opposite values, so a default model swaps one
 * for the other. The list module uses IsHtml to pick the content pane, and it uses Id to find the
 * item to remove.
 */
using System;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Windows.Messaging
{
    internal class MessageModelView : EntityViewBase<MessageModel>
    {
        #region Fields

        public static readonly EntityValueProperty<MessageModelView, Guid> IdProperty = new EntityValueProperty<MessageModelView, Guid>("Id");
        /// <summary>
        /// Unlike the other two properties, this one is also declared with the MessageModel entity
        /// type.
        /// </summary>
        public static readonly EntityValueProperty<MessageModel, MessageModelView, bool> IsHtmlProperty = new EntityValueProperty<MessageModel, MessageModelView, bool>("IsHtml");
        public static readonly EntityValueProperty<MessageModelView, bool> IsDefaultProperty = new EntityValueProperty<MessageModelView, bool>("IsDefault");

        #endregion

        #region Properties

        /// <summary>
        /// Identifiant du modèle de message.
        /// </summary>
        public Guid Id
        {
            get
            {
                // The Id is what DeleteMessageModelCommand compares against its Guid parameter.
                return GetValue<Guid>(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Format html du modèle de message.
        /// </summary>
        public bool IsHtml
        {
            get
            {
                // MessageModelModule reads this value on the current item to choose between its
                // text and HTML panes.
                return GetValue<bool>(IsHtmlProperty);
            }
            set
            {
                SetValue(IsHtmlProperty, value);
            }
        }

        /// <summary>
        /// Défini si le modèle de message est un modèle pré-défini ou non.
        /// </summary>
        public bool IsDefault
        {
            get
            {
                return GetValue<bool>(IsDefaultProperty);
            }
            set
            {
                SetValue(IsDefaultProperty, value);
            }
        }

        /// <summary>
        /// Visibilité du bouton supprimer
        /// </summary>
        [DependOn(nameof(IsDefault))]
        public Visibility ButtonDeleteVisibility
        {
            get
            {
                // The negation means the delete button shows only for models that are not
                // predefined. For example, IsDefault true gives BoolToVisibility(false).
                return BoolToVisibility(!IsDefault);
            }
        }

        /// <summary>
        /// Visibilité de l'image lock
        /// </summary>
        [DependOn(nameof(IsDefault))]
        public Visibility ImageLockVisibility
        {
            get
            {
                // This passes IsDefault itself, the opposite of ButtonDeleteVisibility, so a
                // predefined model gets the lock image in place of the delete button.
                return BoolToVisibility(IsDefault);
            }
        }

        #endregion
    }
}
