/*
 * Exposes the two chart-data operations through the IDonneeGraphiqueServiceDynamic_ForWCF contract
 * by forwarding each call unchanged to the IDonneeGraphiqueService that the base stub holds as
 * InnerInterface. Each method wraps the forwarded call in BeforeCall and AfterCall under its own
 * name, and retries it for as long as OnExceptionCall accepts the exception.
 */
using System;
using System.ServiceModel;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.SaisieCaisse
{
	public class DonneeGraphiqueService_Adapter: 
		Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDonneeGraphiqueService>,
		IDonneeGraphiqueServiceDynamic_ForWCF
	{

		public virtual Lanlavik.Data.BusinessResult<List<ListeDonneeGraphiqueCaisse>> ChargerListeDonneeGraphique(System.Guid dossierId,int domaineId,System.Guid? dossierEtalonId,int? domaineEtalonId,DateTime dateLundi,bool avecStatistique)
		{
			this.BeforeCall("ChargerListeDonneeGraphique");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListeDonneeGraphique( dossierId,  domaineId,  dossierEtalonId,  domaineEtalonId,  dateLundi,  avecStatistique);
					}
					catch (Exception ex)
					{
						// The attempt counter starts at 0 for the first failure and goes up by one
						// for each accepted retry. When OnExceptionCall returns false, throw;
						// rethrows the caught exception with its stack intact.
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("ChargerListeDonneeGraphique");
			}
		}
		public virtual Lanlavik.Data.BusinessResult<ListeDonneeGraphiqueCaisse> ChargerDonneeGraphique(System.Guid dossierId,int domaineId,string deviseParDefaut)
		{
			this.BeforeCall("ChargerDonneeGraphique");
			int cptTentativeAppel = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerDonneeGraphique( dossierId,  domaineId,  deviseParDefaut);
					}
					catch (Exception ex)
					{
						if (this.OnExceptionCall(ex, cptTentativeAppel))
							cptTentativeAppel++;
						else
							throw;
					}  
				}
			}
			finally
			{
				this.AfterCall("ChargerDonneeGraphique");
			}
		}
	}
}
