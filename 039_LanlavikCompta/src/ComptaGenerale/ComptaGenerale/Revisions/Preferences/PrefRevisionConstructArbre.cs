using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Preferences
{
    /// <summary>
    /// Classe de construction de l'arbre de la préférence Révision
    /// </summary>
    public class PrefRevisionConstructArbre : PrefDossierConstructeurArbreBase
    {
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every rubrique opens the same form; rubriqueId is not used.
            return PrefRevisionFormProxy.ShowCommand;
        }

        /// <summary>
        /// Propriété de la visibilité présent sur la préférence
        /// </summary>
        protected override bool EstVisibleInterne => ManagerDroitsCompta.Droit(IdentifiantsFonctionnalites.Revision.RevisionAccesIsarevise);
    }
}
