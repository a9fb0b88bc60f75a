using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes
{
    /// <summary>
    /// Filtre de recherche service AccesSoldesCompte.SQ005_RechercherSoldeCompte.
    /// Derrière ce filtre, il y a la notion de "Chaine de tables".
    /// RècupèreSolde traitera séparemment chaque table de la chaine (sauf pour les ecritures et les mouvements qui seront traités en même temps).
    /// </summary>
    [DataContract]
    public class FiltreSoldeCompte
    {
        /// <summary>
        /// Date de début
        /// </summary>
        [DataMember]
        public DateTime DateDebut
        {
            // Never null; if the caller omits it, the value stays DateTime.MinValue, so the lower
            // bound of the period is effectively open.
            get;
            set;
        }

        /// <summary>
        /// Date de fin
        /// </summary>
        [DataMember]
        public DateTime DateFin
        {
            // Also DateTime.MinValue when unset, which would give an end before any start date.
            get;
            set;
        }

        /// <summary>
        /// Liste des comptes
        /// </summary>
        [DataMember]
        public List<IntervalleDeCompte> ListeIntervalleDeCompte
        {
            // Null unless the caller sets it; account ranges are passed as whole intervals, not
            // single accounts.
            get;
            set;
        }

        /// <summary>
        /// Type d'écriture à prendre en compte
        /// Par exemple TypeEcriture.TOUTESLESECRITURES
        /// </summary>
        [DataMember]
        public TypeEcriture EcritureType
        {
            get;
            set;
        }

        /// <summary>
        /// Id de la situation
        /// </summary>
        [DataMember]
        public Guid? SituationId
        {
            // Null means no situation was chosen.
            get;
            set;
        }
    }
}
