using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Common
{
	/// <summary>
	/// Service WCF Cparac.
	/// </summary>
	[System.ServiceModel.ServiceContract(Name = "ICParacService")]
	[Lanlavik.ServiceModel.StandardFaults]
	public interface ICParacServiceDynamic_ForWCF
	{
		/// <summary>
		/// Méthode permettant de charger les informations relatives à un Cparac, soit l'ensemble
		/// </summary>        
		/// <returns>Le résultat du chargement</returns>
        [System.ServiceModel.OperationContract(Name = "ChargerCparacTotal")]
        BusinessResult<List<CParac>> ChargerCparac();

        /// <summary>
        /// Méthode permettant de charger les informations relatives à un Cparac, seul l'enregistrement identifié par le code en paramètre
        /// </summary>
        /// <param name="code">identifiant de l'enregistrement à charger</param>
        /// <returns>Le résultat du chargement</returns>
        [System.ServiceModel.OperationContract(Name = "ChargerCparacSeul")]
        BusinessResult<CParac> ChargerEnregistrementCparacParCode(string code);

		/// <summary>
		/// Méthode permettant de charger les informations relatives à une liste de code de Cparac identifiée par les codes en paramètre
		/// </summary>
		/// <param name="listeCodes">référence à la liste des identifiants des enregistrements à charger </param>
		/// <returns>Le résultat du chargement</returns>
        [System.ServiceModel.OperationContract(Name = "ChargerCparacListe")]
        BusinessResult<List<CParac>> ChargerListeCparac(List<string> listeCodes);

        /// <summary>
        /// Méthode permettant d'enregistrer la liste des enregistrments d'un Cparac en paramètre
        /// </summary>		
		/// <param name="listeParac">référence à la liste des enregistrements à enregistrer</param>
		/// <returns>Le résultat de l'enregistrement</returns>
        [System.ServiceModel.OperationContract(Name = "EnregistrerListeCparac")]
        BusinessResult EnregistrerListeCparac(List<CParac> listeParac);
    }
}
