/**
* Classe des paramètres pour la list de choix des version à copier
* 
* @class      VersionACopierLookupParam
*/
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Parameters of the lookup listing versions that can be copied. The programme perimeter and
    /// the current user's perimeter are passed separately so the two can be compared.
    /// </summary>
    public class VersionACopierLookupParam
    {
        /// <summary>
        /// Identifiant de l'entité source progTravailDomaine
        /// </summary>
        public int ProgTravailDomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'entité source ProgTravail
        /// </summary>
        public Guid ProgTravailId { get; set; }

        /// <summary>
        /// Identifiant du périmètre du programme de travail
        /// </summary>
        public Guid ProgTravailPerimetreId { get; set; }

        /// <summary>
        /// Périmètre actif de l'utilisateur connecté
        /// </summary>
        public Guid UtilisateurCourantPerimetreId { get; set; }
    }
}
