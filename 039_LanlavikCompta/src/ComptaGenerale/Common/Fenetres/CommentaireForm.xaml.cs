/*
 * Shows a comment entity in a modal dialog driven by a CommentaireModule that the constructor
 * creates. Every public ShowModal variant funnels into the four-argument InternalShowModal. That
 * method loads the entity into the module, sets the read-only mode and window title, optionally
 * calls BeginEdit, then opens the dialog. Only RightType.Update offers OK and Cancel and returns
 * the user's choice; any other mode shows OK alone and reports Cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Lanlavik.Compta.ComptaGenerale.Common.Fenetres.Commentaire;
using Lanlavik.Compta.ComptaGenerale.Common.EntitiesVisuel;
using Lanlavik.Windows.Data;
using Lanlavik.Rights;
using Lanlavik.Windows;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Common.Fenetres
{
    /// <summary>
    /// Interaction logic for CommentaireForm.xaml
    /// </summary>
    public partial class CommentaireForm : UIForm
    {
        #region Constructeurs

        public CommentaireForm()
        {
            InitializeComponent();
            // The Module property reads the module created here, so every ShowModal call relies on
            // this constructor step having run.
            InitializeModule();
        }

        #endregion

        #region Méthodes publiques

        public DialogResult ShowModal(CommentaireVisuel commentaire, RightType modeAffichage)
        {
            return InternalShowModal(commentaire, modeAffichage, false);
        }

        /// <summary>
        /// Passes true, so the module's BeginEdit is called before the dialog opens; the plain
        /// ShowModal skips that call.
        /// </summary>
        public DialogResult ShowModalWithButtonOKActivated(CommentaireVisuel commentaire, RightType modeAffichage)
        {
            return InternalShowModal(commentaire, modeAffichage, true);
        }

        /// <summary>
        /// Cette méthode ouvre la fenêtre en modale ainsi que sont bouton OK
        /// </summary>
        /// <param name="commentaire">Commentaire à afficher</param>
        /// <param name="modeAffichage">Mode d'affichage (déterminera le compartement des boutons de la fenêtre)</param>
        /// <param name="titre">Titre de la fenêtre</param>
        /// <returns></returns>
        public DialogResult ShowModalWithButtonOKActivatedAndTitle(CommentaireVisuel commentaire, RightType modeAffichage, String titre)
        {
            return InternalShowModal(commentaire, titre, modeAffichage, true);
        }
        #endregion

        #region Méthodes réservées

        /// <summary>
        /// Cette méthode va créer le module de l'UIForm
        /// </summary>
        /// <returns></returns>
        private void InitializeModule()
        {
            //On doit indiquer au framework de créer le bon module et il utilisera le constructeur par défaut
            this.InternalModule = UIModuleFactory.CreateModule<CommentaireModule>();
        }

        private DialogResult InternalShowModal(CommentaireVisuel commentaire, RightType modeAffichage, Boolean activerBoutonOK)
        {
            return InternalShowModal(commentaire, null, modeAffichage, activerBoutonOK);
        }

        /// <summary>
        /// Order matters: the entity is assigned to the module first, then the display settings are
        /// applied to CurrentItem, and the dialog opens only after that.
        /// </summary>
        private DialogResult InternalShowModal(CommentaireVisuel commentaire, String titre, RightType modeAffichage, Boolean activerBoutonOK)
        {
            DialogResult dialogResult = DialogResult.None;

            this.Module.CurrentEntity = commentaire;
            this.Module.CurrentItem.IHMReadOnly = modeAffichage;

            // A null or empty title falls back to the resource text; the three-argument overload
            // always passes null here.
            if (String.IsNullOrEmpty(titre))
                this.Module.CurrentItem.IHMTitle = ApplicationResources.Instance.GetString("ComptaGenerale.Common.Fenetres.CommentaireForm.FormTitle");
            else
                this.Module.CurrentItem.IHMTitle = titre;

            if (activerBoutonOK)
                this.Module.BeginEdit();
            if (modeAffichage == RightType.Update)
                dialogResult = ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OK | Lanlavik.Windows.Host.DialogHostButton.Cancel);
            else
            {
                // The dialog's own result is discarded, so outside Update mode the caller gets
                // Cancel whichever button closed the window.
                ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OK);
                dialogResult = DialogResult.Cancel;
            }
            return dialogResult;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base Module with a typed view of InternalModule; the cast fails if
        /// InternalModule holds another module type, while the setter only accepts a
        /// CommentaireModule.
        /// </summary>
        public new CommentaireModule Module
        {
            get
            {
                return (CommentaireModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        #endregion
    }
}
