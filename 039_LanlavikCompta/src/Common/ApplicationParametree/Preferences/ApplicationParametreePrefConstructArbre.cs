/*
 * Builds the preferences-tree entry for this module: for any rubrique id, ObtenirCommande returns
 * the same command, which shows the ApplicationParametreePrefFormProxy form.
 */
using System;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows;

namespace Lanlavik.Compta.Common.ApplicationParametree.Preferences
{
    public class ApplicationParametreePrefConstructArbre : PrefDossierConstructeurArbreBase
    {
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            return UIFormProxy<ApplicationParametreePrefFormProxy>.ShowCommand;
        }
    }
}
