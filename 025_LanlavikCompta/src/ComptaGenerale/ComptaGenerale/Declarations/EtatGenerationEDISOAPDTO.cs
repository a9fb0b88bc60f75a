namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// État d'une demande de génération EDI, tel que renvoyé par le service de dépôt.
    /// </summary>
    public enum EtatGenerationEDISOAPDTO
    {
        AGenerer,
        EnCours,
        EnErreur,
        Genere,
        Transmis,
        Telecharge
    }
}
