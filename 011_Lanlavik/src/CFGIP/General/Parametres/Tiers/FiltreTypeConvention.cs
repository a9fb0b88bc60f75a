using System;

using System.Collections.Generic;

using System.Runtime.Serialization;

using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Permet de filtrer les types de convention en fonction du format EDI et du(des) type(s) de flux
    /// </summary>
    [DataContract]
    public class FiltreTypeConvention
    {
        #region Type de flux
        /// <summary>
        /// Type de flux focusé (pour les conventions non périmées)
        /// </summary>
        [DataMember]
        public List<TypeFlux> ListeTypeFlux { get; set; }

        /// <summary>
        /// Type de flux focusé (pour les conventions non périmées)(Pour les tests du serveur seulement)
        /// </summary>
        public TypeFlux TypeFluxTest { get; set; }
        #endregion Type de flux

        #region Format(s) d'EDI
        /// <summary>
        /// Format(s) d'EDI focusé(s) (pour les conventions non périmées)
        /// </summary>
        [DataMember]
        public List<FormatEDI> ListeFormatEDI { get; set; }
        #endregion Format(s) d'EDI

        #region Période
        /// <summary>
        /// Date de début de la période
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }
        #endregion Période
    }
}
