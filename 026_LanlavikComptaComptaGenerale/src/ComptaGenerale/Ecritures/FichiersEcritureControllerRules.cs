using System.IO;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Règles associées à la gestion des fichiers écriture.
    /// </summary>
    public static class FichiersEcritureControllerRules
    {
        /// <summary>
        /// Donne le flux en UTF8
        /// </summary>
        /// <param name="fluxStream">Flux d'origine.</param>
        /// <returns>Le flux converti en UTF8.</returns>
        public static MemoryStream ObtenirFluxUTF8(Stream fluxStream)
        {
            // Input is decoded as UTF-8 with BOM detection off, so a BOM in the source stays in
            // the text, and bytes that are not UTF-8 become replacement characters.
            var sr = new StreamReader(fluxStream, Encoding.UTF8, false);
            string contenu = sr.ReadToEnd();
            var flux = new MemoryStream();
            // Encoding.UTF8 writes a BOM at the start of the new stream.
            var swFlux = new StreamWriter(flux, Encoding.UTF8);
            swFlux.Write(contenu);
            swFlux.Flush();
            // Rewound so the caller reads from the start; the reader and writer are left
            // undisposed so neither stream is closed.
            flux.Position = 0;
            return flux;
        }
    }
}
