using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Preferences;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
	/// <summary>
	/// Interface proxy des services de préférences de sauvegarde
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas alligné sur le nom du fichier ou de la classe pour faciliter le développement des web reference
	/// </remarks>
	[ServiceContract(Name = "ISauvegardePrefService")]
	[StandardFaults()]
	public interface ISauvegardePrefServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charger la préférence avec comme contexte 
		/// </summary>
		/// <param name="contexte">Le contexte de la préférence</param>
		/// <param name="idConcept">Id de la préférence</param>
		/// <returns>Aggregat de préférence</returns>
		[OperationContract(Name = "ChargerAggregatPreferenceValeurContexte")]
		[AnonymousAccess()]
		BusinessResult<AggregatPreferenceValeur<CO_PrefSvg>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept);

		/// <summary>
		/// Charger la préférence avec comme contexte 
		/// </summary>
		/// <param name="contexte">Le contexte de la préférence</param>
		/// <param name="idConcept">Id de la préférence</param>
		/// <param name="idMasque">id du masque</param>
		/// <returns>Aggregat de préférence</returns>
		[OperationContract(Name = "ChargerAggregatPreferenceValeurContexteMasque")]
		[AnonymousAccess()]
		BusinessResult<AggregatPreferenceValeur<CO_PrefSvg>> ChargerAggregatPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque);

		/// <summary>
		/// Charger la préférence avec comme contexte l'id du dossier courrant
		/// </summary>
		/// <param name="idConcept">Id de la préférence</param>
		/// <returns>Aggregat de préférence</returns>
		[OperationContract(Name = "ChargerSynthesePreferenceValeur")]
		BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(string idConcept);

		/// <summary>
		/// Charge la préférence avec comme contexte l'id du dossier courrant
		/// </summary>
		/// <param name="idConcept">Id de la préférence</param>
		/// <param name="idMasque">id du masque</param>
		/// <returns>Aggregat de préférence</returns>
		[OperationContract(Name = "ChargerSynthesePreferenceValeurMasque")]
		BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(string idConcept, int? idMasque);

		/// <summary>
		/// Charger la préférence avec comme contexte 
		/// </summary>
		/// <param name="contexte">Le contexte de la préférence</param>
		/// <param name="idConcept">Id de la préférence</param>
		/// <returns>Aggregat de préférence</returns>
		[OperationContract(Name = "ChargerSynthesePreferenceValeurContexte")]
		BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept);

		/// <summary>
		/// Charger la préférence avec comme contexte 
		/// </summary>
		/// <param name="contexte">Le contexte de la préférence</param>
		/// <param name="idConcept">Id de la préférence</param>
		/// <param name="idMasque">id du masque</param>
		/// <returns>Aggregat de préférence</returns>
		[OperationContract(Name = "ChargerSynthesePreferenceValeurContexteMasque")]
		BusinessResult<CO_PrefSvg> ChargerSynthesePreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque);

		/// <summary>
		/// Enregistre les préférences avec le contexte passé en paramètre
		/// </summary>
		/// <param name="contexte">Le contexte de la préférence</param>
		/// <param name="idConcept">Id de la préférence</param>
		/// <param name="entite">Entité persistante</param>
		/// <returns>Aucune</returns>
		[OperationContract]
		BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, CO_PrefSvg entite);

		/// <summary>
		/// Enregistre les préférences avec le contexte passé en paramètre
		/// </summary>
		/// <param name="contexte">Le contexte de la préférence</param>
		/// <param name="idConcept">Id de la préférence</param>
		/// <param name="idMasque">id du masque</param>
		/// <param name="entite">Entité persistante</param>
		/// <returns>Aucune</returns>
		[OperationContract(Name = "EnregistrerPreferenceValeurMasque")]
		BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, string idConcept, int? idMasque, CO_PrefSvg entite);

		/// <summary>
		/// Obtenir le contexte de la préférence à utiliser pour le charger
		/// </summary>
		/// <param name="idConcept">Id de la préférence</param>
		/// <param name="idMasque">id du masque</param>
		/// <returns>Contexte déduit en fonction du masque utilisé et du context du dossier</returns>
		[OperationContract]
		ContextePreference ObtenirContexte(string idConcept, int? idMasque);

		/// <summary>
		/// Charger la liste des préférences compta avec la catégorie en paramètre
		/// </summary>
		/// <param name="idCategorie">id de la catégorie</param>
		/// <returns>liste de préférence compta</returns>
		[OperationContract]
		BusinessResult<List<PreferenceCompta<PrefSauvegarde>>> ChargerListePreferenceCompta(Guid idCategorie);
	}
}
