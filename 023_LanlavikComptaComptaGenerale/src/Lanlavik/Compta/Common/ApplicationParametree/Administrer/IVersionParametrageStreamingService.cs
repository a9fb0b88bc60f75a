/*
 * Declares the WCF contract for streamed parameter-version exchanges. Every operation takes a
 * single parameter object. The two deployment operations answer with a ResponseBase, and all the
 * others answer with a StreamResponse. None of them use the BusinessResult wrapper of the
 * non-streaming version contract.
 */
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Contrat du service IVersionParametrageStreamingService (échanges en flux des versions de paramétrage)
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IVersionParametrageStreamingService : IServiceBase
    {
        [OperationContract]
        StreamResponse ObtenirPackage(ParametreObtenirPackage parametres);

        /// <summary>
        /// Deploys for one domain. DeployerPackagePourTousLesDomaines takes a separate multi-domain
        /// parameter type instead.
        /// </summary>
        [OperationContract]
        ResponseBase DeployerPackage(ParametreDeployerPackage parametres);

        [OperationContract]
        ResponseBase DeployerPackagePourTousLesDomaines(ParametreDeployerPackageMultiDomaine parametres);

        /// <summary>
        /// ObtenirListeElementContenuVersion, ObtenirListeElementDansProcessusDependant and
        /// ObtenirListeVersionElementSansLibelle share ParametreObtenirContenuVersion, so the same
        /// parameter object can be passed to all three.
        /// </summary>
        [OperationContract]
        StreamResponse ObtenirListeElementContenuVersion(ParametreObtenirContenuVersion parametres);

        [OperationContract]
        StreamResponse ObtenirListeElementDansProcessusDependant(ParametreObtenirContenuVersion parametres);

        [OperationContract]
        StreamResponse ObtenirListeElementEnModificationDansProcessus(ParametreObtenirContenuVersionEnCours parametres);

        [OperationContract]
        StreamResponse VerifierParametrage(ParametreVerifierParametrage parametres);

        [OperationContract]
        StreamResponse ObtenirListeVersionElementSansLibelle(ParametreObtenirContenuVersion parametres);

        [OperationContract]
        StreamResponse ObtenirListeDesElementEnfant(ParametreObtenirListeElementsEnfants parametres);

        [OperationContract]
        StreamResponse ObtenirListeVersionElementSansLibellePourListeVersionElementId(ParametreObtenirListeVersionElement parametres);
    }
}
