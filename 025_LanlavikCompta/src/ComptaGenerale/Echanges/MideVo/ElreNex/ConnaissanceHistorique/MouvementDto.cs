namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Mouvement d'une écriture de la connaissance historique envoyée à ElreNex.
    /// </summary>
    public class MouvementDto
    {
        /// <summary>
        /// Code de la TVA du mouvement.
        /// </summary>
        public string CodeTVA { get; set; }

        /// <summary>
        /// Compte du mouvement.
        /// </summary>
        public string Compte { get; set; }

        /// <summary>
        /// Libellé de l'opération.
        /// </summary>
        public string LibelleOperation { get; set; }

        /// <summary>
        /// Montant au crédit.
        /// </summary>
        public string MntCredit { get; set; }

        /// <summary>
        /// Montant au débit.
        /// </summary>
        public string MntDebit { get; set; }

        /// <summary>
        /// Taux de TVA.
        /// </summary>
        public string TauxTVA { get; set; }
    }
}
