/*
 * Supplies handlers that match the delegate types of PurchasedLicenceProvider, with a Directly and
 * a ThroughServiceLayer form for most requests. Each ThroughServiceLayer method forwards its
 * arguments to its Directly counterpart, so both routes give identical results whichever one
 * connectDirectly selects. Every Directly method takes its BusinessResult from
 * LockServerClient.Send(). It ignores its input arguments and returns fixed values.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Lanlavik.Data;
using Lanlavik.ExternalContracts.LockClient;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Demandes au serveur de licences, directement depuis le poste ou par la couche de services ; les deux
    /// voies aboutissent au même serveur (<see cref="LockServerClient"/>), absent de ces sources et dont le
    /// remplaçant refuse toute demande : aucune licence ni clé d'activation n'en vient, un client y est en
    /// zone rouge et une licence y est annulée.
    /// </summary>
    public static class PurchasedLicenceServiceHelper
    {
        /// <summary>
        /// The null stream reaches the callers of GetPurchasedLicence as is, so they must handle a
        /// missing licence.
        /// </summary>
        public static Stream GetExternalPurchasedLicenceDirectly(string licenceId, out BusinessResult br)
        {
            br = LockServerClient.Send();
            return null;
        }

        public static Stream GetExternalPurchasedLicenceThroughServiceLayer(string licenceId, out BusinessResult br)
        {
            return GetExternalPurchasedLicenceDirectly(licenceId, out br);
        }

        public static Stream GetLicencesDirectly(Collection<int> licenceIds, out BusinessResult br)
        {
            br = LockServerClient.Send();
            return null;
        }

        public static Stream GetLicencesThroughServiceLayer(Collection<int> licenceIds, out BusinessResult br)
        {
            return GetLicencesDirectly(licenceIds, out br);
        }

        public static List<int> GetProviderPartnersLicencesDirectly(string providerClientId, string applicationName, int domainId, out int groupLength, out BusinessResult br)
        {
            // groupLength 0 makes GetProviderPartnersLicences keep the caller's batch size. The
            // empty list means no partner licence is to be updated.
            groupLength = 0;
            br = LockServerClient.Send();
            return new List<int>();
        }

        public static List<int> GetProviderPartnersLicencesThroughServiceLayer(string providerClientId, string applicationName, int domainId, out int groupLength, out BusinessResult br)
        {
            return GetProviderPartnersLicencesDirectly(providerClientId, applicationName, domainId, out groupLength, out br);
        }

        public static bool IsClientInRedZoneDirectly(string clientId, out BusinessResult br)
        {
            // Answers true for every clientId.
            br = LockServerClient.Send();
            return true;
        }

        public static bool IsClientInRedZoneThroughServiceLayer(string clientId, out BusinessResult br)
        {
            return IsClientInRedZoneDirectly(clientId, out br);
        }

        /// <summary>
        /// Has no ThroughServiceLayer form and no matching delegate type in
        /// PurchasedLicenceProvider. It answers true for any licenceId.
        /// </summary>
        public static bool IslicenceCanceledDirectly(string licenceId, out BusinessResult br)
        {
            br = LockServerClient.Send();
            return true;
        }

        public static byte[] GetExternalActivationKeyDirectly(byte[] installKey, out Stream licenceStream, out BusinessResult br)
        {
            // Both the activation key and licenceStream come back null, so no activated licence
            // follows from the install key.
            licenceStream = null;
            br = LockServerClient.Send();
            return null;
        }

        public static byte[] GetExternalActivationKeyThroughServiceLayer(byte[] installKey, out Stream licenceStream, out BusinessResult br)
        {
            return GetExternalActivationKeyDirectly(installKey, out licenceStream, out br);
        }

        public static bool CheckExternalRemainingActivableMachineDirectly(string licenceId, byte[] machineHash, out bool activationOnNewMachine, out bool willUseTolerance, out int numberOfPreviousActivations, out BusinessResult br)
        {
            // Every out value is false or zero: no activation on a new machine, no tolerance and
            // no earlier activations. The answer to whether a machine remains is false as well.
            activationOnNewMachine = false;
            willUseTolerance = false;
            numberOfPreviousActivations = 0;
            br = LockServerClient.Send();
            return false;
        }

        /// <summary>
        /// Forwards all arguments unchanged, so every out value comes from the Directly form.
        /// </summary>
        public static bool CheckExternalRemainingActivableMachineThroughServiceLayer(string licenceId, byte[] machineHash, out bool activationOnNewMachine, out bool willUseTolerance, out int numberOfPreviousActivations, out BusinessResult br)
        {
            return CheckExternalRemainingActivableMachineDirectly(licenceId, machineHash, out activationOnNewMachine, out willUseTolerance, out numberOfPreviousActivations, out br);
        }
    }
}
