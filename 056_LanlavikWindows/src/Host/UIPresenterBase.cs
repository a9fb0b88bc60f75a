using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Controls.Primitives;
using Lanlavik.Windows.Themes;


namespace Lanlavik.Windows.Host
{
    /// <devdoc>
    ///     Composite de la gestion d'un UIPresenter.
    /// </devdoc>
    public abstract class UIPresenterBase
    {
        #region Méthodes abstraites

        /// <summary>
        /// Affiche la userControl dans une fenêtre modale.
        /// </summary>
        /// <param name="userControl">UserControl à afficher.</param>
        /// <param name="param">Paramètre.</param>
        /// <param name="buttons">Boutons affichés de la fenêtre modale.</param>
        /// <returns>Retourne DialogResult.</returns>
        /// <devdoc>
        /// Cette méthode s'occupe simplement de créér une fenêtre.
        /// </devdoc>
        public abstract DialogResult ShowDialog(UserControl userControl, object param, DialogHostButton buttons);

        /// <summary>
        /// Affiche le UserControl donné.
        /// </summary>
        /// <param name="userControl">UserControl à afficher.</param>
        /// <param name="param">Paramètre.</param>
        /// <returns>Retourne true si la UserControl est bien affichée, false si elle est déjà présente.</returns>
        protected abstract bool InternalShow(UserControl userControl, object param);

        /// <summary>
        /// Ferme le UserControl donné.
        /// </summary>
        /// <param name="userControl">UserControl à fermer.</param>
        /// <returns>Retourne true si la UserControl a bien été fermée, false si le UserControl n'a pas été trouvée.</returns>        
        protected abstract bool InternalClose(UserControl userControl);

        /// <summary>
        /// Méthode qui permet d'obtenir le UserControl courant.
        /// </summary>
        /// <returns>UserControl courant (null si non existant).</returns>
        protected abstract UIFormBase GetCurrentForm();

        /// <summary>
        /// Méthode qui permet de sélectionner le UserControl courant.
        /// </summary>
        /// <param name="form">UserControl courant (null si non existant).</param>        
        protected abstract void SetCurrentForm(UIFormBase form);

        /// <summary>
        /// Indique si le UIFormBase fait partie des formulaires en cours
        /// </summary>
        /// <param name="form">Le formulaire</param>
        /// <returns>True si le formulaire fait partie intégrante des formulaires en cours</returns>
        public abstract bool IsShowing(UIFormBase form);

        /// <summary>
        /// Indique si une boite de dialogue avec le UIFormBase est en cours d'affichage
        /// </summary>
        /// <param name="form">Le formulaire</param>
        /// <returns>True si une boite de dialogue est en cours</returns>
        public abstract bool IsDialogShowing(UIFormBase form);

        #endregion Méthodes abstraites

        #region Affichage

        #region ShowDialog
        /// <summary>
        /// Affiche le UserControl donné dans une Window modale.
        /// </summary>
        /// <param name="userControl">UserControl à afficher.</param>
        /// <returns>Retourne le résultat de la fenêtre modale.</returns>
        /// <devdoc>
        /// En modal, il est fortement conseillé d'hériter de UIFormBase pour
        /// pouvoir utiliser les différentes propriétés.
        /// En contrepartie, le UserControl ne sera plus unique par IUIPresenter. Il sera possible d'ouvrir plusieures fois
        /// le même UserControl mais toujours dans des fenêtres modales.
        /// </devdoc>
        public DialogResult ShowDialog(UserControl userControl)
        {
            return ShowDialog(userControl, null);
        }
        public DialogResult ShowDialog(UserControl userControl, object param)
        {
            // When no buttons are given, the default buttons are taken from the control through
            // UIManager.
            DialogHostButton defaultButton = UIManager.GetDefaultDialogHostButton(userControl);
            return ShowDialog(userControl, param, defaultButton);
        }
        public DialogResult ShowDialog(UserControl userControl, DialogHostButton buttons)
        {
            return ShowDialog(userControl, null, buttons);
        }
        /// <summary>
        /// Dims the owner window while the dialog is open, only in VisualMode.Normal and only when
        /// there is an owner. The original opacity is restored in the finally block, so an
        /// exception thrown by the dialog cannot leave the owner dimmed.
        /// </summary>
        internal DialogResult InternalShowDialogWithOpacity(DialogHost windowHost)
        {
            double previousOpacity = 1.0;
            if (VisualModeExtension.Mode == VisualMode.Normal && windowHost.Owner != null)
            {
                previousOpacity = windowHost.Owner.Opacity;
                // The resource must hold a double; a missing resource or one of another type makes
                // the cast throw before the dialog is shown.
                windowHost.Owner.Opacity = (double)ThemeHelper.FindResource("ParentWindowOpacity");
            }
            DialogResult result = DialogResult.None;
            try
            {
                result = InternalShowDialog(windowHost);

            }
            finally
            {
                // The condition repeats the one used when dimming. If the visual mode or the owner
                // changes while the dialog is open, the restore is skipped or applies
                // previousOpacity, which stays 1.0 when no dimming was done.
                if (VisualModeExtension.Mode == VisualMode.Normal && windowHost.Owner != null)
                    windowHost.Owner.Opacity = previousOpacity;
            }
            return result;
        }

