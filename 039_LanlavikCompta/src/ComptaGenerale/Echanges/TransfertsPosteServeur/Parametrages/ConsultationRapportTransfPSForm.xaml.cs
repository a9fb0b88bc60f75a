/*
 * Shows a modal report of post-server transfer results, titled according to the kind of transfer.
 * The constructor builds the XAML components, attaches a new ConsultationRapportTransfPSModule as
 * the form's module and adds one extra dialog button. ShowModal then hands the report rows and
 * their type to that module, picks a localized title and opens the dialog. Nothing is shown when
 * the list is empty.
 */
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.PropertyDescription;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
public partial class ConsultationRapportTransfPSForm : UIForm
  {
    private void InitializeModule()
    {
      // Each form instance gets its own module, stored in InternalModule and read back through the
      // Module property.
      this.Module = new ConsultationRapportTransfPSModule();
    }

    public ConsultationRapportTransfPSModule Module
    {
      // The getter casts InternalModule, so any other module type stored there throws
      // InvalidCastException.
      get { return (ConsultationRapportTransfPSModule)InternalModule; }
      set { InternalModule = value; }
    }

    public ConsultationRapportTransfPSForm()
    {
      InitializeComponent();
      InitializeModule();
      CreationSpecificButtons();
    }

    /// <summary>
    /// Creation des boutons specifiques de la vue
    /// </summary>
    private void CreationSpecificButtons()
    {
      // Adds a button flagged as Cancel that is not the dialog's cancel action (IsCancel false)
      // and closes the window with a true dialog result.
      SpecificButtonDescriptions.Add(new DialogButtonDescription
                                       {
                                         Button = DialogHostFlags.Cancel,
                                         IsCancel = false,
                                         WindowDialogResult = true
                                       });
    }

    #region ShowModal (2) ----
    public void ShowModal(List<RapportTransfPSUI> listeRapportTransfPS, TypeRapportTransfPS typeRapportTransfPS)
    {
      // An empty list skips module loading, titling and display, so the caller gets no dialog at
      // all; a null list throws on Count.
      if (listeRapportTransfPS.Count > 0)
      {
        this.Module.InitialiserModule(listeRapportTransfPS, typeRapportTransfPS);

        // ModifStatut, ReceptionDossier, ReceptionMAJ and EnvoiMAJ each map to their own resource
        // key; any other value gets the EnvoiDossier title.
        switch (typeRapportTransfPS)
        {
          case TypeRapportTransfPS.ModifStatut:
          {
            this.Title = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.TitreModifStatut",
                                                                                          CultureInfo.CurrentUICulture);
            break;
          }
          case TypeRapportTransfPS.ReceptionDossier:
          {
            this.Title = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.TitreReceptionDossier",
                                                                                          CultureInfo.CurrentUICulture);
            break;
          }
          case TypeRapportTransfPS.ReceptionMAJ:
          {
            this.Title = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.TitreReceptionMAJ",
                                                                                          CultureInfo.CurrentUICulture);
            break;
          }
          case TypeRapportTransfPS.EnvoiMAJ:
          {
            this.Title = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.TitreEnvoiMAJ",
                                                                                          CultureInfo.CurrentUICulture);
            break;
          }
          default:
          {
            this.Title = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages.ConsultationRapportTransfPSForm.TitreEnvoiDossier",
                                                                                          CultureInfo.CurrentUICulture);
            break;
          }
        }

        // Opens the dialog with OK and Cancel, in addition to the specific button added in the
        // constructor.
        ShowDialog(DialogHostButton.OKCancel);
      }
    }
    #endregion // ShowModal

  }
}
