namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations
{
    /// <summary>
    /// Type d'une donnée extra-comptable d'un compte (saisie avec les mouvements).
    /// </summary>
    public enum TypeAutreDonneeCpt
    {
        /// <summary>
        /// Numéro.
        /// </summary>
        Numero,

        /// <summary>
        /// Première date.
        /// </summary>
        Date1,

        /// <summary>
        /// Seconde date.
        /// </summary>
        Date2,

        /// <summary>
        /// Première quantité.
        /// </summary>
        Quantite1,

        /// <summary>
        /// Seconde quantité.
        /// </summary>
        Quantite2,

        /// <summary>
        /// Mémo.
        /// </summary>
        Memo,
        DateRelatif1,
        DateRelatif2,
        QuantiteAutreUnite1,
        QuantiteAutreUnite2,
        QuantiteRelatif1,
        QuantiteRelatif2,
        TypeQuantite3,
        TypeQuantite4,
        TypeQuantite5,


        /// <summary>
        /// Troisième quantité du compte (première quantité saisie sur le compte).
        /// </summary>
        AccQuantite3,

        /// <summary>
        /// Quatrième quantité du compte (seconde quantité saisie sur le compte).
        /// </summary>
        AccQuantite4,

        /// <summary>
        /// Numérotation des clients et fournisseurs (numéro saisi sur le compte de tiers).
        /// </summary>
        NumerotationCliFou
    }
}
