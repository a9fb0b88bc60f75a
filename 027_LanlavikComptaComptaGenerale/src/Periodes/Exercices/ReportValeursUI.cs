using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// UIEntity qui contient les données la fonctionalité "Report des Valeurs"
    /// </summary>
    public class ReportValeursUI
    {
        /// <summary>
        /// Id de l'exercice à l'origine de la fonctionalité
        /// </summary>
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Id du dossier à l'origine de la fonctionalité
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Parametre du dossier : Report des valeurs quantités analytiques
        /// </summary>
        public bool EstReportValeursQteAna { get; set; }

        /// <summary>
        /// Parametre du dossier : Report des répartitions et ventilations analytiques
        /// </summary>
        public bool EstReportRepartAna { get; set; }

        /// <summary>
        /// Parametre du dossier : Report des valeurs enregistrées dans les écritures courantes 
        /// </summary>
        public bool EstReportVEC { get; set; }

        /// <summary>
        /// Parmetre du dossier : recopie le paramètrage des comptes de stocks
        /// </summary>
        public bool EstRecopieParamStocks {get; set; }

    }
}
