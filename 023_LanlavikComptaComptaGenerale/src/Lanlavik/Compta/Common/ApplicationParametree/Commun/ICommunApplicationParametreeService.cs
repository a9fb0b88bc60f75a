/*
 * Declares the WCF contract shared by administration and use of parameterized applications. It
 * reads perimeters by id, by domain or as a list, adds versions and version headers, lists
 * versions per perimeter or per versioned element, and lists formula completions. Every operation
 * returns a BusinessResult. Perimeters use Guid ids and domains use int ids, and
 * ObtenirPerimetreIdPourDomaineId links the two.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Contrat du service ICommunApplicationParametreeService
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICommunApplicationParametreeService : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre> ObtenirPerimetre(System.Guid perimetreId);

        /// <summary>
        /// The Guid is nullable, so a domain can come back with no perimeter id, and callers need
        /// to test HasValue before using it.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ObtenirPerimetreIdPourDomaineId(int domaineId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> ObtenirListePerimetre();

        /// <summary>
        /// Has the same result type as ObtenirListePerimetre, but is restricted by an int domain
        /// id.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VuePerimetre>> ObtenirListePerimetreAutorisePourDomaineId(int domaineId);

        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterVersion(Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage version);

        /// <summary>
        /// Takes any sequence of perimeter ids, whereas ObtenirListeVersionActivePourPerimetre
        /// takes a single perimeter.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionPourPerimetre(System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionActivePourPerimetre(System.Guid perimetreId);

        /// <summary>
        /// A versioned element is identified by its Guid together with its EnumTypeElement and the
        /// perimeter, so the same Guid under another type is a different query.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage>> ObtenirListeVersionPourElementVersionnee(System.Guid elementVersionneId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeElement, System.Guid perimetreId);

        /// <summary>
        /// Answers with a bool for one versioned element and type, without any perimeter.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<bool> VerifierLivraisonPourElementVersionne(System.Guid elementVersionneId, Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeElement typeElement);

        /// <summary>
        /// Returns a single version for one perimeter and process pair, not a list.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.VersionParametrage> ObtenirVersionLivreeActive(System.Guid perimetreId, System.Guid processusId);

        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage>> ObtenirListeEnteteVersionParametrage(System.Collections.Generic.List<System.Guid> listePerimetreId);

        /// <summary>
        /// Looks up one header by its libelle within the given perimeters, which must be passed as
        /// a List&lt;Guid&gt; rather than as any sequence.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage> ObtenirEnteteVersionParametrageParLibelle(string libelle, System.Collections.Generic.List<System.Guid> listePerimetreId);

        [OperationContract]
        Lanlavik.Data.BusinessResult AjouterEnteteVersionParametrage(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnteteVersionParametrage entete);

        /// <summary>
        /// Takes no arguments, so the domain it acts on is not passed by the caller.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult ActiverVersionSurDomaineCourantPourFAHIndiv();

        /// <summary>
        /// Returns completion items grouped by EnumTypeCompletion in a dictionary, although the
        /// request names a single typeElementFormule. The administration flag and the test-version
        /// flag are passed with the perimeters.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion, System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ElementBrameRio>>> ObtenirListeCompletionFormule(Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeCompletion typeElementFormule, System.Collections.Generic.IEnumerable<System.Guid> listePerimetreId, System.Guid perimetreVersionId, bool estPourAdministration, bool utiliserVersionTest);
    }
}
