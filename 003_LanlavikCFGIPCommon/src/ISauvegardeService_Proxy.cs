/*
 * Implements ISauvegardeService on the client side by turning each method into a generic
 * CallMethod request on SingleChannelProxyBase, named by the interface type plus the member name
 * as a string. Each method wraps its arguments in SingleChannelCallParameter objects that carry
 * the value, its declared type and a None or Out modifier, and sends them as an array in the
 * interface's parameter order. Out values are read back from the same parameter objects, and
 * return values come back as object and are cast. Every method shares one envelope: BeforeCall
 * once, a retry loop governed by OnExceptionCall with a zero-based attempt counter, and AfterCall
 * in a finally block.
 */
namespace Lanlavik.CFGIP.Common
{
    public class ISauvegardeService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.CFGIP.Common.ISauvegardeService, global::Lanlavik.ServiceModel.IServiceBase
    {
        /// <summary>
        /// The caller, service provider and client context go straight to SingleChannelProxyBase.
        /// Every CallMethod below goes through that base, and this class declares no fields of its
        /// own.
        /// </summary>
        public ISauvegardeService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext)
            : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Sends baseName and returns nothing directly. The outcome reaches the caller only through
        /// businessResult, or as an exception.
        /// </summary>
        public virtual void BaseOffLine(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            // BeforeCall is outside the loop, so it runs once per call to BaseOffLine, not once
            // per attempt. Its string, the CallMethod string and the AfterCall string are separate
            // literals and must all change together if the member is renamed.
            this.BeforeCall("BaseOffLine");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        // The out variable must be definitely assigned before it can be passed to
                        // the parameter constructor. Resetting it at the top of each attempt also
                        // clears anything left over from a failed try.
                        businessResult = null;
                        // Each parameter records its declared type next to its value, so even a
                        // null baseName reaches CallMethod with its type.
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The target member is identified only by the interface type and this
                        // string, so the compiler cannot check it. The array must follow the
                        // parameter order of ISauvegardeService.BaseOffLine.
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "BaseOffLine", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        // The out value is read from the same object that was sent, at index 1
                        // here. A null value gives a null businessResult, while a value of another
                        // type throws InvalidCastException inside the try, where it meets the
                        // retry decision like any other failure.
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        // OnExceptionCall receives the exception and the number of earlier failed
                        // attempts. True loops and rebuilds every parameter from the original
                        // arguments; false falls through to the bare throw.
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                // Runs after a normal return and after a rethrow from the loop alike, exactly once
                // per call.
                this.AfterCall("BaseOffLine");
            }
        }

        /// <summary>
        /// Like BaseOffLine, but two flags, ignorerManageIndex and ignorerShrinkFile, travel as
        /// Booleans at positions 1 and 2. That pushes the out slot to position 3.
        /// </summary>
        public virtual void BaseOffLineWithManageIndexOption(global::System.String baseName, global::System.Boolean ignorerManageIndex, global::System.Boolean ignorerShrinkFile, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseOffLineWithManageIndexOption");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(ignorerManageIndex, typeof(global::System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(ignorerShrinkFile, typeof(global::System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "BaseOffLineWithManageIndexOption", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1, parameter2, parameter3 });
                        // The out value is read from parameter3 because the out slot is fourth
                        // here. Reading parameter1 instead would cast a boxed Boolean to
                        // BusinessResult and throw.
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter3.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("BaseOffLineWithManageIndexOption");
            }
        }

        /// <summary>
        /// Same shape as BaseOffLine under a different member name: baseName goes out at index 0,
        /// and the BusinessResult comes back at index 1.
        /// </summary>
        public virtual void BaseOnLine(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseOnLine");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "BaseOnLine", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        // If CallMethod throws, this line is never reached; businessResult keeps
                        // the null set at the top of the attempt and the caller sees only the
                        // exception.
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("BaseOnLine");
            }
        }

        /// <summary>
        /// Sends baseName and then baseCheminPhysique. Both are declared typeof(String), so only
        /// their order in the array tells them apart, and swapping them would compile without
        /// complaint.
        /// </summary>
        public virtual void AttacheBase(global::System.String baseName, global::System.String baseCheminPhysique, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("AttacheBase");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseCheminPhysique, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "AttacheBase", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1, parameter2 });
                        // The out result sits at index 2, after the two string inputs.
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter2.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("AttacheBase");
            }
        }

        /// <summary>
        /// Sends baseName alone and reports only through the out BusinessResult, read back from
        /// index 1 as in BaseOffLine.
        /// </summary>
        public virtual void BaseOffLineZip(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseOffLineZip");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "BaseOffLineZip", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("BaseOffLineZip");
            }
        }

        /// <summary>
        /// One input and one out slot. Each retry builds a fresh parameter array from the original
        /// baseName, so every attempt sends the same argument.
        /// </summary>
        public virtual void DetacheBase(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("DetacheBase");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "DetacheBase", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("DetacheBase");
            }
        }

        /// <summary>
        /// Both returns a Boolean and fills the out BusinessResult. The Boolean is CallMethod's own
        /// return value, and the BusinessResult comes from parameter1 after the call.
        /// </summary>
        public virtual System.Boolean BaseExiste(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseExiste");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The return value is kept as object here, because the out value must be
                        // read from parameter1 before the result is unboxed and returned.
                        System.Object returnValue = base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "BaseExiste", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        // Unboxing needs a boxed Boolean. A null or differently typed return
                        // throws inside the try, so it goes through OnExceptionCall and may be
                        // retried before the caller sees it.
                        return (System.Boolean)returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("BaseExiste");
            }
        }

        /// <summary>
        /// Sends baseName and returns nothing directly. When no exception escapes, the out
        /// BusinessResult is the only outcome the caller gets.
        /// </summary>
        public virtual void SupprimeBase(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("SupprimeBase");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "SupprimeBase", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("SupprimeBase");
            }
        }

        /// <summary>
        /// Single-input call with the out slot at index 1, following the same pattern as
        /// BaseOffLine.
        /// </summary>
        public virtual void BaseShrinkFile(global::System.String baseName, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("BaseShrinkFile");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "BaseShrinkFile", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("BaseShrinkFile");
            }
        }

        /// <summary>
        /// Sends ancienNomBase, nouveauNomBase and the garderAncNomLogique flag in that order, with
        /// the out BusinessResult fourth. The two names are both strings, so their positions in the
        /// array are all that keeps them apart.
        /// </summary>
        public virtual void RenommerBase(global::System.String ancienNomBase, global::System.String nouveauNomBase, global::System.Boolean garderAncNomLogique, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("RenommerBase");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(ancienNomBase, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nouveauNomBase, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(garderAncNomLogique, typeof(global::System.Boolean), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "RenommerBase", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1, parameter2, parameter3 });
                        // Index 3 holds the out slot because three inputs precede it.
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter3.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("RenommerBase");
            }
        }

        /// <summary>
        /// Unlike the out-style methods, this returns the BusinessResult as CallMethod's return
        /// value. There is no out variable to reset, and only the two string names are sent.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult RenommerBaseSuiteRemontee(global::System.String ancienNomLogiqueBase, global::System.String nouveauNomLogiqueBase)
        {
            this.BeforeCall("RenommerBaseSuiteRemontee");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(ancienNomLogiqueBase, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nouveauNomLogiqueBase, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // A null return casts to a null BusinessResult without error, so callers
                        // may receive null rather than an exception.
                        global::Lanlavik.Data.BusinessResult returnValue = (global::Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "RenommerBaseSuiteRemontee", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 }));
                        return returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("RenommerBaseSuiteRemontee");
            }
        }

        /// <summary>
        /// Takes no inputs, so the parameter array holds only the out slot. The BusinessResult is
        /// read from parameter0, and the Boolean answer is CallMethod's return value.
        /// </summary>
        public virtual System.Boolean InstanceEnCourEstUneVersionSQL2008R2(out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("InstanceEnCourEstUneVersionSQL2008R2");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        global::System.Object returnValue = base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "InstanceEnCourEstUneVersionSQL2008R2", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter0.Value;
                        // As in BaseExiste, businessResult is set before the unboxing. An unboxing
                        // failure is still caught below and handed to OnExceptionCall.
                        return (System.Boolean)returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("InstanceEnCourEstUneVersionSQL2008R2");
            }
        }

        /// <summary>
        /// Has no inputs and no return value. The single out slot at index 0 carries the only
        /// result.
        /// </summary>
        public virtual void EffacerPoolDeConnexion(out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("EffacerPoolDeConnexion");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "EffacerPoolDeConnexion", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter0.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("EffacerPoolDeConnexion");
            }
        }

        /// <summary>
        /// Mixes types in one array: nomFichier as String, then idSauvegarde as Guid, then the out
        /// slot at index 2. The Guid value is boxed into its parameter object.
        /// </summary>
        public virtual void SupprimeBaseTemporaireSauvegarde(global::System.String nomFichier, global::System.Guid idSauvegarde, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("SupprimeBaseTemporaireSauvegarde");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nomFichier, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idSauvegarde, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "SupprimeBaseTemporaireSauvegarde", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1, parameter2 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter2.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("SupprimeBaseTemporaireSauvegarde");
            }
        }

        /// <summary>
        /// Sends the idSauvegarde Guid and returns CallMethod's Boolean, with the out
        /// BusinessResult at index 1.
        /// </summary>
        public virtual System.Boolean VerifieEtatTransfertFichierSauvegardeSurServeurSql(global::System.Guid idSauvegarde, out global::Lanlavik.Data.BusinessResult businessResult)
        {
            this.BeforeCall("VerifieEtatTransfertFichierSauvegardeSurServeurSql");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        businessResult = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(idSauvegarde, typeof(global::System.Guid), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(businessResult, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        System.Object returnValue = base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "VerifieEtatTransfertFichierSauvegardeSurServeurSql", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 });
                        businessResult = (global::Lanlavik.Data.BusinessResult)parameter1.Value;
                        // The Boolean comes from the return value, not from any parameter; only
                        // parameter1 is read back after the call.
                        return (System.Boolean)returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("VerifieEtatTransfertFichierSauvegardeSurServeurSql");
            }
        }

        /// <summary>
        /// Sends three strings, repertoireBaseLocal, baseName and fileName, in that order. The out
        /// result, named br here, is read from index 3.
        /// </summary>
        public virtual void NettoyerBaseSql(global::System.String repertoireBaseLocal, global::System.String baseName, global::System.String fileName, out global::Lanlavik.Data.BusinessResult br)
        {
            this.BeforeCall("NettoyerBaseSql");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        br = null;
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(repertoireBaseLocal, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(baseName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter2 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(fileName, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter3 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(global::Lanlavik.Data.BusinessResult), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "NettoyerBaseSql", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1, parameter2, parameter3 });
                        br = (global::Lanlavik.Data.BusinessResult)parameter3.Value;
                        return;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("NettoyerBaseSql");
            }
        }

        /// <summary>
        /// The member takes no arguments, so this uses the CallMethod overload without a parameter
        /// array. Its result is cast to BusinessResult&lt;String&gt;.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<System.String> LireDatasetLabelBase()
        {
            this.BeforeCall("LireDatasetLabelBase");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        // A null return gives a null BusinessResult<String>; a result of another
                        // type throws inside the try and is handled by the retry decision.
                        global::Lanlavik.Data.BusinessResult<System.String> returnValue = (global::Lanlavik.Data.BusinessResult<System.String>)(base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "LireDatasetLabelBase"));
                        return returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("LireDatasetLabelBase");
            }
        }

        /// <summary>
        /// Sends datasetLabel alone and returns the BusinessResult directly, with no out parameter.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistreDatasetLabelBase(global::System.String datasetLabel)
        {
            this.BeforeCall("EnregistreDatasetLabelBase");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(datasetLabel, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.Data.BusinessResult returnValue = (global::Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "EnregistreDatasetLabelBase", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0 }));
                        return returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                this.AfterCall("EnregistreDatasetLabelBase");
            }
        }

        /// <summary>
        /// Same as EnregistreDatasetLabelBase, but it also sends nomBase: nomBase goes at index 0
        /// and datasetLabel at index 1.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistreDatasetLabelBaseSurBaseSpecifique(global::System.String nomBase, global::System.String datasetLabel)
        {
            this.BeforeCall("EnregistreDatasetLabelBaseSurBaseSpecifique");
            try
            {
                global::System.Int32 currentTry = 0;
                while (true)
                {
                    try
                    {
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter0 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(nomBase, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.ServiceModel.SingleChannelCallParameter parameter1 = new global::Lanlavik.ServiceModel.SingleChannelCallParameter(datasetLabel, typeof(global::System.String), global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        global::Lanlavik.Data.BusinessResult returnValue = (global::Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(global::Lanlavik.CFGIP.Common.ISauvegardeService), "EnregistreDatasetLabelBaseSurBaseSpecifique", new global::Lanlavik.ServiceModel.SingleChannelCallParameter[] { parameter0, parameter1 }));
                        return returnValue;
                    }
                    catch (System.Exception exception)
                    {
                        if (base.OnExceptionCall(exception, currentTry))
                        {
                            currentTry++;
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
                // As in every method here, this runs once per call, after the final attempt,
                // whether it succeeded or threw.
                this.AfterCall("EnregistreDatasetLabelBaseSurBaseSpecifique");
            }
        }
    }
}
