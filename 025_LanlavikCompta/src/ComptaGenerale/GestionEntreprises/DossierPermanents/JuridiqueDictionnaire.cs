using System;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents
{
    /// <summary>
    /// Wraps a DPJuridique so it can be handled through IPeriodique and IIdentifiable without
    /// storing its own keys.
    /// </summary>
    public class JuridiqueDictionnaire : IPeriodique, IIdentifiable
    {
        #region propriétés
        /// <summary>
        /// Données juridiques.
        /// </summary>
        public DPJuridique Juridique { get; set; }

        /// <summary>
        /// Identifiant de l'entité.
        /// </summary>
        public Guid Id {
          // Reads the first yearly row; throws if Juridique or JuridiqueExos is null, or if the
          // list is empty.
          get{ return (Juridique.JuridiqueExos[0].Id); }
        }

        /// <summary>
        ///  Identifiant de la période.
        /// </summary>
        public Guid PeriodeId {
          // Uses the same first row as Id, so both values always describe one period; list order
          // decides which.
          get{ return (Juridique.JuridiqueExos[0].PeriodeId); }
        }
        #endregion
    }
}
