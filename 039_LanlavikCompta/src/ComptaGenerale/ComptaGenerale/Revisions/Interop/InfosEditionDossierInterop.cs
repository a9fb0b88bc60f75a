/*
 * Carries the context for one dossier edition. It holds the dossier and CForme identity strings, a
 * criteria string, and period P with P-1 and P-2 identifiers and date strings. It also holds an
 * editability flag, an action type, and branch, cycle and chapter display codes with their
 * VisaInterop values. It only stores values; nothing in it checks that periods or visas agree.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class InfosEditionDossierInterop
    {
        #region Proprietes

        [DataMember(Order = 0)]
        public Guid DossierId { get; set; }
        /// <summary>
        /// CFormeCode, CFormeTypEdi and CFormePropriete match the same-named string members of
        /// FeuilTrvEdiInfoCleInterop, so values copy across without conversion.
        /// </summary>
        [DataMember(Order = 1)]
        public String CFormeCode { get; set; }
        [DataMember(Order = 2)]
        public String CFormeTypEdi { get; set; }
        [DataMember(Order = 3)]
        public String CFormePropriete { get; set; }
        /// <summary>
        /// Criteres is a single string whose internal layout is left to the producer and the
        /// consumer.
        /// </summary>
        [DataMember(Order = 4)]
        public String Criteres { get; set; }
        [DataMember(Order = 5)]
        public Guid PeriodePId { get; set; }
        [DataMember(Order = 6)]
        public String DateDebutP { get; set; }
        [DataMember(Order = 7)]
        public String DateFinP { get; set; }
        [DataMember(Order = 8)]
        public Guid PeriodePMoins1Id { get; set; }
        [DataMember(Order = 9)]
        public String DateDebutPMoins1 { get; set; }
        [DataMember(Order = 10)]
        public String DateFinPMoins1 { get; set; }
        /// <summary>
        /// PeriodePMoins2Id is a Guid here but a string in InfoPeriodeClasseurInterop.
        /// </summary>
        [DataMember(Order = 11)]
        public Guid PeriodePMoins2Id { get; set; }
        [DataMember(Order = 12)]
        public String DateDebutPMoins2 { get; set; }
        [DataMember(Order = 13)]
        public String DateFinPMoins2 { get; set; }
        /// <summary>
        /// EstModifiable is a plain Boolean and reads false when its element is absent.
        /// </summary>
        [DataMember(Order = 14)]
        public Boolean EstModifiable { get; set; }    
        [DataMember(Order = 15)]
        public Int32 TypeActionId { get; set; }
        [DataMember(Order = 16)]
        public String LibelleBranche { get; set; }
        [DataMember(Order = 17)]
        public String CodeAffichageBranche { get; set; }
        [DataMember(Order = 18)]
        public String Commentaire { get; set; }
        /// <summary>
        /// The branch has only a visa, while cycle and chapter each have a visa and a supervision
        /// visa, so these members are not symmetric across levels.
        /// </summary>
        [DataMember(Order = 19)]
        public VisaInterop VisaBranche { get; set; } 
        [DataMember(Order = 20)]
        public String CodeAffichageCycle { get; set; }
        [DataMember(Order = 21)]
        public VisaInterop VisaCycle { get; set; }
        [DataMember(Order = 22)]
        public VisaInterop SupervisaCycle { get; set; }
        [DataMember(Order = 23)]
        public String CodeAffichageChapitre { get; set; }
        [DataMember(Order = 24)]
        public VisaInterop VisaChapitre { get; set; }
        [DataMember(Order = 25)]
        public VisaInterop SupervisaChapitre { get; set; }
        [DataMember(Order = 26)]
        public Boolean EstSituationP { get; set; }
        [DataMember(Order = 27)]
        public Boolean EstSituationPMoins1 { get; set; }
        [DataMember(Order = 28)]
        public Boolean EstSituationPMoins2 { get; set; }

        #endregion Proprietes

    }
}
