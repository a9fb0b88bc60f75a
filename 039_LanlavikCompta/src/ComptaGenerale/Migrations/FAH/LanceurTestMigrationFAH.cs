using System;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.External.Common;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.FAH;

/// <summary>
/// Classe permettant de lancer la procédure d'aide à la migration FAH depuis l'interface
/// </summary>
public class LanceurTestMigrationFAH
{
	/// <summary>
	/// Renvoi une commande avec les bonnes informations
	/// </summary>
	/// <param name="commandOwnerType">Type du propriétaire de la commande</param>
	/// <returns>Une commande de migration FAH</returns>
	public static DelegateCommand CreerDelegateCommandEligibiliteMigrationFAH(Type commandOwnerType)
	{
		// The command name string is how callers bind to this command; changing it breaks those
		// bindings.
		return new DelegateCommand("EligibiliteMigrationFAHCommand", commandOwnerType, EligibiliteMigrationFAHCommandExecuted);
	}
	
	/// <summary>
	/// Permet d'exécuter le méthode qui va véfifier l'éligibilité du dossier pour migration
	/// </summary>
	/// <param name="parameter">Paramètre de la commande</param>
    private static void EligibiliteMigrationFAHCommandExecuted(object parameter)
    {
	    UIBusinessResultHelper.ShowViolations(EligibiliteMigrationFAH(), false);
    }
    
    
    /// <summary>
    /// Méthode permetant de vérifier l'éligibilité du dossier à la migration
    /// </summary>
    /// <returns>Un résultat business</returns>
    private static BusinessResult EligibiliteMigrationFAH()
    {
      BusinessResult result = new BusinessResult();

      // Reads the default context, not one tied to a module, so the check uses whichever file is
      // open in that context.
      string codeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier;

      // With no open file an empty, successful result is returned after the message, so
      // ShowViolations has nothing to display.
      if (string.IsNullOrEmpty(codeDossier))
      {
        System.Windows.MessageBox.Show("Veuillez ouvrir un dossier");
        return result;
      }
      SimpleBusinessResultV2<bool> SuccessCheckCategory = MigrationFAHHelperV1.EstDossierMigrable(codeDossier);
      // Merges the check's outcome so a failure surfaces as violations; the yes/no message is only
      // shown when everything succeeded.
      result.Merge(SuccessCheckCategory, COSimpleBusinessResultV2.Erreur);
      if (result.IsSuccess)
      {
        // The check's Value is read only when the merge kept the result successful.
        System.Windows.MessageBox.Show("Dossier " + codeDossier + (SuccessCheckCategory.Value ? " migrable" : " non migrable"));
      }

      return result;
    }
}
