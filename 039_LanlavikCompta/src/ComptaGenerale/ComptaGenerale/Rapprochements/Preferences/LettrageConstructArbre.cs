/*
 * Adds the lettering preferences entry to the dossier preference tree. Every rubric opens the
 * LettragePrefFormProxy show command, and the entry is visible only when the user holds Update
 * rights on automatic lettering.
 */
using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Preferences
{
    public class LettrageConstructArbre : PrefDossierConstructeurArbreBase
    {
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            return UIFormProxy<LettragePrefFormProxy>.ShowCommand;
        }

        protected override bool EstVisibleInterne
        {
            get
            {
                // Any other right type hides the entry, read access included.
                return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Lettrage.LettrageAutomatique) == RightType.Update;
            }
        }

    }
}
