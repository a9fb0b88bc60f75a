using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Informations concernant les associés
    /// </summary>
    [DataContract]
    public class DPAssocieV1
    {
        /// <summary>
        /// Obtient ou définit le guid de l'associé
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit le Nom de l'associé
        /// </summary>
        [DataMember]
        public string Nom { get; set; }
        

        /// <summary>
        /// Obtient ou définit le Prenom de l'associé
        /// </summary>
        [DataMember]
        public string Prenom { get; set; }

        
        /// <summary>
        /// Obtient ou définit le titre de l'associé
        /// </summary>
        [DataMember]
        public string Titre { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé dans l'associé
        /// </summary>
        [DataMember]
        public string TitreLibelle { get; set; }

        /// <summary>
        /// Obtient ou définit la date d'entrée de l'associé
        /// </summary>
        [DataMember]
        public DateTime? DateEntree { get; set; }

        /// <summary>
        /// Obtient ou définit la date de sortie de l'associé
        /// </summary>
        [DataMember]
        public DateTime? DateSortie { get; set; }

        /// <summary>
        /// Obtient ou définit les coordonnées de l'associé
        /// </summary>
        [DataMember]
        public CoordonneesV1 Coordonnees { get; set; }

        /// <summary>
        /// Obtient ou définit l'adresse de l'associé
        /// </summary>
        [DataMember]
        public AdresseV1 Adresse { get; set; }

        /// <summary>
        /// Obtient ou définit le code de la forme juridique
        /// </summary>
        [DataMember]
        public string CodeFormeJuridique { get; set; }

        /// <summary>
        /// Obtient ou définit le code INSEE de la forme juridique
        /// </summary>
        [DataMember]
        public string CodeInseeFormeJuridique { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de la forme juridique
        /// </summary>
        [DataMember]
        public string LibelleFormeJuridique { get; set; }

        /// <summary>
        /// Obtient ou définit si le DP est soumis à l'irrp ou l'impot société
        /// </summary>
        [DataMember]
        public bool FormeSocietaire { get; set; }

        /// <summary>
        /// Obtient ou définit si c'est le Responsable
        /// </summary>
        [DataMember]
        public bool EstResponsable { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de siret
        /// </summary>
        [DataMember]
        public string NumeroSiret { get; set; }

        /// <summary>
        /// Obtient ou définit le nombre de parts détenues
        /// </summary>
        [DataMember]
        public decimal? NombreParts { get; set; }

        /// <summary>
        /// Obtient ou définit le pourcentage de détention
        /// </summary>
        [DataMember]
        public decimal? PourcentageDetention { get; set; }

        /// <summary>
        /// Obtient ou définit la date de naissance
        /// </summary>
        [DataMember]
        public DateTime? DateNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit la commune de naissance
        /// </summary>
        [DataMember]
        public string CommuneNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit le nom à la naissance
        /// </summary>
        [DataMember]
        public string NomNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit le pays de naissance code ISO
        /// </summary>
        [DataMember]
        public string PaysNaissanceCodeIso { get; set; }

        /// <summary>
        /// Obtient ou définit le pays de naissance code DEB
        /// </summary>
        [DataMember]
        public string PaysNaissanceCodeDeb { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé du pays de naissance
        /// </summary>
        [DataMember]
        public string LibellePaysNaissance { get; set; }

        /// <summary>
        /// Obtient ou définit le numéro de sécurité social
        /// </summary>
        [DataMember]
        public string NumeroSecuriteSociale { get; set; }

        /// <summary>
        /// Obtient ou définit la clé de la sécurité social
        /// </summary>
        [DataMember]
        public string CleSecuriteSociale { get; set; }

        /// <summary>
        /// Obtient ou définit le code du département de naissance
        /// </summary>
        [DataMember]
        public string DepartementNaissance { get; set; }        

        /// <summary>
        /// Obtient ou définit la date de décès
        /// </summary>
        [DataMember]
        public DateTime? DateDeces { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du statut de conjoint
        /// </summary>
        [DataMember]
        public short? StatutConjointId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé du statut de conjoint
        /// </summary>
        [DataMember]
        public string StatutConjointLib { get; set; }

        /// <summary>
        /// Obtient ou définit l'id de la situation familiale
        /// </summary>
        [DataMember]
        public short? SituationFamilialeId { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de la situation familiale
        /// </summary>
        [DataMember]
        public string SituationFamilialeLib { get; set; }

        /// <summary>
        /// Obtient ou définit le régime matrimonial
        /// </summary>
        [DataMember]
        public short? RegimeMatrimonialId { get; set; }

        /// <summary>
        /// Obtient ou définit le libelle du régime matrimonial
        /// </summary>
        [DataMember]
        public string RegimeMatrimonialLib { get; set; }

        /// <summary>
        /// Obtient ou définit si le dirigeant n'est pas associé
        /// </summary>
        [DataMember]
        public bool? EstDirigeantNonAssocie { get; set; }


        /// <summary>
        /// Obtient ou définit si le dirigeant où l'associé participe à l'exploitation de l'entreprise
        /// </summary>
        [DataMember]
        public bool? ParticipeAExploitation { get; set; }

        /// <summary>
        /// Obtient ou définit la date de début d'activité pour lesquels il ne faut pas tenir compte des associés entrée sortie l'année en cours
        /// </summary>
        [DataMember]
        public DateTime? DateDebutActivite { get; set; }

        /// <summary>
        /// Permet d'atteindre ou d'ajouter les informations des déclarations sur les BIC/BA en micro entreprise/réel simplifié
        /// </summary>
        [DataMember]
        public DPAssocieExoV1 AssocieExo { get; set; }

        /// <summary>
        /// Obtient ou définit le code de la fonction principale de l'interlocuteur
        /// </summary>
        [DataMember]
        public string FonctionInterlocuteurCode { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de la fonction principale de l'interlocuteur
        /// </summary>
        [DataMember]
        public string FonctionInterlocuteurLib { get; set; }
    }
}
