/*
 * Carries what a binder print needs: domain, dossier and period identifiers, header and footer
 * text, and for each of the two a StringInteropCollectionContainer of dictionary entries.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop
{
    [DataContract(Namespace = "")]
    public class InfosImpressionClasseurInterop
    {
        #region Propriétés

        [DataMember(Order = 0)]
        public Int32 DomaineId { get; set; }
        [DataMember(Order = 1)]
        public Guid DossierId { get; set; }
        [DataMember(Order = 2)]
        public Guid PeriodeId { get; set; }
        [DataMember(Order = 3)]
        public String ClasseurEntete { get; set; }
        [DataMember(Order = 4)]
        public String ClasseurPiedPage { get; set; }
        /// <summary>
        /// Header and footer each have their own container, so entries for one do not apply to the
        /// other; either may be null if its element is absent.
        /// </summary>
        [DataMember(Order = 5)]
        public StringInteropCollectionContainer DictionnairesEntete { get; set; }
        [DataMember(Order = 6)]
        public StringInteropCollectionContainer DictionnairesPiedPage { get; set; }

        #endregion Propriétés
    }
}
