/*
 * Works in the opposite direction to the _ForWCF adapter. It implements
 * IEcritureStreamingServiceDynamic_ForWCF and hands each call, with the same StreamParameters
 * instance, to the IEcritureStreamingService that StandardServiceStubBase exposes as
 * InnerInterface. Each method wraps that call in the same sequence of BeforeCall, retry loop and
 * AfterCall.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	public  class EcritureStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IEcritureStreamingService>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureStreamingServiceDynamic_ForWCF
	{
		
		public virtual RetourSauverEcriture AjouterEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamAjoutEcriture)
		{
			this.BeforeCall("AjouterEcriture");
			try
			{
				int _i = (int)0;
				while (true)
				{
					try
					{
						return  this.InnerInterface.AjouterEcriture(streamAjoutEcriture);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _i))
						{
							_i++;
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
				// Runs once per public call, after the last attempt, whether that attempt returned
				// or threw.
				this.AfterCall("AjouterEcriture");
			}
		}
		
		public virtual RetourSauverEcriture AjouterListeEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamAjoutEcriture)
		{
			this.BeforeCall("AjouterListeEcriture");
			try
			{
				int _j = (int)0;
				while (true)
				{
					try
					{
						return  this.InnerInterface.AjouterListeEcriture(streamAjoutEcriture);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _j))
						{
							_j++;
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
				this.AfterCall("AjouterListeEcriture");
			}
		}
		
		public virtual RetourSauverEcriture ModifierEcriture(Lanlavik.ServiceModel.Streaming.StreamParameters streamModifierEcriture)
		{
			// Called before the try, so an exception here skips AfterCall.
			this.BeforeCall("ModifierEcriture");
			try
			{
				int _k = (int)0;
				while (true)
				{
					try
					{
						return  this.InnerInterface.ModifierEcriture(streamModifierEcriture);
					}
					catch (System.Exception _ex)
					{
						// True counts the failure in _k and calls ModifierEcriture again with the
						// same argument; false rethrows.
						if (this.OnExceptionCall(_ex, _k))
						{
							_k++;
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
				this.AfterCall("ModifierEcriture");
			}
		}
	}
}
