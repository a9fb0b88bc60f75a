using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Listes
{
    /// <summary>
    /// Paramètres pour la recherche de libellé automatique
    /// </summary>
    public class LibelleAutomatiqueLookupParams
    {
        #region Champs

        /// <summary>
        /// Obtient ou définit l'identifiant du dossier
        /// </summary>
        public Guid DossierId { get; set; }

        /// <summary>
        /// Detremine le type de la provenace de la liste
        /// </summary>
        public ContexteLibelleAuto TypeLibelle { get; set; }

        #endregion

    }
}
