namespace Lanlavik.Windows.Controls
{
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using System;
    using System.Windows;
    using System.Windows.Data;

    /// <summary>
    /// Implémente le binding behavior des contrôles CommentBox.
    /// </summary>
    internal class CommentBoxBindingBehavior : FrameworkElementBindingBehavior
    {
        #region FrameworkElementBindingBehavior methods

        /// <summary>
        /// Retourne le type géré.
        /// </summary>
        /// <returns>Type.</returns>
        protected override Type InternalGetType()
        {
            return typeof(CommentBox);
        }

        /// <summary>
        /// Renvoie la liste des DependencyProperty gérée pour le binding.
        /// </summary>
        /// <returns>Liste des DependencyProperty.</returns>
        protected override DependencyProperty[] MainBindingProperties
        {
            get { return new DependencyProperty[] { CommentBox.CommentProperty }; }
        }

        /// <summary>
        /// Permet l'initialisation d'une valeur de FrameworkElement lorsque le FrameWorkElement est attaché.
        /// </summary>
        /// <param name="frameworkElement">FrameworkElement à attacher.</param>
        protected override void OnAttach(FrameworkElement frameworkElement)
        {
            // The cast assumes the behavior is only attached to CommentBox instances, as
            // InternalGetType declares; any other element throws InvalidCastException.
            CommentBox commentBox = (CommentBox)frameworkElement;

            // Changing asks whether an edit may start, Changed pushes the new comment to the
            // source; both must be paired with the removals in OnDetach.
            commentBox.CommentChangingEvent += CommentBox_CommentChanging;
            commentBox.CommentChangedEvent += CommentBox_CommentChanged;
        }

        /// <summary>
        /// Méthode surchargeable appelée lorsque le FrameworkElement est détaché.
        /// </summary>
        /// <param name="frameworkElement">FrameworkElement à détacher du behavior.</param>
        protected override void OnDetach(FrameworkElement frameworkElement)
        {
            CommentBox commentBox = (CommentBox)frameworkElement;

            // Handlers are removed in reverse order of attachment; removing one that was never
            // added is a no-op.
            commentBox.CommentChangedEvent -= CommentBox_CommentChanged;
            commentBox.CommentChangingEvent -= CommentBox_CommentChanging;
        }

        /// <summary>
        /// Edite les BindingExpressions.
        /// </summary>
        /// <param name="bindingExpression">Liste des BindingExpressions à editer.</param>
        /// <param name="target">FrameworkElement en cours.</param>
        /// <returns><c>true</c> si l'edition est effectué, <c>false</c> sinon.</returns>
        protected override bool EditOnBindingExpression(BindingExpression[] bindingExpression, IInputElement target)
        {
            // A target that is not a UIElement skips the read-only check and falls through to the
            // base edit.
            UIElement element = target as UIElement;

            // Ne pas forcer l'edition, si le composants est en lecteur seule
            if (element != null && UIElementUtils.GetReadOnlyState(element))
            {
                // A read-only control never starts an edit, so no binding is put into edit mode.
                return false;
            }

            return base.EditOnBindingExpression(bindingExpression, target);
        }

        #endregion

        #region CommentBox events

        /// <summary>
        /// Gère la levée de l'evenement CommentChanged de la commentBox.
        /// </summary>
        /// <param name="sender">Contrôle levant l'evenement.</param>
        /// <param name="e">Arguments d'evenement.</param>
        private void CommentBox_CommentChanged(object sender, EventArgs e)
        {
            CommentBox commentBox = (CommentBox)sender;

            // Récupération du binding
            BindingExpression[] bindingExpressions = GetInternalBindingExpressions(commentBox);
            // A CommentBox without a managed binding yields null here and the change is not pushed
            // anywhere.
            if (bindingExpressions != null)
            {
                // Refresh binding
                UpdateSourceOfBindingExpression(bindingExpressions, commentBox);
            }
        }

        /// <summary>
        /// Gère la levée de l'evenement CommentChanging de la commentBox.
        /// </summary>
        /// <param name="sender">Contrôle levant l'evenement.</param>
        /// <param name="e">Arguments d'evenement.</param>
        private void CommentBox_CommentChanging(object sender, WeakEventArgs e)
        {
            // Setting Handled cancels the comment change when the base refuses to start an edit,
            // so the control keeps its old text.
            e.Handled = !base.EditOnBindingExpression((CommentBox)sender);
        }

        #endregion
    }
}