        /// <summary>
        /// For a UIFormBase the result comes from the form's own DialogResult, not from the bool?
        /// returned by Window.ShowDialog. Any other content maps true to OK, and false or null to
        /// Cancel.
        /// </summary>
        private DialogResult InternalShowDialog(DialogHost windowHost)
        {
            UIFormBase uiFormBase = windowHost.Content as UIFormBase;
            bool? isOk = windowHost.ShowDialog();
            DialogResult result;
            if (uiFormBase != null)
            {
                // Raised after the modal window closes so that listeners see the modal form
                // together with the current form it returns control to.
                RaiseCurrentFormChanged(uiFormBase);
                result = uiFormBase.DialogResult;
            }
            else
            {
                result = isOk.GetValueOrDefault() ? DialogResult.OK : DialogResult.Cancel;
            }
            return result;
        }
        #endregion ShowDialog

        internal virtual void RaiseCurrentFormChanged(UIFormBase modalForm)
        {
            UIManager.Instance.OnCurrentFormChanged(modalForm, GetCurrentForm());
        }

        /// <summary>
        /// Première étape pour l'affichage du UserControl.
        /// Cette méthode crée le Window qui hébergera le UserControl.
        /// </summary>
        /// <param name="userControl">UserControl à afficher.</param>
        /// <returns>Retourne true si la UserControl est bien affichée, false si elle est déjà présente.</returns>
        protected bool InternalShow(UserControl userControl)
        {
            return InternalShow(userControl, null);
        }

        /// <summary>
        /// Méthode qui permet d'afficher le UserControl donné.
        /// </summary>
        /// <param name="userControl">UserControl à afficher.</param>
        public void Show(UserControl userControl)
        {
            Show(userControl, null);
        }

        public void Show(UserControl userControl, object param)
        {
            if (userControl == null)
                throw new ArgumentNullException("userControl");

            // The control is registered only when InternalShow reports it was newly shown. The
            // Contains check keeps the list free of duplicates even so.
            if (InternalShow(userControl, param))
            {
                ValidationScopeManager.SetIsValidationScope(userControl, true);
                if (!UserControlList.Contains(userControl))
                    UserControlList.Add(userControl);
            }
        }

        #endregion Affichage

        #region Fermeture

        /// <summary>
        /// Ferme le UserControl donné.
        /// </summary>
        /// <param name="userControl">UserControl à fermer.</param>
        /// <returns>Retourne true si la UserControl a bien été fermée, false si le UserControl n'a pas été trouvée.</returns>
        public bool Close(UserControl userControl)
        {
            if (userControl == null)
                throw new ArgumentNullException("userControl");

            bool bResult = InternalClose(userControl);
            if (bResult)
            {
                // Reverses the validation scope set in Show, but only when the control was
                // actually found and closed.
                userControl.ClearValue(ValidationScopeManager.IsValidationScopeProperty);
                UserControlList.Remove(userControl);
            }

            return bResult;
        }

        #endregion Fermeture

        #region UserControl accessor

        private Collection<UserControl> _ucList = null;

