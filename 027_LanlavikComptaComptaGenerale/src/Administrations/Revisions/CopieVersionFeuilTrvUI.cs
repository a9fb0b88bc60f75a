/*=============================================================================
  CLASSE : CopieVersionFeuilTrvUI
  DESCRIPTION : 
  Classe permettant de gérer les informations de la copie d'une version d'une feuille de travail.
 ============================================================================*/
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Screen entity for copying a worksheet version to a new version number.
    /// </summary>
    public class CopieVersionFeuilTrvUI
    {
        /// <summary>
        /// Identifiant de la copie
        /// </summary>
        [Key]
        public Guid Key { get; set; }
        /// <summary>
        /// Numéro de version destination
        /// </summary>
        public string NoVersionDest {get;set;}
        /// <summary>
        /// Id de la copie de version d'une feuille de travail 
        /// </summary>
        public Guid VersionSrceId { get;set;}

    }
}
