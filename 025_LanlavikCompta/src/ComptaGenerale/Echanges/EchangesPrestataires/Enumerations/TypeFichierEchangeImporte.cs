namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations
{
    /// <summary>
    /// Type de fichier d'échange importé.
    /// </summary>
    public enum TypeFichierEchangeImporte
    {
        WWZ,
        FormatCOFTW,
        FormatWwXxxx,
        FormatV13,
        AucunType,
        Complet,
        IFS,
        WorkflowFichiers
    }
}