        /// <summary>
        /// Retourne la liste de UserControl.
        /// </summary>
        protected Collection<UserControl> UserControlList
        {
            get
            {
                if (_ucList == null)
                    _ucList = new Collection<UserControl>();

                return _ucList;
            }
        }

        /// <summary>
        /// Retourne le UserControl du type TUserControl donné.
        /// </summary>
        /// <typeparam name="TUserControl">Type de l'UserControl recherché.</typeparam>
        /// <returns>Retourne le UserControl du type recherché ou null si non trouvé.</returns>
        public TUserControl GetUserControlOpen<TUserControl>() where TUserControl : class
        {
            // Matches on the exact runtime type, so a subclass of TUserControl is not returned.
            // When several match, the first in list order wins.
            foreach (UserControl userControl in UserControlList)
            {
                if (typeof (TUserControl) == userControl.GetType())
                    return userControl as TUserControl;
            }

            return default(TUserControl);
        }

        #endregion UserControl accessor

        #region Close control

        /// <summary>
        /// Asks every open UIFormBase except userControl whether it may close, setting each one as
        /// the current form before asking. It stops at the first refusal and returns false.
        /// Controls that are not UIFormBase are not asked.
        /// </summary>
        protected bool CanCloseAllButForm(UserControl userControl)
        {
            // With no form to keep but a current form present, the current form is asked first. If
            // it refuses, nothing else is asked; otherwise the check goes on as if the current
            // form were the one being kept.
            if (userControl == null && CurrentForm != null)
            {
                //this handles case where there is no currently opened user control but that the user tries to close the currentform

                //it is necessary to know if we have permission to close the form in the first place. if not, we stop everything

                CancelEventArgs cancelable = new CancelEventArgs();
                CurrentForm.OnClosing(cancelable);
                if (cancelable.Cancel)
                    return false;

                return CanCloseAllButForm(CurrentForm);
            }

            bool bResult = true;

            // Iterates over a copy because activating forms and their OnClosing handlers may
            // change UserControlList during the loop.
            UserControl[] localControlList = new UserControl[UserControlList.Count];
            UserControlList.CopyTo(localControlList, 0);

            for (int i = 0; i < localControlList.Length; i++)
            {
                UIFormBase controlToClose = localControlList[i] as UIFormBase;

                if (controlToClose == null || controlToClose.Equals(userControl))
                    continue;

                // Each candidate becomes the current form before OnClosing runs, so its handler,
                // such as a confirmation prompt, runs while it is active. After the loop the
                // current form is left as the last one asked, not the one that was current before.
                CurrentForm = controlToClose;

                CancelEventArgs cancelable = new CancelEventArgs();
                controlToClose.OnClosing(cancelable);
                bResult = !cancelable.Cancel;

                if (!bResult)
                    break;
            }
            return bResult;
        }

        /// <summary>
        /// Ferme tous les UIFormBase et UserControl se trouvant dans la zone du UIPresenter.
        /// </summary>
        /// <returns>Retourne true si tous les éléments ont été fermés.</returns>
        public virtual bool CloseAll()
        {
            return CloseAllButForm(null);
        }

        /// <summary>
        /// Ferme tous les UIFormBase et UserControl se trouvant dans la zone du UIPresenter excepté le UserControl donné.
        /// </summary>
        /// <returns>Retourne true si tous les éléments ont été fermés.</returns>
        public virtual bool CloseAllButForm(UserControl userControl)
        {
            bool allClosed = true;
            CloseAllBut(userControl, controlToClose =>
            {
                if (!CloseControl(controlToClose))
                    allClosed = false;
            });
            return allClosed;
        }

        internal bool CloseOtherFormsInSamePanel(UserControl userControl)
        {
            // Only controls whose DoubleSelector value equals the kept control's value are closed.
            // Controls in other panels are left open.
            return CloseAllBut(userControl, controlToClose =>
            {
                if (HaveTheSameSelector(userControl, controlToClose))
                    CloseControl(controlToClose);
            });
        }

