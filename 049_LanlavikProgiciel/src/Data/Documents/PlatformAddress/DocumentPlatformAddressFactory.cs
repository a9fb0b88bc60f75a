using System;

namespace Lanlavik.Progiciel.Data.Documents.PlatformAddress
{
    /// <summary>
    /// Fabrique du fournisseur de l'adresse de la plate-forme documentaire : elle retient le type
    /// enregistré au démarrage du poste client.
    /// </summary>
    public sealed class DocumentPlatformAddressFactory
    {
        private Func<object> _creation;

        /// <summary>
        /// Instance unique de la fabrique.
        /// </summary>
        public static DocumentPlatformAddressFactory Instance { get; } = new DocumentPlatformAddressFactory();

        private DocumentPlatformAddressFactory()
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
