/*
 * Narrows the piece-entry movement rules for template entries: échéance entry is refused for any
 * dossier, exercise and account, without consulting the supplier.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisiePourModeleMouvementRules : SaisieSurPieceMouvementRules
    {
        public override Data.BusinessResult<bool> EstSaisieEcheancePossible(Guid dossierId, Guid exerciceId, Guid compteId, IFournisseurDonneesSaisieEcriture fournisseur)
        {
            // Modèle pour la période : les échéances ne sont pas gérées
            return new BusinessResult<bool> {Value = false};
        }
    }
}
