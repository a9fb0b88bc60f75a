namespace Lanlavik.CFGIP.General.Production
{
    /// <summary>
    /// Classe de manipulation de la database
    /// </summary>
    internal static class ProductionDataBaseHelper
    {
        /// <summary>
        /// Liste des champs de la table Currency.
        /// </summary>
        internal static class ChampsTableCurrency
        {
            /// <summary>
            /// Nom du champ Id.
            /// </summary>
            public const string Id = "Id";

            /// <summary>
            /// Nom du champ Libellé (clé de resource).
            /// </summary>
            public const string RessourceId = "ResourceId";

            /// <summary>
            /// Nom du champ Symbole/sigle (clé de resource).
            /// </summary>
            public const string SymbolRessourceId = "SymbolResourceId";

            /// <summary>
            /// Nom du champ Precision.
            /// </summary>
            public const string UsualPrecision = "UsualPrecision";
        }

        /// <summary>
        /// Liste des paramètres des procédures stockées de la table Currency.
        /// </summary>
        internal static class ParametresTableCurrency
        {
            /// <summary>
            /// Nom du paramètre Id.
            /// </summary>
            public const string Id = "@Id";

            /// <summary>
            /// Nom du paramètre Libellé (clé de resource).
            /// </summary>
            public const string RessourceId = "@ResourceId";

            /// <summary>
            /// Nom du paramètre Symbole/sigle (clé de resource).
            /// </summary>
            public const string SymbolRessourceId = "@SymbolResourceId";

            /// <summary>
            /// Nom du paramètre Precision.
            /// </summary>
            public const string UsualPrecision = "@UsualPrecision";
        }

        /// <summary>
        /// Liste des champs de la table Devise.
        /// </summary>
        internal static class ChampsTableDevise
        {
            /// <summary>
            /// Nom du champ CurrencyId.
            /// </summary>
            public const string CurrencyId = "CurrencyId";

            /// <summary>
            /// Nom du champ ArrondiPU.
            /// </summary>
            public const string ArrondiPU = "ArrondiPU";

            /// <summary>
            /// Nom du champ PrecisionPU.
            /// </summary>
            public const string PrecisionPU = "PrecisionPU";

            /// <summary>
            /// Nom du champ Symbole.
            /// </summary>
            public const string Symbole = "Symbole";

            /// <summary>
            /// Nom du champ EntrepriseTiersId.
            /// </summary>
            public const string EntrepriseTiersId = "EntrepriseTiersId";

            /// <summary>
            /// Nom du champ DomaineId.
            /// </summary>
            public const string DomaineId = "DomaineId";
        }

        /// <summary>
        /// Liste des paramètres des procédures stockées de la table Devise.
        /// </summary>
        internal static class ParametresTableDevise
        {
            /// <summary>
            /// Nom du paramètre CurrencyId.
            /// </summary>
            public const string CurrencyId = "@CurrencyId";

            /// <summary>
            /// Nom du paramètre ArrondiPU.
            /// </summary>
            public const string ArrondiPU = "@ArrondiPU";

            /// <summary>
            /// Nom du paramètre PrecisionPU.
            /// </summary>
            public const string PrecisionPU = "@PrecisionPU";

            /// <summary>
            /// Nom du paramètre Symbole.
            /// </summary>
            public const string Symbole = "@Symbole";

            /// <summary>
            /// Nom du paramètre EntrepriseTiersId.
            /// </summary>
            public const string EntrepriseTiersId = "@EntrepriseTiersId";

            /// <summary>
            /// Nom du paramètre DomaineId.
            /// </summary>
            public const string DomaineId = "@DomaineId";
        }

        /// <summary>
        /// Liste des champs de la table ressource chaine.
        /// </summary>
        internal static class ChampsTableResourceString
        {
            /// <summary>
            /// Nom du champ ResourceId .
            /// </summary>
            public const string ResourceId = "ResourceId";

            /// <summary>
            /// Nom du champ Langue .
            /// </summary>
            public const string LanguageId = "LanguageId";

            /// <summary>
            /// Nom du champ Pays .
            /// </summary>
            public const string CountryId = "CountryId";

            /// <summary>
            /// Nom du champ Text .
            /// </summary>
            public const string Text = "Text";

            /// <summary>
            /// Nom du champ Target .
            /// </summary>
            public const string Target = "Target";
        }

        /// <summary>
        /// Liste des paramètres des procédures stockées de la table ressource chaine.
        /// </summary>
        internal static class ParametresTableResourceString
        {
            /// <summary>
            /// Nom du paramètre ResourceId.
            /// </summary>
            public const string ResourceString = "@ResourceId";

            /// <summary>
            /// Nom du paramètre Langue.
            /// </summary>
            public const string LanguageId = "@LanguageId";

            /// <summary>
            /// Nom du paramètre Pays.
            /// </summary>
            public const string CountryId = "@CountryId";

            /// <summary>
            /// Nom du paramètre Text.
            /// </summary>
            public const string Text = "@Text";

            /// <summary>
            /// Nom du paramètre Target.
            /// </summary>
            public const string Target = "@Target";
        }

        /// <summary>
        /// Liste des champs de la table taux de conversion.
        /// </summary>
        internal static class ChampsTableTauxConversion
        {
            /// <summary>
            /// Nom du champ CurrencyIdDepart .
            /// </summary>
            public const string CurrencyIdDepart = "CurrencyIdDepart";

            /// <summary>
            /// Nom du champ CurrencyIdArrivee .
            /// </summary>
            public const string CurrencyIdArrivee = "CurrencyIdArrivee";

            /// <summary>
            /// Nom du champ TauxBancaire .
            /// </summary>
            public const string TauxBancaire = "TauxBancaire";

            /// <summary>
            /// Nom du champ TauxFiscal .
            /// </summary>
            public const string TauxFiscal = "TauxFiscal";

            /// <summary>
            /// Nom du champ DomaineId .
            /// </summary>
            public const string DomaineId = "DomaineId";

            /// <summary>
            /// Nom du champ Date .
            /// </summary>
            public const string Date = "Date";
        }

        /// <summary>
        /// Liste des paramètres des procédures stockées de la table taux de conversion.
        /// </summary>
        internal static class ParametresTableTauxConversion
        {
            /// <summary>
            /// Nom du paramètre CurrencyIdDepart .
            /// </summary>
            public const string CurrencyIdDepart = "@CurrencyIdDepart";

            /// <summary>
            /// Nom du paramètre CurrencyIdArrivee .
            /// </summary>
            public const string CurrencyIdArrivee = "@CurrencyIdArrivee";

            /// <summary>
            /// Nom du paramètre TauxBancaire .
            /// </summary>
            public const string TauxBancaire = "@TauxBancaire";

            /// <summary>
            /// Nom du paramètre TauxFiscal .
            /// </summary>
            public const string TauxFiscal = "@TauxFiscal";

            /// <summary>
            /// Nom du paramètre DomaineId .
            /// </summary>
            public const string DomaineId = "@DomaineId";

            /// <summary>
            /// Nom du paramètre Date .
            /// </summary>
            public const string Date = "@Date";
        }
    }
}
