namespace Lanlavik.Transformer.Paml
{
    /// <summary>
    /// Noms des éléments et des attributs du langage Paml.
    /// </summary>
    public static class PamlLanguage
    {
        /// <summary>
        /// Attribut de liaison d'une saisie : « Binding ».
        /// </summary>
        public const string Binding = "Binding";

        /// <summary>
        /// Paramètre de saisie décimale : « DecimalInputSetting ».
        /// </summary>
        public const string DecimalInputSetting = "DecimalInputSetting";

        /// <summary>
        /// Attribut du mode d'affichage : « DisplayMode ».
        /// </summary>
        public const string DisplayMode = "DisplayMode";

        /// <summary>
        /// Paramètre de saisie réelle : « DoubleInputSetting ».
        /// </summary>
        public const string DoubleInputSetting = "DoubleInputSetting";

        /// <summary>
        /// Attribut du retour à la ligne de l'en-tête : « HeaderTextWrapping ».
        /// </summary>
        public const string HeaderTextWrapping = "HeaderTextWrapping";

        /// <summary>
        /// Attribut d'information : « Information ».
        /// </summary>
        public const string Information = "Information";

        /// <summary>
        /// Élément de saisie : « Input ».
        /// </summary>
        public const string Input = "Input";

        /// <summary>
        /// Élément de colonne de saisie : « InputColumn ».
        /// </summary>
        public const string InputColumn = "InputColumn";

        /// <summary>
        /// Attribut du mode de saisie : « InputMode ».
        /// </summary>
        public const string InputMode = "InputMode";

        /// <summary>
        /// Élément des paramètres de saisie : « InputSettings ».
        /// </summary>
        public const string InputSettings = "InputSettings";

        /// <summary>
        /// Attribut de valeur facultative : « IsNullable ».
        /// </summary>
        public const string IsNullable = "IsNullable";

        /// <summary>
        /// Attribut du type de liste : « Kind ».
        /// </summary>
        public const string Kind = "Kind";

        /// <summary>
        /// Attribut de l'identifiant de liste : « ListId ».
        /// </summary>
        public const string ListId = "ListId";

        /// <summary>
        /// Paramètre de saisie de texte enrichi : « RichTextInputSetting ».
        /// </summary>
        public const string RichTextInputSetting = "RichTextInputSetting";

        /// <summary>
        /// Attribut d'alignement du texte : « TextAlignment ».
        /// </summary>
        public const string TextAlignment = "TextAlignment";

        /// <summary>
        /// Paramètre de saisie de texte : « TextInputSetting ».
        /// </summary>
        public const string TextInputSetting = "TextInputSetting";
    }
}
