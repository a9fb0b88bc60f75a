using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.TVAs
{
    /// <summary>
    /// WCF contract for VAT control rules. It takes a TypeDossier value and returns the rules
    /// defined for that type of folder, wrapped in a BusinessResult so errors reach the caller
    /// rather than an empty list alone.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface IParametrageCtrlTVAService : IServiceBase
    {
        /// <summary>
        /// Charger la liste des CtrlTVAs en fonction du type de dossier
        /// </summary>
        /// <param name="typeDossier">
        /// Déclarant l'id du type de dossier pour récupérer les règles existantes
        /// </param>
        /// <returns>La liste des cTRLtVAs associées au type de dossier</returns>
        [OperationContract]
        BusinessResult<List<CtrlTVA>> ChargerListeCtrlTVA(TypeDossier typeDossier);
    }
}
