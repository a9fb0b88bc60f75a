namespace Lanlavik.Progiciel.Data.Documents.ViewerAddress
{
    /// <summary>
    /// Fournisseur de l'adresse de la visionneuse des documents pour le poste client, enregistré
    /// au démarrage du client.
    /// </summary>
    internal class ClientDocumentViewerAddressProvider
    {
    }
}
