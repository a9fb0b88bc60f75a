using System;
using Lanlavik.CFGIP.General.Tiers;
using System.Runtime.Serialization;
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv
{
    /// <summary>
    /// Infos juridiques entreprises portées au niveau de l'exercice.
    /// 
    /// <para>Ces informations sont déplacées au niveau de l'exercice</para></summary>
    public class InfosJuridiquesExo
    {
        #region Propriétés

        /// <summary>
        /// Identifiant du dossier.
        /// null dans le cas des informations liées à l'enregistrement.
        /// Indique obligatoirement l'identifiant du dossier dans les autres cas.
        /// <para>Table : EXO</para>
        /// <para>Champ : DOS_ID</para>
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }
        /// <summary>
        /// identifiant de l'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_ID</para>
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }
        /// <summary>
        /// Nombre de parts en début d'exercice où se trouve l'entreprise
        /// <para></para>
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_PARTSDTXOEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalDebutExoNbParts { get; set; }
        /// <summary>
        /// Nombre de votes en début d'exercice où se trouve l'entreprise
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_NBVOTESDTXOEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalDebutExoNbVotes { get; set; }
        /// <summary>
        /// Montant du capital en début d'exercice où se trouve l'entreprise
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_CAPDTXOEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalDebutExoMontant { get; set; }
        /// <summary>
        /// valeur de la part en début d'exercice où se trouve l'entreprise
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_VALPARTDTXEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalDebutExoValeurPart { get; set; }
        /// <summary>
        /// Nombre d'associées physiques en début d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_NBASSOPHYDTXEX</para>
        /// </summary>
        [DataMember]
        public int? CapitalDebutExoNbAssociesPhysiques { get; set; }
        /// <summary>
        /// Nombre d'associées morales en début d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_NBASSMORDTXEX</para>
        /// </summary>
        [DataMember]
        public int? CapitalDebutExoNbAssociesMoraux { get; set; }
        /// <summary>
        /// Nombre de parts en fin d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_PARTSFINEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalFinExoNbParts { get; set; }
        /// <summary>
        /// Nombre de votes en fin d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_NBVOTESFINEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalFinExoNbVotes { get; set; }
        /// <summary>
        /// Montant du capital en fin d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_CAPFINEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalFinExoMontant { get; set; }
        /// <summary>
        /// valeur de la part en fin d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_VALPARTFINEX</para>
        /// </summary>
        [DataMember]
        public decimal? CapitalFinExoValeurPart { get; set; }
        /// <summary>
        /// Nombre d'associées physiques en fin d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_NBASSOPHYFINEX</para>
        /// </summary>
        [DataMember]
        public int? CapitalFinExoNbAssociesPhysiques { get; set; }
        /// <summary>
        /// Nombre d'associées morales en fin d'exercice
        /// <para>Table : EXO</para>
        /// <para>Champ : EXO_NBASSMORFINEX</para>
        /// </summary>
        [DataMember]
        public int? CapitalFinExoNbAssociesMoraux { get; set; }
        #endregion
    }
}
