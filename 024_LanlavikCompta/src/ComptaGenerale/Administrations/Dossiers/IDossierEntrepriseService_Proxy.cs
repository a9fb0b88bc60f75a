/*
 * Implements IDossierEntrepriseService on top of SingleChannelProxyBase. Each method wraps its
 * arguments in SingleChannelCallParameter objects that pair a value with its declared type. It
 * calls CallMethod with typeof(IDossierEntrepriseService) and the operation name, then casts the
 * returned object to the interface's result type. The out BusinessResult of EnregistrerDossierEntp
 * travels as a parameter flagged Out and is read back from that parameter after the call. All five
 * methods share the BeforeCall, OnExceptionCall-governed retry loop and finally-run AfterCall
 * sequence.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;



	public class IDossierEntrepriseService_Proxy : SingleChannelProxyBase, IDossierEntrepriseService, IServiceBase
    {
        #region Constructeurs

        //; Public :

        public IDossierEntrepriseService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext) { }


		#endregion

		#region Methodes

		// Public Instance :

		public virtual DossierEntreprise EnregistrerDossierEntp(DossierEntreprise dossierEntp, out BusinessResult businessResult)
		{
			this.BeforeCall("EnregistrerDossierEntp");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						// The out parameter is unassigned on entry, so it must be set before its
						// value can be passed below. Doing this inside the loop also clears a
						// value left by an attempt whose later cast failed.
						businessResult = null;
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(dossierEntp, typeof(DossierEntreprise));
						// The value passed here is always null, so typeof(BusinessResult) is what
						// gives this parameter its type; the Out modifier marks it as an output
						// parameter.
						SingleChannelCallParameter arg2 = new SingleChannelCallParameter(businessResult, typeof(BusinessResult), SingleChannelCallParameterModifier.Out);
						// The result is held as an object so that arg2 can be read back before the
						// result is cast and returned.
						Object @return=this.CallMethod(typeof(IDossierEntrepriseService), "EnregistrerDossierEntp", arg1, arg2);
						// Reading arg2.Value after CallMethod is how the out value reaches the
						// caller. A null Value casts without error, since BusinessResult is a
						// reference type that is assigned null above. A Value of another type
						// throws inside the try and goes through OnExceptionCall.
						businessResult = (BusinessResult) arg2.Value;
						return (DossierEntreprise)@return;
					}
					catch (Exception error)
					{
						// A true answer sends dossierEntp again on a fresh attempt, with
						// businessResult reset first; false rethrows.
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("EnregistrerDossierEntp");
			}
		}

		public virtual BusinessResult<Nullable<Guid>> ObtenirAccountingFileId(Guid dossierId)
		{
			this.BeforeCall("ObtenirAccountingFileId");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
						// The compiler does not check the name string against the interface, so
						// renaming the interface method leaves this call asking for the old name.
						return (BusinessResult<Nullable<Guid>>) this.CallMethod(typeof(IDossierEntrepriseService), "ObtenirAccountingFileId", arg1);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirAccountingFileId");
			}
		}

		public virtual BusinessResult<Nullable<Guid>> ObtenirDossierId(Guid accountingFileId)
		{
			this.BeforeCall("ObtenirDossierId");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(accountingFileId, typeof(Guid));
						return (BusinessResult<Nullable<Guid>>) this.CallMethod(typeof(IDossierEntrepriseService), "ObtenirDossierId", arg1);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirDossierId");
			}
		}

		public virtual BusinessResult AjouterAccountingFileId(Guid dossierId, Guid accountingId)
		{
			this.BeforeCall("AjouterAccountingFileId");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
						SingleChannelCallParameter arg2 = new SingleChannelCallParameter(accountingId, typeof(Guid));
						// Both parameters carry typeof(Guid), so only their position tells
						// dossierId from accountingId.
						return (BusinessResult) this.CallMethod(typeof(IDossierEntrepriseService), "AjouterAccountingFileId", arg1, arg2);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("AjouterAccountingFileId");
			}
		}

		public virtual BusinessResult<String> ObtenirRepCpta(Guid dossierId)
		{
			this.BeforeCall("ObtenirRepCpta");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(dossierId, typeof(Guid));
						// The cast is inside the try, so an unexpected result type is handled like
						// any other failure of the attempt.
						return (BusinessResult<String>) this.CallMethod(typeof(IDossierEntrepriseService), "ObtenirRepCpta", arg1);
					}
					catch (Exception error)
					{
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ObtenirRepCpta");
			}
		}
		#endregion Methodes
	}
}
