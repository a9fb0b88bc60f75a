using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Filter for querying versions of a versioned element. Null values are left unset.
    /// </summary>
    public class ParamVersionElementVersionne
    {
        /// <summary>
        /// Obtient ou définit l'id de l'element versionné
        /// </summary>
        public Guid? ElementVersionneId
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit le type de l'element versionné
        /// </summary>
        public EnumTypeElement? TypeElement
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou definit le type de version à filtrer
        /// </summary>
        public EnumTypeVersion? TypeVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si on récupère les versions ou les versions d'administrations
        /// </summary>
        public bool ObtenirToutesLesVersions
        {
            // Chooses between all versions and the administration versions.
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit la valeur indiquant si on renvoi le libelle de l'élément ou le libelle court
        /// </summary>
        public bool LibelleCourt
        {
            // When true, the short label is returned instead of the full label.
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit l'id de l'entete de verison de parametrage
        /// </summary>
        public Guid? EnteteVersionParametrageId
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit le statut de version 
        /// </summary>
        public EnumStatutVersion? StatutVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Obtient ou définit l'id du périmétre
        /// </summary>
        public Guid? PerimetreId
        {
            get;
            set;
        }
    }
}
