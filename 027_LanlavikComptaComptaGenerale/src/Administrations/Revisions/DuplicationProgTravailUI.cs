/*=============================================================================
  CLASSE      : DuplicationProgTravailUI
  DESCRIPTION : 
  Classe UI permettant d'encapsuler les informations de la duplication d'un programme de travail dans la fenêtre d'édition
==============================================================================*/
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Classe UI permettant d'encapsuler les informations de la duplication d'un programme de travail dans la fenêtre d'édition
    /// </summary>
    public class DuplicationProgTravailUI
    {
        /// <summary>
        /// Identifiant du programme de travail a dupliquer
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Code du domaine du programme de travail de destination
        /// </summary>
        public string CodeProgrammeDest { get; set; }

        /// <summary>
        /// Libéllé du domaine du programme de travail de destination
        /// </summary>
        public string LibProgrammeDest { get; set; }

        /// <summary>
        /// N° de version de la version destination
        /// </summary>
        public string NoVersionDest { get; set; }

        /// <summary>
        /// Id du programme de travail source
        /// </summary>
        public Guid ProgrammeSrceId { get; set; }

        /// <summary>
        /// Id de la version source
        /// </summary>
        public Guid VersionSrceId { get; set; }
    }
}
