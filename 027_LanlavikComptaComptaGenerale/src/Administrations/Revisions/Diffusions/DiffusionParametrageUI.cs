using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Distribution of settings to a destination domain: the selected programmes and worksheets,
    /// plus the perimeters and rights carried with them.
    /// </summary>
    public class DiffusionParametrageUI
    {
        /// <summary>
        /// Identifiant technique
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Domaine sur lequel la donnée sera ajouter.
        /// </summary>
        public int DomaineDestinataireId { get; set; }
        /// <summary>
        /// Identifiant du périmètre du fichier de sauvegarde.
        /// </summary>
        public Guid PerimetreIdFichierSauvegarde { get; set; }

        /// <summary>
        /// Work programmes selected for distribution.
        /// </summary>
        public List<ProgTrvDiffusionUI> Programmes { get; set; }

        /// <summary>
        /// Worksheets selected for distribution.
        /// </summary>
        public List<FeuilTrvDiffusionUI> Feuilles { get; set; }

        /// <summary>
        /// Perimeters distributed with the selection.
        /// </summary>
        public List<DiffusionPerimetre> ListePerimetre { get; set; }

        /// <summary>
        /// Perimeter rights distributed with the selection.
        /// </summary>
        public List<DroitPerimetre> ListeDroitPerimetre { get; set; }

        /// <summary>
        /// Domains authorised to receive the settings.
        /// </summary>
        public List<DomaineAutoriseParametrage> ListeDomaineAutorise { get; set; }
    }
}
