/*
 * Declares the WCF contract for accounting years (ExerciceV1) of a company. Each operation takes
 * ExternalContextV1 and an entrepriseId. Autoriser… operations return either a plain result or a
 * bool or string list inside it. Notifier… operations pass one exercise, Donner… operations look
 * up one exercise from a DateTime, and the last two operations send a whole list of exercises in
 * one message. No call order is enforced by the contract itself.
 */
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using Lanlavik.GI.External.GestionInterne.Tiers.Exercices;
using Lanlavik.Progiciel.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;
namespace Lanlavik.GI.External.GestionInterne.Tiers.Exercices
{
	[ServiceContract(Name="IExercicesServiceV1")]
	public interface IExercicesServiceV1Dynamic_ForWCF
	{
		/// <summary>
		/// Several journal codes go in one call, but the answer is a single bool rather than one
		/// value per code.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<bool> AutoriserArreteJournal(ExternalContextV1 context, Guid entrepriseId, List<string> codesJournaux, ExerciceV1 exercice);

		[OperationContract]
		SimpleBusinessResultV2<bool> AutoriserSuppressionCompte(ExternalContextV1 context, Guid entrepriseId, string compte, ExerciceV1 exercice);

		/// <summary>
		/// The list form of AutoriserSuppressionCompte answers with a list of account strings
		/// rather than a bool.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<List<string>> AutoriserSuppressionListeComptes(ExternalContextV1 context, Guid entrepriseId, List<string> comptes, ExerciceV1 exercice);

		/// <summary>
		/// Returns a non-generic result, so any outcome is carried only by the
		/// SimpleBusinessResultV2 itself.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2 AutoriserClotureExercice(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		[OperationContract]
		SimpleBusinessResultV2 NotifierClotureExercice(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		/// <summary>
		/// Takes the same arguments as NotifierClotureExercice plus repriseInfosExtraComptable.
		/// Being a separate operation, it has its own WCF action, and existing callers of the
		/// shorter form are unaffected.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2 NotifierClotureExerciceAvecChoixRepriseInformationsExtraComptables(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice, bool repriseInfosExtraComptable);

		[OperationContract]
		SimpleBusinessResultV2 NotifierDeclotureExercice(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		[OperationContract]
		SimpleBusinessResultV2 NotifierCreationExercice(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		/// <summary>
		/// Sends both the current exercise and newExercice, so the service receives the old and new
		/// values in one message.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2 AutoriserModificationExercice(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice, ExerciceV1 newExercice);

		[OperationContract]
		SimpleBusinessResultV2 NotifierModificationExerciceCompta(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		/// <summary>
		/// Differs from NotifierModificationExerciceCompta only in returning a string inside the
		/// result.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<string> NotifierModificationExerciceComptaQuandUnSeulExercice(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		[OperationContract]
		SimpleBusinessResultV2 AutoriserSuppressionExercice(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		[OperationContract]
		SimpleBusinessResultV2 NotifierSuppressionExerciceCompta(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		[OperationContract]
		SimpleBusinessResultV2 NotifierModificationExerciceDefautCompta(ExternalContextV1 context, Guid entrepriseId, ExerciceV1 exercice);

		/// <summary>
		/// The lookup key is a DateTime, not an exercise identifier. The found ExerciceV1 comes
		/// back inside the result.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2<ExerciceV1> DonnerExerciceSuivant(ExternalContextV1 context, Guid entrepriseId, DateTime dateFin);

		[OperationContract]
		SimpleBusinessResultV2<ExerciceV1> DonnerExercicePrecedent(ExternalContextV1 context, Guid entrepriseId, DateTime dateRecherche);

		/// <summary>
		/// Passes the whole list of exercises in one message rather than one call per exercise.
		/// </summary>
		[OperationContract]
		SimpleBusinessResultV2 MettreAJourNbEcrituresEtMouvements(ExternalContextV1 context, Guid entrepriseId, List<ExerciceV1> lstExercices);

		[OperationContract]
		SimpleBusinessResultV2 HarmoniserListeExercices(ExternalContextV1 context, Guid entrepriseId, List<ExerciceV1> listeExercices);
	}
}
