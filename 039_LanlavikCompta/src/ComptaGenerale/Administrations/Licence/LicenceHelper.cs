/*
 * Exports and imports secondary licence files. Export gets the accounting secondary licence stream
 * from a service, asks the user for a folder and writes it there. It then gets the GI secondary
 * licence through an external context and writes it beside the first; errors collect in one
 * BusinessResult. Import lets the user pick a file and hands its path to LicenceHelperClient.
 */
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
  public static class LicenceHelper
  {
    public static BusinessResult GenereLicenceSecondaire()
    {
      var result = new BusinessResult();

      //Obtient la liste de toutes les licences secondaire
      var streamResultCompta = Lanlavik.ServiceModel.ServiceProviderHelper<ILicenceStreamingService>.Instance.ObtientLicenceSecondaire();
      result.Merge(streamResultCompta.Br);
      // If the accounting stream cannot be obtained, the method returns before any dialog opens.
      if (!streamResultCompta.Br.IsSuccess)
      {
        return result;
      }

      var file = string.Empty;
      var folderDlg = new System.Windows.Forms.FolderBrowserDialog();
      {
        folderDlg.ShowNewFolderButton = true;
        var res = folderDlg.ShowDialog();
        // Cancelling the dialog writes nothing and returns only the merged service result.
        if (res == System.Windows.Forms.DialogResult.OK)
        {
          file = folderDlg.SelectedPath;

          // The file names carry the domain id formatted with the invariant culture. For domain 42
          // this gives "[42]_CPTA.lic" and "[42]_GI.lic". FileMode.Create overwrites an existing
          // file of the same name.
          using (var outputFileStream = new System.IO.FileStream(System.IO.Path.Combine(file, "[" + ClientContext.Current.DomainId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]_CPTA.lic"), System.IO.FileMode.Create, System.IO.FileAccess.Write))
          {
            Lanlavik.IO.StreamHelper.CopyStream(streamResultCompta.Stream, outputFileStream);
          }

          //Obtient la liste de toutes les licences secondaire
          var fileGi = System.IO.Path.Combine(file, "[" + ClientContext.Current.DomainId.ToString(System.Globalization.CultureInfo.InvariantCulture) + "]_GI.lic");
          var externalContext = new ExternalContextV1();
          // The GI service is called with an external context copied from the current client
          // context.
          ClientContext.Current.CopyToExternalContext(externalContext);
          var streamResult = Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GI.External.Licence.ILicenceStreamingServiceV1>()
            .ObtientLicenceSecondaire(new Lanlavik.GI.External.Licence.LicenceSecondaireParametres { Contexte = externalContext });
          if (streamResult.BusinessResult.IsSuccess)
          {
            using (var outputFileStreamGi = new System.IO.FileStream(fileGi, System.IO.FileMode.Create, System.IO.FileAccess.Write))
            {
              Lanlavik.IO.StreamHelper.CopyStream(streamResult.Stream, outputFileStreamGi);
            }
          }
          else
          {
            // A GI failure is recorded as an error, but the accounting file already written stays
            // on disk.
            result.AddError(streamResult.BusinessResult.ErrorId, streamResult.BusinessResult.ErrorMessage);
          }
        }
      }

      return result;
    }

    public static BusinessResult IntegrerLicenceSecondaireDepuisFichier()
    {
      BusinessResult result = new BusinessResult();
      BusinessResult<IEnumerable<string>> fichier = FileDialog.SelectFile();
      result.Merge(fichier);
      if (result.IsSuccess && !EnumerableHelper.IsNullOrEmpty(fichier.Value) && fichier.Value.HasOnlyOneElement())
      {
        foreach (var fic in fichier.Value)
        {
          result.Merge(IntegrerLicenceSecondaireDepuisFichier(fic));
          // Stops at the first file whose integration fails; the confirmation message is then
          // skipped and the failure is returned.
          if (!result.IsSuccess)
          {
            break;
          }
        }

        if (result.IsSuccess)
        {
          DialogBox.ShowInformation("ComptaGenerale.Administrations.Licence.Messages.IntegrationLicenceDepuisFichierOk");
        }
      }
      return result;
    }

    private static BusinessResult IntegrerLicenceSecondaireDepuisFichier(string fichier)
    {
      return LicenceHelperClient.IntegrerLicenceSecondaireDepuisFichier(fichier);
    }

    public static BusinessResult ControlerEtMAJLicencePoste()
    {
      // Checks and updates the workstation licence, passing the last remote-port validity flag
      // from the default transfer settings.
      return LicenceHelperClient.ControlerEtMAJLicencePoste(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIRules.ParameteresTransfertsPS.Default.DernierPortIsAdDistantValide, null);
    }
  }
}
