using System;
using System.Windows.Controls;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIControls;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ModeleSvg;
using Lanlavik.Windows.Host;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Interaction logic for SauvegardeModeleGEForm.xaml
    /// </summary>
    public partial class SauvegardeModeleGEForm : UIForm
    {
        
        /// <summary>
        /// Initialise le module de la fenêtre de sauvegarde.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SauvegardeModeleGEModule>();
        }
        
        public new SauvegardeModeleGEModule Module
        {
            get { return (SauvegardeModeleGEModule)InternalModule; }
        }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public SauvegardeModeleGEForm():base()
        {
            this.InitializeComponent();
            this.InitializeModule();
            // Hooked up after the module is created, because the handler reads Module.
            DialogButtonClick += new DialogHostButtonClickEventHandler(SauvegardeModeleGEForm_DialogButtonClick);
        }

        /// <summary>
        /// Affiche lma popup de sauvegarde du modèle de gabarit.
        /// </summary>
        public ModeleSvgGE AfficherFenetreEnregistrementModele(ModeleSvgGE modeleAEnregistrer)
        {
            // Must run before ShowDialog, since the bindings and the button handler read
            // CurrentItem and CurrentEntity.
            this.Module.InitialiserModule(modeleAEnregistrer);
            ModeleSvgGE resultat = null;
            if (this.ShowDialog(DialogHostButton.OKCancel) == DialogResult.OK)
            {
                // The version list is rebuilt from scratch from the checkboxes, so versions ticked
                // in an earlier save do not carry over. If no box is ticked, the list is sent
                // empty.
                this.Module.CurrentEntity.ListeStatutVersion.Clear();
                //On récupère uniquement les versions à sauvegarder et on les y ajoute.
                if (this.Module.CurrentItem.EstVersionEnCoursSauvegardee)
                {
                    this.Module.CurrentEntity.ListeStatutVersion.Add(StatutVersion.EnCours);
                }
                if (this.Module.CurrentItem.EstVersionEnProductionSauvegardee)
                {
                    this.Module.CurrentEntity.ListeStatutVersion.Add(StatutVersion.EnProduction);
                }
                if (this.Module.CurrentItem.EstVersionEnTestSauvegardee)
                {
                    this.Module.CurrentEntity.ListeStatutVersion.Add(StatutVersion.EnTest);
                }
                if (this.Module.CurrentItem.EstVersionArchiveeSauvegardee)
                {
                    this.Module.CurrentEntity.ListeStatutVersion.Add(StatutVersion.Archivee);
                }
                // This runs only after the button handler has accepted the save, so the existence
                // check and the overwrite confirmation have already happened.
                BusinessResult result = ServiceProviderHelper<IDiffusionGEService>.Instance.EnregistrerModeleSvgGE(this.Module.CurrentEntity);
                // Stays null when the dialog is not closed with Ok or the save fails, which lets the
                // caller tell a cancelled or failed save from a completed one.
                if (Module.CheckBusinessResult(result))
                {
                    resultat = this.Module.CurrentItem.UpdatingEntity;
                }

            }
            return resultat;
        }

        #region Events
        /// <summary>
        /// Evènement appelé à la fermeture de la popup d sauvegarde du modèle.
        /// </summary>
        private void SauvegardeModeleGEForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {           
            if (e.Action == DialogHostFlags.OK)
            {
                if (Module.CheckBusinessResult(DiffusionUIRules.EstModeleSauvegardeValide(Module.CurrentItem)))
                {
                    // Only reached once the entry rules pass; asks the service whether a template
                    // with this domain and code already exists, so the user can be warned before
                    // it is replaced.
                    BusinessResult<bool> resultType = ServiceProviderHelper<IDiffusionGEService>.Instance.ExisteModeleSvgGE(Module.CurrentEntity.DomaineId, Module.CurrentEntity.Code);
                    if (Module.CheckBusinessResult(resultType) && resultType.Value)
                    {
                        if (DialogBox.ShowMessage("ComptaGenerale.Administrations.GenerateurEtats.SauvegardeModeleGEForm.MsgConfirmationRemplacementModele", MessageBoxButton.YesNoCancel, Module.CurrentItem.Code) != MessageBoxResult.Yes)
                        {
                            // Any answer other than Yes, including Cancel or closing the box,
                            // keeps the dialog open instead of saving, and edit mode is reopened
                            // so the code can be changed.
                            e.DialogResult = DialogResult.Cancel;
                            //On met en place la fenêtre en mode édition pour que l'utilisateur puisse modifier le code du modèle à enregistrer
                            Module.CurrentItem.BeginEdit();
                        }
                    }
                }
                else
                {
                    // A failed entry check keeps the dialog open; the save request is never sent
                    // with invalid data.
                    e.DialogResult = DialogResult.Cancel;
                    //On met en place la fenêtre en mode édition pour que l'utilisateur puisse modifier le code du modèle à enregistrer
                    Module.CurrentItem.BeginEdit();
                }
            }
        }
        #endregion
    }
        
}
