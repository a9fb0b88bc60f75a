using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
   /// <summary>
   /// Classe contenant toutes les informations sur les collaborateurs, les tiers et les contacts
   /// </summary>
    public class CriteresListeCarnetAdresses
    {
        /// <summary>
        /// Le nom du collaborateur (Différent de l'entité <see cref="Donnees.Infocentre.Utilisateur"/>)
        /// </summary>
        [DataMember(Name = "A")]
        public string Nom { get; set; }

        /// <summary>
        /// Le téléphone de l'utilisateur
        /// </summary>
        [DataMember(Name = "B")]
        public string Telephone { get; set; }

        /// <summary>
        /// L'adresse mail de l'utilisateur
        /// </summary>
        [DataMember(Name = "C")]
        public string Email { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non on voit les clients
        /// </summary>
        [DataMember(Name = "D")]
        public bool VoirClients { get; set; }

        /// <summary>
        /// Permet de voir ou non les collaborateurs
        /// </summary>
        [DataMember(Name = "E")]
        public bool VoirColla { get; set; }

        /// <summary>
        /// Permet de savoir si oui ou non on voit les tiers
        /// </summary>
        [DataMember(Name = "F")]
        public bool VoirTiers { get; set; }

        /// <summary>
        /// Le type de tiers à voir
        /// </summary>
        [DataMember(Name = "G")]
        public TypeTiers? TypeTiers { get; set; }

        /// <summary>
        /// La liste des id tiers à voir
        /// </summary>
        [DataMember(Name = "H")]   
        public List<Guid> ListeTiers { get; set; }

        /// <summary>
        /// La liste des id collaborateurs à voir 
        /// </summary>
        [DataMember(Name = "I")]
        public List<Guid> ListeCollaborateurs { get; set; }

        /// <summary>
        /// La liste des interlocuteurs à voir 
        /// </summary>
        [DataMember(Name = "J")]
        public List<InterlocuteurCarnetAdresses> ListeInterlocuteur { get; set; }

        /// <summary>
        /// L'identifiant du collaborateur responsable de l'entité géoraphique
        /// </summary>
        [DataMember(Name = "K")]
        public Guid CollaborateurEntree { get; set; }
    }
}
