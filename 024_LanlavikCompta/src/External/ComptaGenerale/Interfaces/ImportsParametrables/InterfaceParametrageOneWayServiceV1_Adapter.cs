/*
 * Mirror of the one-way Dynamic_ForWCF adapter. It derives from StandardServiceStubBase over
 * IInterfaceParametrageOneWayServiceV1 and implements
 * IInterfaceParametrageOneWayServiceV1Dynamic_ForWCF, so each void operation is forwarded
 * unchanged to InnerInterface. With no declared constructor, it is built through the implicit
 * parameterless one.
 */
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Implementation for WCF (no stub on client by factory)
	/// </summary>
    public class InterfaceParametrageOneWayServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageOneWayServiceV1>, IInterfaceParametrageOneWayServiceV1Dynamic_ForWCF
	{ 
        /// <summary>
        /// The body is the same bracketed retry loop, reset to zero retries on each call.
        /// </summary>
        public virtual void TraiterImportJournal(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportJournalParamOneWayV1 importJournalParamV1)
{
					BeforeCall("TraiterImportJournal");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						// Returning here ends the loop after a successful forward, and AfterCall
						// still runs.
						this.InnerInterface.TraiterImportJournal(domaineId, oneWayProcessId, importJournalParamV1); return;
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("TraiterImportJournal");
			}
}

        /// <summary>
        /// Deletion is forwarded the same way, passing domaineId, oneWayProcessId and the payload
        /// in signature order.
        /// </summary>
        public virtual void SupprimerEcrituresSuivantImport(int domaineId, System.Guid oneWayProcessId, Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresParamOneWayV1 ecritureSuppressionParam)
{
					BeforeCall("SupprimerEcrituresSuivantImport");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						this.InnerInterface.SupprimerEcrituresSuivantImport(domaineId, oneWayProcessId, ecritureSuppressionParam); return;
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("SupprimerEcrituresSuivantImport");
			}
}
		} 
	} 
