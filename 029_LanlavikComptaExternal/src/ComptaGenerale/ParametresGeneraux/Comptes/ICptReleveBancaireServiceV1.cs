using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.External.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Service externe des comptes de relevés bancaires d'un dossier - V1.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICptReleveBancaireServiceV1 : IServiceBase
    {
        /// <summary>
        /// Charge la liste des comptes de relevés bancaires du dossier.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2<List<CptReleveBancaireV1>> ChargerListeCptReleveBancaire(ExternalContextV1 contexte, Guid dossierId);

        /// <summary>
        /// Modifie les comptes de relevés bancaires.
        /// </summary>
        [OperationContract]
        SimpleBusinessResultV2 ModifierCompteReleveBancaire(ExternalContextV1 externalContext, List<CptReleveBancaireV1> listeCompteReleveBancaireV1);
    }
}
