using System;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class SelectionnerBrancheForm : UIForm
    {
        #region Méthode
        /// <summary>
        /// Initialise le module IHM.
        /// </summary>
        private void InitializeModule()
        {
            Module = new SelectionnerBrancheModule();
        }
        #endregion

        #region Constructeur
        /// <summary>
        /// Obtient ou défini le module IHM.
        /// </summary>
        /// <value>
        /// Le module IHM.
        /// </value>
        public SelectionnerBrancheModule Module
        {
            get { return (SelectionnerBrancheModule)InternalModule; }

            set { InternalModule = value; }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SelectionnerBrancheForm"/>.
        /// </summary>
        public SelectionnerBrancheForm()
        {
            InitializeComponent();
            this.InitializeModule();

            // Unlike the rename form, the handler is attached after the module exists.
            this.PrepareParamChanged += new EventHandler<ParamChangeEventArgs>(SelectionnerBrancheForm_PrepareParamChanged);
        }
        #endregion

        #region Evt-Méthode
        /// <summary>
        /// Méthode sur le changement du paramètre d'entrée lorsqu'on prépare le formulaire.
        /// </summary>
        /// <param name="sender">Le formulaire appelant.</param>
        /// <param name="e">Les informations associées à l'évènement.</param>
        void SelectionnerBrancheForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A safe cast: a parameter of another type yields null, which Initialiser ignores.
            Module.Initialiser(e.Param as ParamSelectionnerBrancheForm);
        }
        #endregion
    }
}
