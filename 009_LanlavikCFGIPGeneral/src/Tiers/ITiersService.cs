/*
 * WCF contract for the main tiers operations. It reads e-mails and address-book entries for a set
 * of tiers, and saves, deletes or recodes a tiers. It also resolves tiers ids from an account
 * number and deletes a logo. Most calls return a BusinessResult, but RecodifierDossier and
 * SupprimeTiers take one by ref, so the caller provides the object and reads back what the service
 * put in it.
 */
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Tiers
{
    [ServiceContract]
    [StandardFaults]
    public interface ITiersService : IServiceBase
    {
        [OperationContract]
        BusinessResult<Dictionary<Guid, string>> LireListeEmailsTiers(List<Guid> listeIdTiers);
        [OperationContract]
        BusinessResult<List<TiersCarnetAdresses>> LireListeTiersPourCarnetAdresses(CriteresListeCarnetAdresses criteres);
        [OperationContract]
        void RecodifierDossier(Guid idTiers, string nouveauCode, ref BusinessResult businessResult);
        [OperationContract]
        void SupprimeTiers(Guid tiersId, Lanlavik.CFGIP.Common.Application application, ref BusinessResult businessResult);
        [OperationContract]
        BusinessResult EnregistreTiers(Tiers unTiers);
        /// <summary>
        /// The result is a nullable single pair of tiers id and role, so a successful call can
        /// still carry no tiers. ObtenirListeTiersIdNumeroCompte takes the same arguments and
        /// returns every pair in a dictionary keyed by tiers id.
        /// </summary>
        [OperationContract]
        BusinessResult<KeyValuePair<Guid, EnumRoleTiers>?> ObtenirTiersIdNumeroCompte(Guid entrepriseId, bool estVersionIndividuelle, string numeroCompte, EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee);
        [OperationContract]
        BusinessResult<Dictionary<Guid, EnumRoleTiers>> ObtenirListeTiersIdNumeroCompte(Guid entrepriseId, bool estVersionIndividuelle, string numeroCompte, EnumRoleTiers rolePrioritaire, bool estRechercheAutreRoleDemandee);
        [OperationContract]
        BusinessResult SupprimerLogoTiers(Guid idTiers, TypeLogoTiers typeLogoTiers);
    }
}
