/*
 * Groups the providers the contract import needs. Each property calls the base InstanceFor on
 * every access, with the provider type and its description, so callers reach
 * CompteContratDataProvider, CompteDataProvider and RadicalContratDataProvider through one object.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Contrat;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class ImportContratDataProvider : BusinessDataProviderBase
	{
		// accesseurs

		public CompteContratDataProvider CompteContratDataProvider
		{
			get { return base.InstanceFor<CompteContratDataProvider>(FullCachedBusinessDataProviderBase<CompteContratDataProvider, Guid, CompteContrat>.Description); }
		}

		public CompteDataProvider CptGeneDataProvider
		{
			get { return base.InstanceFor<CompteDataProvider>(CompteDataProvider.Description); }
		}

		public RadicalContratDataProvider RadicalContratDataProvider
		{
			get { return base.InstanceFor<RadicalContratDataProvider>(RadicalContratDataProvider.DefaultDescription); }
		}
	}
}
