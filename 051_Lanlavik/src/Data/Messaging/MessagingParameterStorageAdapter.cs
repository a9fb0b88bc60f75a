/*
 * Converts the parameters of a messaging account between the in-memory form, whose two passwords
 * are SecureString, and the stored form exchanged with IMessagingService, whose passwords are
 * plain strings. Both methods copy every field one to one and turn a null input into a null
 * result. A null password stays null rather than being passed to SecureStringHelper. The result
 * always gets its own Scopes list, so a later edit on one side leaves the other untouched. A round
 * trip keeps the Id, so a parameter that has not been saved yet still has an empty Guid
 * afterwards.
 */
using System.Collections.Generic;
using Lanlavik.Security;

namespace Lanlavik.Data.Messaging
{
    /// <summary>
    /// Passage des paramètres d'un compte de messagerie à leur forme enregistrée, et retour.
    /// </summary>
    public static class MessagingParameterStorageAdapter
    {
        /// <summary>
        /// Paramètres lus depuis leur forme enregistrée ; null pour null.
        /// </summary>
        public static MessagingParameter MessagingParemeterStorageToMessagingParameter(MessagingParametersStorage storage)
        {
            // A null input gives a null result, so callers can pass a lookup that found nothing
            // straight through.
            if (storage == null)
            {
                return null;
            }

            // Guids, enums, strings, the port and the flags are copied as they are. Only the two
            // passwords go through SecureStringHelper, and only when they are not null, so a
            // stored account with no password yields a null SecureString and not an empty one.
            return new MessagingParameter
            {
                Id = storage.Id,
                AccountType = storage.AccountType,
                MessagingClient = storage.MessagingClient,
                MessagingProvider = storage.MessagingProvider,
                AccountName = storage.AccountName,
                AccountAddress = storage.AccountAddress,
                AccountPassword = storage.AccountPassword == null ? null : SecureStringHelper.ConvertToSecureString(storage.AccountPassword),
                SmtpServerAddress = storage.SmtpServerAddress,
                ServerPort = storage.ServerPort,
                SecurityType = storage.SecurityType,
                AuthenticationRequired = storage.AuthenticationRequired,
                UserName = storage.UserName,
                UserPassword = storage.UserPassword == null ? null : SecureStringHelper.ConvertToSecureString(storage.UserPassword),
                DisplayMessagingWindows = storage.DisplayMessagingWindows,
                ApplicationId = storage.ApplicationId,
                Scopes = storage.Scopes == null ? null : new List<string>(storage.Scopes),
            };
        }

        /// <summary>
        /// Forme enregistrée des paramètres ; null pour null.
        /// </summary>
        public static MessagingParametersStorage MessagingParemeterToMessagingParameterStorage(MessagingParameter parameter)
        {
            // Same null rule as the reverse conversion, so a null input gives a null result.
            if (parameter == null)
            {
                return null;
            }

            // Reverse of the conversion above: each SecureString password is read back into a
            // string by SecureStringHelper. Scopes is copied into a new list, so the stored form
            // and the source never share one, and a null Scopes stays null instead of becoming
            // empty.
            return new MessagingParametersStorage
            {
                Id = parameter.Id,
                AccountType = parameter.AccountType,
                MessagingClient = parameter.MessagingClient,
                MessagingProvider = parameter.MessagingProvider,
                AccountName = parameter.AccountName,
                AccountAddress = parameter.AccountAddress,
                AccountPassword = parameter.AccountPassword == null ? null : SecureStringHelper.ConvertToString(parameter.AccountPassword),
                SmtpServerAddress = parameter.SmtpServerAddress,
                ServerPort = parameter.ServerPort,
                SecurityType = parameter.SecurityType,
                AuthenticationRequired = parameter.AuthenticationRequired,
                UserName = parameter.UserName,
                UserPassword = parameter.UserPassword == null ? null : SecureStringHelper.ConvertToString(parameter.UserPassword),
                DisplayMessagingWindows = parameter.DisplayMessagingWindows,
                ApplicationId = parameter.ApplicationId,
                Scopes = parameter.Scopes == null ? null : new List<string>(parameter.Scopes),
            };
        }
    }
}
