using System;
using System.Collections.Generic;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
	public class InformationClientAssociesV1
	{
		public Guid Id
		{
			get;
			set;
		}

		public DateTime? DateDebutActiviteProfessionnelle
		{
			get;
			set;
		}

		public DateTime? DateDeces
		{
			get;
			set;
		}

		public bool? ParticipeAExploitation
		{
			get;
			set;
		}

		/// <summary>
		/// Nullable enums keep "not set" apart from the enum's zero value.
		/// </summary>
		public RegimeMatrimonialV1? RegimeMatrimonial
		{
			get;
			set;
		}

		public SituationFamilialeV1? SituationFamille
		{
			get;
			set;
		}

		public StatutConjointV1? StatutConjoint
		{
			get;
			set;
		}

		public TypeAffiliationV1? TypeAffiliation
		{
			get;
			set;
		}

		/// <summary>
		/// Periodic entries are keyed by DateDebutExercice; nothing here prevents duplicates for
		/// the same year.
		/// </summary>
		public List<InformationClientAssociesPeriodiqueV1> ListeInformationClientAssociesPeriodique
		{
			get;
			set;
		}

		public InformationClientAssociesV1()
		{
		}
	}
}
