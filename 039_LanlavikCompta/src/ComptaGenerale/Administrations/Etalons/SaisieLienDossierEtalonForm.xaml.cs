/*
 * Window for editing the links of a standard folder. The caller passes a list of
 * LienDossierEtalonUI as the window parameter, and the ParamChanged handler hands it to the
 * module. Once the modal dialog closes, the module's ListeLienDossierEtalon is returned to the
 * caller.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Host;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Interaction logic for SaisieLienDossierEtalonForm.xaml
    /// </summary>
    public partial class SaisieLienDossierEtalonForm : UIForm
    {
        /// <summary>
        /// Module de la fenêtre
        /// </summary>
        public SaisieLienDossierEtalonModule Module
        {
            get { return (SaisieLienDossierEtalonModule)InternalModule; }
            set { InternalModule = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieLienDossierEtalonForm()
        {
            // The handler dereferences Module, so it relies on the parameter arriving only after
            // InitializeModule below has set InternalModule.
            ParamChanged += SaisieLienDossierEtalonForm_ParamChanged;
            InitializeComponent();
            InitializeModule();
        }
        /// <summary>
        /// Traitement de l'initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieLienDossierEtalonModule>();
        }

        public DialogResult ShowDialogAvecPassageDeParametre(List<LienDossierEtalonUI> listeLienDossierACharger, out List<LienDossierEtalonUI> listeLienDossier)
        {
            DialogResult retour = ShowDialog(listeLienDossierACharger, DialogHostButton.OKCancel);
            // The out list is read from the module whatever the dialog result, so on Cancel the
            // caller still gets the module's current list and must check retour itself.
            listeLienDossier = Module.ListeLienDossierEtalon;

            return retour;
        }

        public void ShowSansPassageDeParametre()
        {
            Show(null);
        }

        private void SaisieLienDossierEtalonForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A parameter that is not a List<LienDossierEtalonUI> becomes null through the as cast
            // before it reaches the module.
            Module.InitialiserContexte(e.Param as List<LienDossierEtalonUI>);
        }
    }
}
