using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Règles de lecture du paramétrage des données.
    /// </summary>
    public static class FournisseurParametrageRules
    {
        /// <summary>
        /// Obtient le paramétrage d'une donnée d'une classe applicable à la date et portant une formule du type demandé ;
        /// null si la donnée n'en a pas.
        /// </summary>
        /// <param name="fournisseurParametrage">Le fournisseur de paramétrage.</param>
        /// <param name="classeMetierId">L'identifiant de la classe.</param>
        /// <param name="donneeDefinitionId">L'identifiant de la donnée.</param>
        /// <param name="typeFormule">Le type de formule.</param>
        /// <param name="dateAPrendreEnCompte">La date d'application.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Le paramétrage de la donnée.</returns>
        public static BusinessResult<ParametrageDonnee> ObtenirFormuleCompilee(FournisseurParametrageBase fournisseurParametrage, Guid classeMetierId, Guid donneeDefinitionId, EnumTypeFormule typeFormule, DateTime dateAPrendreEnCompte, ContextePourFormuleOuValeur contexte)
        {
            BusinessResult<ParametrageDonnee> result = new BusinessResult<ParametrageDonnee>();
            BusinessResult<List<ParametrageDonnee>> resultListe = fournisseurParametrage.ObtenirListeFormule(classeMetierId, new List<Guid> { donneeDefinitionId }, typeFormule, dateAPrendreEnCompte, contexte);
            result.Merge(resultListe);
            if (result.IsSuccess && resultListe.Value != null)
                result.Value = resultListe.Value.FirstOrDefault(p => p.DonneeDefinitionId == donneeDefinitionId);
            return result;
        }
    }
}
