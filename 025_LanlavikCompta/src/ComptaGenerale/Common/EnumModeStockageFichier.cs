/*
 * Ways of storing a file, numbered 0 to 10 in declaration order, so inserting a member renumbers
 * every member after it.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Mode de stockage d'un fichier.
    /// </summary>
    public enum EnumModeStockageFichier
    {
        CollaboratifComptaEnLigne,
        BinaireFichier,
        EnvoyeSurPlateformeFiles,
        PlateForme,
        Specifique,
        Url,
        AzureAvecBase,
        Fichier,
        FichierBase64,
        FileStream,
        Ligne
    }
}
