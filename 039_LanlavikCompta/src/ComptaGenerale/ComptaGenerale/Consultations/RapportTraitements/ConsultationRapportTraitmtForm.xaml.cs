/*
 * Dialog window that displays a processing report. The constructor builds the components and then
 * attaches a module created by UIModuleFactory. ShowConsultRapportTraitmt passes a
 * ConsultRapportTraitmtContexte to that module before opening the window modally with a single OK
 * button. Any other context type raises an ArgumentException with a localized message.
 */
using Lanlavik;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using System;

#nullable disable
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitements
{
    /// <summary>Fenêtre de description d'un rapport.</summary>
    public partial class ConsultationRapportTraitmtForm : UIForm
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<ConsultationRapportTraitmtModule>();
        }

        /// <summary>Module de la fenêtre.</summary>
        public ConsultationRapportTraitmtModule Module
        {
            // The cast throws InvalidCastException if InternalModule holds another module type, so
            // this relies on InitializeModule having run.
            get => (ConsultationRapportTraitmtModule)this.InternalModule;
            set => this.InternalModule = (IUIModule)value;
        }

        /// <summary>Constructeur.</summary>
        public ConsultationRapportTraitmtForm()
        {
            this.InitializeComponent();
            // The module is attached after InitializeComponent, so it is created once the window's
            // components exist.
            this.InitializeModule();
        }

        /// <summary>Mode d'ouverture de la fenêtre</summary>
        /// <param name="contexte">Contexte d'ouverture de la fenêtre.</param>
        public void ShowConsultRapportTraitmt(object contexte)
        {
            if (contexte is ConsultRapportTraitmtContexte)
            {
                this.DefaultResult = DialogHostFlags.OK;
                // The module receives the context before ShowDialog, so the title and report are
                // already bound when the window opens.
                this.Module.InitialiserContexte(contexte as ConsultRapportTraitmtContexte);
                this.ShowDialog(DialogHostButton.OK);
            }
            else
                throw new ArgumentException(ApplicationResources.Instance.GetString("ComptaGenerale.ComptGenerale.Consultations.RapportTraitements.ConsultationRapportTraitmtForm.ArgumentInvalide"));
        }
    }
}
