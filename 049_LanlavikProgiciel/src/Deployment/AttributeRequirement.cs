namespace Lanlavik.Progiciel.Deployment
{
    /// <summary>
    /// Exigence portée sur un attribut XML lu dans une description de couche.
    /// </summary>
    public enum AttributeRequirement
    {
        /// <summary>
        /// L'attribut peut manquer ou être vide.
        /// </summary>
        AttributeCanBeIgnored,

        /// <summary>
        /// L'attribut doit être présent, sa valeur peut être vide.
        /// </summary>
        ValueCanBeEmpty,

        /// <summary>
        /// L'attribut doit être présent et renseigné.
        /// </summary>
        ValueRequired
    }
}
