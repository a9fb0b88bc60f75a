using System.Collections.Generic;

using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Droits
{
    /// <summary>
    /// Classe d'accès metier aux données de la fonctionnalité
    /// </summary>
    [DataContract]
    public class Fonctionnalite
    {
        /// <summary>
        /// Identifier de l'application.
        /// </summary>
        [DataMember(Name="A")]
        [Key]
        public Common.Application ApplicationId { get; set; }

        /// <summary>
        /// Identifiant du module à laquelle appartient la fonctionnalité.
        /// </summary>
        [DataMember(Name = "B")]
        [Key]
        public string ModuleApplicatifCode { get; set; }

        /// <summary>
        /// Identifiant de la fonctionnalité.
        /// </summary>
        [DataMember(Name="C")]
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé de la fonctionnalité.
        /// </summary>
        [DataMember(Name = "D")]
        public string Libelle { get; set; }

        /// <summary>
        /// Ordre de la fonctionnalité dans le module.
        /// </summary>
        [DataMember(Name = "E")]
        public int OrdreAffichage { get; set; }

        /// <summary>
        /// Informations complémentaires sur les fonctionnalités.
        /// L'utilisation de ce contrat est optionnel.
        /// </summary>
        [DataMember(Name = "F")]
        public FonctionnaliteComplement Complement { get; set; }

        /// <summary>
        /// Liste des fonctionnalites filles
        /// </summary>
        [DataMember(Name = "G")]
        public List<Lanlavik.CFGIP.General.Parametres.Droits.Fonctionnalite> Fonctionnalites { get; set; }

        /// <summary>
        /// Permet de savoir si la fonctionnalite est une fonctionnalite FAH
        /// </summary>
        [DataMember(Name = "H")]
        public bool AccesFAH { get; set; }
    }
}
