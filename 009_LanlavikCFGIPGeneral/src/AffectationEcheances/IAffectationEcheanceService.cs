using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.AffectationEcheances
{
    /// <summary>
    /// This interface carries no ServiceContract or OperationContract attributes, so WCF does not
    /// treat it as a service contract. Both operations report their outcome only through
    /// BusinessResult.
    /// </summary>
    public interface IAffectationEcheanceService
    {
        /// <summary>
        /// Ajoute les affectations d'échéance à la pièce comptable.
        /// </summary>
        Data.BusinessResult AjouterAffectation(AffectationEcheance affectation);

        /// <summary>
        /// Supprime une liste d'affectation d'échéance de façon symétrique.
        /// </summary>
        /// <param name="listeAffectationId">la liste des id d'affectation à supprimer</param>
        Data.BusinessResult SupprimerListeAffectation(List<Guid> listeAffectationId);
    }
}
