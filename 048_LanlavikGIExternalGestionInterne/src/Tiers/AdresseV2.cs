/*
 * Address contract whose members travel under single-letter element names A to N, with no D. The
 * wire format therefore stays the same whatever the properties are called. Id is marked with the
 * Key attribute.
 */
using System;
using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    [DataContract]
    public class AdresseV2
    {
		 /// <summary>
		 /// With no Order set, DataContractSerializer orders members alphabetically by Name.
		 /// Changing or reusing a letter changes what existing readers receive.
		 /// </summary>
		 [DataMember(Name = "A")]
		[Key]
		public Guid Id { get; set; }

		[DataMember(Name = "B")]
		public string Rue { get; set; }

		[DataMember(Name = "C")]
		public string Complement { get; set; }

		[DataMember(Name = "E")]
		public string Ville { get; set; }

		[DataMember(Name = "F")]
		public string CodePostal { get; set; }

		[DataMember(Name = "G")]
		public string Departement { get; set; }

		[DataMember(Name = "H")]
		public string PaysCodeIso { get; set; }

		[DataMember(Name = "I")]
		public string ComplementCedex { get; set; }

		[DataMember(Name = "J")]
		public string ComplementBoitePostale { get; set; }

		[DataMember(Name = "K")]
		public string ComplementVille { get; set; }

		[DataMember(Name = "L")]
		public string ComplementCodePostal { get; set; }

		[DataMember(Name = "M")]
		public string CodeInsee { get; set; }

		[DataMember(Name = "N")]
		public string Province { get; set; }
    }
}
