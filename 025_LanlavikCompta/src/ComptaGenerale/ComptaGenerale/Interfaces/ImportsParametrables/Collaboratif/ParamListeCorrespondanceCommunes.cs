/*
 * Carries, in one data contract, the correspondence lists for accounts, auxiliary accounts,
 * journals, activities, VAT and payment modes, each split into a with-mask list and a without-mask
 * list, plus one list of found journals. Every list holds CorrespondanceCommune items, so a caller
 * reads or fills each category through the property named for it. The constructor gives every list
 * an empty instance, so code that builds this object can add to any list right away.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    /// <summary>
    /// Permet de retourner plusieurs listes corr des comptes, journaux et tva, activité et modeReglement
    /// </summary>
    [DataContract]
    public class ParamListeCorrespondanceCommunes
    {
        /// <summary>
        /// Each category has two properties, one ending in AvecMasque and one in SansMasque; the
        /// pair repeats for all six categories, and one must keep the suffix in mind when choosing
        /// where an item goes.
        /// </summary>
        [DataMember]
        public List<CorrespondanceCommune> ListeCorrCompteAuxAvecMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrCompteAuxSansMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrCompteAvecMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrCompteSansMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrJournalAvecMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrJournalSansMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrActiviteAvecMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrActiviteSansMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrTvaAvecMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrTvaSansMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrModeReglementAvecMasque { get; set; }

        [DataMember]
        public List<CorrespondanceCommune> ListeCorrModeReglementSansMasque { get; set; }

        /// <summary>
        /// The only list outside the with-mask and without-mask pairing.
        /// </summary>
        [DataMember]
        public List<CorrespondanceCommune> ListeCorrJournalTrouvees { get; set; }

        /// <summary>
        /// When an instance is read back through DataContractSerializer, this constructor does not
        /// run, so a list missing from the payload can still be null there.
        /// </summary>
        public ParamListeCorrespondanceCommunes()
        {
            // All thirteen lists start empty here, so an empty correspondence comes out as an
            // empty list and never as null.
            this.ListeCorrCompteAuxAvecMasque = new List<CorrespondanceCommune>();
            this.ListeCorrCompteAuxSansMasque = new List<CorrespondanceCommune>();
            this.ListeCorrCompteAvecMasque = new List<CorrespondanceCommune>();
            this.ListeCorrCompteSansMasque = new List<CorrespondanceCommune>();
            this.ListeCorrJournalAvecMasque = new List<CorrespondanceCommune>();
            this.ListeCorrJournalSansMasque = new List<CorrespondanceCommune>();
            this.ListeCorrActiviteAvecMasque = new List<CorrespondanceCommune>();
            this.ListeCorrActiviteSansMasque = new List<CorrespondanceCommune>();
            this.ListeCorrTvaAvecMasque = new List<CorrespondanceCommune>();
            this.ListeCorrTvaSansMasque = new List<CorrespondanceCommune>();
            this.ListeCorrModeReglementAvecMasque = new List<CorrespondanceCommune>();
            this.ListeCorrModeReglementSansMasque = new List<CorrespondanceCommune>();
            this.ListeCorrJournalTrouvees = new List<CorrespondanceCommune>();

        }
    }
}
