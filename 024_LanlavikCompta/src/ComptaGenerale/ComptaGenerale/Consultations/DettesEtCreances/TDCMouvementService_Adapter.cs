/*
 * Implements ITDCMouvementServiceDynamic_ForWCF by forwarding each call, with the same arguments
 * in the same order, to InnerInterface, the ITDCMouvementService held by StandardServiceStubBase.
 * Each method wraps the inner call in BeforeCall and AfterCall. A failing inner call is repeated
 * while OnExceptionCall approves it for the current retry count.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances
{
	public class TDCMouvementService_Adapter : StandardServiceStubBase<ITDCMouvementService>, ITDCMouvementServiceDynamic_ForWCF
	{

		public virtual Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMouvement>> ChargerListeMouvementTDCAvecEcheance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.FiltreTDCListeMvt filtre, System.Guid dossierId, Int32 domaineId, System.Boolean estPourEcranLettrage)
			{

			// BeforeCall runs once before the first attempt. The AfterCall in the finally block
			// runs once after the last attempt, even when the exception is rethrown.
			this.BeforeCall("ChargerListeMouvementTDCAvecEcheance");

			int retry = 0;
			Lanlavik.Data.BusinessResult<List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMouvement>> retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						// An exception from the inner implementation is caught below. On each
						// approved retry the same arguments are passed again.
						retourObjectProxyGeneration = this.InnerInterface.ChargerListeMouvementTDCAvecEcheance(filtre,dossierId,domaineId,estPourEcranLettrage);
						break;
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListeMouvementTDCAvecEcheance");
			}

			return retourObjectProxyGeneration;
			}

		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMontantEcheance> ChargerMontantsEchnances(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.FiltreTDCListeMvt filtre, System.Guid dossierId, Int32 domaineId)
			{

			this.BeforeCall("ChargerMontantsEchnances");

			int retry = 0;
			Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DettesEtCreances.TDCMontantEcheance> retourObjectProxyGeneration;
			try
			{
				while (true)
				{
					try
					{
						// Same pattern for the three-argument method. The result is returned
						// exactly as the inner implementation produced it.
						retourObjectProxyGeneration = this.InnerInterface.ChargerMontantsEchnances(filtre,dossierId,domaineId);
						break;
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, retry))
							retry++;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerMontantsEchnances");
			}

			return retourObjectProxyGeneration;
			}
			
	}
}
