using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// Interface d'objet porteur d'affectation analytiques : ligne d'écriture ou des quantité libre du moteur comptable.
    /// </summary>
    public interface IInformationsRepartitionAnalytiqueUI
    {
        /// <summary>
        /// Total à répartir.
        /// </summary>
        TotalAffectationAnalytique TotalARepartir { get; set; }

        /// <summary>
        /// Total réparti par l'utilisateur.
        /// </summary>
        TotalAffectationAnalytique TotalReparti { get; set; }
        
        /// <summary>
        /// ListeWInfoLigneAffectation réparties.
        /// </summary>
        List<LigneAffectationAnalytique> Lignes { get; }

        /// <summary>
        /// Compte sur lequel est associée la ligne.
        /// </summary>
        Guid? CompteId { get; set; }

        /// <summary>
        /// Axe envoyé par Ecran.
        /// </summary>
        Guid AnaAxeId { get; set; }

        /// <summary>
        /// Exercice concerné
        /// </summary>
        Guid ExerciceId { get; set; }

        /// <summary>
        /// Clé du dossier ouvert
        /// </summary>
        Guid DossierId { get; set; }

        /// <summary>
        /// Currency precision for the amounts of this carrier. Lines has no setter, so an
        /// implementer owns that list and callers fill or clear it instead of replacing it.
        /// </summary>
        int PrecisionDevise { get; set; }
    }
}
