/*
 * Exposes FichierTraitementMaj operations as IRapportTraitementsMAJService. Lists are loaded by
 * filter or from a given list of files, deleted by ids, or saved with a date and a version string.
 * PurgerAnciennesVersions takes no argument at all.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ {
    using System;
    using System.ServiceModel;
    using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
    using Lanlavik.Data;

    [ServiceContract(Name = "IRapportTraitementsMAJService")]
    [Lanlavik.ServiceModel.StandardFaults]
    public interface IRapportTraitementsMAJServiceDynamic_ForWCF {
        [OperationContract]
        Lanlavik.Data.BusinessResult<List<FichierTraitementMaj>> ChargerListeFichiersTraitementMAJ(FiltreFichierTraitementsMAJ filtre);

        [OperationContract]
        Lanlavik.Data.BusinessResult<List<FichierTraitementMaj>> ChargerListeFichiersTraitementMAJParFichiers(List<FichierTraitementMaj> fichiers);

        [OperationContract]
        Lanlavik.Data.BusinessResult SupprimerListeFichiersTraitementMAJ(List<Guid> idFichiersTraitementMaj);

        /// <summary>
        /// One dateTraitement and one versionIntegration accompany the whole list, not one pair per
        /// file.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult EnregistrerListeFichiersTraitementMAJ(List<FichierTraitementMaj> fichiersTraitementMaj, DateTime dateTraitement, String versionIntegration);

        [OperationContract]
        Lanlavik.Data.BusinessResult PurgerAnciennesVersions();

    }
}
