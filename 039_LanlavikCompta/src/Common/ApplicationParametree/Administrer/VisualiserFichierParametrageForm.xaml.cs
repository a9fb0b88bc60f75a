/*
 * Hosts VisualiserFichierParametrageModule in a dialog form. Parameter changes pass the incoming
 * ParamVisualiserFichier to Module.Initialiser. When the dialog's OK button is pressed, the ids of
 * the versions selected in the item's container list are handed to the module's
 * FournitListeVersionId callback.
 */
using System;
using System.Linq;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using Lanlavik.Windows;
    using Lanlavik.Windows.Prototype;
    using System.Windows;
    using System.Windows.Controls;



    using System.Windows.Ink;



    using System.Windows.Media.Animation;

 

    using System.Windows.Markup;

    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.ComponentModel;
    using Lanlavik.Windows.Host;
    using Lanlavik.Progiciel.Windows;

    /// <summary>
    /// VisualiserFichierParametrageForm.xaml 的交互逻辑
    /// </summary>
    public partial class VisualiserFichierParametrageForm : UIForm
    {
        #region Initialization
        public VisualiserFichierParametrageForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        private void InitializeModule()
        {
            Module = new VisualiserFichierParametrageModule();
            PrepareParamChanged += VisualiserFichierParametrageForm_PrepareParamChanged;
            DialogButtonClick += VisualiserFichierParametrageForm_DialogButtonClick;
        }

        /// <summary>
        /// Only the OK action with a callback present does anything; other buttons, or a null
        /// callback, report no selection. The selected ids are materialised with ToList before the
        /// callback receives them, so it gets a fixed list rather than a live query.
        /// </summary>
        private void VisualiserFichierParametrageForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            // SI c'est la validation si on is fournit la fct callback
            if (e.Action == DialogHostFlags.OK && Module.FournitListeVersionId != null)
            {
                // RECUPERER les idVersions à consigner;
                Module.FournitListeVersionId(Module.CurrentItem.Conteneur.ListeConteneurVersion.SelectedItems.Select(c => c.Version.Id).ToList());
            }
        }

        private void VisualiserFichierParametrageForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter of any other type reaches Initialiser as null.
            Module.Initialiser(e.Param as ParamVisualiserFichier);
        }

        /// <summary>
        /// Liaison vers le module de l'IHM
        /// </summary>
        public VisualiserFichierParametrageModule Module
        {
            // Typed access to InternalModule; the cast fails if another module type was stored
            // there.
            get { return (VisualiserFichierParametrageModule)InternalModule; }
            set { InternalModule = value; }
        }
        #endregion Initialization

    }
}
