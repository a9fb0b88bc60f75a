/*
 * Wraps a list of user ids into the DTO for activating those users. When there is nothing to
 * activate, it returns an empty-value error instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Entities.Cecurity.User;

namespace Lanlavik.EInvoicing.Rules.Users
{
    public static class UsersRules
    {
        #region méthodes métiers

        public static BusinessResult<ActivateUserDto> ConvertirListeIdentifiantUsers(List<Guid> userIds)
        {
            Requires.NotNull(userIds, nameof(userIds));
            BusinessResult<ActivateUserDto> result = new BusinessResult<ActivateUserDto>();

            // FirstOrDefault gives Guid.Empty for an empty list, so both an empty list and a list
            // starting with Guid.Empty take this error path. Later ids are not checked.
            if (GuidHelper.IsNullOrEmpty(userIds.FirstOrDefault()))
            {
                result.AddError(BusinessErrorKindsEInvoicing.ValeurVide, "EInvoicing.Erreur.EfServicesError.ListeUtilisateurVide");
                return result;
            }
            result.Value = new ActivateUserDto
            {
                UserToActivateId = userIds
            };

            return result;
        }

        #endregion

    }

}
