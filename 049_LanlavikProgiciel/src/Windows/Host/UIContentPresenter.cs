using System;
using System.Windows.Controls;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Progiciel.Windows.Host
{
    /// <summary>
    /// Présente un formulaire à la fois dans une zone d'un écran (<see cref="ContentPresenter"/>) ;
    /// les fenêtres modales sont affichées comme par le présentateur de base.
    /// </summary>
    public class UIContentPresenter : UIPresenterBase
    {
        private readonly ContentPresenter _container;
        private readonly UIBasicPresenter _dialogPresenter = new UIBasicPresenter();
        private UIFormBase _currentForm;

        /// <summary>
        /// Présentateur de la zone <paramref name="container"/>.
        /// </summary>
        public UIContentPresenter(ContentPresenter container)
        {
            if (container == null)
                throw new ArgumentNullException("container");

            _container = container;
        }

        /// <summary>
        /// Affiche le contrôle dans une fenêtre modale.
        /// </summary>
        public override DialogResult ShowDialog(UserControl userControl, object param, DialogHostButton buttons)
        {
            return _dialogPresenter.ShowDialog(userControl, param, buttons);
        }

        /// <summary>
        /// Place le contrôle dans la zone, à la place du précédent ; false s'il y est déjà.
        /// </summary>
        protected override bool InternalShow(UserControl userControl, object param)
        {
            if (_container.Content == userControl)
                return false;

            UIFormBase form = userControl as UIFormBase;
            if (form != null)
            {
                form.SetParam(param);
            }

            _container.Content = userControl;
            CurrentForm = form;
            return true;
        }

        /// <summary>
        /// Retire le contrôle de la zone ; false s'il n'y est pas.
        /// </summary>
        protected override bool InternalClose(UserControl userControl)
        {
            if (_container.Content != userControl)
                return false;

            _container.Content = null;
            if (_currentForm == userControl)
            {
                CurrentForm = null;
            }

            return true;
        }

        protected override UIFormBase GetCurrentForm()
        {
            return _currentForm;
        }

        protected override void SetCurrentForm(UIFormBase form)
        {
            _currentForm = form;
        }

        public override bool IsShowing(UIFormBase form)
        {
            return form != null && _container.Content == form;
        }

        public override bool IsDialogShowing(UIFormBase form)
        {
            return _dialogPresenter.IsDialogShowing(form);
        }
    }
}
