using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Modèle de quantités : quantités à saisir et activités (regroupements) auxquelles il s'applique.
    /// </summary>
    [DataContract]
    public class ModeleQuantite
    {
        /// <summary> Identifiant du modèle. </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary> Domaine. </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary> Code du modèle. </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary> Libellé du modèle. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> Ordre d'affichage. </summary>
        [DataMember]
        public int Ordre { get; set; }

        /// <summary> Activités auxquelles le modèle s'applique. </summary>
        [DataMember]
        public List<LigneModeleActivite> ListeModeleActivite { get; set; }

        /// <summary> Quantités du modèle. </summary>
        [DataMember]
        public List<LigneModeleQuantite> ListeModeleQuantite { get; set; }
    }
}
