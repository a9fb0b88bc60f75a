namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Correspondance de codes (journal, code TVA) d'un scénario d'harmonisation envoyée à ElreNex.
    /// </summary>
    public class CorrespondanceDto
    {
        /// <summary>
        /// Ordre de la correspondance dans le scénario.
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// Ancien code.
        /// </summary>
        public string AncienCode { get; set; }

        /// <summary>
        /// Nouveau code.
        /// </summary>
        public string NouveauCode { get; set; }

        /// <summary>
        /// Indique si l'ancien code est supprimé.
        /// </summary>
        public bool EstSupprimerAncienCode { get; set; }
    }
}
