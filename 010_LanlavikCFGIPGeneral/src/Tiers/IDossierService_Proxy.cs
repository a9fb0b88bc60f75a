/*
 * Implements IDossierService on top of SingleChannelProxyBase by turning each typed call into a
 * CallMethod call. CallMethod receives the interface type, the method name as a string and the
 * arguments wrapped as SingleChannelCallParameter objects. Each wrapper records a value, its
 * declared type and a modifier: None for inputs, Out for the businessResult slots the callee
 * fills. After CallMethod returns, out values are read back from their wrappers and the returned
 * object is cast to the declared type. BeforeCall, AfterCall and the OnExceptionCall retry loop
 * bracket every call, and a retry rebuilds all wrappers from scratch.
 */
using System;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System.Security;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// Only string names tie these calls to IDossierService members, and the compiler does not
    /// check those strings. Renaming an interface member leaves the strings here unchanged.
    /// </summary>
    public class IDossierService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IDossierService, Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// The caller, service provider and client context are handed to SingleChannelProxyBase.
        /// This class keeps no fields.
        /// </summary>
        public IDossierService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// No arguments are packed. A non-null result of another type makes the cast throw
        /// InvalidCastException, which the catch below treats like any other failure.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> LireNbDossier()
        {
                        this.BeforeCall("LireNbDossier");
            try
            {
                // Counts failed attempts in this call only. OnExceptionCall first sees 0.
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        return ((Lanlavik.Data.BusinessResult<int>)(this.CallMethod(typeof(IDossierService), "LireNbDossier")));
                    }
                    catch(System.Exception ex)
                    {
                        // True starts the next attempt, which calls CallMethod again. False
                        // rethrows.
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                // Runs once per call, after success or after the final rethrow.
                                this.AfterCall("LireNbDossier");
            }
        }
        
        /// <summary>
        /// The dossier goes out as an input and businessResult comes back through an Out wrapper.
        /// Both wrappers are rebuilt on every attempt.
        /// </summary>
        public virtual void EnregistreDossier(Dossier dossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("EnregistreDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        // An out parameter cannot be read before it is assigned, so it gets its
                        // default before its value is passed into the wrapper below. This also
                        // clears any value left from a failed attempt.
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        // Modifier None marks the dossier as input only. Nothing is read back from
                        // this wrapper.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_dossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossier, typeof(Dossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Modifier Out marks the slot the call fills. The wrapper starts with the
                        // default value set just above.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_businessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // Wrappers are passed in the same order as the interface method's
                        // parameters: dossier, then businessResult.
                        this.CallMethod(typeof(IDossierService), "EnregistreDossier"
                                    , parameterOf_dossier
                                    , parameterOf_businessResult
                                     );
                        // Copies the filled-in result from the Out wrapper into the caller's
                        // variable. If Value holds another type, the cast throws and the exception
                        // goes through the retry decision below.
                        businessResult = ((Lanlavik.Data.BusinessResult)(parameterOf_businessResult.Value));
                        return;
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("EnregistreDossier");
            }
        }
        
        /// <summary>
        /// Packs its arguments exactly like EnregistreDossier: dossier as input, businessResult as
        /// Out. Only the method name sent to CallMethod differs.
        /// </summary>
        public virtual void SupprimeDossier(Dossier dossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("SupprimeDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        // Assigned first so the out parameter can be read when building its
                        // wrapper. A retry resets it here too.
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_dossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossier, typeof(Dossier), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_businessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        this.CallMethod(typeof(IDossierService), "SupprimeDossier"
                                    , parameterOf_dossier
                                    , parameterOf_businessResult
                                     );
                        businessResult = ((Lanlavik.Data.BusinessResult)(parameterOf_businessResult.Value));
                        return;
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("SupprimeDossier");
            }
        }
        
        /// <summary>
        /// The call yields two values: the boolean as CallMethod's return value and businessResult
        /// through its Out wrapper.
        /// </summary>
        public virtual bool CodeDossierExiste(string codeDossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("CodeDossierExiste");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_codeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_businessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The boxed return value is kept as object until businessResult has been
                        // copied out.
                        object retVal = this.CallMethod(typeof(IDossierService), "CodeDossierExiste"
                                    , parameterOf_codeDossier
                                    , parameterOf_businessResult
                                     );
                        businessResult = ((Lanlavik.Data.BusinessResult)(parameterOf_businessResult.Value));
                        // Unboxing to bool throws NullReferenceException when retVal is null and
                        // InvalidCastException for any other boxed type. Either exception is
                        // caught below and passed to OnExceptionCall.
                        return (bool)(retVal);
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("CodeDossierExiste");
            }
        }
        
        /// <summary>
        /// The Guid is boxed into a None wrapper with typeof(System.Guid) as its declared type.
        /// businessResult travels in an Out wrapper.
        /// </summary>
        public virtual Dossier LireDossier(System.Guid idDossier, out Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("LireDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        businessResult = default(Lanlavik.Data.BusinessResult);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_idDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_businessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object retVal = this.CallMethod(typeof(IDossierService), "LireDossier"
                                    , parameterOf_idDossier
                                    , parameterOf_businessResult
                                     );
                        businessResult = ((Lanlavik.Data.BusinessResult)(parameterOf_businessResult.Value));
                        // businessResult is copied before the return value is cast. If the cast
                        // fails and a retry follows, businessResult is reset at the top of the
                        // next attempt.
                        return ((Dossier)(retVal));
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("LireDossier");
            }
        }
        
        /// <summary>
        /// The single input is wrapped with typeof(string). The member name string keeps the
        /// interface's spelling.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> LireDosssierParCode(string codeDossier)
        {
                        this.BeforeCall("LireDosssierParCode");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_codeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // CallMethod's object result is cast directly to BusinessResult<Dossier>.
                        // There is no out slot to read back.
                        return ((Lanlavik.Data.BusinessResult<Dossier>)(this.CallMethod(typeof(IDossierService), "LireDosssierParCode", parameterOf_codeDossier)));
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("LireDosssierParCode");
            }
        }
        
        /// <summary>
        /// The company id goes into a None wrapper, and the object result is cast to
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstEntrepriseFacturante(System.Guid idEntreprise)
        {
                        this.BeforeCall("EstEntrepriseFacturante");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_idEntreprise = new Lanlavik.ServiceModel.SingleChannelCallParameter(idEntreprise, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        return ((Lanlavik.Data.BusinessResult<bool>)(this.CallMethod(typeof(IDossierService), "EstEntrepriseFacturante", parameterOf_idEntreprise)));
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("EstEntrepriseFacturante");
            }
        }
        
        /// <summary>
        /// Three input wrappers are built, all with modifier None. The method has no out parameter,
        /// so nothing is read back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierDossierSurTortaliaLive(string nouveauCodeDossier, string ancienCodeDossier, System.Guid entrepriseId)
        {
                        this.BeforeCall("RecodifierDossierSurTortaliaLive");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_nouveauCodeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(nouveauCodeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_ancienCodeDossier = new Lanlavik.ServiceModel.SingleChannelCallParameter(ancienCodeDossier, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_entrepriseId = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Arguments are passed in the interface order: new code, old code, company
                        // id. A retry resends all three unchanged.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IDossierService), "RecodifierDossierSurTortaliaLive"
                                        , parameterOf_nouveauCodeDossier
                                        , parameterOf_ancienCodeDossier
                                        , parameterOf_entrepriseId
                                    )));
                    }
                    catch(System.Exception ex)
                    {
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                this.AfterCall("RecodifierDossierSurTortaliaLive");
            }
        }
        
        /// <summary>
        /// Unlike the other methods, businessResult here is an input argument, not an out result.
        /// </summary>
        public virtual string DonneCodeDossier(System.Guid entrepriseId, Lanlavik.Data.BusinessResult businessResult)
        {
                        this.BeforeCall("DonneCodeDossier");
            try
            {
                int exceptionCount=0;
                while(true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_entrepriseId = new Lanlavik.ServiceModel.SingleChannelCallParameter(entrepriseId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // businessResult is wrapped with None and its Value is never read after
                        // the call. This method copies nothing back into the caller's
                        // businessResult.
                        Lanlavik.ServiceModel.SingleChannelCallParameter parameterOf_businessResult = new Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The object result is cast to string. A result of another type throws
                        // InvalidCastException and goes through the retry decision.
                        return ((string)(this.CallMethod(typeof(IDossierService), "DonneCodeDossier"
                                        , parameterOf_entrepriseId
                                        , parameterOf_businessResult
                                    )));
                    }
                    catch(System.Exception ex)
                    {
                        // Same retry rule as every method here: true repeats the whole packing and
                        // call, false rethrows.
                        if(this.OnExceptionCall(ex, exceptionCount))
                        {
                            exceptionCount++;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                                // Runs once when this call ends, after the last attempt, whether
                                // it succeeded or threw.
                                this.AfterCall("DonneCodeDossier");
            }
        }
    }
}
