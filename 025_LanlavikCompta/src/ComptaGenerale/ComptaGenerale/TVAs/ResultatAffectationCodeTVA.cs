using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// One result line of the VAT code assignment, pointing to the entry and movement it is about.
    /// </summary>
    [DataContract]
    public class LigneResultatAffectationCodeTVA
    {
        [DataMember]
        public string Compte { get; set; }

        [DataMember]
        public Guid DossierId { get; set; }

        [DataMember]
        public Guid EcritureId { get; set; }

        /// <summary>
        /// Text telling what happened on this movement, for example why it was left out.
        /// </summary>
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public Guid MouvementId { get; set; }
    }

    /// <summary>
    /// Class représentant le résultat de l'Affectation des code de TVA
    /// </summary>
    [DataContract]
    public class ResultatAffectationCodeTVA
    {
        /// <summary>
        /// Liste des lignes résultat de l'affectation de code TVA
        /// </summary>
        [DataMember]
        public List<LigneResultatAffectationCodeTVA> ListeResultatsAffectation { get; set; }

        /// <summary>
        /// Nombre d'écritures modifiées pendant le processus d'affectation des codes de TVA
        /// </summary>
        [DataMember]
        public int NbEcrituresModifiees { get; set; }

        /// <summary>
        /// Nombre d'écritures en erreur pendant le processus d'affectation des codes de TVA
        /// </summary>
        [DataMember]
        public int NbEcrituresErreur { get; set; }

        /// <summary>
        /// Liste d'écritures avec des codes TVA donnant une somme HT inférieure à la TVA
        /// </summary>
        [DataMember]
        public List<Ecriture> EcrituresAvecPlusDeTVAQueDeHT { get; set; }

        /// <summary>
        /// Liste des messages de détail pour les écritures qu'on a dû abandonné
        /// </summary>
        [DataMember]
        public List<string> DetailEcrituresAvecPlusDeTVAQueDeHT { get; set; }

        /// <summary>
        /// Liste d'écritures dont des mouvements ont été fusionnés
        /// </summary>
        [DataMember]
        public List<Ecriture> EcrituresAvecMouvementsFusionnes { get; set; }

        /// <summary>
        /// Liste des messages de détail pour les mouvements fusionnés
        /// </summary>
        [DataMember]
        public List<string> DetailMouvementsFusionnes { get; set; }

        /// <summary>
        /// Liste facultative des erreurs sur les comptes
        /// </summary>
        [DataMember]
        public List<string> ListeComptesErreur { get; set; }
    }
}
