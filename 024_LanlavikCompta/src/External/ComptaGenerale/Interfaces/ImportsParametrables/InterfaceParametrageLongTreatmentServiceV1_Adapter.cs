/*
 * Mirror of the Dynamic_ForWCF adapter. It derives from StandardServiceStubBase parameterized by
 * the business contract IInterfaceParametrageLongTreatmentServiceV1 and implements the WCF-facing
 * IInterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF. As a result, calls arriving on the
 * WCF contract are forwarded to InnerInterface from the base class. The class declares no
 * constructor, so it is created through the implicit parameterless one, and any setup is left to
 * the base. Each of the four operations uses the same BeforeCall, retry loop and AfterCall
 * sequence.
 */
using System;
using System.ServiceModel;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary>
	/// Implementation for WCF (no stub on client by factory)
	/// </summary>
    public class InterfaceParametrageLongTreatmentServiceV1_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.IInterfaceParametrageLongTreatmentServiceV1>, IInterfaceParametrageLongTreatmentServiceV1Dynamic_ForWCF
	{ 
        /// <summary>
        /// Returns whatever InnerInterface produces, with no conversion or checks on importParam.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ImporterListeEcritureJournal(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportJournalParamV1 importParam)
{
					// BeforeCall sits outside the try, so if it throws, AfterCall is not called.
					BeforeCall("ImporterListeEcritureJournal");
			try
			{
				// The counter is local to this call. On the first failure OnExceptionCall sees 0,
				// and it sees 1 on the second failure if a retry was granted.
				int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ___ret__;
// A successful forward returns straight from the loop, and AfterCall still follows in the finally.
___ret__ = this.InnerInterface.ImporterListeEcritureJournal(importParam);
return ___ret__;
					}
					catch(Exception ex)
					{
						// If OnExceptionCall returns false, the exception is rethrown unchanged
						// with throw;.
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				// This literal matches the one given to BeforeCall, so change both together.
				AfterCall("ImporterListeEcritureJournal");
			}
}

        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ImporterListeEcritureBalance(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportBalanceParamV1 importParam)
{
					BeforeCall("ImporterListeEcritureBalance");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportEcrituresRetourV1> ___ret__;
___ret__ = this.InnerInterface.ImporterListeEcritureBalance(importParam);
return ___ret__;
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("ImporterListeEcritureBalance");
			}
}

        /// <summary>
        /// Deletion uses the identical forwarding pattern, with SuppressionEcrituresParamV1 in and
        /// SuppressionEcrituresRetourV1 out.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresRetourV1> SupprimerEcrituresSuivantImport(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresParamV1 ecritureSuppressionParam)
{
					BeforeCall("SupprimerEcrituresSuivantImport");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.SuppressionEcrituresRetourV1> ___ret__;
___ret__ = this.InnerInterface.SupprimerEcrituresSuivantImport(ecritureSuppressionParam);
return ___ret__;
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

        /// <summary>
        /// Account import uses the identical forwarding pattern, with ImportComptesParamV1 in and
        /// ImportComptesRetourV1 out.
        /// </summary>
        public virtual Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesRetourV1> ImporterListeCompte(Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesParamV1 importationComptesParamV1)
{
					BeforeCall("ImporterListeCompte");
			try
			{
				int retryCount = 0;
				while(true)
				{
					try
					{
						Lanlavik.Data.SimpleBusinessResultV2<Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.ImportComptesRetourV1> ___ret__;
___ret__ = this.InnerInterface.ImporterListeCompte(importationComptesParamV1);
return ___ret__;
					}
					catch(Exception ex)
					{
						if(OnExceptionCall(ex, retryCount)) retryCount++; else throw;
					}
				}
			}
			finally
			{
				AfterCall("ImporterListeCompte");
			}
}
		} 
	} 
