/*
 * Groups the GI synchronization context that is sent with exchange messages.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    /// <summary>
    /// DTO du contexte d'export des messages de synchronisation
    /// </summary>
    [DataContract]
    public class ContexteSynchronisationGI
    {
        /// <summary>
        /// A plain DataMember uses the property name as the wire name, unlike the one-letter names
        /// in ContexteSynchronisation, so renaming a property here breaks existing messages.
        /// </summary>
        [DataMember]
        public Guid TraitementId { get; set; }

        [DataMember]
        public string Utilisateur { get; set; }

        [DataMember]
        public NiveauContenuSynchronisation NiveauContenu { get; set; }

        [DataMember]
        public ParametresGISynchronisation ParametresGI { get; set; }
    }
}
