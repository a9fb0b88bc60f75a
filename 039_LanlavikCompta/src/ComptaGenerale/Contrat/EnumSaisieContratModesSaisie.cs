namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
    /// <summary>
    /// Modes d'utilisation du module
    /// </summary>
    public enum EnumSaisieContratModesSaisie
    {
        /// <summary>
        /// NonDefini is the default value (0) until a mode has been chosen.
        /// </summary>
        NonDefini,
        CreationMono,
        CreationMulti,
        Modification
    }
}
