using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Scénario d'harmonisation joué sur un dossier ou un étalon, envoyé à ElreNex.
    /// </summary>
    public class ScenarioDto
    {
        /// <summary>
        /// Correspondances de comptes.
        /// </summary>
        public List<CompteDto> Comptes { get; set; }

        /// <summary>
        /// Correspondances de journaux.
        /// </summary>
        public List<CorrespondanceDto> Journaux { get; set; }

        /// <summary>
        /// Correspondances de codes TVA.
        /// </summary>
        public List<CorrespondanceDto> CodesTVA { get; set; }
    }
}
