using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLAnalytique
{
    /// <summary>
    /// classe contenant les paramètres appliquant les valeurs d'affichage des informations de fusion des mouvements distribuées en GL
    /// </summary>
    public class ParametreSelectionLigneMaitreFusionUI
    {
        /// <summary>
        /// Identifiant unique du contexte 
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Paramètre d'affichage permettant de définir les modalités de consulations.
        /// </summary>
        public ParamVisuelConsultationMvtUI ParamAffichage { get; set; }

        /// <summary>
        /// Indique le formatage des PU
        /// </summary>
        public string FormatPU { get; set; }

        /// <summary>
        /// Liste des lignes pouvant être associées 
        /// </summary>
        public List<LigneConsultationMvtUI> ListeLigneConsultationMvtUI { get; set; }
    }
}
