namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Correspondance de comptes d'un scénario d'harmonisation envoyée à ElreNex.
    /// </summary>
    public class CompteDto : CorrespondanceDto
    {
        /// <summary>
        /// Indique si les comptes auxiliaires sont traités.
        /// </summary>
        public bool TraiterCompteAuxiliaire { get; set; }
    }
}
