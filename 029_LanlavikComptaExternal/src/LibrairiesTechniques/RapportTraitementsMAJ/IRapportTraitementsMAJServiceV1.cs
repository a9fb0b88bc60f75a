using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.LibrairiesTechniques.RapportTraitementsMAJ
{
    /// <summary>
    /// Service externe des fichiers traités par les mises à jour
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IRapportTraitementsMAJServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge les traitements connus des fichiers donnés
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<FichierTraitementMajV1>> ChargerListeFichiersTraitementMAJParFichiers(List<FichierTraitementMajV1> fichiers);

        /// <summary>
        /// Enregistre le traitement des fichiers
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 EnregistrerListeFichiersTraitementMAJ(List<FichierTraitementMajV1> fichiersTraitementMaj, DateTime dateTraitement, string versionIntegration);
    }
}
