namespace Lanlavik.Progiciel.Data.Documents.PlatformAddress
{
    /// <summary>
    /// Fournisseur de l'adresse de la plate-forme documentaire pour le poste client, enregistré
    /// au démarrage du client.
    /// </summary>
    internal class ClientDocumentPlatformAddressProvider
    {
    }
}
