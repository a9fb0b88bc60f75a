/*=============================================================================
  CLASSE      : ContexteCopieVersionProgTravailUI
  DESCRIPTION : 
  Classe UI permettant de gérer les informations de la copie d'une version du 
  programme de travail
==============================================================================*/
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Context of copying a work programme version: source domain, perimeter, programme and
    /// version.
    /// </summary>
    public class ContexteCopieVersionProgTravailUI
    {
        /// <summary>
        /// Identifiant du programme de travail a copier
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /***************ProgTravail***************/
        /// <summary>
		/// Entite non mappe
        /// </summary>
        public int DomaineIdProgTravail { get; set; }

        /// <summary>
		/// Entite non mappe
        /// </summary>
        public int DomaineIdVersionSrce { get; set; }

        /// <summary>
		/// Entite non mappe
        /// </summary>
        public Guid PerimetreIdProgTravail { get; set; }

        /// <summary>
		/// Entite non mappe
        /// </summary>
        public Guid ProgTravailId { get; set; }

        /// <summary>
		/// Entite non mappe
        /// </summary>
        public Guid VersionSrceId { get; set; }
    }
}
