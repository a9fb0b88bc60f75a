namespace Lanlavik.Data.SqlClient
{
    /// <summary>
    /// Opérateur de comparaison SQL.
    /// </summary>
    public enum DataAccessComparisonOperator
    {
        /// <summary>
        /// Egale.
        /// </summary>
        [EnumValueDescription("", "=")]
        Equals,

        /// <summary>
        /// Supérieur.
        /// </summary>
        [EnumValueDescription("", ">")]
        Greater,

        /// <summary>
        /// Supérieur ou égal.
        /// </summary>
        [EnumValueDescription("", ">=")]
        GreaterOrEqual,

        /// <summary>
        /// Inférieur.
        /// </summary>
        [EnumValueDescription("", "<")]
        Lower,

        /// <summary>
        /// Inférieur ou égal.
        /// </summary>
        [EnumValueDescription("", "<=")]
        LowerOrEqual,

        /// <summary>
        /// Différent.
        /// </summary>
        [EnumValueDescription("", "<>")]
        Different,

        /// <summary>
        /// Contient (pour les chaines de caractères).
        /// </summary>
        [EnumValueDescription("", "LIKE")]
        Like,

        /// <summary>
        /// La colonne vaut NULL.
        /// </summary>
        [EnumValueDescription("", "IS NULL")]
        IsNull,

        /// <summary>
        /// La colonne ne vaut pas NULL.
        /// </summary>
        [EnumValueDescription("", "IS NOT NULL")]
        IsNotNull
    }

    /// <summary>
    /// Opérateur de jointure (utilisable au sein de la méthode SetJoins pour la configuration d'un search-filter de type <see cref="DataAccessFilter"/>).
    /// </summary>
    public enum DataAccessJoinType
    {
        /// <summary>
        /// INNER JOIN.
        /// </summary>
        [EnumValueDescription("", " INNER JOIN ")]
        InnerJoin,

        /// <summary>
        /// LEFT OUTER JOIN.
        /// </summary>
        [EnumValueDescription("", " LEFT OUTER JOIN ")]
        LeftOuterJoin,

        /// <summary>
        /// RIGHT OUTER JOIN.
        /// </summary>
        [EnumValueDescription("", " RIGHT OUTER JOIN ")]
        RightOuterJoin
    }

    /// <summary>
    /// Opérateur logique SQL.
    /// </summary>
    public enum DataAccessLogicalOperator
    {
        /// <summary>
        /// ET.
        /// </summary>
        [EnumValueDescription("", "AND")]
        AND,

        /// <summary>
        /// OU.
        /// </summary>
        [EnumValueDescription("", "OR")]
        OR
    }

    /// <summary>
    /// Ordonnancement (utilisable au sein de la méthode SetOrderBy pour la configuration d'un search-filter de type <see cref="DataAccessFilter"/>).
    /// </summary>
    public enum DataAccessOrderBy
    {
        /// <summary>
        /// "ASC".
        /// </summary>
        [EnumValueDescription("", "ASC")]
        ASC,

        /// <summary>
        /// "DESC".
        /// </summary>
        [EnumValueDescription("", "DESC")]
        DESC
    }
}
