using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Reflection;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using IWBase = Lanlavik.Windows;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// Forme de gestion des pièces jointes
    /// </summary>
    public partial class AttachmentForm : UIFormBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public AttachmentForm()
        {
            // The module is created after the ParamChanged subscription, so any parameter change
            // always finds a module through the Module property.
            InitializeComponent();
            ParamChanged += AttachmentForm_ParamChanged;
            Module = new AttachmentModule();
        }

        #region Propriétés

        /// <summary>
        /// Module de la forme
        /// </summary>
        internal AttachmentModule Module
        {
            get { return (AttachmentModule)InternalModule; }
            private set { InternalModule = value; }
        }

        /// <inheritdoc />
        public override bool IsScrollableDefault
        {
            get { return false; }
        }

        #endregion

        #region Evénements de la forme

        /// <summary>
        /// à chaque changement de paramètres dans l'onglet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AttachmentForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The sender is cast to AttachmentForm, so this handler only works when attached to a
            // form of this type.
            AttachmentForm form = (AttachmentForm)sender;
            // The context is rebuilt before the title is set, because FormTitle is read from the
            // freshly initialized module.
            form.Module.InitializeContext();
            UIManager.SetTitle(form, form.Module.FormTitle);
        }

        #endregion
    }
}
