/*
 * Declares the third WCF contract for company data, returning DPEntrepriseV3 and DPJuridiqueV3.
 * Most reads come in pairs: one works on the default exercise, the other on an explicit list of
 * exercise Guids. A batch information read is repeated from V2, and an exercise-matching read
 * pairs Guids.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers
{
	[ServiceContract(Name="IDPEntrepriseServiceV3")]
	public interface IDPEntrepriseServiceV3Dynamic_ForWCF
	{
		[OperationContract]
		SimpleBusinessResultV2<DPEntrepriseV3> LireInformationsEntrepriseExerciceDefaut(ExternalContextV1 context, Guid entrepriseId, ContenuDPEntrepriseV3 contenu);

		/// <summary>
		/// Unlike LireInformationsEntrepriseExerciceDefaut, the caller names the exercises to cover
		/// through listeExercices.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<DPEntrepriseV3> LireInformationsEntreprise(ExternalContextV1 context, Guid entrepriseId, ContenuDPEntrepriseV3 contenu, List<Guid> listeExercices);

		[OperationContract]
		SimpleBusinessResultV2<DPJuridiqueV3> LireInformationsJuridiquesEntreprise(ExternalContextV1 context, Guid entrepriseId, List<Guid> listeExercices);

		[OperationContract]
		SimpleBusinessResultV2<DPJuridiqueV3> LireInformationsJuridiquesEntrepriseExerciceDefaut(ExternalContextV1 context, Guid entrepriseId);

		/// <summary>
		/// Each input item pairs a Guid with an ExerciceV1, and each output item pairs two Guids.
		/// Tuples in a WCF contract are serialized with their Item1 and Item2 members.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<Tuple<Guid, Guid>>> LireListeExerciceDossier(ExternalContextV1 context, Guid entrepriseId, List<Tuple<Guid, ExerciceV1>> listeExercices);

		[OperationContract]
		SimpleBusinessResultV2<IList<InformationEntrepriseV1>> LireListeInformationsEntreprise(ExternalContextV1 context, IList<Guid> listeEntrepriseId);
	}
}
