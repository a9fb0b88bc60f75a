using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Newtonsoft.Json;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Représente une feuille de travail pour la gestion des révisions
    /// </summary>
    [DataContract]
    public class VersionFeuilTrv
    {
        /// <summary>
        /// Identifiant de la version de la feuille de travail
        /// </summary>
        [DataMember( Name = "A" )]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Numéro de la feuille de travail
        /// </summary>
        [DataMember( Name = "B" )]
        public string Numero { get; set; }
        /// <summary>
        /// Identifiant du dossier de stockage de la feuille de travail dans la GED
        /// </summary>
        [DataMember( Name = "C" )]
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// Statut de la feuille de travail : actif, inactif, WIP (en construction)
        /// </summary>
        [DataMember( Name = "D" )]
        public StatutVersionProgTravail Statut { get; set; }

        /// <summary>
        /// Aide de la feuille de travail
        /// </summary>
        [DataMember( Name = "F" )]
        public string Aide { get; set; }

        /// <summary>
        /// Informations pour l'édition
        /// </summary>        
        [DataMember]
        public InfoVersionFeuilTrvEdition InfoEdition { get; set; }

        /// <summary>
        /// Informations pour le tableur
        /// </summary>        
        [DataMember]
        public InfoVersionFeuilTrvTableur InfoTableur { get; set; }
    }
}
