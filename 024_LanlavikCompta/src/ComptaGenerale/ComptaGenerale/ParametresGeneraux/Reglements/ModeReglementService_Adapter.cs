/*
 * Serves IModeReglementServiceDynamic_ForWCF on the hosting side by forwarding both operations to
 * the IModeReglementService that StandardServiceStubBase holds as InnerInterface. Each call runs
 * inside the same frame: BeforeCall, a retry loop driven by OnExceptionCall, and AfterCall in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using IModeReglementService = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements.IModeReglementService;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements
{
	/// <summary>
	/// Stub WCF pour le service de référence : IModeReglementService. Ce Service hébergé est à ajouter à la liste des services de l'application
	/// </summary>
	public class ModeReglementService_Adapter : StandardServiceStubBase<IModeReglementService>, IModeReglementServiceDynamic_ForWCF
	{

		public virtual Lanlavik.Data.BusinessResult<List<ModeReglementCO>> ChargerListeModeReglement(System.Guid dossierId)
		{
			BeforeCall("ChargerListeModeReglement");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						// The implementation's result is returned as is, with no conversion.
						return InnerInterface.ChargerListeModeReglement(dossierId);
					}
					catch (Exception exception)
					{
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerListeModeReglement");
			}
		}

		public virtual Lanlavik.Data.BusinessResult<ModeReglementCO> ChargerModeReglementParId(System.Guid dossierId, System.Guid modeReglementId)
		{
			BeforeCall("ChargerModeReglementParId");
			try
			{
				int attemptsCounter = 0;
				while (true)
				{
					try
					{
						return InnerInterface.ChargerModeReglementParId(dossierId, modeReglementId);
					}
					catch (Exception exception)
					{
						// False from OnExceptionCall rethrows the implementation's exception; true
						// calls it again with the same arguments.
						if (OnExceptionCall(exception, attemptsCounter))
						{
							++attemptsCounter;
							continue;
						}
						throw;
					}
				}
			}
			finally
			{
				AfterCall("ChargerModeReglementParId");
			}
		}


	}
}
