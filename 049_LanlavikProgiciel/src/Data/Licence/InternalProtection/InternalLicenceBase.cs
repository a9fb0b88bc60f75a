using System;
using System.Collections.ObjectModel;
using System.IO;
using Lanlavik.Progiciel.Data.Licence.ActivationProcess;

namespace Lanlavik.Progiciel.Data.Licence.InternalProtection
{
    /// <summary>
    /// Licence interne d'un poste d'employé : machine, échéance, délai d'avertissement et date de verrouillage.
    /// </summary>
    /// <remarks>
    /// Le format chiffré et signé des licences internes est celui du produit et ne fait pas partie de ces
    /// sources : aucun flux n'y est reconnu comme une licence interne, la lecture lève une
    /// <see cref="LicenceFormatException"/>.
    /// </remarks>
    public class InternalLicenceBase
    {
        /// <summary>
        /// Machine de la licence.
        /// </summary>
        public Guid MachineId { get; private set; }

        /// <summary>
        /// Échéance de la licence.
        /// </summary>
        public DateTime ExpirationDate { get; private set; }

        /// <summary>
        /// Délai (en jours) d'avertissement avant l'échéance.
        /// </summary>
        public int WarningDelayInDay { get; private set; }

        /// <summary>
        /// Date au-delà de laquelle la licence est verrouillée.
        /// </summary>
        public DateTime? LockingDate { get; set; }

        /// <summary>
        /// Lit la licence de son flux chiffré et vérifie sa signature.
        /// </summary>
        /// <exception cref="LicenceFormatException">Le flux n'est pas une licence interne lisible.</exception>
        public void LoadFromStream(Stream stream, Collection<KeyEntry> cryptingKeys, Collection<KeyEntry> signingKeys)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }

            if (cryptingKeys == null || cryptingKeys.Count == 0)
            {
                throw new ArgumentNullException("cryptingKeys");
            }

            if (signingKeys == null || signingKeys.Count == 0)
            {
                throw new ArgumentNullException("signingKeys");
            }

            throw new LicenceFormatException("Le format de ce flux n'est pas un format de licence interne connu.");
        }

        /// <summary>
        /// Écrit dans <paramref name="output"/> la licence lue de <paramref name="licenceStream"/> avec ses données
        /// modifiables (date de verrouillage) à jour.
        /// </summary>
        /// <exception cref="LicenceFormatException">Le flux n'est pas une licence interne lisible.</exception>
        public void SaveMutableDataToStream(Stream licenceStream, Stream output, Collection<KeyEntry> cryptingKeys)
        {
            if (licenceStream == null)
            {
                throw new ArgumentNullException("licenceStream");
            }

            if (output == null)
            {
                throw new ArgumentNullException("output");
            }

            LoadFromStream(licenceStream, cryptingKeys, cryptingKeys);
        }
    }
}
