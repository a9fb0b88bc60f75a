using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules
{
    /// <summary>
    /// UIRules de la saisie sur pièce des mouvements de type Comptabilité
    /// </summary>
    public class SaisieSurPieceMouvementUIRules : SaisieEcrituresMvtUIRulesBase
    {
        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de <see cref="SaisieSurPieceMouvementUIRules"/>
        /// </summary>
        public SaisieSurPieceMouvementUIRules()
        {
        }

        #endregion Constructeur
    }
}
