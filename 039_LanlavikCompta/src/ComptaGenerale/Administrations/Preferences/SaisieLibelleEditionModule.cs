using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.SaisieLibelleEdition;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
	public class SaisieLibelleEditionModule : UIItemModule<LibelleEditionUI, LibelleEditionUIView>
	{
		static SaisieLibelleEditionModule()
		{
		}

		public SaisieLibelleEditionModule()
			: base()
		{
			Manager.SaveExecuted += Manager_SaveExecuted;
			CurrentEntity = InitialiserLibelle();
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// When CurrentEntity is null, the handler returns without calling the save service.
			if (CurrentEntity == null)
				return;
			CheckBusinessResult(EnregistrementLibelleEdition(CurrentEntity));
		}

		private LibelleEditionUI InitialiserLibelle()
		{
			var result = new BusinessResult<LibelleEditionUI>();
			// All three codes are requested in one call. Each property then takes the first record
			// whose Code contains its text.
			var liste = new List<string> { "COPYRIGHT", "LIBPROED", "LIBDEFED" };
			var business = ServiceProviderHelper<ICParacService>.Instance.ChargerListeCparac(liste);
			result.Merge(business);

			// Value is set only when the load passes CheckBusinessResult.
			if (CheckBusinessResult(result))
			{
				var libelleEdition = new LibelleEditionUI
				{
					LibelleProvisoire = business.Value.Find(value => value.Code.Contains("LIBPROED")),
					LibelleDefinitif = business.Value.Find(value => value.Code.Contains("LIBDEFED")),
					Copyright = business.Value.Find(value => value.Code.Contains("COPYRIGHT")),
				};
				result.Value = libelleEdition;
			}
			return result.Value;
		}

		private BusinessResult EnregistrementLibelleEdition(LibelleEditionUI libelleEdition)
		{
			// All three records are sent on every save, whether or not they were edited.
			var list = new List<CParac> { libelleEdition.LibelleDefinitif, libelleEdition.LibelleProvisoire, libelleEdition.Copyright };
			return ServiceProviderHelper<ICParacService>.Instance.EnregistrerListeCparac(list);
		}
	}
}
