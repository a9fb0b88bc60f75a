/*
 * Groups the providers imports use for periods, exercices and analytic settings. Each property
 * calls InstanceFor on every access with the provider type and its Description, so an import
 * reaches all five through one BusinessDataProviderBase. What repeated calls return is decided by
 * the base class.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports
{
	public class ImportDataProvider : BusinessDataProviderBase
	{
		public PeriodeDataProvider PeriodeDataProvider
		{
			get { return base.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description); }
		}

		public ExerciceDataProvider ExerciceDataProvider
		{
			get { return base.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description); }
		}

		public ActiviteDataProvider ActiviteDataProvider
		{
			get { return InstanceFor<ActiviteDataProvider>(ActiviteDataProvider.Description); }
		}

		public AxeDataProvider AxeDataProvider
		{
			get { return InstanceFor<AxeDataProvider>(AxeDataProvider.Description); }
		}

		public QuantiteDataProvider QuantiteDataProvider
		{
			get { return InstanceFor<QuantiteDataProvider>(QuantiteDataProvider.Description); }
		}
	}
}
