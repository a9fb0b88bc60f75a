/*
 * Adapts an IEnvoyeurMailFacturationInitialisationDossierService held by StandardServiceStubBase
 * to its _ForWCF contract by forwarding EnvoyerMail, within BeforeCall, AfterCall and a retry loop
 * decided by OnExceptionCall.
 */
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
	public class EnvoyeurMailFacturationInitialisationDossierService_Adapter : StandardServiceStubBase<IEnvoyeurMailFacturationInitialisationDossierService>, IEnvoyeurMailFacturationInitialisationDossierServiceDynamic_ForWCF
	{
		#region IEnvoyeurMailFacturationInitialisationDossierService Members

		public virtual BusinessResult EnvoyerMail(ParamContenuMailInitialisationDossier paramContenu, IEnumerable<string> listeDestinataire)
		{
			BeforeCall("EnvoyerMail");
			// Counts retried failures, starting at 0. The loop ends only on success or when
			// OnExceptionCall answers false and the exception is rethrown.
			int retryCount = 0;
			try
			{
				while (true)
				{
					try
					{
						return InnerInterface.EnvoyerMail(paramContenu, listeDestinataire);
					}
					catch (Exception e)
					{
						if (OnExceptionCall(e, retryCount))
						{
							++retryCount;
						}
						else
						{
							throw;
						}
					}
				}
			}
			finally
			{
				// Runs once after the last attempt, whether it returned or threw.
				AfterCall("EnvoyerMail");
			}
		}

		#endregion
	}
}
