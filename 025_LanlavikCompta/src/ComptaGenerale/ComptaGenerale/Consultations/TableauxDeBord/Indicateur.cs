namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using Lanlavik.Data;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Indicateur d'un tableau de bord (compte, calcul, saisie ou constante)
    /// </summary>
    [DataContract]
    public class Indicateur
    {
        /// <summary>
        /// Obtient ou définit l'id de l'indicateur
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du périmètre de l'indicateur
        /// </summary>
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Obtient ou définit l'id du domaine où est créé l'indicateur
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Obtient ou définit le code de l'indicateur
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Obtient ou définit le libellé de l'indicateur
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Obtient ou définit le type de l'indicateur
        /// </summary>
        [DataMember]
        public TypeIndicateur TypeIndicateur { get; set; }

        /// <summary>
        /// Obtient ou définit le commentaire de l'indicateur
        /// </summary>
        [DataMember]
        public CommentaireIndicateur Commentaire { get; set; }

        /// <summary>
        /// Obtient ou définit si le solde N-1 est repris dans le cumul
        /// </summary>
        [DataMember]
        public bool EstRepriseSoldeN1Cumul { get; set; }

        /// <summary>
        /// Obtient ou définit les types de journaux exclus du calcul
        /// </summary>
        [DataMember]
        public List<TypeJournal> TypesJournauxExclus { get; set; }

        /// <summary>
        /// Obtient ou définit les lignes d'un indicateur de type calcul
        /// </summary>
        [DataMember]
        public List<LigneIndicateurCalcul> ListeLignesIndicateurCalcul { get; set; }

        /// <summary>
        /// Obtient ou définit les lignes d'un indicateur de type compte
        /// </summary>
        [DataMember]
        public List<LigneIndicateurComptable> ListeLignesIndicateurComptable { get; set; }
    }
}
