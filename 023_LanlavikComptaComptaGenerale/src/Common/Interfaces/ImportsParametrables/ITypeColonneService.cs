using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables
{
    /// <summary>
    /// WCF contract for the column types of import interfaces. A single column is found by the pair
    /// of interface id and column type id. Per the doc, the column type id also determines the
    /// variable name used in expressions, so changing it affects existing expressions.
    /// </summary>
    [ServiceContract]
    [StandardFaults]
    public interface ITypeColonneService : IServiceBase
    {
		/// <summary>
		/// Méthode d'accès à la liste des types des colonnes pour les interfaces d'import (CInTypCol)
		/// </summary>
		/// <returns>Retourne la liste des types de colonnes</returns>
		[OperationContract]
		BusinessResult<List<TypeCol>> ChargerListeTypeColonne();

		/// <summary>
		/// Méthode d'accès d'un type de colonne d'une interface d'import (CInTypCol)
		/// </summary>
		/// <param name="typeInterfaceId">Déclarant l'identifiant de l'interface dont on souhaite récupérer la colonne</param>
        /// <param name="typeColonneId">
        /// Déclarant l'identifiant de type de la colonne que l'on souhaite récupérer détermine aussi le nom de la variable
		/// utilisée dans les expressions
        /// </param>
		/// <returns>Retourne la colonne dont l'id correspond au critère de sélection passé en paramètre</returns>
        [OperationContract]
        BusinessResult<TypeCol> ChargerTypeColonne(int typeInterfaceId, int typeColonneId);
    }
}
