namespace Lanlavik.Windows.Data.Internal
{
    /// <summary>
    /// Présentation des champs obligatoires.
    /// </summary>
    internal static class RequiredFieldHelper
    {
        /// <summary>
        /// Marque obligatoire ajoutée au libellé d'un champ.
        /// </summary>
        internal const string Asterisk = " *";

        /// <summary>
        /// Retourne le libellé suivi de la marque obligatoire.
        /// </summary>
        internal static string ConcatAsterisk(string header)
        {
            return string.Concat(header, Asterisk);
        }
    }
}
