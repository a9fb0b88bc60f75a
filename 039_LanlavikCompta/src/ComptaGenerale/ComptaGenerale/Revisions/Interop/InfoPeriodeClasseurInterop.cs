/*
 * Describes a period P and its neighbours P-1, P+1 and P-2. Each has an identifier, start and end
 * dates as strings, and a situation flag.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class InfoPeriodeClasseurInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public Guid PeriodePId { get; set; }
        /// <summary>
        /// All dates are strings, so their format is set by whoever fills them and nothing here
        /// parses them.
        /// </summary>
        [DataMember(Order = 1)]
        public String DateDebutP { get; set; }
        [DataMember(Order = 2)]
        public String DateFinP { get; set; }
        /// <summary>
        /// P-1 and P+1 identifiers are Guids here but P-2's is a string, while
        /// InfosEditionDossierInterop types P-2 as a Guid, so copying between the two needs a
        /// conversion.
        /// </summary>
        [DataMember(Order = 3)]
        public Guid PeriodePMoins1Id { get; set; }
        [DataMember(Order = 4)]
        public String DateDebutPMoins1 { get; set; }
        [DataMember(Order = 5)]
        public String DateFinPMoins1 { get; set; }
        [DataMember(Order = 6)]
        public Guid PeriodePPlus1Id { get; set; }
        [DataMember(Order = 7)]
        public String DateDebutPPlus1 { get; set; }
        [DataMember(Order = 8)]
        public String DateFinPPlus1 { get; set; }
        [DataMember(Order = 9)]
        public String PeriodePMoins2Id { get; set; }
        [DataMember(Order = 10)]
        public String DateDebutPMoins2 { get; set; }
        [DataMember(Order = 11)]
        public String DateFinPMoins2 { get; set; }
        /// <summary>
        /// The four EstSituation flags are plain Boolean and read false when their element is
        /// absent.
        /// </summary>
        [DataMember(Order = 12)]
        public Boolean EstSituationP { get; set; }
        [DataMember(Order = 13)]
        public Boolean EstSituationPMoins1 { get; set; }
        [DataMember(Order = 14)]
        public Boolean EstSituationPMoins2 { get; set; }
        [DataMember(Order = 15)]
        public Boolean EstSituationPPlus1 { get; set; }

        #endregion Proprietes

    }
}
