/*
 * Builds the licence UI commands and the handlers they run; each factory returns a new
 * DelegateCommand bound to the given owner type. The two secondary-licence handlers ignore their
 * parameter and only display the violations of the BusinessResult produced by LicenceHelper. The
 * individual-licence update first runs the shared licence update command, then, on an individual
 * GC base, syncs electronic invoicing with the licence. That command is enabled exactly when the
 * shared update command can execute.
 */
using System;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Licence
{
  public static class LanceurLicences
  {
    public static DelegateCommand CreerDelegateCommandGenererLicenceSecondaire(Type commandOwnerType)
    {
      var command = new DelegateCommand("GenererLicenceSecondaireCommand", commandOwnerType,
        GenererLicenceSecondaireCommandExecuted);
      return command;
    }

    private static void GenererLicenceSecondaireCommandExecuted(object parameter)
    {
      UIBusinessResultHelper.ShowViolations(LicenceHelper.GenereLicenceSecondaire());
    }

    public static DelegateCommand CreerDelegateCommandIntegrerLicenceSecondaire(Type commandOwnerType)
    {
      var command = new DelegateCommand("IntegrerLicenceSecondaireCommand", commandOwnerType,
        IntegrerLicenceSecondaireCommandExecuted);
      return command;
    }

    private static void IntegrerLicenceSecondaireCommandExecuted(object parameter)
    {
      UIBusinessResultHelper.ShowViolations(LicenceHelper.IntegrerLicenceSecondaireDepuisFichier());
    }

    public static DelegateCommand CreerDelegateCommandMaJLicenceIndiv(Type commandOwnerType)
    {
      DelegateCommand command = new DelegateCommand("MajLicenceIndivCommand", commandOwnerType,
        (parameter)=>MajLicenceIndivCommandExecuted(),
        MajLicenceIndivCommandCanExecute);
      return command;
    }

    /// <summary>
    /// The shared update command always runs first; the electronic invoicing step that follows runs
    /// only on an individual GC base.
    /// </summary>
    private static void MajLicenceIndivCommandExecuted()
    {
      Lanlavik.Progiciel.Windows.Licence.LicenceCommands.LicenceUpdateCommand.Execute(null);

      if (ApplicationGCHelper.EstIndivBaseGC())
      {
        // The Value of a successful query is passed to the external B2B licence service to switch
        // electronic invoicing on or off; a failed query is shown to the user instead, and nothing
        // is switched.
        var ret = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.Common.ILicenceService>.Instance.ContientEFacture("IS-CO");
        // Any failure of the external call is wrapped with the unexpected-error kind before it is
        // displayed.
        if (ret.IsSuccess)
        {
          //met a jour le module B2B
          UIBusinessResultHelper.ShowViolations(BusinessResultHelper.CreateFrom(
            Lanlavik.ServiceModel.ServiceProvider.Instance.GetService<Lanlavik.GC.External.Common.ILicenceServiceV1>().ActiverDesactiverFactureElectronique(ExternalServicesHelper.ExternalContextV1, ret.Value),
              COBusinessErrorKinds.ErreurInattendue), false);
        }
        else
        {
          UIBusinessResultHelper.ShowViolations(ret);
        }
      }
    }

    private static bool MajLicenceIndivCommandCanExecute(object parameter)
    {
      return Lanlavik.Progiciel.Windows.Licence.LicenceCommands.LicenceUpdateCommand.CanExecute(parameter);
    }
  }
}
