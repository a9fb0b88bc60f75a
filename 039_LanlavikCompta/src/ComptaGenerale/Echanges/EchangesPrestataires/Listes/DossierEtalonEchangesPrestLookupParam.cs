using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Listes
{
    /// <summary>
    /// Classe des paramètres de l'écran de DossierEtalonEchangesPrest.
    /// </summary>
    public class DossierEtalonEchangesPrestLookupParam
    {
        /// <summary>
        /// Id du dossier courant.
        /// </summary>
        public Guid DossierCourantId { get; set; }
    }
}
