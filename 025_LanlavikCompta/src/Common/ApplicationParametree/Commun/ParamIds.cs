namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Rangs des paramètres portés par les descriptions des valeurs d'énumération
    /// </summary>
    public static class ParamIds
    {
        /// <summary>
        /// Rang du paramètre donnant l'icône de la valeur
        /// </summary>
        public const int EnumIcone = 0;
    }
}
