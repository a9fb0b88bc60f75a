using System;

namespace Lanlavik.Progiciel.Data.Documents.ViewerAddress
{
    /// <summary>
    /// Fabrique du fournisseur de l'adresse de la visionneuse des documents : elle retient le type
    /// enregistré au démarrage du poste client.
    /// </summary>
    public sealed class DocumentViewerAddressFactory
    {
        private Func<object> _creation;

        /// <summary>
        /// Instance unique de la fabrique.
        /// </summary>
        public static DocumentViewerAddressFactory Instance { get; } = new DocumentViewerAddressFactory();

        private DocumentViewerAddressFactory()
        {
        }

        /// <summary>
        /// Enregistre le fournisseur de l'adresse ; il remplace celui enregistré avant lui.
        /// </summary>
        /// <typeparam name="TProvider">Type du fournisseur de l'adresse.</typeparam>
        public void Register<TProvider>() where TProvider : class, new()
        {
            _creation = () => new TProvider();
        }
    }
}
