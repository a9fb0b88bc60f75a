/*
 * Supplies the tree node for the loan preference: the node opens the loan preference form through
 * its proxy's show command, and it is visible only when the user's right on the loans function is
 * exactly Update.
 */
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows;
using System;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    ///  Constructeur d'Arbre de la préférence Emprunt
    /// </summary>
    public class EmpruntConstructArbre : PrefDossierConstructeurArbreBase
    {
        /// <inheritDoc/>
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // The rubric id is ignored, so every node built here returns the same show command.
            return UIFormProxy<EmpruntPrefFormProxy>.ShowCommand;
        }

        /// <summary>
        /// A vrai si l’élément est visible.
        /// </summary>
        protected override bool EstVisibleInterne
        {
            get
            {
                return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Modules.Emprunts.EmpruntsEtiquette) == Rights.RightType.Update;
            }
        }
    }
}
