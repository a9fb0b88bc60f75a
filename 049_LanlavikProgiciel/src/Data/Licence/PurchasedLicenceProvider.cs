/*
 * Sends each licence-server request to one of two handlers supplied by the caller, chosen by
 * connectDirectly. Each delegate type fixes the signature that both handlers must share. Choose
 * picks the handler, and Merge adds the handler's BusinessResult to the caller's, so a caller can
 * chain several requests through one ref BusinessResult. IsClientInRedZone, GetActivationKey and
 * CheckExternalRemainingActivableMachine instead hand back the handler's result through out
 * parameters, which replaces any earlier result rather than adding to it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Lanlavik.Data;

namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Demandes au serveur de licences, faites directement depuis le poste ou par la couche de services
    /// selon le paramétrage (voir <see cref="PurchasedLicenceServiceHelper"/>).
    /// </summary>
    public static class PurchasedLicenceProvider
    {
        public delegate Stream GetPurchasedLicenceHandler(string licenceId, out BusinessResult br);

        public delegate Stream GetLicencesHandler(Collection<int> licenceIds, out BusinessResult br);

        /// <summary>
        /// groupLength is the number of licences to request at once. In
        /// GetProviderPartnersLicences, a value of zero or less leaves the caller's own value in
        /// place.
        /// </summary>
        public delegate List<int> GetProviderPartnersLicencesHandler(string providerClientId, string applicationName, int domainId, out int groupLength, out BusinessResult br);

        public delegate bool IsClientInRedZoneHandler(string clientId, out BusinessResult br);

        public delegate byte[] GetActivationKeyHandler(byte[] installKey, out Stream licenceStream, out BusinessResult br);

        /// <summary>
        /// Besides the yes or no answer, the handler reports whether the activation is on a new
        /// machine, whether a tolerance would be used, and how many activations came before.
        /// </summary>
        public delegate bool CheckRemainingActivableMachineHandler(string licenceId, byte[] machineHash, out bool activationOnNewMachine, out bool willUseTolerance, out int numberOfPreviousActivations, out BusinessResult br);

        /// <summary>
        /// Licence achetée de numéro <paramref name="licenceId"/>.
        /// </summary>
        public static Stream GetPurchasedLicence(string licenceId, bool connectDirectly, GetPurchasedLicenceHandler directly, GetPurchasedLicenceHandler throughServiceLayer, ref BusinessResult br)
        {
            // The handler's result goes to a local so that Merge can combine it with what br
            // already holds from earlier calls.
            BusinessResult callBr;
            Stream result = Choose(connectDirectly, directly, throughServiceLayer)(licenceId, out callBr);
            // If br is null, it becomes the call's result, or a new BusinessResult when the call
            // gave none.
            br = Merge(br, callBr);
            return result;
        }

        /// <summary>
        /// Lot des licences données par leur identifiant.
        /// </summary>
        public static Stream GetLicences(Collection<int> licenceIds, bool connectDirectly, GetLicencesHandler directly, GetLicencesHandler throughServiceLayer, ref BusinessResult br)
        {
            BusinessResult callBr;
            Stream result = Choose(connectDirectly, directly, throughServiceLayer)(licenceIds, out callBr);
            br = Merge(br, callBr);
            return result;
        }

        /// <summary>
        /// Identifiants des licences des partenaires du fournisseur à mettre à jour, et le nombre de licences
        /// à demander à la fois.
        /// </summary>
        public static List<int> GetProviderPartnersLicences(string providerClientId, string applicationName, int domainId, bool connectDirectly, GetProviderPartnersLicencesHandler directly, GetProviderPartnersLicencesHandler throughServiceLayer, ref int groupLength, ref BusinessResult br)
        {
            BusinessResult callBr;
            int serverGroupLength;
            List<int> result = Choose(connectDirectly, directly, throughServiceLayer)(providerClientId, applicationName, domainId, out serverGroupLength, out callBr);
            // Only a positive value from the server replaces groupLength. For example, if the
            // caller passes 50 and the server gives 0, groupLength stays 50; if the server gives
            // 20, it becomes 20.
            if (serverGroupLength > 0)
            {
                groupLength = serverGroupLength;
            }

            br = Merge(br, callBr);
            // A null list from the handler becomes an empty one, so callers can loop over the
            // result without a null check.
            return result ?? new List<int>();
        }

        /// <summary>
        /// Vrai si le client est en zone rouge (impayés).
        /// </summary>
        public static bool IsClientInRedZone(string clientId, bool connectDirectly, IsClientInRedZoneHandler directly, IsClientInRedZoneHandler throughServiceLayer, out BusinessResult br)
        {
            // Here br is out, not ref, so the handler's result replaces whatever the caller held.
            return Choose(connectDirectly, directly, throughServiceLayer)(clientId, out br);
        }

        /// <summary>
        /// Clé d'activation de la clé d'installation, et la licence activée.
        /// </summary>
        public static byte[] GetActivationKey(byte[] installKey, bool connectDirectly, GetActivationKeyHandler directly, GetActivationKeyHandler throughServiceLayer, out Stream licenceStream, out BusinessResult br)
        {
            return Choose(connectDirectly, directly, throughServiceLayer)(installKey, out licenceStream, out br);
        }

        /// <summary>
        /// Vrai s'il reste des machines à activer pour la licence.
        /// </summary>
        public static bool CheckExternalRemainingActivableMachine(string licenceId, byte[] machineHash, bool connectDirectly, CheckRemainingActivableMachineHandler directly, CheckRemainingActivableMachineHandler throughServiceLayer, out bool activationOnNewMachine, out bool willUseTolerance, out int numberOfPreviousActivations, out BusinessResult br)
        {
            return Choose(connectDirectly, directly, throughServiceLayer)(licenceId, machineHash, out activationOnNewMachine, out willUseTolerance, out numberOfPreviousActivations, out br);
        }

        /// <summary>
        /// Generic over the delegate type so that one selector serves every request kind; the class
        /// constraint allows the null test.
        /// </summary>
        private static T Choose<T>(bool connectDirectly, T directly, T throughServiceLayer) where T : class
        {
            T handler = connectDirectly ? directly : throughServiceLayer;
            if (handler == null)
            {
                // The exception names the parameter that was chosen and found null. For example,
                // connectDirectly true with directly null gives "directly".
                throw new ArgumentNullException(connectDirectly ? "directly" : "throughServiceLayer");
            }

            return handler;
        }

        /// <summary>
        /// If br is null, the result is callBr, or a new instance when both are null. If callBr is
        /// null, br comes back untouched. Otherwise br takes in callBr through its own Merge and is
        /// returned as the same object.
        /// </summary>
        private static BusinessResult Merge(BusinessResult br, BusinessResult callBr)
        {
            if (br == null)
            {
                return callBr ?? new BusinessResult();
            }

            if (callBr != null)
            {
                br.Merge(callBr);
            }

            return br;
        }
    }
}
