using System;
using System.Runtime.Serialization;

using Lanlavik.CFGIP.General.Reglements;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse.Parametrages
{
    /// <summary>
    /// La Classe représentant un dto
    /// </summary>
    [DataContract]
    public class ModeReglementCollaboratif
    {
        #region Propriété

        /// <summary>
        /// Récupère ou définit l'identifiant du domaine
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Récupère ou définit l'identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary>
        /// Id de l'entité
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Recupère ou définit l'Id foncitionnel l'entité
        /// </summary>
        [DataMember]
        public Guid IdFonctionnel { get; set; }

        /// <summary>
        /// Recupère ou définit le type de reglement id
        /// </summary>
        [DataMember]
        public TypeReglement TypeReglementId { get; set; }

        /// <summary>
        /// Recupère ou définit si le mode de réglement est modifiable
        /// </summary>
        [DataMember]
        public bool EstModifiable { get; set; }

        /// <summary>
        /// Est supprimable
        /// </summary>
        [DataMember]
        public bool EstSupprimable { get; set; }

        /// <summary>
        /// Recupère ou définit l'id de la devise associé au modereglement
        /// </summary>
        [DataMember]
        public string DeviseCurrencyId { get; set; }

        /// <summary>
        /// Récupère ou définit le libelle
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// NbReglement is a nullable bool, not a count, so callers see three states: true, false,
        /// or null when it was never set. It has no explicit Name on its DataMember attribute, so
        /// the property name itself is the serialized member name. Renaming it, or changing its
        /// type to a number, breaks the data contract with clients built against the current shape.
        /// Older payloads without the element deserialize it as null.
        /// </summary>
        [DataMember]
        public bool? NbReglement { get; set; }

        /// <summary>
        /// Récupère ou définit si la devise est la devise par défaut
        /// </summary>
        [DataMember]
        public bool? EstDeviseParDefaut { get; set; }

        #endregion Propriété
    }
}
