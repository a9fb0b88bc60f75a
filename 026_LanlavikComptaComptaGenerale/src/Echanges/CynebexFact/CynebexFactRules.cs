/*
 * Helpers for the CynebexFact exchange that turn an export string into a readable UTF-8 stream and
 * map platform error codes to business error kinds.
 */
using System;
using System.IO;
using System.Text;
using Lanlavik;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    public static class CynebexFactRules
    {
        public static MemoryStream ObtenirFluxUTF8(String exportCynebexFact)
        {
            MemoryStream stream = new MemoryStream();
            // Encoding.UTF8 makes StreamWriter write a byte-order mark before the text. The writer
            // is not disposed, because disposing it would also close the returned stream.
            StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
            writer.Write(exportCynebexFact);
            writer.Flush();
            // Rewinding to 0 lets the caller read from the start instead of from the end of the
            // written data.
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Maps a platform error code to a business error kind; null and any unlisted code fall
        /// back to the generic CynebexFact kind.
        /// </summary>
        public static Int32 DonnerBusinessErrorKindCorrespondant(Int32? codeErreurCynebexFact)
        {
            switch (codeErreurCynebexFact)
            {
                // This kind is the one that keeps CynebexFactManager's login loop retrying.
                case -72:
                    return Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact_IdentifiantsIncorrects;
                case -80:
                    return Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact_AucuneEcritureAExporter;
                case -11:
                    return Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact_EntrepriseInexistante;
                default:
                    return Lanlavik.Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact;
            }
        }
    }
}
