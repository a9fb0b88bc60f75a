namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Critères Comptabilité Générale sur la description PAML des éléments constitutifs du formulaire.
    /// </summary>
    public static partial class PamlDescription
    {
        /// <summary>
        /// Critères Comptabilité Générale sur la description PAML des propriétés communes à tout élément graphique.
        /// </summary>
        public static class General
        {
            /// <summary>
            /// Liaison PAML
            /// </summary>
            public static readonly string Binding = "Binding";

            /// <summary>
            /// Définitions de colonnes PAML
            /// </summary>
            public static readonly string ColumnDefinitions = "ColumnDefinitions";

            /// <summary>
            /// Faux.
            /// </summary>
            public static readonly string False = "False";

            /// <summary>
            /// Métier function qui permet de charger les droits
            /// </summary>
            public static readonly string GestionVisibilite = "i:FunctionManager.OverrideRightType";

            /// <summary>
            /// Retour à la ligne automatique dans les entêtes de colonne de tableaux
            /// </summary>
            public static readonly string HeaderTextWrapping = "HeaderTextWrapping";

            /// <summary>
            /// Etiquette
            /// </summary>
            public static readonly string Label = "Label";

            /// <summary>
            /// Vrai.
            /// </summary>
            public static readonly string True = "True";

            /// <summary>
            /// Composants classé verticallement
            /// </summary>
            public static readonly string Vertical = "Vertical";

            /// <summary>
            /// Composants classé horizontalement
            /// </summary>
            public static readonly string Horizontal = "Horizontal";

            /// <summary>
            /// Paramétrage monétaire
            /// </summary>
            public static readonly string CurrencyInputSetting = "CurrencyInputSetting";

            /// <summary>
            /// Format 
            /// </summary>
            public static readonly string Format = "Format";

            /// <summary>
            /// Tag object dédié à l'accessibilité
            /// </summary>
            public static readonly string Accessibility = "Accessibility";

            /// <summary>
            /// Tag dédié à l'accessibilité des cellules
            /// </summary>
            public static readonly string CellAccessibility = "CellAccessibility";

            /// <summary>
            /// Tag grid
            /// </summary>
            public static readonly string Grid = "Grid";

            /// <summary>
            /// Tag Setting
            /// </summary>
            public static readonly string Setting = "Setting";

            /// <summary>
            /// Tag Id
            /// </summary>
            public static readonly string Id = "Id";

            /// <summary>
            /// Path binding
            /// </summary>
            public static readonly string Path = "Path";

            /// <summary>
            /// Valeur
            /// </summary>
            public static readonly string Value = "Value";

            /// <summary>
            /// Valeurs
            /// </summary>
            public static readonly string Values = "Values";

            /// <summary>
            /// Paramétrage saisie
            /// </summary>
            public static readonly string InputSettings = "InputSettings";

            /// <summary>
            /// Saisie
            /// </summary>
            public static readonly string Input = "Input";

            /// <summary>
            /// Liste des colonnes saisissable dans un composant de type tableau
            /// </summary>
            public static readonly string InputColumn = "InputColumn";

            /// <summary>
            /// Class formulaire
            /// </summary>
            public static readonly string Form = "Form";

            /// <summary>
            /// Liste des items dans une liste
            /// </summary>
            public static readonly string Items = "Items";

            /// <summary>
            /// Nom de l'indéxeur de liste
            /// </summary>
            public static readonly string IndexedName = "IndexedName";
        }
    }
}
