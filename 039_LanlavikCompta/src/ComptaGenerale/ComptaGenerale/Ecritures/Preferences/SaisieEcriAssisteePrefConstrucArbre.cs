using System;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    /// <summary>
    /// Classe de construction des rubriques pref dossiers de l'arbre de préférence de la saisie assistée.
    /// </summary>
    public class SaisieEcriAssisteePrefConstrucArbre : PrefDossierConstructeurArbreBase
    {
        #region Methodes publiques et protegees de la classe

        /// <summary>Permet de retourner la commande affectée à la nouvelle rubrique de l'arbre</summary>
        /// <param name="rubriqueId">Identifiant de la rubrique dont on veut récupérer la commande</param>
        /// <returns>Une nouvelle instance de la commande associée à la nouvelle rubrique</returns>
        public override ICommand ObtenirCommande(Guid rubriqueId)
        {
            // Aucune constante ne distingue les rubriques de la saisie assistée : toutes ouvrent le paramétrage des journaux.
            return UIFormProxy<SaisieParamJournauxSaisieAssisteeFormProxy>.ShowCommand;
        }

        #endregion
    }
}
