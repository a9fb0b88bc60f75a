/*
 * Groups the images of a tiers as six slots, each pairing a nullable Guid with the raw bytes of
 * the image.
 */
using System;
using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.Tiers
{
    [DataContract]
    public class LogosTiers
    {
        /// <summary>
        /// EmitDefaultValue = false drops IdLogo from the output when it is null, while the other
        /// null members are still written.
        /// </summary>
        [DataMember(Name = "A", EmitDefaultValue = false)]
        public Guid? IdLogo { get; set; }

        [DataMember(Name = "B")]
        public byte[] Logo { get; set; }

        [DataMember(Name = "C")]
        public Guid? IdVisuelEntreprise { get; set; }

        [DataMember(Name = "D")]
        public byte[] VisuelEntreprise { get; set; }

        [DataMember(Name = "E")]
        public Guid? IdFiligrane { get; set; }

        [DataMember(Name = "F")]
        public byte[] Filigrane { get; set; }

        [DataMember(Name = "G")]
        public Guid? IdImage1 { get; set; }

        [DataMember(Name = "H")]
        public byte[] Image1 { get; set; }

        [DataMember(Name = "I")]
        public Guid? IdImage2 { get; set; }

        [DataMember(Name = "J")]
        public byte[] Image2 { get; set; }

        [DataMember(Name = "K")]
        public Guid? IdImage3 { get; set; }

        [DataMember(Name = "L")]
        public byte[] Image3 { get; set; }
    }
}