        /// <summary>
        /// Always returns true, even if a close action refuses or fails. Callers that need the
        /// outcome must check UserControlList afterwards.
        /// </summary>
        private bool CloseAllBut(UserControl userControl, Action<UserControl> closeAction)
        {
            UserControl[] localControlList = new UserControl[UserControlList.Count];
            UserControlList.CopyTo(localControlList, 0);

            for (int i = 0; i < localControlList.Length; i++)
            {
                UserControl controlToClose = localControlList[i];
                // Closing one control can close others, so each entry of the snapshot is checked
                // again against the live list before it is closed.
                if (UserControlList.Contains(controlToClose) && controlToClose != null && controlToClose != userControl)
                    closeAction(controlToClose);
            }
            return true;
        }

        private static bool HaveTheSameSelector(UserControl userControl1, UserControl userControl2)
        {
            var selector1 = DoubleSelector.GetSelector(userControl1);
            var selector2 = DoubleSelector.GetSelector(userControl2);

            // The selectors are compared by reference equality unless their type overloads ==.
            return selector1 == selector2;
        }

        /// <summary>
        /// Ferme le UserControl ou le UserFormBase donnée en paramètre
        /// </summary>
        /// <param name="control">UserControl à fermer.</param>
        private bool CloseControl(UserControl control)
        {
            // A UIFormBase goes through its own Close so that its closing logic runs. A plain
            // UserControl is removed directly through Close(UserControl).
            UIFormBase formBase = control as UIFormBase;

            if (formBase != null)
                return formBase.Close();

            return Close(control);
        }

        public bool CloseAllButCurrentForm()
        {
            return CloseAllButForm(CurrentForm);
        }

        public bool CloseCurrentForm()
        {
            // Close(UserControl) throws ArgumentNullException, so this path throws when there is
            // no current form and CurrentForm is not a UIFormBase.
            return CloseControl(CurrentForm);
        }

        #endregion Close control

        #region Properties

        /// <summary>
        /// Retourne le nombre d'élément qu'il contient.
        /// </summary>
        public int Count
        {
            get { return UserControlList.Count; }
        }

        /// <summary>
        /// Retourne le UserControl courant.
        /// </summary>
        public UIFormBase CurrentForm
        {
            get { return GetCurrentForm(); }
            set { ReplaceCurrentForm(value); }
        }

        /// <summary>
        /// The order matters: the old form gets OnDeactivated before the swap and the new form gets
        /// OnActivated after it. Setting the same form again deactivates and then reactivates it.
        /// </summary>
        private void ReplaceCurrentForm(UIFormBase form)
        {
            DeactivateCurrentForm();

            SetCurrentForm(form);

            ActivateCurrentForm();
        }

        private void DeactivateCurrentForm()
        {
            if (CurrentForm != null)
                CurrentForm.OnDeactivated();
        }

        private void ActivateCurrentForm()
        {
            if (CurrentForm != null)
                CurrentForm.OnActivated();
        }

        #endregion Properties

        #region Contextual elements

        /// <summary>
        /// Met en avant les éléments par rapport au formulaire courant.
        /// </summary>
        public virtual void SetContextualElements()
        {
            // La méthode est à surcharger directement dans les applications, pour les forms dont elle concerne.
        }

        #endregion Contextual elements

        #region methode
        /// <summary>
        /// Indique si le UIPresenter donné est le Presenter de l'FrameworkElement donné (Windows ou Container)
        /// </summary>
        /// <param name="element"></param>
        /// <returns>True si le UIPresenter est le UIPresenter du FrameworkElement</returns>
        public bool IsPresenterOF(FrameworkElement element)
        {
            // Walks up the visual tree until a presenter is attached or the root is passed.
            // UIManager.GetPresenter is then called with null once fe runs out.
            FrameworkElement fe = element;
            UIPresenterBase up = UIManager.GetPresenter(fe);
            while (fe != null && up == null)
            {
                fe = VisualTreeHelper.GetParent(fe) as FrameworkElement;
                up = UIManager.GetPresenter(fe);
            }
            // The cast to object forces reference comparison.
            return (object)up == this;
        }

        #endregion

        #region Settings
        /// <summary>
        /// Remet les paramètres de l'interface utilisateur aux valeurs par défaut
        /// </summary>
        public virtual void ResetSettings()
        {
        }

        /// <summary>
        /// Les formulaires affichés sous cette instance doivent être soumis à une mise à l'échelle en fonction du paramètre système.
        /// </summary>
        public virtual bool ShouldApplyModalScaling
        {
            get { return true; }
        }

        #endregion

    }
}
