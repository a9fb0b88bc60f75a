using System;
using System.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Rights;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Classe de construction des rubriques pref dossiers de l'arbre de préférence des saisies d'écritures.
    /// </summary>
    public class SaisieEcriPrefConstructArbreDossier : PrefDossierConstructeurArbreBase
    {
        #region Methodes publiques et protegees de la classe

        /// <summary>Permet de retourner la commande affectée à la nouvelle rubrique de l'arbre</summary>
        /// <param name="rubriqueId">Identifiant de la rubrique dont on veut récupérer la commande</param>
        /// <returns>Une nouvelle instance de la commande associée à la nouvelle rubrique</returns>
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // One form serves every dossier preference rubrique; the rubrique id is ignored.
            return UIFormProxy<SaisieEcrituresPrefDossierFormProxy>.ShowCommand;
        }

        #endregion

        #region Accesseurs

        /// <summary>Récupère si le constructeur de l'arbre de rubrique est visible</summary>
        protected override bool EstVisibleInterne
        {
            // The dossier branch needs ReadWrite on dossier-linked entry settings; read-only hides
            // it.
            get { return FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Parametres.ParametresSaisieLiesDossier) == RightType.Update; }
        }

        #endregion
    }
}
