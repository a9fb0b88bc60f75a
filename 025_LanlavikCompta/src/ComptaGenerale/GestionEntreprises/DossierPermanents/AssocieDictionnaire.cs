/*
 * Wraps a DPAssocie so it can be handled as identifiable and periodic, forwarding its Id and a
 * PeriodeId.
 */
using Lanlavik.CFGIP.Common;
using System;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    public class AssocieDictionnaire : IPeriodique, IIdentifiable
    {
        /// <summary>
        /// Associé
        /// </summary>
        public DPAssocie Associe { get; set; }

        /// <summary>
        /// Id de l'associé
        /// </summary>
        public Guid Id
        {
            get { return Associe.Id; }
        }

        public Guid PeriodeId
        {
            // Only the first AssocieExos entry is read, so Associe must be set and that list
            // non-empty.
            get { return Associe.AssocieExos[0].PeriodeId; }
        }
    }
}
