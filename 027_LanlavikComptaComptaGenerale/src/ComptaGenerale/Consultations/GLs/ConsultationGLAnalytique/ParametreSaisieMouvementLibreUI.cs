using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Stocks;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
    /// <summary>
    /// classe contenant les paramètres appliquant les valeurs d'affichage des informations dans le saisie de mouvement libre
    /// </summary>
    public class ParametreSaisieMouvementLibreUI
    {
        /// <summary>
        /// Identifiant unique du contexte 
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Objet du compte
        /// </summary>
        public Compte Compte { get; set; }

        /// <summary>
        /// Date de début de la période affiché dans le Mouvment libre en mode CR
        /// Il s'agit d'une période de type GL
        /// </summary>
        public DateTime DateDebutPeriode { get; set; }

        /// <summary>
        /// Date de fin de la période affiché dans le Mouvment libre en mode CR
        /// Il s'agit d'une période de type GL
        /// </summary>
        public DateTime DateFinPeriode { get; set; }

        /// <summary>
        /// Ligne de consultation permettant d'afficher les informations analytiques
        /// </summary>
        public LigneConsultationMvtUI LigneConsultationMvtUI { get; set; }

        /// <summary>
        /// Ligne de consultation permettant d'afficher les informations analytiques
        /// </summary>
        public LigneParamStocksApproGL LigneParamStocksApproGL { get; set; }

        /// <summary>
        /// Indique le formatage des PU
        /// </summary>
        public string FormatPU { get; set; }
    }
}
