using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// Fournir les données externes à l'objet "Avoir" pour les règles liées à l'objet "Transaction avoir"
    /// </summary>
    public interface IFournisseurDonneesExternesPourTransactionAvoirRules
    {
        /// <summary>
        /// Vérifier si une date est valide selon l'exercice
        /// </summary>
        /// <param name="entrepriseId">Code de l'entreprise</param>
        /// <param name="dt">La date</param>
        /// <returns>Retourne "True" si valide</returns>
        BusinessResult VerifierDateValideSelonExercice(Guid entrepriseId, DateTime dt);

        /// <summary>
        /// Lire les informations d'une liste d'échéances
        /// </summary>
        /// <param name="echeancesId">Identifiants des échéances</param>
        /// <returns>Retourne la liste des informations des échéances</returns>
        BusinessResult<List<EcheanceInformationExterne>> LireInformationsEcheaces(IEnumerable<Guid> echeancesId);
    }
}
