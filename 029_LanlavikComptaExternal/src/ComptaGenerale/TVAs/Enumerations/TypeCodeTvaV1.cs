namespace Lanlavik.Compta.External.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Type d'un code TVA : montant de base TTC, HT ou autre
    /// </summary>
    public enum TypeCodeTvaV1
    {
        /// <summary>
        /// Toutes taxes comprises
        /// </summary>
        TTC,

        /// <summary>
        /// Hors taxes
        /// </summary>
        HT,

        /// <summary>
        /// Autre type
        /// </summary>
        Autre
    }
}
