namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Constantes de caractères utilisées par les traitements de la comptabilité.
    /// </summary>
    public static class COConstantesLocales
    {
        /// <summary>
        /// Barre oblique, séparateur de l'avancement "n/total" d'un traitement.
        /// </summary>
        public const string Character_Slash = "/";
    }
}
