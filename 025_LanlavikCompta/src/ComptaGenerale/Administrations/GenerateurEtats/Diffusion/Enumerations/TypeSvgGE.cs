namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.Enumerations
{
    /// <summary>
    /// Type d'une sauvegarde de diffusion du générateur d'états (valeurs nommées par le code).
    /// </summary>
    public enum TypeSvgGE
    {
        /// <summary>
        /// Sauvegarde d'un état.
        /// </summary>
        Etat
    }
}
