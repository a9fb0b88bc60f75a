/*=============================================================================
  CLASSE : FeuilleTravailLookupParam
  DESCRIPTION : 
  Classe contenant la liste des paramètres nécessaire au bon fonctionnement de la Liste 
  d'appel à la feuille de travail.
  
  REFERENCE : FT_RGL_PROGFT_AJT_LIGNE_PROGTRAV
            : LIST_SAI_FEUTRAV
 ============================================================================*/
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Parameters of the worksheet lookup. A null TypeFeuilleTravail leaves the type unset, and
    /// FiltrerParType says whether the list filters on type.
    /// </summary>
    public class FeuilleTravailLookupParam
    {
        /// <summary>
        /// Identifiant du dossier destinataire des feuilles de travail
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Filtre l'affichage suivant le type de la feuille
        /// </summary>
        public Boolean FiltrerParType { get; set; }

        /// <summary>
        /// Identifiant du périmètre des feuilles de travail
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Identifiant de la période de saisie
        /// </summary>
        public Guid PeriodeId { get; set; }

        /// <summary>
        /// Filtre par rapport à la colonne PossedeTableur de FeuilTrv 
        /// </summary>
        public bool PossedeTableur { get; set; }

        /// <summary>
        /// Type de feuille de travail
        /// </summary>
        public TypeFeuilTrv? TypeFeuilleTravail { get; set; }
    }
}
