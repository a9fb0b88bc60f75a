using System;
using System.Collections.Generic;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
	public class InformationClientJuridiquesV1
	{
		public DateTime? DateCession
		{
			get;
			set;
		}

		public DateTime? DateDebutActivite
		{
			get;
			set;
		}

		public DateTime? DateFinActivite
		{
			get;
			set;
		}

		public DateTime? DateLiquidation
		{
			get;
			set;
		}

		public DateTime? DateOuvertureProcedure
		{
			get;
			set;
		}

		public bool? EstPartsSocialesDemembrees
		{
			get;
			set;
		}

		public NatureProcedureV1? NatureProcedure
		{
			get;
			set;
		}

		public DateTime? DateCreation
		{
			get;
			set;
		}

		public string MotifCreation
		{
			get;
			set;
		}

		public int? DureeVieSociete
		{
			get;
			set;
		}

		/// <summary>
		/// May be null; consumers should handle both null and empty.
		/// </summary>
		public List<InformationClientJuridiquesPeriodiqueV1> ListeInformationClientJuridiquesPeriodique
		{
			get;
			set;
		}

		public InformationClientJuridiquesV1()
		{
		}
	}
}
