using System.ComponentModel;
using System.Windows.Controls;
using Lanlavik.Windows.Controls.HtmlEditor;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Messaging
{
    /// <summary>
    /// Fenêtre de gestion des signatures de message de l'utilisateur : la liste des signatures et l'édition de
    /// la signature courante, dont le contenu passe par le document d'édition du module.
    /// </summary>
    internal partial class MessageSignaturesForm : UIFormBase
    {
        #region Fields

        /// <summary>
        /// Vrai pendant que la zone de contenu est remise à jour depuis le document.
        /// </summary>
        private bool _isUpdatingContent;

        #endregion

        #region Constructor

        public MessageSignaturesForm()
        {
            InitializeComponent();
            InternalModule = UIModuleFactory.CreateModule<MessageSignaturesModule>();
            Module.EditingDocument = new HtmlEditorDocument();
            Module.EditingDocument.ContentChanged += EditingDocument_ContentChanged;
            ((INotifyPropertyChanged)Module.CurrentItems).PropertyChanged += CurrentItems_PropertyChanged;
            ((INotifyPropertyChanged)Module).PropertyChanged += Module_PropertyChanged;
            ParamChanged += MessageSignaturesForm_ParamChanged;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Module des signatures
        /// </summary>
        public MessageSignaturesModule Module
        {
            get
            {
                return (MessageSignaturesModule)InternalModule;
            }
        }

        #endregion

        #region Functions

        private void MessageSignaturesForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.LoadMessageSignatures();
            LoadEditingDocument();
        }

        /// <summary>
        /// Charge dans le document d'édition le contenu de la signature courante, dans son format.
        /// </summary>
        private void LoadEditingDocument()
        {
            var currentItem = Module.CurrentItems.CurrentItem;
            if (currentItem == null)
            {
                Module.EditingDocument.InnerHtml = string.Empty;
            }
            else if (currentItem.ContentFormat == MessageContentFormat.Html)
            {
                Module.EditingContentFormat = currentItem.ContentFormat;
                Module.EditingDocument.InnerHtml = currentItem.MessageSignature.ContentHtml;
            }
            else
            {
                Module.EditingContentFormat = currentItem.ContentFormat;
                Module.EditingDocument.InnerText = currentItem.MessageSignature.ContentText;
            }
        }

        /// <summary>
        /// Affiche le contenu du document dans le format d'édition.
        /// </summary>
        private void ShowEditingDocument()
        {
            _isUpdatingContent = true;
            try
            {
                xETBContent.Text = Module.EditingContentFormat == MessageContentFormat.Html ? Module.EditingDocument.InnerHtml : Module.EditingDocument.InnerText;
            }
            finally
            {
                _isUpdatingContent = false;
            }
        }

        private void CurrentItems_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentItem")
            {
                LoadEditingDocument();
            }
        }

        private void Module_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "EditingContentFormat")
            {
                ShowEditingDocument();
            }
        }

        private void EditingDocument_ContentChanged(object sender, System.EventArgs e)
        {
            if (!_isUpdatingContent)
            {
                ShowEditingDocument();
            }
        }

        /// <summary>
        /// La saisie du contenu passe dans le document et met la signature courante en édition.
        /// </summary>
        private void ContentTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (_isUpdatingContent || Module.CurrentItems.CurrentItem == null)
            {
                return;
            }

            _isUpdatingContent = true;
            try
            {
                if (Module.EditingContentFormat == MessageContentFormat.Html)
                {
                    Module.EditingDocument.InnerHtml = xETBContent.Text;
                }
                else
                {
                    Module.EditingDocument.InnerText = xETBContent.Text;
                }
            }
            finally
            {
                _isUpdatingContent = false;
            }
            Module.CurrentItems.CurrentItem.IsContentEditing = true;
        }

        #endregion
    }
}
