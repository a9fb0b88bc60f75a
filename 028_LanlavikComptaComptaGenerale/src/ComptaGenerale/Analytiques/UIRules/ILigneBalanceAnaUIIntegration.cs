using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
    /// <summary>
    /// Règle d'intégration pour le contrôle "LigneBalanceAnaUIControl".
    /// </summary>
    public interface ILigneBalanceAnaUIIntegration
    {
        /// <summary>
        /// Charger l'objet <see cref="Quantite"/> en fonction de son code.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="code">Code de la quantité à charger.</param>
        /// <returns>Une instance de <see cref="BusinessResult{TResult}"/> contenant les données demandées.</returns>
        BusinessResult<Quantite> ChargerQuantite(Guid dossierId, Guid exerciceId, string code);

        /// <summary>
        /// Liste des axes de l'exercice ordonnée par consultation
        /// </summary>
        Dictionary<string, Guid> ListeAxeExoOrdonnePourConsultation { get; }

        /// <summary>
        /// Charger l'objet <see cref="Activite"/> en fonction de son identifiant.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="activiteId">Identifiant de l'activite à charger.</param>
        /// <returns>Une instance de <see cref="BusinessResult{Activite}"/> contenant les données demandées.</returns>
        BusinessResult<Activite> ChargerActivite(Guid dossierId, Guid exerciceId, Guid activiteId);

        /// <summary>
        /// Charger l'objet <see cref="Axe"/> en fonction de son code.
        /// </summary>
        /// <param name="dossierId">Identifiant de dossier.</param>
        /// <param name="exerciceId">Identifiant de l'exercice.</param>
        /// <param name="codeAxe">Code de l'axe à charger.</param>
        /// <returns>Une instance de <see cref="BusinessResult{Axe}"/> contenant les données demandées.</returns>
        BusinessResult<Axe> ChargerAxe(Guid dossierId, Guid exerciceId, string codeAxe);
    }
}
