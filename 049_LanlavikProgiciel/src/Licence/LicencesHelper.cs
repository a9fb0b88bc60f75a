/*
 * Static helpers for licence keys. Checking, encoding and decoding go straight to LicenceId.
 * GetInformationsFromLicence resolves a key through LicenceProvider into a LicenceInformations
 * record of client Id, domain Id and product. Value is never null: when no purchased licence is
 * found, the record has a null ClientId, a DomainId of 0 and no Product.
 */
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Data.Licence;
using Lanlavik.Security;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Data.Domain;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Licence.InternalProtection;
using Lanlavik.Progiciel.Startup;

namespace Lanlavik.Progiciel.Licence
{
    public class LicenceInformations
    {
        public string ClientId
        {
            get;
            set;
        }

        public int DomainId
        {
            get;
            set;
        }

        public string Product
        {
            get;
            set;
        }
    }

    public static class LicencesHelper
    {
        /// <summary>
        /// An empty subclass whose instance supplies InstanceFor; here it is used to obtain the
        /// LicenceProvider from its application-scoped Description.
        /// </summary>
        private class LocalFactory : DescriptableObjectContextOwnerBase
        {
        }

        /// <summary>
        /// Vérifie la clé licence.
        /// </summary>
        public static bool CheckLicenceId(string licenceId)
        {
            return LicenceId.Check(licenceId);
        }

        /// <summary>
        /// Recherche les infos à partir d'une clé de licence.
        /// </summary>
        public static BusinessResult<LicenceInformations> GetInformationsFromLicence(string licenceId)
        {
            BusinessResult br;
            LocalFactory factory = new LocalFactory();
            // A new factory is created on every call before the provider is resolved.
            LicenceProvider licenceProvider = factory.InstanceFor(LicenceProvider.Description);
            PurchasedLicence purchasedLicence = licenceProvider.GetPurchasedLicenceFromIsalicence(licenceId, out br);

            BusinessResult<LicenceInformations> result = new BusinessResult<LicenceInformations>();

            // Violations are copied into the result only when br is not successful.
            if (!br.IsSuccess)
            {
                result.Merge(br);
            }

            if (purchasedLicence != null)
            {
                LicenceInformations value = new LicenceInformations()
                {
                    ClientId = purchasedLicence.Licence.ClientId,
                    DomainId = purchasedLicence.Licence.Domain.Id,
                    Product = purchasedLicence.Licence.Product
                };
                result.Value = value;
                return result;
            }
            else
            {
                // When the lookup yields no licence, Product is left unset and callers can rely on
                // the merged violations to learn why.
                var value = new LicenceInformations()
                {
                    ClientId = null,
                    DomainId = 0
                };
                result.Value = value;

                return result;
            }
        }

        /// <summary>
        /// Encode l'identifiant de licence.
        /// </summary>
        public static string Encode(int licenceId)
        {
            return LicenceId.Encode(licenceId);
        }

        /// <summary>
        /// Décode l'identifiant de licence.
        /// </summary>
        public static int Decode(string encodedLicenceId)
        {
            return LicenceId.Decode(encodedLicenceId);
        }
    }
}
