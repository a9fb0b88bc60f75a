using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.Common.Ged
{
    /// <summary>
    /// Classe représentant un document d'édition géré en GED.
    /// </summary>
    [DataContract]
    public class DocumentEditionGed : DocumentGedBase
    {
        #region Propriétés liées à l'application

        /// <summary>
        /// Code de l'état à partir duquel est edité le document.
        /// </summary>
		[DataMember]
        public string CodeEtat { get; set; }

        #endregion


        /// <summary>
        /// Année du document
        /// </summary>
        [DataMember]
        public int Annee { get; set; }

        /// <summary>
        /// Année du mois du document
        /// </summary>
        [DataMember]
        public int AnneeMois { get; set; }

        /// <summary>
        /// Apporteur, Destinataire, Emetteur, Theme and the dates mirror the properties named in
        /// ProprieteJalneNorCst.
        /// </summary>
        [DataMember]
        public string Apporteur { get; set; }

        /// <summary>
        /// Date de début de la période éditée dans le document
        /// </summary>
        [DataMember]
        public DateTime DateDebut { get; set; }

        /// <summary>
        /// Date de fin de la période éditée dans le document
        /// </summary>
        [DataMember]
        public DateTime DateFin { get; set; }

        [DataMember]
        public string Destinataire { get; set; }

        /// <summary>
        /// A plain bool, so false cannot be told apart from not provided.
        /// </summary>
        [DataMember]
        public bool DossierPermanent { get; set; }

        [DataMember]
        public string Emetteur { get; set; }

        /// <summary>
        /// Nullable, unlike DateDebut and DateFin, so a missing fiscal year stays null instead of
        /// becoming DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime? ExoComptableDebut { get; set; }

        [DataMember]
        public DateTime? ExoComptableFin { get; set; }

        [DataMember]
        public string ExoComptableCode { get; set; }

        /// <summary>
        /// Mois is a string while Annee and AnneeMois are ints, so each needs its own conversion.
        /// </summary>
        [DataMember]
        public string Mois { get; set; }

        [DataMember]
        public string MotsClesInternes { get; set; }

        /// <summary>
        /// I_TYPE_ETAT (I_PROPRIETE)
        /// </summary>
        [DataMember]
        public string ProprieteTypeEtat { get; set; }

        [DataMember]
        public string Theme { get; set; }

        [DataMember]
        public bool IndicateurDossierCAC { get; set; }
    }
}
