/*
 * Request for the forms of one state version for a dossier: the state is named by perimeter, type
 * and code, the version by NoVersionEtat, with an optional recipient and boolean filters.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Requête de chargement des formes d'une version d'état pour un dossier, avec son contexte et ses filtres.
    /// </summary>
    [DataContract]
    public class EtatFormeQuery
    {
        [DataMember]
        public Guid PerimetreEtatId { get; set; }

        [DataMember]
        public TypeEtat TypeEtat { get; set; }

        [DataMember]
        public string CodeEtat { get; set; }

        /// <summary>
        /// A string, as GeVersionBase.NumeroVersion is.
        /// </summary>
        [DataMember]
        public string NoVersionEtat { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public string CodeCollaborateur { get; set; }

        /// <summary>
        /// Nullable: null leaves the recipient unset, distinct from Interne, which is 0.
        /// </summary>
        [DataMember]
        public DestinataireEdition? Destinataire { get; set; }

        [DataMember]
        public ContexteTravail ContexteTravail { get; set; }

        /// <summary>
        /// FiltrerConditions and FiltrerDroitModule default to false on a new query.
        /// </summary>
        [DataMember]
        public bool FiltrerConditions { get; set; }

        [DataMember]
        public bool FiltrerDroitModule { get; set; }

        [DataMember]
        public bool SpecificitesAgricoles { get; set; }
    }
}
