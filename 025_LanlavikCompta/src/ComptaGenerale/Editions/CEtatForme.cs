using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Classe portant l'ensemble des propriétées d'un paramétrage de forme.
    /// </summary>
    [DataContract]
    public class CEtatForme
    {
        /// <summary>
        /// Propriété Condition
        /// </summary>
        [DataMember]
        public string Condition { get; set; }

        /// <summary>
        /// Propriété Code état
        /// </summary>
        [DataMember, Key]
        public string Etat { get; set; }

        /// <summary>
        /// Propriété FlGrille
        /// </summary>
        [DataMember, Key]
        public int FlGrille { get; set; }

        /// <summary>
        /// Propriété FlSomm
        /// </summary>
        [DataMember]
        public int? FlSomm { get; set; }

        /// <summary>
        /// Propriété Forme
        /// </summary>
        [DataMember]
        public string Forme { get; set; }

        /// <summary>
        /// Propriété Libelle de liste
        /// </summary>
        [DataMember]
        public string LibListe { get; set; }

        /// <summary>
        /// Propriété Libelle de somme
        /// </summary>
        [DataMember]
        public string LibSomm { get; set; }

        /// <summary>
        /// Propriété Libelle de titre
        /// </summary>
        [DataMember]
        public string LibTitre { get; set; }

        /// <summary>
        /// Propriété Numéro d'ordre du Paramétrage
        /// </summary>
        [DataMember, Key]
        public int NrOrd { get; set; }

        /// <summary>
        /// Propriété Propriété du Paramétrage
        /// </summary>
        [DataMember, Key]
        public TypePropriete Proprietee { get; set; }

        /// <summary>
        /// Propriété Propriété du Paramétrage
        /// </summary>
        [DataMember]
        public TypePropriete Proprietef { get; set; }

        /// <summary>
        /// Propriété TypeEtat du Paramétrage
        /// </summary>
        [DataMember, Key]
        public TypeEtat TypEdie { get; set; }

        /// <summary>
        /// Propriété Chemin image Normal
        /// </summary>
        [DataMember]
        public string Image1 { get; set; }

        /// <summary>
        /// Propriété TypeForme
        /// </summary>
        [DataMember]
        public TypeForme TypEdif { get; set; }

        /// <summary>
        /// Propriété Chemin image Fond Rapport
        /// </summary>
        [DataMember]
        public string Image2 { get; set; }

        /// <summary>
        /// Propriété Qualité Normale de l'état
        /// </summary>
        [DataMember]
        public string QualiteNormale { get; set; }

        /// <summary>
        /// Propriété Qualité Brouillon de l'état
        /// </summary>
        [DataMember]
        public string QualiteBrouillon { get; set; }

        /// <summary>
        /// Propriété chaine de caracteres libres affectés à un état
        /// </summary>
        [DataMember]
        public string ParamImpression { get; set; }

        /// <summary>
        /// Flag true : etat a critères
        /// </summary>
        [DataMember]
        public bool FlCritFormes{ get; set; }

        /// <summary>
        /// Propriété Criteres
        /// </summary>
        [DataMember]
        public byte[] Criteres{ get; set; }
        /// <summary>
        /// Constructeur de l'objet forme.
        /// </summary>
        public CEtatForme()
        {
        }
    }
}
