/*
 * Opens the reconciliation entry dialog in creation or edit mode. OuvrirSaisieRapprochement
 * configures the module before ShowDialog: the edited entity, the right on the date, the mode
 * flag, the title and the other reconciliation dates. This order matters because the module's
 * validation and save handlers read those values. It then hands back the module's current entity
 * along with the dialog result.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochement;
    using Lanlavik.Progiciel.Windows;
    using Lanlavik.Rights;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
  
    /// <summary>
    /// Interaction logic for SaisieRapprochementForm.xaml
    /// </summary>
    public partial class SaisieRapprochementForm : UIForm
    {
        /// <summary>
        /// Initialisation du module
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieRapprochementModule>();
        }

        /// <summary>
        /// Gets
        /// </summary>
        public new SaisieRapprochementModule Module
        {
            get { return (SaisieRapprochementModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public SaisieRapprochementForm()
        {
            InitializeComponent();
            InitializeModule();
        }

        public DialogResult OuvrirSaisieRapprochement(Rapprochement rapprochementAModifier, 
                                                      List<DateTime> listeDateAutresRapprochements, 
                                                      out Rapprochement rapprochement)
        {
            // A null argument means creation: a fresh Rapprochement is edited and its date may be
            // changed.
            if (rapprochementAModifier == null)
            {
                this.Module.CurrentEntity = new Rapprochement();
                this.Module.DroitModificationDate = RightType.Update;
                this.Module.estModification = false;
                this.Module.TitreModale = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochementForm.FormTitleAjouter");
            }
            else
            {
                this.Module.CurrentEntity = rapprochementAModifier;
                // In edit mode the date is read-only, so an existing reconciliation keeps its
                // date.
                this.Module.DroitModificationDate = RightType.ReadOnly;
                this.Module.estModification = true;
                this.Module.TitreModale = ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.SaisieRapprochementForm.FormTitleModifier");
            }

            // Passed unchanged to the module, whose validation and save confirmation compare the
            // entered date with these dates.
            this.Module.listeDateAutresRapprochements = listeDateAutresRapprochements;

            DialogResult resultDialog = this.ShowDialog();

            // Set whatever the dialog result, so after a cancel the caller still receives an
            // entity and must check the returned DialogResult.
            rapprochement = this.Module.CurrentEntity;

            return resultDialog;
        }
    }
}
