using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Activité d'un axe analytique pour un exercice.
    /// </summary>
    [DataContract]
    public class Activite : IActivite
    {
        #region Propriétés

        /// <summary> Identifiant de l'activité. </summary>
        [DataMember, Key]
        public Guid Id { get; set; }

        /// <summary> Identifiant du dossier. </summary>
        [DataMember]
        public Guid DossierId { get; set; }

        /// <summary> Identifiant de l'axe analytique. </summary>
        [DataMember]
        public Guid AxeAnalytiqueId { get; set; }

        /// <summary> Identifiant de l'exercice. </summary>
        [DataMember, Key]
        public Guid ExerciceId { get; set; }

        /// <summary> Code de l'activité. </summary>
        [DataMember]
        public CodeActivite CodeActivite { get; set; }

        /// <summary> Libellé de l'activité. </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary> L'activité est une activité de structure. </summary>
        [DataMember]
        public bool EstStructure { get; set; }

        /// <summary> L'activité est affectable. </summary>
        [DataMember]
        public bool EstAffectable { get; set; }

        /// <summary> La création de sous-activités est possible. </summary>
        [DataMember]
        public bool EstCreationSousActivitePossible { get; set; }

        /// <summary> Quantités associées à l'activité. </summary>
        [DataMember]
        public List<ActiviteQuantite> ListeActiviteQuantite { get; set; }

        /// <summary> Lignes du groupe lorsque l'activité est un groupe d'activités. </summary>
        [DataMember]
        public List<LigneGroupeActivite> ListeLigneGroupeActivite { get; set; }

        /// <summary> Code de l'activité de référence. </summary>
        [DataMember]
        public string ActiRefCode { get; set; }

        /// <summary> Le résultat du groupe est repris sur les sous-activités. </summary>
        [DataMember]
        public bool EstRepriseResultatGroupeSousActivite { get; set; }

        #endregion
    }
}
