namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Interop
{
    /// <summary>
    /// Type d'un fichier échangé avec le composant Import param (valeur de <see cref="FluxFichierInterop.TypeFichier"/>).
    /// </summary>
    public enum TypeFichierInterop
    {
        /// <summary>
        /// Fichier d'aide d'une interface.
        /// </summary>
        Aide = 0,

        /// <summary>
        /// Fichier de pré-traitement d'une interface.
        /// </summary>
        PreTraitement = 1
    }
}
