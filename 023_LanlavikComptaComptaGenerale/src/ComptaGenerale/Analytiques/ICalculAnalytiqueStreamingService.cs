using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
	/// <summary>
	/// WCF contract for analytic reports: balance, analytic operating account and analytic ledger
	/// over a date range. They are filtered by entry classes, account intervals and the compteLie
	/// flag. The situation ids are nullable. For the balance, a null reference exercise for the
	/// harmonisation situation falls back, per the doc, to the restatement date of fiscal year N.
	/// The consultation and advanced-filter variants take a single filter object instead. The
	/// consultation variant returns its own result type, and the advanced-filter variant returns a
	/// StreamResponse; neither returns a BusinessResult.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface ICalculAnalytiqueStreamingService : IServiceBase
	{
		/// <summary>
		/// Charger la liste lignes analytiques pour la BALANCE ANALYTIQUE
		/// </summary>
		/// <param name="dossierId">Dossier utilisateur</param>
		/// <param name="dateDebut">date de début de editio</param>
		/// <param name="dateFin">date de fin de l'édition</param>
		/// <param name="situationId">situation de l'utilisateur</param>
		/// <param name="situationHarmonisationId">situation harmonisation</param>
		/// <param name="exerciceReferenceSituationHarmonisationId">
		/// exercice de référence de la situation d'harmonisation en cas de valeur null la date de retraitement de l'exercice N est choisie generalement exercice N-1
		/// </param>
		/// <param name="listeClasseEcriture">liste de classes d'écritures pour le filtrage</param>
		/// <param name="listeIntervalleCompte">intervalles de comptes pour le filtrage</param>
		/// <param name="compteLie">compte lie</param>
		/// <returns>La liste des lignes du calcul</returns>
		[OperationContract]
		BusinessResult<List<LigneCalculAnalytique>> ChargerBalanceAnalytique(Guid dossierId, DateTime dateDebut, DateTime dateFin, Guid? situationId,
																		Guid? situationHarmonisationId, Guid? exerciceReferenceSituationHarmonisationId, 
																		List<ClasseEcriture> listeClasseEcriture,  List<IntervalleDetail> listeIntervalleCompte, 
																		bool compteLie);

		/// <summary>
		/// Charger la liste lignes analytiques pour le COMPTE DEXPLOITATION ANALYTIQUE
		/// </summary>
		/// <param name="dossierId">Dossier utilisateur</param>
		/// <param name="dateDebut">date de début de editio</param>
		/// <param name="dateFin">date de fin de l'édition</param>
		/// <param name="situationHarmonisationId">situation harmonisation</param>
		/// <param name="exerciceReferenceSituationHarmonisationId">exercice de référence</param>
		/// <param name="listeClasseEcriture">liste de classes d'écritures pour le filtrage</param>
		/// <param name="listeIntervalleCompte">intervalles de comptes pour le filtrage</param>
		/// <param name="gererNonAffecte">gérer les écritures non affectées</param>
		/// <param name="compteLie">compte lié</param>
		/// <param name="situationId">situation</param>
		/// <returns>La liste des lignes du calcul</returns>
		[OperationContract]
		BusinessResult<List<LigneCalculCEA>> ChargerCompteExploitationAnalytique(Guid dossierId, DateTime dateDebut, DateTime dateFin,
																			Guid? situationHarmonisationId, Guid? exerciceReferenceSituationHarmonisationId, 
																			List<ClasseEcriture> listeClasseEcriture, List<IntervalleDetail> listeIntervalleCompte,
																			bool gererNonAffecte, bool compteLie, Guid? situationId);

		/// <summary>
		/// Charger la liste lignes analytiques pour le GRAND LIVRE ANALYTIQUE
		/// </summary>
		/// <param name="dossierId">Dossier utilisateur</param>
		/// <param name="dateDebut">date de début de editio</param>
		/// <param name="dateFin">date de fin de l'édition</param>
		/// <param name="listeClasseEcriture">liste de classes d'écritures pour le filtrage</param>
		/// <param name="listeIntervalleCompte">intervalles de comptes pour le filtrage</param>
		/// <param name="compteLie">compte lié</param>
		/// <param name="situationId">situation</param>
		/// <returns>La liste des lignes du calcul</returns>
		[OperationContract]
		BusinessResult<List<LigneCalculAnalytique>> ChargerGrandLivreAnalytique(Guid dossierId, DateTime dateDebut, DateTime dateFin, List<ClasseEcriture> listeClasseEcriture, 
																					List<IntervalleDetail> listeIntervalleCompte, bool compteLie, Guid? situationId);

		/// <summary>
		/// Charger la balance analytique pour la consultation
		/// </summary>
		/// <param name="filtre">Filtre des informations à récupérer</param>
		/// <returns>Le résultat de la consultation de la balance analytique</returns>
		[OperationContract]
		ConsultationBalanceAnaResultat ChargerBalanceAnalytiquePourConsultation(FiltreBalanceAna filtre);

		/// <summary>
		/// Charger la liste des lignes analytiques pour la balance analytique à l'aide d'un filtre avancé
		/// </summary>
		/// <param name="filtre">Filtre des informations à récupérer côté serveur avant streaming</param>
		/// <returns>La liste des lignes issues du calcul</returns>
		[OperationContract]
		StreamResponse ChargerBalanceAnalytiqueAvecFiltreAvance(FiltreBalanceAnalytiqueAvance filtre);
	}
}
