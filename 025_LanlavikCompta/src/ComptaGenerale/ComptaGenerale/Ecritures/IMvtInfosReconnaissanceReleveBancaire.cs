namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Eléments d'un mouvement alimentés par la reconnaissance automatique d'un relevé bancaire.
    /// </summary>
    public interface IMvtInfosReconnaissanceReleveBancaire
    {
        /// <summary> Le compte est alimenté. </summary>
        bool EstCompteAlimente { get; set; }

        /// <summary> Le libellé est alimenté. </summary>
        bool EstLibelleAlimente { get; set; }

        /// <summary> Le numéro est alimenté. </summary>
        bool EstNumeroAlimente { get; set; }

        /// <summary> Le code TVA est alimenté. </summary>
        bool EstTvaAlimentee { get; set; }

        /// <summary> Le taux de TVA est alimenté. </summary>
        bool EstTauxTvaAlimente { get; set; }

        /// <summary> Le montant de TVA est alimenté. </summary>
        bool EstMontantTvaAlimente { get; set; }

        /// <summary> La quantité 1 est alimentée. </summary>
        bool EstQuantite1Alimentee { get; set; }

        /// <summary> La quantité 2 est alimentée. </summary>
        bool EstQuantite2Alimentee { get; set; }
    }
}
