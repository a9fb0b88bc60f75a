using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Informations des relevés bancaires pour les échanges comptables.
    /// </summary>
    public class InfosLienOperationEcriture
    {
        /// <summary>
        /// Id de listeEcriture individuel
        /// </summary>
        [Key]
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Id fonctionnel de listeEcriture individuel
        /// </summary>
        [Key]
        public IdFonctionnelEcriture EcritureIdFonctionnel { get; set; }

        /// <summary>
        /// Date de dernière modification de l'écriture
        /// </summary>
        public Nullable<DateTime> DateDerniereModification { get; set; }
    }
}
