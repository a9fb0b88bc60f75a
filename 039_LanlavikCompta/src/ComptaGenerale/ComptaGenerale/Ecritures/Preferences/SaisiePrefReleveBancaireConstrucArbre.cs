using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Implémentation de <see cref="IPreferenceConstructeurArbre"/> déterminant les rubriques de l'arbre de navigation relatives aux préférences d'utilisateur pour les relevés bancaires.
    /// </summary>
    public class SaisiePrefReleveBancaireConstrucArbre : PrefUtilisateurConstructeurArbreBase
    {
        #region Methodes publiques et protegees de la classe

        /// <summary>Permet de retourner la commande affectée à la nouvelle rubrique de l'arbre</summary>
        /// <param name="rubriqueId">Identifiant de la rubrique dont on veut récupérer la commande</param>
        /// <returns>Une nouvelle instance de la commande associée à la nouvelle rubrique</returns>
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Every rubrique of this branch opens the same bank statement preference form; the
            // rubrique id is not used to choose a form.
            return UIFormProxy<SaisiePrefReleveBancaireUtilisateurFormProxy>.ShowCommand;
        }

        #endregion

        #region Accesseurs

        /// <summary>Récupère si le constructeur de l'arbre de rubrique est visible</summary>
        protected override bool EstVisibleInterne
        {
            // The branch is shown only with ReadWrite on bank statements; read-only or no right
            // hides it entirely.
            get { return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Ecritures.RelevesBancaires) == RightType.Update; }
        }

        #endregion
    }
}
