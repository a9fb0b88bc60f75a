using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Lanlavik.CFGIP.General.Reglements
{
    /// <summary>
    /// Implémentation du service WCF de gestion des bordereaux de règlements.
    /// </summary>
    public class BordereauReglementService : Lanlavik.ServiceModel.ServiceBase, IBordereauReglementService
    {
        #region IBordereauReglementService Membres

        /// <summary>
        /// Enregistre un nouveau bordereau de règlements.
        /// </summary>
        /// <param name="bordereau">Le bordereau à créer.</param>
        /// <returns>Le bordereau créé.</returns>
        public BusinessResult<BordereauReglement> EnregistrerBordereauReglement(BordereauReglement bordereau, IFournisseurDonneesExternesPourReglementsRules fournisseurDonneesExternes)
        {
            Requires.NotNull(bordereau, "bordereau");

            var result = new BusinessResult<BordereauReglement>();

            // Lit le bordereau pour voir s'il existe
            BordereauReglementFiltre filtre = new BordereauReglementFiltre() { BordereauId = bordereau.Id };
            BusinessResult<List<BordereauReglement>> queryResult = LireListeBordereaux(filtre);
            result.Merge(queryResult);
            if (result.IsSuccess == false)
            {
                return result;
            }

            BusinessResult<List<Reglement>> queryResultReglements = null;
            // on lit les règlements présent dans
            if (bordereau.ListeReglementId.Count > 0)
            {
                ReglementFiltre reglementFiltre = new ReglementFiltre();
                reglementFiltre.ListeId = new List<Guid>();
                reglementFiltre.ListeId.AddRange(bordereau.ListeReglementId);

                queryResultReglements = new ReglementService().LireListeReglements(reglementFiltre);
                result.Merge(queryResultReglements);
                if (result.IsSuccess == false)
                {
                    return result;
                }
            }
            else
            {
                queryResultReglements = new BusinessResult<List<Reglement>>() { Value = new List<Reglement>() };
            }

            // Effectue les contrôles
            result.Merge(BordereauReglementRules.ControlerBordereau(bordereau, queryResultReglements.Value, queryResult.Value.Count == 1 ? queryResult.Value[0] : null, fournisseurDonneesExternes));
            if (result.IsSuccess == false)
            {
                return result;
            }

            // Enregistre le bordereau
            result.Merge(BordereauReglementDalSql.EnregistrerBordereauReglement(bordereau));
            if (result.IsSuccess == false)
            {
                return result;
            }

            // Récupère le bordereau créé
            BusinessResult<List<BordereauReglement>> queryResultRelecture = BordereauReglementDalSql.LireBordereauReglement(new BordereauReglementFiltre() { BordereauId = bordereau.Id });
            result.Merge(queryResultRelecture);

            if (result.IsSuccess == false)
            {
                return result;
            }

            if (queryResultRelecture.Value.Count > 0)
            {
                result.Value = queryResultRelecture.Value[0];
            }

            return result;
        }

        /// <summary>
        /// Permet de supprimer un bordereau des règlements.
        /// </summary>
        /// <param name="id">L'identifiant du bordereau des règlements à supprimer.</param>
        /// <returns>Le résultat d'opération.</returns>
        public BusinessResult SupprimerBordereauReglement(Guid id)
        {
            BusinessResult result = new BusinessResult();
            result.Merge(BordereauReglementDalSql.SupprimerBordereauReglement(id));
            return result;
        }

        /// <summary>
        /// Verrouille un bordereau des règlements.
        /// </summary>
        /// <param name="id">L'identifiant du bordereau à verrouiller.</param>
        /// <returns>Le résultat d'opération.</returns>
        public BusinessResult VerrouillerBordereauReglement(Guid id)
        {
            return BordereauReglementDalSql.VerrouillerBordereauReglement(id);
        }

        /// <summary>
        /// Récupère la liste des bordereaux des règlements selon le filtre de recherche.
        /// </summary>
        /// <param name="filtre">Le filtre de recherche.</param>
        /// <returns>La liste des bordereaux des règlements.</returns>
        public BusinessResult<List<BordereauReglement>> LireListeBordereaux(BordereauReglementFiltre filtre)
        {
            return BordereauReglementDalSql.LireBordereauReglement(filtre);
        }

        public static BusinessResult Comptabiliser(Guid borderauxId)
        {
            return BordereauReglementDalSql.Comptabiliser(borderauxId);
        }

        #endregion
    }
}
