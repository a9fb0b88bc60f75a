using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common.Ged.SelectionDocumentGed;
using Lanlavik.Compta.Common.Ged.DataProviders;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Logique d'interaction pour SelectionDocumentGedForm.xaml
    /// </summary>
    public partial class SelectionDocumentGedForm
    {
        #region Module

        /// <summary>
        /// Module associe a cette fenetre.
        /// </summary>
        private void InitializeModule()
        {
            // The module comes from the factory and is kept as InternalModule.
            InternalModule = UIModuleFactory.CreateModule<SelectionDocumentGedModule>();
        }

        /// <summary>
        /// Acces au module.
        /// </summary>
        public SelectionDocumentGedModule Module
        {
            // Throws an invalid cast if InternalModule was replaced by another module type through
            // the setter.
            get { return (SelectionDocumentGedModule)InternalModule; }
            set { InternalModule = value; }
        }

        #endregion

        #region Constructeur

        public SelectionDocumentGedForm()
        {
            InitializeComponent();
            // The module must exist before Afficher runs, because Afficher reaches it through the
            // Module cast.
            InitializeModule();
        }

        #endregion

        #region Methodes publiques
        
        /// <summary>
        /// Affiche la lsite des documents en filtrant sur Excel
        /// </summary>
        /// <param name="documentContexte">document contexte.</param>
        /// <param name="isFiltreExcel">flag de filtre excel</param>
        /// <returns>
        /// Document selectionne (null si action = Annuler)
        /// </returns>
        public DocumentGedVisuel AfficherFiltreExcel(DocumentGedVisuel documentContexte, bool isFiltreExcel)
        {
            string filtre = null;
            if(isFiltreExcel)
            {
                // Without the flag the filter stays null and the provider receives no filter
                // value, so every document of the section is listed.
                filtre = ProprieteJalneNorCst.FILTREEXCEL;
            }
            return Afficher(documentContexte, filtre);
        }

        /// <summary>
        /// Affiche la lsite des documents a partir du document en cours.
        /// </summary>
        /// <param name="documentContexte"></param>
        /// <param name="filtre"></param>
        /// <returns>
        /// Document selectionne (null si action = Annuler)
        /// </returns>
        public DocumentGedVisuel Afficher(DocumentGedVisuel documentContexte, string filtre)
        {
            // Initialisation du contexte.
            Module.InitialiserContexte(documentContexte, filtre);

            // Affiche la fenetre.
            if (ShowDialog(Lanlavik.Windows.Host.DialogHostButton.OK | Lanlavik.Windows.Host.DialogHostButton.Cancel) == DialogResult.OK)
            {
                // Cancelling returns the caller's own document unchanged, so only an OK with no
                // current row yields null, despite what the summary says.
                return Module.Documents.CurrentItem != null ? Module.Documents.CurrentItem.Entity : null;
            }
            // Reached on Cancel or any non-OK result; the caller keeps the document it passed in.
            return documentContexte;
        }

        #endregion
    }    
}
