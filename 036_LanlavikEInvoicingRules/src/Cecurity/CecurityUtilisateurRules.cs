/*
 * Turns a business result holding a Cecurity user DTO into one holding a CecurityUser entity. It
 * carries over the input's outcome first, then copies Id, Login, Email and State (as Etat) only
 * when that outcome is a success.
 */
using Lanlavik.Data;
using Lanlavik.EInvoicing.Entities;
using Lanlavik.EInvoicing.Entities.Cecurity.User;

namespace Lanlavik.EInvoicing.Rules.Cecurity
{
    public static class CecurityUtilisateurRules
    {
        #region méthodes métiers

        public static BusinessResult<CecurityUser> ConvertirGetUserDto(BusinessResult<GetUserDto> brUserDto)
        {
            BusinessResult<CecurityUser> result = new BusinessResult<CecurityUser>();

            result.Merge(brUserDto);

            // Value is read only inside this branch, so a failed input returns with no Value set.
            if (result.IsSuccess)
            {
                GetUserDto userDto = brUserDto.Value;


                CecurityUser cecurityUser = new CecurityUser
                {
                    Id = userDto.Id,
                    Login = userDto.Login,
                    Email = userDto.Email,
                    Etat = userDto.State,
                };

                result.Value = cecurityUser;
            }
            return result;
        }

        #endregion
    }
}
