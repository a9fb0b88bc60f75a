namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    public static partial class PamlDescription
    {
        /// <summary>
        /// Classe utilitaire du composant de type champ calculé
        /// </summary>
        public static class ComputedField
        {
            /// <summary>
            /// nom du composant
            /// </summary>
            public static readonly string InputSetting = "ComputedFieldInputSetting";

            /// <summary>
            /// propriété type de donnée
            /// </summary>
            public static readonly string DataType = "DataType";

            /// <summary>
            /// booléen 
            /// </summary>
            public static readonly string Overridable = "IsOverridable";

            /// <summary>
            /// remplacement de la valeur par le client
            /// </summary>
            public static readonly string OverrideValue = "OverrideValue";

            /// <summary>
            /// orientation du champs
            /// </summary>
            public static readonly string Orientation = "ComputedOrientation";

            /// <summary>
            /// Mot clé à remplacer par le mot saisi
            /// </summary>
            public static readonly string TexteColonneATransformer = "calculé";

            /// <summary>
            /// mot clé de remplacement
            /// </summary>
            public static readonly string TexteColonneRemplacement = "saisi";

            /// <summary>
            /// mot clé de type d'entrée
            /// </summary>
            public static readonly string TypeDonnee = "DataType";
        }
    }
}
