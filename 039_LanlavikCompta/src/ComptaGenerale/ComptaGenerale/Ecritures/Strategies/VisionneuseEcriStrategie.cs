/*
 * Viewer variant of the piece-by-piece entry strategy. It keeps all inherited behaviour and
 * overrides only the journal display mode, with its own static descriptor.
 */
using Lanlavik.Compta.Common.Strategies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.UIRules;
using Data = Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Strategies
{
    public class VisionneuseEcriStrategie : SaisieSurPieceEcriStrategie
    {
        private static StrategieDescription<VisionneuseEcriStrategie> _strategieVisioDescription = new StrategieDescription<VisionneuseEcriStrategie>();

        public static StrategieDescription<VisionneuseEcriStrategie> StrategieVisioDescription
        {
            get { return _strategieVisioDescription; }
        }

        public override Data.BusinessResult<ModeAffichageJournal> DonnerModeAffichageJournal()
        {
            // The result carries only the value, taken from the rules' viewer-specific display
            // mode rather than the inherited choice.
            return new Data.BusinessResult<ModeAffichageJournal> { Value = SaisieEcrituresUIRulesBase.DonnerModeAffichageJnlVisionneuse() };
        }
    }
}
