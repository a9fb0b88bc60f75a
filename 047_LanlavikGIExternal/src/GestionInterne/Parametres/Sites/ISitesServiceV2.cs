/*
 * Declares a WCF service contract to read and save the list of SiteV2 sites, each operation taking
 * an ExternalContextV1.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Xml.Serialization;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Parametres.Sites
{
    /// <summary>
    /// Contrat du service SitesServiceV2.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ISitesServiceV2 : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<List<SiteV2>> LireListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context);

        /// <summary>
        /// Saving returns the non-generic SimpleBusinessResultV2, so only an outcome comes back.
        /// LireListeSites, by contrast, returns the list itself.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2 EnregistreListeSites(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 contexte, List<SiteV2> listeSiteV2);
    }
}
