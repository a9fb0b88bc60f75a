/*=============================================================================
  CLASSE      : CopieVersionProgTravailUI
  DESCRIPTION : 
  Classe UI permettant de gérer les informations de la copie d'une version du 
  programme de travail
==============================================================================*/
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Classe UI permettant de gérer les informations de la copie d'une version du programme de travail
    /// </summary>
    public class CopieVersionProgTravailUI
    {
        /// <summary>
        /// Identifiant du programme de travail a copier
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// N° de version de la version dupliquée
        /// </summary>
        public string NoVersionDest { get; set; }

        /// <summary>
        /// Id de la version que l'on souhaite copier
        /// </summary>
        public Guid VersionSrceId { get; set; }
    }
}
