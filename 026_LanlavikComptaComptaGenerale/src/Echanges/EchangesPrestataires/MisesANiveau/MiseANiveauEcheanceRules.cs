using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Gestion des règles métiers du decoupage des fichiers pour les fonctions de mise à niveau des echéances mouvements
    /// </summary>
    public static class MiseANiveauEcheanceRules
    {
        /// <summary>
        /// Récupère l'échéance de base en fonction d'un mouvement 
        /// </summary>
        /// <param name="mouvementExistant">Le mouvement exitant potentiel</param>
        /// <param name="mouvementFichierId">Id du mouvement</param>
        /// <param name="montantEcheanceFichier">Montant de l'échéance</param>
        /// <param name="noOrdreEcheanceFichier">Numéro d'ordre de l'échéance</param>
        /// <param name="echeancePieceId">Id de l'échéance pièce</param>
        /// <returns>l'échéance de base</returns>
        public static EcheanceMouvement RecupererEcheanceMouvementBase(Mouvement mouvementExistant, Guid mouvementFichierId, decimal montantEcheanceFichier, int noOrdreEcheanceFichier, Guid? echeancePieceId)
        {
            EcheanceMouvement echeanceMouvementBase = null;

            // Without an existing movement or without due dates there is no base, and the method
            // returns null.
            if (mouvementExistant != null && mouvementExistant.ListeEcheanceMouvement != null && mouvementExistant.ListeEcheanceMouvement.HasElement())
            {
                // A due date matches only when its movement id, its order and its exact amount all
                // match. A changed amount in the file therefore gives no base.
                var echeanceMouvementBaseEnumeration = mouvementExistant.ListeEcheanceMouvement.Where(e => GuidHelper.IsEqual(e.MouvementId, mouvementFichierId) && e.Ordre == noOrdreEcheanceFichier && e.Montant == montantEcheanceFichier);

                if (!echeanceMouvementBaseEnumeration.IsNullOrEmpty())
                {
                    // A single match is used directly, and the entry line due date id is not
                    // checked.
                    if (echeanceMouvementBaseEnumeration.HasOnlyOneElement())
                    {
                        echeanceMouvementBase = echeanceMouvementBaseEnumeration.First();
                    }
                    else 
                    {
                        // With several equal matches, the entry line due date id is the only way
                        // to choose. If that id is null or empty, the result is null rather than
                        // an arbitrary match.
                        if (!echeancePieceId.IsNullOrEmpty())
                        {
                            echeanceMouvementBase = echeanceMouvementBaseEnumeration.FirstOrDefault(e => GuidHelper.IsEqual(e.Id, echeancePieceId));
                        }
                    }
                }
            }

            return echeanceMouvementBase;
        }
    }
}
