/*
 * Adds the fixed-asset preferences node to the dossier preferences tree. The node is always
 * visible, and whatever rubric id is passed, its command shows the ImmobilisationsPrefFormProxy
 * form.
 */
using System;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Immobilisations.SaisieImmobilisationWeb;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows;
using Lanlavik.Windows.Prototype;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Preferences
{
    public class ImmobilisationsPrefConstructArbre : PrefDossierConstructeurArbreBase
    {
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            return UIFormProxy<ImmobilisationsPrefFormProxy>.ShowCommand;
        }
        
        protected override bool EstVisibleInterne
        {
            get { return true; }
        }
    }
}
