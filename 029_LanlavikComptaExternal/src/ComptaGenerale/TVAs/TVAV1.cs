using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.TVAs.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.TVAs
{
    /// <summary>
    /// Code TVA d'un dossier (ou d'un dossier étalon).
    /// </summary>
    [DataContract]
    public class TVAV1
    {
        /// <summary>
        /// Identifiant de la TVA.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }

        /// <summary>
        /// Code de la TVA.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Libellé de la TVA.
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Identifiant du domaine.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }

        /// <summary>
        /// Identifiant de l'entreprise.
        /// </summary>
        [DataMember]
        public Guid EntrepriseId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice de travail (non renseigné pour une TVA étalon).
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Identifiant du compte de TVA sur l'exercice de travail (non renseigné pour une TVA étalon).
        /// </summary>
        [DataMember]
        public Guid? CompteId { get; set; }

        /// <summary>
        /// Début de validité.
        /// </summary>
        [DataMember]
        public DateTime? DateDebut { get; set; }

        /// <summary>
        /// Fin de validité.
        /// </summary>
        [DataMember]
        public DateTime? DateFin { get; set; }

        /// <summary>
        /// Type du code TVA.
        /// </summary>
        [DataMember]
        public TypeCodeTvaV1 TypeCode { get; set; }

        /// <summary>
        /// Classe de TVA.
        /// </summary>
        [DataMember]
        public ClasseTVAV1 ClasseTVA { get; set; }

        /// <summary>
        /// Taux applicable à la date de référence.
        /// </summary>
        [DataMember]
        public decimal? Taux { get; set; }

        /// <summary>
        /// Historique des taux (chargé sur demande).
        /// </summary>
        [DataMember]
        public List<ValeurTauxTVAV1> ListeValeurTaux { get; set; }

        /// <summary>
        /// La TVA est-elle autoliquidée ?
        /// </summary>
        [DataMember]
        public bool EstTvaAutoLiquidation { get; set; }

        /// <summary>
        /// Le type d'opération nécessite-t-il un code d'autoliquidation ?
        /// </summary>
        [DataMember]
        public bool NecessiteCodeAutoLiquidation { get; set; }

        /// <summary>
        /// Code de la TVA d'autoliquidation associée.
        /// </summary>
        [DataMember]
        public string CodeTVAAutoLiquidation { get; set; }
    }
}
