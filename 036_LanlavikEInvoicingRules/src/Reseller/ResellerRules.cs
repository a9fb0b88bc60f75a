/*
 * Builds the request DTOs for creating resellers and their admin users in the e-invoicing API. The
 * three public reseller builders differ only in the parent and sub-reseller type they pass to
 * ConvertirReseller. That method validates the combination and always requests both the inbound
 * and outbound e-invoice solutions. ConvertirUserReseller builds an admin user with French as the
 * language.
 */
using System;
using System.Collections.Generic;

using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Entities.Reseller;

namespace Lanlavik.EInvoicing.Rules.Reseller
{
    public static class ResellerRules
    {
        #region constantes privées

        private const string INTERNE = "Interne";
        private const string CLIENT = "Client";
        private const string EINVOICE_INBOUND = "EINVOICE-INBOUND";
        private const string EINVOICE_OUTBOUND = "EINVOICE-OUTBOUND";
        private const string LANGAGE_FR = "FR";
        private const string ROLE_ADMIN = "Admin";

        #endregion

        #region définition des méthodes 

        #region méthodes techniques

        /// <summary>
        /// Créer la case "reseller" pour la creation d'un reseller ou sous-seller
        /// </summary>
        /// <returns>le case "reseller" à la création</returns>
        public static PostResellerDto ConvertirResellerRacine(string code, string name)
        {
            // A root reseller has no parent, so passing an empty type still gets through the
            // parent/type check in ConvertirReseller.
            return ConvertirReseller(null, code, name, string.Empty);
        }

        public static PostResellerDto ConvertirSousResellerInterne(Guid parentId, string code, string name)
        {
            return ConvertirReseller(parentId, code, name, INTERNE);
        }

        public static PostResellerDto ConvertirSousResellerClient(Guid parentId, string code, string name)
        {
            return ConvertirReseller(parentId, code, name, CLIENT);
        }

        internal static PostResellerDto ConvertirReseller(Guid? parentId, string code, string name, string type)
        {
            Requires.NotNullOrEmpty(code, nameof(code));
            Requires.NotNullOrEmpty(name, nameof(name));
            // A supplied parent must be a real id: Guid.Empty is rejected, while null is allowed.
            if (parentId != null && GuidHelper.IsEqual((Guid)parentId, Guid.Empty))
            {
                throw new ArgumentException($"'{nameof(parentId)}' cannot be an empty string().");
            }

            // Only sub-resellers need a type. For example, ConvertirSousResellerClient passes a
            // parentId with Client and succeeds, while a parent with an empty type throws.
            if (parentId != null && string.IsNullOrEmpty(type))
            {
                throw new ArgumentException($"'{nameof(type)}' cannot be an empty string if '{nameof(parentId)}' has a value.");
            }

            return new PostResellerDto
            {
                Code = code,
                Name = name,
                ParentResellerId = parentId,
                Solutions = new List<string>
                {
                    EINVOICE_INBOUND,
                    EINVOICE_OUTBOUND
                },
                SubResellerType = type
            };
        }

        public static PostUserResellerDto ConvertirUserReseller(string name, string firstName, string email)
        {
            Requires.NotNullOrEmpty(name, nameof(name));
            Requires.NotNullOrEmpty(firstName, nameof(firstName));
            Requires.NotNullOrEmpty(email, nameof(email));
            // name fills LastName and firstName fills FirstName; the language and role are the
            // same for every user created this way.
            return new PostUserResellerDto
            {
                FirstName = firstName,
                LastName = name,
                Email = email,
                Language = LANGAGE_FR,
                Role = ROLE_ADMIN
            };

        }
        #endregion

        #endregion
    }
}
