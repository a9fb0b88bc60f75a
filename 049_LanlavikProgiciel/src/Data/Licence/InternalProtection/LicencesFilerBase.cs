using System;
using System.IO;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;

namespace Lanlavik.Progiciel.Data.Licence.InternalProtection
{
    /// <summary>
    /// Lecture, une à une, des licences d'un lot rendu par le serveur de licences.
    /// </summary>
    /// <remarks>
    /// Le format des lots de licences est celui du produit et ne fait pas partie de ces sources : un lot
    /// non vide n'est pas reconnu, sa lecture lève une <see cref="LicenceFormatException"/>.
    /// </remarks>
    public class LicencesFilerBase
    {
        private readonly Stream _stream;

        public LicencesFilerBase(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            _stream = stream;
        }

        /// <summary>
        /// Licence suivante du lot et son identifiant ; null à la fin du lot.
        /// </summary>
        public Stream GetNextLicence(ref int id)
        {
            if (_stream.Position >= _stream.Length)
            {
                return null;
            }

            throw new LicenceFormatException("Le format de ce lot n'est pas un format de lot de licences connu.");
        }
    }
}
