using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Lanlavik.Compta.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    /// <summary>
    /// Cette classe donne les instances des classes gérant la strategie de "saisie pour modèle"
    /// </summary>
    public class SaisiePourModeleMvtStrategie : SaisieSurPieceMvtStrategie
    {
        /// <summary>
        /// Stratégie de 'Saisie pour modèle'
        /// </summary>
        public static StrategieDescription<SaisiePourModeleMvtStrategie> StrategieDescription
        {
            get { return _strategieDescription; }
        }
        /// <summary>
        /// A single shared description is created when the class is first used and is the value the
        /// StrategieDescription property always returns.
        /// </summary>
        private static StrategieDescription<SaisiePourModeleMvtStrategie> _strategieDescription = new StrategieDescription<SaisiePourModeleMvtStrategie>();

        #region Composants UIRules

        /// <summary>
        /// Retourne une instance de la classe <see cref="SaisieEcrituresMvtUIRulesBase"/>
        /// </summary>
        /// <returns>Instance de la classe <see cref="SaisieEcrituresMvtUIRulesBase"/></returns>
        protected override SaisieEcrituresMvtUIRulesBase DonnerInstanceSaisieEcrituresMvtUIRulesBase()
        {
            // Only the screen rules are swapped for the template case; everything else, including
            // the other UI components, comes from SaisieSurPieceMvtStrategie, so changes to the
            // base strategy also affect template entry.
            return new SaisiePourModeleMouvementUIRules();
        }
        #endregion

        #region Composants Rules
        /// <summary>
        /// Retourne une instance de la classe <see cref="SaisieEcrituresMvtRulesBase"/>
        /// </summary>
        /// <returns>Instance de la classe <see cref="SaisieEcrituresMvtRulesBase"/></returns>
        protected override SaisieEcrituresMvtRulesBase DonnerInstanceSaisieEcrituresMvtRulesBase()
        {
            // A new instance is returned on every call, so each caller gets its own rules object
            // and no state is shared between entries.
            return new SaisiePourModeleMouvementRules();
        }        
        #endregion
    }
}
