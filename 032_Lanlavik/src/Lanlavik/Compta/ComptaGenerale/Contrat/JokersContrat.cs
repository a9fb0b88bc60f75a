namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Contient les étiquettes de saisies des jokers dans reglementversement
    /// </summary>
    public static class JokersContrat
    {
        /// <summary>
        /// Intitulé en base du joker "Code compte contrat".
        /// </summary>
        public static readonly string JokerCptContrat = "%CptContrat%";

        /// <summary>
        /// Intitulé en base du joker "Libellé contrat".
        /// </summary>
        public static readonly string JokerLibContrat = "%LibContrat%";

        /// <summary>
        /// Intitulé en base du joker "Numéro contrat".
        /// </summary>
        public static readonly string JokerNrContrat = "%NrContrat%";

        /// <summary>
        /// Intitulé en base du joker "Numéro ordre contrat".
        /// </summary>
        public static readonly string JokerNrOrdreContrat = "%NrOrdreContrat%";

        /// <summary>
        /// Intitulé en base du joker "Montant total contrat".
        /// </summary>
        public static readonly string JokerMtContrat = "%MtContrat%";

        /// <summary>
        /// Intitulé en base du joker "Date realisation contrat" au format jjmmaa.
        /// </summary>
        public static readonly string JokerDtRealisationContrat = "%DtRealContrat%";
    }
}
