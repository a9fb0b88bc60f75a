/*
 * Describes the selection criteria for a movement export. It holds a dossier and period, account
 * and piece-number ranges, amount bounds and a currency choice, and Int32 switches for lettering,
 * pointing, dates, sort order and emitter. Paging uses NumPage and NbLignesPage, and excluded
 * journals and movement qualifiers arrive as IntInteropCollectionContainer lists. It stores values
 * only; every code is given meaning by the code that reads it.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class FiltreExportMouvementInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public Guid DossierId { get; set; }
        /// <summary>
        /// PeriodePId is a Guid while the P-1 and P+1 identifiers next to it are strings, so those
        /// two are not checked as Guids on deserialization.
        /// </summary>
        [DataMember(Order = 1)]
        public Guid PeriodePId { get; set; }
        [DataMember(Order = 2)]
        public String PeriodePMoins1Id { get; set; }
        [DataMember(Order = 3)]
        public String PeriodePPlus1Id { get; set; }
        /// <summary>
        /// Both bounds are strings, so any check that CompteDebut does not exceed CompteFin happens
        /// where they are consumed, not here.
        /// </summary>
        [DataMember(Order = 4)]
        public String CompteDebut { get; set; }
        [DataMember(Order = 5)]
        public String CompteFin { get; set; }
        /// <summary>
        /// These selectors are Int32 codes with no range enforced here; each reads zero when its
        /// element is absent.
        /// </summary>
        [DataMember(Order = 6)]
        public Int32 Lettrage { get; set; }
        [DataMember(Order = 7)]
        public Int32 Pointage { get; set; }
        [DataMember(Order = 8)]
        public Int32 Date1 { get; set; }
        [DataMember(Order = 9)]
        public Int32 Date2 { get; set; }
        [DataMember(Order = 10)]
        public Int32 OrdreTri { get; set; }
        [DataMember(Order = 11)]
        public Int32 NumPage { get; set; }
        [DataMember(Order = 12)]
        public Int32 NbLignesPage { get; set; }
        /// <summary>
        /// Each list sits in a container whose Items may also be null, so both the wrapper and its
        /// list need a null check.
        /// </summary>
        [DataMember(Order = 13)]
        public IntInteropCollectionContainer ListeJnlExclus { get; set; }
        [DataMember(Order = 14)]
        public IntInteropCollectionContainer ListeQualifiantMvt { get; set; }
        [DataMember(Order = 15)]
        public Int32 QualifiantMvtRenseigne { get; set; }
        [DataMember(Order = 16)]
        public String NoPieceDebut { get; set; }
        [DataMember(Order = 17)]
        public String NoPieceFin { get; set; }
        /// <summary>
        /// MontantDebut and MontantFin use the nullable wrapper type rather than plain Decimal.
        /// </summary>
        [DataMember(Order = 18)]
        public CurrencyInteropNullable MontantDebut { get; set; }
        [DataMember(Order = 19)]
        public CurrencyInteropNullable MontantFin { get; set; }
        [DataMember(Order = 20)]
        public String SensMvt { get; set; }
        [DataMember(Order = 21)]
        public Int32 ChoixDevise { get; set; }
        [DataMember(Order = 22)]
        public String Devise { get; set; }
        [DataMember(Order = 23)]
        public Int32 FiltreEmetteur { get; set; }

        #endregion Proprietes

    }
}
