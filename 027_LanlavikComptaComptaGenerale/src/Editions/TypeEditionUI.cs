using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Settings of one edition tab. Criteres is declared as the base type, so every derived type
    /// sent over the wire has to be known to the serializer.
    /// </summary>
    [DataContract]
    public class TypeEditionUI
    {
        [DataMember]
        public ClasseEcritureEtat ClasseEcriture { get; set; }

        [DataMember]
        public bool EstExtraComptable { get; set; }

        /// <summary>
        /// Identifies the selected state, and ListeIdEtatForme holds the states loaded for it.
        /// </summary>
        [DataMember]
        public IdentifiantEtat IdentifiantEtat { get; set; }

        /// <summary>
        /// Liste des états renseignée et à charger dans la liste deroulante `Etat` correspondant à l'identifiant de l'état sélectionné.
        /// </summary>
        [DataMember]
        public List<Guid> ListeIdEtatForme { get; set; }

        /// <summary>
        /// Si la liste des états peut être activé/désactivé comme par exemple si on a déjà une liste de renseignée à cause d'un précédant
        /// changement d'onglet.
        /// </summary>
        [DataMember]
        public bool ListeEtatFormeIsEnabled { get; set; }

        /// <summary>
        /// Le TypeEtat permet d'obtenir l'écriture voulue correspondant à l'onglet en cours (via la méthode <see cref="Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtatHelper.MotifCandidatureEcritureWorkflow"/>)
        /// </summary>
        [DataMember]
        public TypeEtat TypeEdition { get; set; }

        [DataMember]
        public CriteresEditionBase Criteres { get; set; }

        [DataMember]
        public ContexteTravail ContexteTravail { get; set; }

        [DataMember]
        public DestinataireEdition Destinataire { get; set; }
    }
}
