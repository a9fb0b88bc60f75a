/*
 * Implements IParametreService on top of SingleChannelProxyBase. Each method wraps its argument in
 * a SingleChannelCallParameter that pairs the value with its declared type. It passes that
 * parameter, the IParametreService type and the operation name to CallMethod, then casts the
 * returned object to the interface's result type. Both methods use the same wrapper: BeforeCall, a
 * retry loop steered by OnExceptionCall, and AfterCall in a finally block.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Domaine
{
	using Lanlavik.Data;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Runtime.Proxies;
	using System;



	public class IParametreService_Proxy : SingleChannelProxyBase, IParametreService, IServiceBase
    {
        #region Constructeurs

        //; Public :

        public IParametreService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext) { }


		#endregion

		#region Methodes

		// Public Instance :

		public virtual BusinessResult<Version> DonnerVersionBase(Int32 domaineId)
		{
			// BeforeCall sits outside the try, so if it throws, the finally block is never entered
			// and AfterCall does not run for this call.
			this.BeforeCall("DonnerVersionBase");
			try
			{
				// The loop has no exit condition and ends only by returning a result or
				// rethrowing; retryCount is 0 on the first failure, 1 on the second, and so on.
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(domaineId, typeof(Int32));
						// The cast is inside the try, so a result of another type raises an
						// InvalidCastException that also goes through OnExceptionCall.
						return (BusinessResult<Version>) this.CallMethod(typeof(IParametreService), "DonnerVersionBase", arg1);
					}
					catch (Exception error)
					{
						// True repeats the attempt with retryCount raised by one; false rethrows
						// the caught exception with its original stack trace.
						if (this.OnExceptionCall(error, retryCount))
							continue;
						throw;
					}
				}
			}
			finally
			{
				this.AfterCall("DonnerVersionBase");
			}
		}

		public virtual BusinessResult<Boolean> DonnerParametreBaseCollaborative(Int32 domaineId)
		{
			this.BeforeCall("DonnerParametreBaseCollaborative");
			try
			{
				for (Int32 retryCount = 0; ; retryCount++)
				{
					try
					{
						SingleChannelCallParameter arg1 = new SingleChannelCallParameter(domaineId, typeof(Int32));
						return (BusinessResult<Boolean>) this.CallMethod(typeof(IParametreService), "DonnerParametreBaseCollaborative", arg1);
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
				this.AfterCall("DonnerParametreBaseCollaborative");
			}
		}
		#endregion Methodes
	}
}
