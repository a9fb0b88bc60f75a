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
        TypeQuantite5
    }
}
