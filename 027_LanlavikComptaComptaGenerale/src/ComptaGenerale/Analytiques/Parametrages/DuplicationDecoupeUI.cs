using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Parameters for duplicating an allocation split on activities.
    /// </summary>
    public class DuplicationDecoupeUI
    {
        /// <summary>
        /// Objet utilisé lors des duplications de découpe sur les activités.
        /// </summary>
        #region Propriétés

        public Guid DossierId { get; set; }

        /// <summary>
        /// Target exercise and axis; Guid.Empty when not set.
        /// </summary>
        public Guid ExerciceId { get; set; }

        public Guid AnaAxeId { get; set; }

        /// <summary>
        /// Le cas échéant reprise de valeur des quantités.
        /// </summary>
        public bool EstRepriseValeurQte { get; set; }

        /// <summary>
        /// Découpe à répartir limitée sur le dossier sélectionné
        /// F10 à gauche.
        /// </summary>
        public string Decoupe { get; set; }

        /// <summary>
        /// Activity code used as a mask to pick which activities are duplicated.
        /// </summary>
        public CodeActivite MasqueActivite { get; set; }

        #endregion
    }
}
