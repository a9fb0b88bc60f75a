using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// WCF contract for CPARAC settings. Each operation sets an explicit OperationContract Name, so
    /// the wire names differ from the C# method names. Clients bind to those Name values, so
    /// renaming a method leaves the wire contract intact, but changing a Name breaks existing
    /// clients. Records are looked up by a string function code, and saving takes a list so that
    /// one setting or a group can be written in one call.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ICParacService : IServiceBase
    {
        /// <summary>
        /// Méthode pour charger la totalité des paramètres
        /// </summary>
        /// <returns>un business result avec la liste type CPARAC</returns>
        [OperationContract(Name = "ChargerCparacTotal")]
        BusinessResult<List<CParac>> ChargerCparac();

        /// <summary>
        /// Méthode pour charger un paramètre
        /// Charger un enregistrement CPARAC par son code fonction
        /// </summary>
        /// <param name="code">id du paramètre recherché</param>
        /// <returns>bussinessresult avec valeur demandée</returns>
        [OperationContract(Name = "ChargerCparacSeul")]
        BusinessResult<CParac> ChargerEnregistrementCparacParCode(string code);

        /// <summary>
        /// Méthode pour charger une liste de paramètres
        /// </summary>
        /// <param name="listeCodes">liste d'id de paramètres recherchés</param>
        /// <returns>Un businessresult avec la liste type CPARAC</returns>
        [OperationContract(Name = "ChargerCparacListe")]
        BusinessResult<List<CParac>> ChargerListeCparac(List<string> listeCodes);

        /// <summary>
        /// Méthode pour sauvegarde 1 paramètre ou 1 roupe de paramètre en base
        /// </summary>
        /// <param name="listeParac">liste de paramètres</param>
        /// <returns>Un businessresult contenant la valeur du retour d'exécution</returns>
        [OperationContract(Name = "EnregistrerListeCparac")]
        BusinessResult EnregistrerListeCparac(List<CParac> listeParac);
    }
}
