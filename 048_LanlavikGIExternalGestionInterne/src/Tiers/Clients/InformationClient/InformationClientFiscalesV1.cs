using System;

namespace Lanlavik.GI.External.GestionInterne.Tiers.Clients.InformationClient
{
	public class InformationClientFiscalesV1
	{
		public DateTime? DateEntree
		{
			get;
			set;
		}

		public DateTime? DateSortie
		{
			get;
			set;
		}

		public bool? EstIntegrationFiscale
		{
			get;
			set;
		}

		public PerimetreIntegrationFiscaleV1? Perimetre
		{
			get;
			set;
		}

		public InformationClientFiscalesV1()
		{
		}
	}
}
