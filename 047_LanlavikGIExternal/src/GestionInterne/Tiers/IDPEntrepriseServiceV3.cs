/*
 * A WCF contract returning company data (DPEntrepriseV3) and legal data (DPJuridiqueV3). The two
 * read families come in pairs: one takes an explicit list of exercice ids, and its ExerciceDefaut
 * twin omits that list. Every operation takes the ExternalContextV1 first and the company Guid
 * next.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Contrat du service DPEntrepriseServiceV3.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IDPEntrepriseServiceV3 : IServiceBase
    {
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu);

        /// <summary>
        /// listeExercices names the exercices to read; the ExerciceDefaut variant above takes no
        /// such list.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPEntrepriseV3> LireInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, Lanlavik.GI.External.GestionInterne.Tiers.ContenuDPEntrepriseV3 contenu, List<System.Guid> listeExercices);

        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, List<System.Guid> listeExercices);

        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.GI.External.GestionInterne.Tiers.DPJuridiqueV3> LireInformationsJuridiquesEntrepriseExerciceDefaut(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId);

        /// <summary>
        /// Each input pair couples a Guid with an ExerciceV1, and each output pair holds two Guids.
        /// The types don't say which Guid is which, so callers must keep positions consistent.
        /// </summary>
        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<List<Tuple<System.Guid, System.Guid>>> LireListeExerciceDossier(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, System.Guid entrepriseId, List<Tuple<System.Guid, Lanlavik.GI.External.GestionInterne.Tiers.Exercices.ExerciceV1>> listeExercices);

        [OperationContract]
        Lanlavik.Data.SimpleBusinessResultV2<IList<Lanlavik.GI.External.GestionInterne.Tiers.InformationEntrepriseV1>> LireListeInformationsEntreprise(Lanlavik.Progiciel.ServiceModel.ExternalContextV1 context, IList<System.Guid> listeEntrepriseId);
    }
}
