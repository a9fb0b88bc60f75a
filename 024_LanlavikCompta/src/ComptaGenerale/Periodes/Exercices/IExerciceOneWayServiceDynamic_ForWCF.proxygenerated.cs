/*
 * Exposes four operations of IExerciceOneWayService (MettreAJourNbEcriMvtExerciceGI,
 * HarmoniserListeExercicesGI, SupprimerExerciceClos and SupprimerDernierExerciceActif) through
 * three forwarding classes built on one pattern. ExerciceOneWayServiceDynamic_ForWCF_Adapter
 * passes calls from IExerciceOneWayService on to an inner IExerciceOneWayServiceDynamic_ForWCF.
 * ExerciceOneWayService_Adapter passes calls in the opposite direction.
 * IExerciceOneWayService_Proxy turns each call into a method name plus typed parameters for
 * CallMethod. Every method calls BeforeCall once, retries the call while OnExceptionCall returns
 * true, and calls AfterCall in a finally block. No method returns a value, so a call is finished
 * as soon as one attempt completes without throwing.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{

    public class ExerciceOneWayServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IExerciceOneWayServiceDynamic_ForWCF>, IExerciceOneWayService, Lanlavik.ServiceModel.IServiceBase
    {
		
        /// <summary>
        /// Only hands the endpoint configuration name, configuration file path, client context and
        /// service provider to ServiceProxyBase; this class stores nothing of its own.
        /// </summary>
        public ExerciceOneWayServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, global::Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
		
		/// <summary>
		/// Every method of this class takes the same steps: BeforeCall with the method name,
		/// attempts in a loop until one returns or OnExceptionCall refuses a retry, then AfterCall
		/// with the same name.
		/// </summary>
		public virtual void MettreAJourNbEcriMvtExerciceGI(System.Guid dossierId)
		{
			this.BeforeCall("MettreAJourNbEcriMvtExerciceGI");
			try
			{
                // i is the number of failed attempts made so far and is passed with each exception
                // to OnExceptionCall.
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.MettreAJourNbEcriMvtExerciceGI(dossierId);
                        return;
					}
					catch (global::System.Exception e)
					{
                        // For example, if OnExceptionCall answers true for i = 0 and 1 and false
                        // for i = 2, MettreAJourNbEcriMvtExerciceGI runs three times and the third
                        // exception propagates to the caller.
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                // The name given here matches the one given to BeforeCall, so the two calls
                // bracket the same operation even when the loop ends in an exception.
                this.AfterCall("MettreAJourNbEcriMvtExerciceGI");
            }
		}
		
		/// <summary>
		/// codeDossier is forwarded exactly as received, null included; this adapter does not check
		/// it.
		/// </summary>
		public virtual void HarmoniserListeExercicesGI(string codeDossier)
		{
			this.BeforeCall("HarmoniserListeExercicesGI");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.HarmoniserListeExercicesGI(codeDossier);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                this.AfterCall("HarmoniserListeExercicesGI");
            }
		}
		
		/// <summary>
		/// SupprimerExerciceClos and SupprimerDernierExerciceActif both take three Guid parameters.
		/// Because all three share one type, swapping them at a call site still compiles, so the
		/// order dossierId, exerciceId, rapportId must be respected by callers.
		/// </summary>
		public virtual void SupprimerExerciceClos(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId)
		{
			this.BeforeCall("SupprimerExerciceClos");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						// Every retry repeats the call with the same three identifiers; apart from
						// i, nothing changes between attempts.
						base.InnerInterface.SupprimerExerciceClos(dossierId, exerciceId, rapportId);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                this.AfterCall("SupprimerExerciceClos");
            }
		}
		
		public virtual void SupprimerDernierExerciceActif(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId)
		{
			this.BeforeCall("SupprimerDernierExerciceActif");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.SupprimerDernierExerciceActif(dossierId, exerciceId, rapportId);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                this.AfterCall("SupprimerDernierExerciceActif");
            }
		}
	}
	
	/// <summary>
	/// Declares no constructor, so the compiler supplies a public parameterless one that calls the
	/// parameterless constructor of StandardServiceStubBase. Calls arriving on the _ForWCF
	/// interface go to its IExerciceOneWayService InnerInterface.
	/// </summary>
	public class ExerciceOneWayService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IExerciceOneWayService>, IExerciceOneWayServiceDynamic_ForWCF
    {
		
		public virtual void MettreAJourNbEcriMvtExerciceGI(System.Guid dossierId)
		{
			this.BeforeCall("MettreAJourNbEcriMvtExerciceGI");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.MettreAJourNbEcriMvtExerciceGI(dossierId);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            // Incrementing before continue makes the next OnExceptionCall see one
                            // more failure than the last.
                            i++;
							continue;
                        }
                        else
                        {
                            // Once OnExceptionCall returns false, the exception leaves the loop
                            // unchanged, and only the finally block runs before it reaches the
                            // caller.
                            throw;
                        }
					}
				}
			}
            finally
            {
                this.AfterCall("MettreAJourNbEcriMvtExerciceGI");
            }
		}
		
		public virtual void HarmoniserListeExercicesGI(string codeDossier)
		{
			this.BeforeCall("HarmoniserListeExercicesGI");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.HarmoniserListeExercicesGI(codeDossier);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                this.AfterCall("HarmoniserListeExercicesGI");
            }
		}
		
		public virtual void SupprimerExerciceClos(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId)
		{
			this.BeforeCall("SupprimerExerciceClos");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.SupprimerExerciceClos(dossierId, exerciceId, rapportId);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                this.AfterCall("SupprimerExerciceClos");
            }
		}
		
		public virtual void SupprimerDernierExerciceActif(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId)
		{
			this.BeforeCall("SupprimerDernierExerciceActif");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						base.InnerInterface.SupprimerDernierExerciceActif(dossierId, exerciceId, rapportId);
                        return;
					}
					catch (global::System.Exception e)
					{
                        if (this.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                this.AfterCall("SupprimerDernierExerciceActif");
            }
		}
	}
	
	/// <summary>
	/// Dispatches calls without a typed inner channel: each method describes its call as the
	/// IExerciceOneWayService type, a method name string and an ordered parameter array. The retry
	/// loop is the same as in the adapters. OnExceptionCall and AfterCall are called through base,
	/// so an override of them in a class derived from this proxy would be skipped, while BeforeCall
	/// goes through this.
	/// </summary>
	public class IExerciceOneWayService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IExerciceOneWayService, Lanlavik.ServiceModel.IServiceBase
    {
		
        /// <summary>
        /// Passes the single-channel caller, service provider and client context to
        /// SingleChannelProxyBase, which performs the calls made through CallMethod.
        /// </summary>
        public IExerciceOneWayService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }
		
		public virtual void MettreAJourNbEcriMvtExerciceGI(System.Guid dossierId)
		{
			this.BeforeCall("MettreAJourNbEcriMvtExerciceGI");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						// The parameter is rebuilt on each attempt because it is created inside
						// the try. Its declared type comes from typeof(System.Guid), not from the
						// value.
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// The string must equal the interface method name and the array must
						// follow its parameter order, since nothing else identifies the target
						// operation.
						base.CallMethod(typeof(IExerciceOneWayService), "MettreAJourNbEcriMvtExerciceGI", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdSingleChannelCallParameter});
						return;
					}
					catch (global::System.Exception e)
					{
                        if (base.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                base.AfterCall("MettreAJourNbEcriMvtExerciceGI");
            }
		}
		
		public virtual void HarmoniserListeExercicesGI(string codeDossier)
		{
			this.BeforeCall("HarmoniserListeExercicesGI");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						// Because the type comes from typeof(string), a null codeDossier still
						// carries a declared type here even though the value has none.
						Lanlavik.ServiceModel.SingleChannelCallParameter codeDossierSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						base.CallMethod(typeof(IExerciceOneWayService), "HarmoniserListeExercicesGI", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									codeDossierSingleChannelCallParameter});
						return;
					}
					catch (global::System.Exception e)
					{
                        if (base.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                base.AfterCall("HarmoniserListeExercicesGI");
            }
		}
		
		public virtual void SupprimerExerciceClos(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId)
		{
			this.BeforeCall("SupprimerExerciceClos");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						// The three parameters are created in the same order as the method
						// signature, and that is the order they take in the array passed to
						// CallMethod.
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter rapportIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						base.CallMethod(typeof(IExerciceOneWayService), "SupprimerExerciceClos", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdSingleChannelCallParameter,
									exerciceIdSingleChannelCallParameter,
									rapportIdSingleChannelCallParameter});
						return;
					}
					catch (global::System.Exception e)
					{
                        // On each failure, the exception and the count of earlier failures go to
                        // SingleChannelProxyBase.OnExceptionCall, which decides whether the
                        // parameters are rebuilt and the call sent again.
                        if (base.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                base.AfterCall("SupprimerExerciceClos");
            }
		}
		
		public virtual void SupprimerDernierExerciceActif(System.Guid dossierId, System.Guid exerciceId, System.Guid rapportId)
		{
			this.BeforeCall("SupprimerDernierExerciceActif");
			try
			{
                int i = 0;
				while (true)
				{
                    try
					{
						Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter exerciceIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						Lanlavik.ServiceModel.SingleChannelCallParameter rapportIdSingleChannelCallParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(rapportId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
						// Uses the same parameter layout as SupprimerExerciceClos, so only the
						// method name string tells the two calls apart.
						base.CallMethod(typeof(IExerciceOneWayService), "SupprimerDernierExerciceActif", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
									dossierIdSingleChannelCallParameter,
									exerciceIdSingleChannelCallParameter,
									rapportIdSingleChannelCallParameter});
						return;
					}
					catch (global::System.Exception e)
					{
                        if (base.OnExceptionCall(e, i))
                        {
                            i++;
							continue;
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
                // Runs once per call, not once per attempt, because the finally block encloses the
                // whole retry loop.
                base.AfterCall("SupprimerDernierExerciceActif");
            }
		}
	}
}
