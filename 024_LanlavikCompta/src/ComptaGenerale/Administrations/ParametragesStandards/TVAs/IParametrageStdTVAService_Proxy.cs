/*
 * Implements IParametrageStdTVAService over SingleChannelProxyBase: each method wraps its
 * arguments in SingleChannelCallParameter objects, calls CallMethod with the interface type and
 * its own name, and casts the returned object to the declared BusinessResult type. There are three
 * shapes of method. Charger methods take no argument or one code and return a list or a single
 * item. Enregistrer methods send two entity lists plus a list of string codes and return a plain
 * BusinessResult. Existe methods send one code and return BusinessResult<bool>. Every method
 * follows the same protocol: BeforeCall, a retry loop driven by OnExceptionCall and the retry
 * count, then AfterCall in finally.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel;


using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// The class adds no fields, so every method depends only on its arguments and on the base
    /// members BeforeCall, CallMethod, OnExceptionCall and AfterCall.
    /// </summary>
    public class IParametrageStdTVAService_Proxy : global::Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService
    {
        /// <summary>
        /// The caller, service provider and client context go unchanged to the base constructor;
        /// nothing is stored in this class itself.
        /// </summary>
        public IParametrageStdTVAService_Proxy(global::Lanlavik.ServiceModel.SingleChannelCaller caller, global::Lanlavik.ServiceModel.ServiceProvider serviceProvider, global::Lanlavik.ServiceModel.ClientContextBase clientContext) :
            base(caller, serviceProvider, clientContext)
        {
        }


        /// <summary>
        /// Takes no arguments, so CallMethod is called without a parameter array, and the result is
        /// cast to a BusinessResult of a FormulaireTVA list.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<FormulaireTVA>> ChargerListeFormulairesTVA()
        {
            // BeforeCall runs outside the try/finally, so if it throws, AfterCall is not reached.
            // Once it returns, AfterCall runs exactly once, however many attempts follow.
            BeforeCall("ChargerListeFormulairesTVA");

            // Counts the failures accepted for retry in this call only; because it is local, each
            // public call starts again at 0.
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<FormulaireTVA>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ChargerListeFormulairesTVA");
                    }
                    catch (global::System.Exception ex)
                    {
                        // Worked trace: a first failure calls OnExceptionCall(ex, 0); if that
                        // returns true, retryCount becomes 1 and CallMethod runs again. A second
                        // failure calls OnExceptionCall(ex, 1); if that returns false, throw;
                        // rethrows with the original stack trace. The loop has no other exit, so
                        // OnExceptionCall alone decides how many attempts are made.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs on both paths, after a successful return and after a rethrown failure, with
                // the same name string that was passed to BeforeCall.
                AfterCall("ChargerListeFormulairesTVA");
            }

        }


        /// <summary>
        /// Sends three lists in one call: two lists of FormulaireTVA and one list of string codes.
        /// The entries in the third list are identified only by code, not by a full object.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeFormulaireTVA(global::System.Collections.Generic.List<FormulaireTVA> formulairesTVAAjoutes, global::System.Collections.Generic.List<FormulaireTVA> formulairesTVAModifies, global::System.Collections.Generic.List<string> codesFormulaireTVASupprimes)
        {
            BeforeCall("EnregistrerListeFormulaireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The parameter objects are built inside the inner try, so each retry
                        // wraps the same argument references again with new parameter objects.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(formulairesTVAAjoutes, typeof(global::System.Collections.Generic.List<FormulaireTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(formulairesTVAModifies, typeof(global::System.Collections.Generic.List<FormulaireTVA>), SingleChannelCallParameterModifier.None);
                        // Each parameter states its type explicitly with typeof, so the type is
                        // given even when the argument is null. Every parameter in this class uses
                        // SingleChannelCallParameterModifier.None.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(codesFormulaireTVASupprimes, typeof(global::System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
                        // The array follows the method's parameter order: the two entity lists
                        // first and second, the codes third. The non-generic BusinessResult cast
                        // carries no typed payload.
                        return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "EnregistrerListeFormulaireTVA", new SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
                    }
                    catch (global::System.Exception ex)
                    {
                        // An exception thrown while building the parameters is also caught here,
                        // since their construction sits inside the same try.
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // The name literal here, in BeforeCall and in CallMethod is the same string; keep
                // all three equal to the interface member name, because the compiler does not
                // check strings.
                AfterCall("EnregistrerListeFormulaireTVA");
            }

        }


        /// <summary>
        /// Sends one string code and gets back a BusinessResult&lt;bool&gt;. The code is not
        /// checked for null or empty here, so such values reach CallMethod as they are.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteDeclarationPourFormulaireTVA(string codeFormulaireTVA)
        {
            BeforeCall("ExisteDeclarationPourFormulaireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Even a single-argument call needs an array, built here with one element.
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(codeFormulaireTVA, typeof(string), SingleChannelCallParameterModifier.None);
                        return (global::Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ExisteDeclarationPourFormulaireTVA", new SingleChannelCallParameter[] { parameter1 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteDeclarationPourFormulaireTVA");
            }

        }


        /// <summary>
        /// Returns one FormulaireTVA, wrapped in BusinessResult, for the given code, which is sent
        /// as the only parameter.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<FormulaireTVA> ChargerFormulaireTVA(string formulaireTVACode)
        {
            BeforeCall("ChargerFormulaireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(formulaireTVACode, typeof(string), SingleChannelCallParameterModifier.None);
                        // If CallMethod returns null, the cast yields null, so the method returns
                        // null rather than a BusinessResult instance.
                        return (global::Lanlavik.Data.BusinessResult<FormulaireTVA>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ChargerFormulaireTVA", new SingleChannelCallParameter[] { parameter1 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerFormulaireTVA");
            }

        }


        /// <summary>
        /// Same shape as ExisteDeclarationPourFormulaireTVA, but it calls the remote member named
        /// ExisteFormulaireTVA.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteFormulaireTVA(string formulaireTVACode)
        {
            BeforeCall("ExisteFormulaireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(formulaireTVACode, typeof(string), SingleChannelCallParameterModifier.None);
                        return (global::Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ExisteFormulaireTVA", new SingleChannelCallParameter[] { parameter1 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteFormulaireTVA");
            }

        }


        /// <summary>
        /// Loads the TerritoireTVA list with no arguments, by the same path as
        /// ChargerListeFormulairesTVA.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TerritoireTVA>> ChargerListeTerritoireTVA()
        {
            BeforeCall("ChargerListeTerritoireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A result that is not a BusinessResult of a TerritoireTVA list raises
                        // InvalidCastException inside the try, and OnExceptionCall then decides
                        // whether to call again.
                        return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TerritoireTVA>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ChargerListeTerritoireTVA");
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeTerritoireTVA");
            }

        }


        /// <summary>
        /// Sends TerritoireTVA changes in the same layout as the other Enregistrer methods: two
        /// entity lists, then a list of codes.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeTerritoireTVA(global::System.Collections.Generic.List<TerritoireTVA> territoiresTVAAjoutes, global::System.Collections.Generic.List<TerritoireTVA> territoiresTVAModifies, global::System.Collections.Generic.List<string> codesTerritoiresTVASupprimes)
        {
            BeforeCall("EnregistrerListeTerritoireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(territoiresTVAAjoutes, typeof(global::System.Collections.Generic.List<TerritoireTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(territoiresTVAModifies, typeof(global::System.Collections.Generic.List<TerritoireTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(codesTerritoiresTVASupprimes, typeof(global::System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
                        // If this call fails and OnExceptionCall allows a retry, all three
                        // parameters are rebuilt and sent again together in a single CallMethod.
                        return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "EnregistrerListeTerritoireTVA", new SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeTerritoireTVA");
            }

        }


        /// <summary>
        /// Loads the TypeTauxTVA list; no parameter array is built because the method takes no
        /// arguments.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TypeTauxTVA>> ChargerListeTypeTauxTVA()
        {
            BeforeCall("ChargerListeTypeTauxTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TypeTauxTVA>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ChargerListeTypeTauxTVA");
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeTypeTauxTVA");
            }

        }


        /// <summary>
        /// Sends TypeTauxTVA changes using the same two-entity-lists-plus-codes layout.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeTypeTauxTVA(global::System.Collections.Generic.List<TypeTauxTVA> typeTauxTVAAjoutes, global::System.Collections.Generic.List<TypeTauxTVA> typeTauxTVAModifies, global::System.Collections.Generic.List<string> codesTypeTauxTVASupprimes)
        {
            BeforeCall("EnregistrerListeTypeTauxTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(typeTauxTVAAjoutes, typeof(global::System.Collections.Generic.List<TypeTauxTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(typeTauxTVAModifies, typeof(global::System.Collections.Generic.List<TypeTauxTVA>), SingleChannelCallParameterModifier.None);
                        // The codes list is declared as List<string> whatever the entity type,
                        // matching the interface signature.
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(codesTypeTauxTVASupprimes, typeof(global::System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
                        return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "EnregistrerListeTypeTauxTVA", new SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeTypeTauxTVA");
            }

        }


        /// <summary>
        /// Checks one territory code and returns BusinessResult&lt;bool&gt;.
        /// ExisteTypeOperationPourTerritoireTVA below sends the same kind of code under a different
        /// member name.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteTypeTauxPourTerritoireTVA(string codeTerritoireTVA)
        {
            BeforeCall("ExisteTypeTauxPourTerritoireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(codeTerritoireTVA, typeof(string), SingleChannelCallParameterModifier.None);
                        return (global::Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ExisteTypeTauxPourTerritoireTVA", new SingleChannelCallParameter[] { parameter1 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteTypeTauxPourTerritoireTVA");
            }

        }


        /// <summary>
        /// Only the method-name string differs from ExisteTypeTauxPourTerritoireTVA, and that
        /// string is not checked by the compiler against the interface.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteTypeOperationPourTerritoireTVA(string codeTerritoireTVA)
        {
            BeforeCall("ExisteTypeOperationPourTerritoireTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(codeTerritoireTVA, typeof(string), SingleChannelCallParameterModifier.None);
                        return (global::Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ExisteTypeOperationPourTerritoireTVA", new SingleChannelCallParameter[] { parameter1 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteTypeOperationPourTerritoireTVA");
            }

        }


        /// <summary>
        /// The member name uses the plural Operations, and the literal strings repeat it exactly.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TypeOperationTVA>> ChargerListeTypeOperationsTVA()
        {
            BeforeCall("ChargerListeTypeOperationsTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<TypeOperationTVA>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ChargerListeTypeOperationsTVA");
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeTypeOperationsTVA");
            }

        }


        /// <summary>
        /// The first two parameters are both List&lt;TypeOperationTVA&gt; and differ only by
        /// position, so the compiler cannot catch a swap of arguments.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeTypeOperationTVA(global::System.Collections.Generic.List<TypeOperationTVA> typeOperationTVAAjoutes, global::System.Collections.Generic.List<TypeOperationTVA> typesOperationTVAModifies, global::System.Collections.Generic.List<string> codesTypeOperationTVASupprimes)
        {
            BeforeCall("EnregistrerListeTypeOperationTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(typeOperationTVAAjoutes, typeof(global::System.Collections.Generic.List<TypeOperationTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(typesOperationTVAModifies, typeof(global::System.Collections.Generic.List<TypeOperationTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(codesTypeOperationTVASupprimes, typeof(global::System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult, so this method returns nothing
                        // beyond what that type holds.
                        return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "EnregistrerListeTypeOperationTVA", new SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeTypeOperationTVA");
            }

        }


        /// <summary>
        /// Checks a type-operation code and returns BusinessResult&lt;bool&gt;, with the code as
        /// the only parameter.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteEmplacementTVAPourTypeOperationTVA(string codeTypeOperationTVA)
        {
            BeforeCall("ExisteEmplacementTVAPourTypeOperationTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(codeTypeOperationTVA, typeof(string), SingleChannelCallParameterModifier.None);
                        return (global::Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ExisteEmplacementTVAPourTypeOperationTVA", new SingleChannelCallParameter[] { parameter1 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteEmplacementTVAPourTypeOperationTVA");
            }

        }


        /// <summary>
        /// Checks a nature-operation code by the same single-code path, so a retry resends the same
        /// string.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<bool> ExisteTypeOperationPourNatureOperationTVA(string codeNatureOperationTVA)
        {
            BeforeCall("ExisteTypeOperationPourNatureOperationTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(codeNatureOperationTVA, typeof(string), SingleChannelCallParameterModifier.None);
                        return (global::Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ExisteTypeOperationPourNatureOperationTVA", new SingleChannelCallParameter[] { parameter1 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteTypeOperationPourNatureOperationTVA");
            }

        }


        /// <summary>
        /// Loads the NatureOperationTVA list with no arguments.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<NatureOperationTVA>> ChargerListeNatureOperationTVA()
        {
            BeforeCall("ChargerListeNatureOperationTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<NatureOperationTVA>>)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "ChargerListeNatureOperationTVA");
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeNatureOperationTVA");
            }

        }


        /// <summary>
        /// The three lists are passed on without changes. Nothing here checks them for null or for
        /// the same entry appearing in more than one list.
        /// </summary>
        public virtual global::Lanlavik.Data.BusinessResult EnregistrerListeNatureOperationTVA(global::System.Collections.Generic.List<NatureOperationTVA> naturesOperationsTVAAjoutees, global::System.Collections.Generic.List<NatureOperationTVA> naturesOperationsTVAModifiees, global::System.Collections.Generic.List<string> codesNaturesOperationsTVASupprimees)
        {
            BeforeCall("EnregistrerListeNatureOperationTVA");

            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter parameter1 = new SingleChannelCallParameter(naturesOperationsTVAAjoutees, typeof(global::System.Collections.Generic.List<NatureOperationTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter2 = new SingleChannelCallParameter(naturesOperationsTVAModifiees, typeof(global::System.Collections.Generic.List<NatureOperationTVA>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter parameter3 = new SingleChannelCallParameter(codesNaturesOperationsTVASupprimees, typeof(global::System.Collections.Generic.List<string>), SingleChannelCallParameterModifier.None);
                        // As in the other three-list calls, the array order is the method's
                        // parameter order.
                        return (global::Lanlavik.Data.BusinessResult)CallMethod(typeof(global::Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.IParametrageStdTVAService), "EnregistrerListeNatureOperationTVA", new SingleChannelCallParameter[] { parameter1, parameter2, parameter3 });
                    }
                    catch (global::System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, retryCount))
                            retryCount++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket opened by BeforeCall at the top of the method, on the success
                // path and on the rethrow path alike.
                AfterCall("EnregistrerListeNatureOperationTVA");
            }

        }
    }
}
