namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    /// <summary>
    /// Classe qui regroupe les noms des colonnes du résultat du chargement des règlements (échéances) des tiers
    /// </summary>
    public static class CstNomColonneResultatChargementReglement
    {
        /// <summary>
        /// Nom de la colonne Id
        /// </summary>
        public static readonly string Id = "Id";

        /// <summary>
        /// Nom de la colonne StatutReglementId
        /// </summary>
        public static readonly string StatutReglementId = "StatutReglementId";

        /// <summary>
        /// Nom de la colonne EstBloque
        /// </summary>
        public static readonly string EstBloque = "EstBloque";

        /// <summary>
        /// Nom de la colonne CptReglementId
        /// </summary>
        public static readonly string CptReglementId = "CptReglementId";

        /// <summary>
        /// Nom de la colonne ModeReglementId
        /// </summary>
        public static readonly string ModeReglementId = "ModeReglementId";

        /// <summary>
        /// Nom de la colonne MtReglement
        /// </summary>
        public static readonly string MtReglement = "MtReglement";

        /// <summary>
        /// Nom de la colonne NoReglement
        /// </summary>
        public static readonly string NoReglement = "NoReglement";

        /// <summary>
        /// Nom de la colonne DateEcheance
        /// </summary>
        public static readonly string DateEcheance = "DateEcheance";

        /// <summary>
        /// Nom de la colonne NoMouvement
        /// </summary>
        public static readonly string NoMouvement = "NoMouvement";

        /// <summary>
        /// Nom de la colonne ExerciceId
        /// </summary>
        public static readonly string ExerciceId = "ExerciceId";

        /// <summary>
        /// Nom de la colonne EcritureId
        /// </summary>
        public static readonly string EcritureId = "EcritureId";

        /// <summary>
        /// Nom de la colonne CptExoId
        /// </summary>
        public static readonly string CptExoId = "CptExoId";

        /// <summary>
        /// Nom de la colonne DtMouvement
        /// </summary>
        public static readonly string DtMouvement = "DtMouvement";

        /// <summary>
        /// Nom de la colonne LibMouvement
        /// </summary>
        public static readonly string LibMouvement = "LibMouvement";

        /// <summary>
        /// Nom de la colonne IdMouvement
        /// </summary>
        public static readonly string IdMouvement = "IdMouvement";

        /// <summary>
        /// Nom de la colonne DateOrigine
        /// </summary>
        public static readonly string DateOrigine = "DateOrigine";

        /// <summary>
        /// Nom de la colonne MontantCredit
        /// </summary>
        public static readonly string MontantCredit = "MontantCredit";

        /// <summary>
        /// Nom de la colonne MontantDebit
        /// </summary>
        public static readonly string MontantDebit = "MontantDebit";

        /// <summary>
        /// Nom de la colonne NumeroOrdre
        /// </summary>
        public static readonly string NumeroOrdre = "NumeroOrdre";

        /// <summary>
        /// Nom de la colonne JnlExoId
        /// </summary>
        public static readonly string JnlExoId = "JnlExoId";

        /// <summary>
        /// Nom de la colonne NoFacture
        /// </summary>
        public static readonly string NoFacture = "NoFacture";

        /// <summary>
        /// Nom de la colonne EstEcritureValidee
        /// </summary>
        public static readonly string EstEcritureValidee = "EstEcritureValidee";
    }
}
