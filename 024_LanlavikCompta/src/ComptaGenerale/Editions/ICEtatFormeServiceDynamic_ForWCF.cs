using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
	/// <summary>
	/// Interface proxy des services métier liés aux méthodes des CEtatForme
	/// </summary>
	/// <remarks>Le namespace n'est volontairement pas aligné sur le nom du fichier ou de la classe pour
	/// faciliter le développement des web reference</remarks>
	[ServiceContract(Name = "ICEtatFormeService")]
	[StandardFaults()]
	public interface ICEtatFormeServiceDynamic_ForWCF
	{
		/// <summary>
		/// Charger la liste des états
		/// </summary>
		/// <param name="listeTypeEdition">liste des types d'états</param>
		[OperationContract]
		BusinessResult<List<CEtat>> ChargerListeEtat(List<TypeEtat> listeTypeEdition);

		/// <summary>
		/// Charger état
		/// </summary>
		/// <param name="codeEtat">id de l'état à charger</param>
		/// <param name="typeEdition">type d'état</param>
		/// <param name="typePropriete">type de propriété</param>
		[OperationContract]
		BusinessResult<CEtat> ChargerEtat(string codeEtat, TypeEtat typeEdition, TypePropriete typePropriete);

		/// <summary>
		/// Charger la liste des formes
		/// </summary>
		[OperationContract]
		BusinessResult<List<CForme>> ChargerListeForme();

		/// <summary>
		/// Charger la forme
		/// </summary>
		/// <param name="codeForme">id de la forme</param>
		/// <param name="typeForme">type de la forme</param>
		/// <param name="typePropriete">type de propitété</param>
		[OperationContract]
		BusinessResult<CForme> ChargerForme(string codeForme, string typeForme, string typePropriete);

		/// <summary>
		/// Charger la CEtatForme
		/// </summary>
		/// <param name="codeEtat">id de l'état</param>
		/// <param name="typeEdition">type de l'état</param>
		/// <param name="typePropriete">type de propriété</param>
		[OperationContract]
		BusinessResult<List<CEtatForme>> ChargerListeEtatForme(string codeEtat, TypeEtat typeEdition, TypePropriete typePropriete);

		/// <summary>
		/// Charger des formes utilitaire satisfaisant certains filtres
		/// </summary>
		/// <param name="niveauContenu">Détermine à quel point les formes doivent être retournées complètes. Plus le niveau est fin et plus l'objet est gros.</param>
		[OperationContract]
		BusinessResult<List<CForme>> ChargerListeFormeUtilitaire(FiltreCFormeUtilitaire filtreFormeUtilitaire, NiveauContenuForme niveauContenu);

		/// <summary>
		/// Supprimer la liste de forme en paramètre
		/// </summary>
		/// <param name="listForme">liste de forme</param>
		[OperationContract]
		BusinessResult<int> SupprimerListeforme(List<CForme> listForme);
	}
}
