namespace Lanlavik.Security
{
    /// <summary>
    /// Nature du sel ajouté au mot de passe avant encodage.
    /// </summary>
    public enum SaltType
    {
        /// <summary>
        /// Sel constant (le même encodage pour le même mot de passe).
        /// </summary>
        Constant,
        /// <summary>
        /// Sel aléatoire, conservé avec l'empreinte.
        /// </summary>
        Random,
    }
}
