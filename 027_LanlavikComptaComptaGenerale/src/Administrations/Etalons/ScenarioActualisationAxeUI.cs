using System;
using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Analytic axis of a template, with the activity codes to update on it.
    /// </summary>
    public class ScenarioActualisationAxeUI
    {
        /// <summary>
        /// Id identifies this axis item.
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// The template file, domain and exercise below place the axis inside one template.
        /// </summary>
        public Guid DossierEtalonId { get; set; }

        public int DomaineEtalonId { get; set; }

        public Guid ExerciceEtalonId { get; set; }

        /// <summary>
        /// Code axe de la dimension analytique
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Libelle axe de la dimension analytique
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre de l'axe
        /// </summary>
        public int Ordre { get; set; }

        /// <summary>
        /// Indique si l'axe est utilisé pour la gestion d'activité
        /// </summary>
        public bool EstMajActivite { get; set; }

        /// <summary>
        /// Codes des activités à actualiser sur l'axe.
        /// </summary>
        public List<string> ListeScenarioActualisationActiviteCode { get; set; }
    }
}
