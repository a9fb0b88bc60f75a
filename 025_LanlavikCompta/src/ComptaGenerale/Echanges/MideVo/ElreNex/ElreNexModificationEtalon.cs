using System;
using Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Modifications du paramétrage d'un dossier étalon envoyées à ElreNex.
    /// </summary>
    public class ElreNexModificationEtalon : ElreNexModificationBase<ElreNexCompteEtalon>
    {
        /// <summary>
        /// Identifiant de l'étalon.
        /// </summary>
        public Guid EtalonId { get; set; }

        /// <summary>
        /// Scénarios d'harmonisation joués sur l'étalon.
        /// </summary>
        public ScenarioDto[] ListeScenario { get; set; }
    }
}
