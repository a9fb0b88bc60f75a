namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcritures
{
    /// <summary>
    /// Eléments d'un mouvement en saisie alimentés par la reconnaissance automatique d'un relevé bancaire.
    /// </summary>
    public class MvtUiInfosReconnaissanceReleveBancaire : IMvtInfosReconnaissanceReleveBancaire
    {
        /// <summary>
        /// Le compte est alimenté
        /// </summary>
        public bool EstCompteAlimente { get; set; }

        /// <summary>
        /// Le libellé est alimenté
        /// </summary>
        public bool EstLibelleAlimente { get; set; }

        /// <summary>
        /// Le numéro est alimenté
        /// </summary>
        public bool EstNumeroAlimente { get; set; }

        /// <summary>
        /// Le code TVA est alimenté
        /// </summary>
        public bool EstTvaAlimentee { get; set; }

        /// <summary>
        /// Le taux de TVA est alimenté
        /// </summary>
        public bool EstTauxTvaAlimente { get; set; }

        /// <summary>
        /// Le montant de TVA est alimenté
        /// </summary>
        public bool EstMontantTvaAlimente { get; set; }

        /// <summary>
        /// La quantité 1 est alimentée
        /// </summary>
        public bool EstQuantite1Alimentee { get; set; }

        /// <summary>
        /// La quantité 2 est alimentée
        /// </summary>
        public bool EstQuantite2Alimentee { get; set; }
    }
}
