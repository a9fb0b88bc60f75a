using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
	/// <summary>
	/// Has no DataContract attribute, so every public read/write property is serialized under its
	/// own property name; renaming a property breaks existing payloads.
	/// </summary>
	public class InformationClientAssociesPeriodiqueV1
	{
		/// <summary>
		/// Non-nullable, so a missing start date deserializes as DateTime.MinValue rather than
		/// null.
		/// </summary>
		public DateTime DateDebutExercice
		{
			get;
			set;
		}

		public decimal? NombreDroitsVote
		{
			get;
			set;
		}

		public decimal? NombrePartsActions
		{
			get;
			set;
		}

		public decimal? NuePropriete
		{
			get;
			set;
		}

		public decimal? Usufruit
		{
			get;
			set;
		}

		public decimal? PourcDetentionIndirecte
		{
			get;
			set;
		}

		public InformationClientAssociesPeriodiqueV1()
		{
		}
	}
}
