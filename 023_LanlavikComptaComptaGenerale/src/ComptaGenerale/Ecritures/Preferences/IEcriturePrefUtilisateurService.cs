/*
 * WCF contract for a user's entry preferences. It inherits generic preference operations typed on
 * CO_PrefEcritureUtilisateur and SaisieEcrituresPrefUtilisateur, and adds one call that lists the
 * entry masks a given user can access in a given folder.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences
{
    [ServiceContract]
    [StandardFaults]
    public interface IEcriturePrefUtilisateurService : IServiceBase, IPreferenceValeurService<CO_PrefEcritureUtilisateur>, IPreferenceComptaService<SaisieEcrituresPrefUtilisateur>
    {

        [OperationContract]
        BusinessResult<List<MasqueSaisieEcriture>> ChargerListeMasqueEcriAccessibles(Guid dossierId, Guid utilisateurId);
    }
}
