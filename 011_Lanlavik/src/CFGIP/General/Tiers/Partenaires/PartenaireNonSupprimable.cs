/*
 * Pairs a partner Id with the reason it cannot be deleted. The constructor sets both values, and
 * the setters are private.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using Lanlavik.Data;
    using System;
    using System.Runtime.Serialization;

    [DataContract]
    public class PartenaireNonSupprimable
    {
        /// <summary>
        /// DataContractSerializer does not call this constructor; it fills Id and Raison directly
        /// through their data members.
        /// </summary>
        public PartenaireNonSupprimable(Guid id, PartenaireNonSupprimableRaison raison)
        {
            Id = id;
            Raison = raison;
        }

        [DataMember(Name = "A")]
        [Key]
        public Guid Id { get; private set; }

        [DataMember(Name = "B")]
        public PartenaireNonSupprimableRaison Raison { get; private set; }
    }
}
