/*
 * Serializable data contract that describes one reference table, named by schema and table, with
 * its version numbers, last update and last check times, and how it is integrated.
 */
namespace Lanlavik.CFGIP.Common
{
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class DescriptionMajListeRef
    {
        #region Properties

        [DataMember]
        public string NomTable { get; set; }

        [DataMember]
        public string NomSchema { get; set; }

        [DataMember]
        public int NrVersionMajeure { get; set; }

        [DataMember]
        public int NrVersionMineure { get; set; }

        [DataMember]
        public int NrVersionRelease { get; set; }

        /// <summary>
        /// Kept apart from the major, minor and release numbers above.
        /// </summary>
        [DataMember]
        public int NrVersionListeRef { get; set; }

        [DataMember]
        public DateTime DateDerniereMaj { get; set; }

        [DataMember]
        public DateTime DateDerniereVerification { get; set; }

        [DataMember]
        public TypeIntegrationMajListeRef TypeIntegration { get; set; }

        #endregion
    }
}
