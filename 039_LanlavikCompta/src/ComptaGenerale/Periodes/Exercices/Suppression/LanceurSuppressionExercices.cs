using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression
{
  /// <summary>
  /// Entry point used by module command handlers to open the year-deletion screen.
  /// </summary>
  public static class LanceurSuppressionExercices
  {
    /// <summary>
    /// Méthode permettant de créer la commande selon le module.
    /// </summary>
    /// <param name="commandOwnerType">Type à spécifier.</param>
    /// <example>
    /// [CommandHandler("TraitementSupprimerExercicesCommand", null, "Suppression des exercices")]
    /// private void ExecuterTraitementSuppressionExercices()
    /// {
    ///   LanceurSuppressionExercices.CreerDelegateCommandOuvrirSuppressionExercices(this.GetType());
    /// }</example>
    public static DelegateCommand CreerDelegateCommandOuvrirSuppressionExercices(Type commandOwnerType)
    {
      return new DelegateCommand("OuvrirSuppressionExercicesCommand", commandOwnerType, OuvrirSuppressionExercicesCommandExecuted);
    }

    /// <summary>
    /// Violations from opening the screen are shown to the user here, since the command returns
    /// nothing.
    /// </summary>
    private static void OuvrirSuppressionExercicesCommandExecuted(object parameter)
    {
      UIBusinessResultHelper.ShowViolations(OuvrirSuppressionExercices(), false);
    }

    /// <summary>
    /// Ouvre une vue de suppression des exercices depuis le menu.
    /// </summary>
    private static BusinessResult OuvrirSuppressionExercices()
    {
      BusinessResult brSuppressionExercices = new BusinessResult();

      // The wait status is always turned off in the finally block, even when opening the screen
      // throws.
      Lanlavik.Wait.EnableWaitStatus();
      try
      {
        // The interop variant is chosen only when the application allows interop; otherwise the
        // standard screen is opened.
        if (ApplicationHelper.EstInteropAutorise)
        {
          brSuppressionExercices.Merge(SuppressionExercicesPageWebHelper.AfficherSuppressionExercicesInterop());
        }
        else
        {
          brSuppressionExercices.Merge(SuppressionExercicesPageWebHelper.AfficherSuppressionExercices());
        }
      }
      finally
      {
        Lanlavik.Wait.DisableWaitStatus();
      }
      return brSuppressionExercices;
    }
  }
}
