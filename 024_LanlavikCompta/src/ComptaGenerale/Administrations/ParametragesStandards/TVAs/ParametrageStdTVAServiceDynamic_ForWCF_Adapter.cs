using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs
{
    /// <summary>
    /// This adapter exposes the WCF contract under the application-level service interface. Every
    /// member follows one pattern: announce the call, invoke the remote operation, let the failure
    /// policy decide on retries, and always announce the end.
    /// </summary>
    public class ParametrageStdTVAServiceDynamic_ForWCF_Adapter
        : ServiceProxyBase<IParametrageStdTVAServiceDynamic_ForWCF> , IParametrageStdTVAService, IServiceBase
    {
        /// <summary>
        /// All settings go to the base proxy. It resolves the endpoint from the named configuration
        /// and file and keeps the client context that is used on each call.
        /// </summary>
        public ParametrageStdTVAServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
                : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        /// <summary>
        /// This loads every VAT return form in one remote request. The BusinessResult wrapper
        /// carries the list back to the caller.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<FormulaireTVA>> ChargerListeFormulairesTVA()
        {
            // This is announced once, before the first attempt and outside the retry loop, so
            // retries do not produce extra Before/After pairs.
            this.BeforeCall("ChargerListeFormulairesTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                // The loop has no exit condition of its own. It ends only by returning a result or
                // by rethrowing once OnExceptionCall declines, so any bound on attempts must come
                // from the policy's use of the counter.
                while (true) //For the retry policy.
                {
                    try
                    {
                        // Each attempt goes through InnerInterface again rather than a cached
                        // reference, so the base class can hand back a fresh channel after a
                        // faulted one.
                        return InnerInterface.ChargerListeFormulairesTVA();
                    }
                    catch (Exception ex)
                    {
                        // The retry decision rests entirely with the base policy. It gets the
                        // exception and the number of retries already made, so the first failure
                        // arrives with 0. Returning true sends the same call again; returning
                        // false rethrows.
                        if (this.OnExceptionCall(ex, _i))
                        {
                            // The counter advances only when a retry is granted. A policy that
                            // never returns false for growing counts would keep this method
                            // calling forever.
                            _i++;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace and exception type, so
                            // callers see the transport or fault exception as the inner proxy
                            // raised it.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // This runs exactly once per public call, whether it returns, throws or retries
                // several times. It must carry the same name as BeforeCall so the two
                // notifications pair up.
                this.AfterCall("ChargerListeFormulairesTVA");
            }
        }

        /// <summary>
        /// This saves additions, modifications and deletions of VAT forms in a single request.
        /// Deletions are identified by code only.
        /// </summary>
        public virtual BusinessResult EnregistrerListeFormulaireTVA(System.Collections.Generic.List<FormulaireTVA> formulairesTVAAjoutes, System.Collections.Generic.List<FormulaireTVA> formulairesTVAModifies, System.Collections.Generic.List<string> codesFormulaireTVASupprimes)
        {
            // The name passed here must match the one given to AfterCall below.
            this.BeforeCall("EnregistrerListeFormulaireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        // On a retry, the same three lists are sent again unchanged. The added,
                        // modified and deleted sets travel together in one request, as one logical
                        // save.
                        return InnerInterface.EnregistrerListeFormulaireTVA(formulairesTVAAjoutes, formulairesTVAModifies, codesFormulaireTVASupprimes);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("EnregistrerListeFormulaireTVA");
            }
        }

        /// <summary>
        /// This asks the service whether any declaration already uses the given form code.
        /// </summary>
        public virtual BusinessResult<bool> ExisteDeclarationPourFormulaireTVA(string codeFormulaireTVA)
        {
            this.BeforeCall("ExisteDeclarationPourFormulaireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ExisteDeclarationPourFormulaireTVA(codeFormulaireTVA);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ExisteDeclarationPourFormulaireTVA");
            }
        }

        /// <summary>
        /// This loads one VAT form by its code.
        /// </summary>
        public virtual BusinessResult<FormulaireTVA> ChargerFormulaireTVA(string formulaireTVACode)
        {
            this.BeforeCall("ChargerFormulaireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ChargerFormulaireTVA(formulaireTVACode);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ChargerFormulaireTVA");
            }
        }

        /// <summary>
        /// This checks whether a form exists for the given code.
        /// </summary>
        public virtual BusinessResult<bool> ExisteFormulaireTVA(string formulaireTVACode)
        {
            this.BeforeCall("ExisteFormulaireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ExisteFormulaireTVA(formulaireTVACode);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ExisteFormulaireTVA");
            }
        }

        /// <summary>
        /// This loads the full list of VAT territories.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<TerritoireTVA>> ChargerListeTerritoireTVA()
        {
            this.BeforeCall("ChargerListeTerritoireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ChargerListeTerritoireTVA();
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ChargerListeTerritoireTVA");
            }
        }

        /// <summary>
        /// This saves territory additions, modifications and deleted codes together. On a retry,
        /// all three lists are sent again.
        /// </summary>
        public virtual BusinessResult EnregistrerListeTerritoireTVA(System.Collections.Generic.List<TerritoireTVA> territoiresTVAAjoutes, System.Collections.Generic.List<TerritoireTVA> territoiresTVAModifies, System.Collections.Generic.List<string> codesTerritoiresTVASupprimes)
        {
            this.BeforeCall("EnregistrerListeTerritoireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeTerritoireTVA(territoiresTVAAjoutes, territoiresTVAModifies, codesTerritoiresTVASupprimes);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("EnregistrerListeTerritoireTVA");
            }
        }

        /// <summary>
        /// This loads the full list of VAT rate types.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<TypeTauxTVA>> ChargerListeTypeTauxTVA()
        {
            this.BeforeCall("ChargerListeTypeTauxTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ChargerListeTypeTauxTVA();
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ChargerListeTypeTauxTVA");
            }
        }

        /// <summary>
        /// This saves rate type additions, modifications and deleted codes together. On a retry,
        /// all three lists are sent again.
        /// </summary>
        public virtual BusinessResult EnregistrerListeTypeTauxTVA(System.Collections.Generic.List<TypeTauxTVA> typeTauxTVAAjoutes, System.Collections.Generic.List<TypeTauxTVA> typeTauxTVAModifies, System.Collections.Generic.List<string> codesTypeTauxTVASupprimes)
        {
            this.BeforeCall("EnregistrerListeTypeTauxTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeTypeTauxTVA(typeTauxTVAAjoutes, typeTauxTVAModifies, codesTypeTauxTVASupprimes);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("EnregistrerListeTypeTauxTVA");
            }
        }

        /// <summary>
        /// This checks whether any rate type refers to the given territory code.
        /// </summary>
        public virtual BusinessResult<bool> ExisteTypeTauxPourTerritoireTVA(string codeTerritoireTVA)
        {
            this.BeforeCall("ExisteTypeTauxPourTerritoireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ExisteTypeTauxPourTerritoireTVA(codeTerritoireTVA);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ExisteTypeTauxPourTerritoireTVA");
            }
        }

        /// <summary>
        /// This checks whether any operation type refers to the given territory code.
        /// </summary>
        public virtual BusinessResult<bool> ExisteTypeOperationPourTerritoireTVA(string codeTerritoireTVA)
        {
            this.BeforeCall("ExisteTypeOperationPourTerritoireTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ExisteTypeOperationPourTerritoireTVA(codeTerritoireTVA);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ExisteTypeOperationPourTerritoireTVA");
            }
        }

        /// <summary>
        /// This loads the full list of VAT operation types.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<TypeOperationTVA>> ChargerListeTypeOperationsTVA()
        {
            this.BeforeCall("ChargerListeTypeOperationsTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ChargerListeTypeOperationsTVA();
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ChargerListeTypeOperationsTVA");
            }
        }

        /// <summary>
        /// This saves operation type additions, modifications and deleted codes together. On a
        /// retry, all three lists are sent again.
        /// </summary>
        public virtual BusinessResult EnregistrerListeTypeOperationTVA(System.Collections.Generic.List<TypeOperationTVA> typeOperationTVAAjoutes, System.Collections.Generic.List<TypeOperationTVA> typesOperationTVAModifies, System.Collections.Generic.List<string> codesTypeOperationTVASupprimes)
        {
            this.BeforeCall("EnregistrerListeTypeOperationTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeTypeOperationTVA(typeOperationTVAAjoutes, typesOperationTVAModifies, codesTypeOperationTVASupprimes);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("EnregistrerListeTypeOperationTVA");
            }
        }

        /// <summary>
        /// This checks whether any VAT location refers to the given operation type code.
        /// </summary>
        public virtual BusinessResult<bool> ExisteEmplacementTVAPourTypeOperationTVA(string codeTypeOperationTVA)
        {
            this.BeforeCall("ExisteEmplacementTVAPourTypeOperationTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ExisteEmplacementTVAPourTypeOperationTVA(codeTypeOperationTVA);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ExisteEmplacementTVAPourTypeOperationTVA");
            }
        }

        /// <summary>
        /// This checks whether any operation type refers to the given operation nature code.
        /// </summary>
        public virtual BusinessResult<bool> ExisteTypeOperationPourNatureOperationTVA(string codeNatureOperationTVA)
        {
            this.BeforeCall("ExisteTypeOperationPourNatureOperationTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ExisteTypeOperationPourNatureOperationTVA(codeNatureOperationTVA);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ExisteTypeOperationPourNatureOperationTVA");
            }
        }

        /// <summary>
        /// This loads the full list of VAT operation natures.
        /// </summary>
        public virtual BusinessResult<System.Collections.Generic.List<NatureOperationTVA>> ChargerListeNatureOperationTVA()
        {
            this.BeforeCall("ChargerListeNatureOperationTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.ChargerListeNatureOperationTVA();
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("ChargerListeNatureOperationTVA");
            }
        }

        /// <summary>
        /// This saves operation nature additions, modifications and deleted codes together. On a
        /// retry, all three lists are sent again.
        /// </summary>
        public virtual BusinessResult EnregistrerListeNatureOperationTVA(System.Collections.Generic.List<NatureOperationTVA> naturesOperationsTVAAjoutees, System.Collections.Generic.List<NatureOperationTVA> naturesOperationsTVAModifiees, System.Collections.Generic.List<string> codesNaturesOperationsTVASupprimees)
        {
            this.BeforeCall("EnregistrerListeNatureOperationTVA");
            try
            {
                int _i = 0;//Counter to make sure there are no indefinite loop! (Only for safety sake, don't know if it's possible)
                while (true) //For the retry policy.
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeNatureOperationTVA(naturesOperationsTVAAjoutees, naturesOperationsTVAModifiees, codesNaturesOperationsTVASupprimees);
                    }
                    catch (Exception ex)
                    {
                        if (this.OnExceptionCall(ex, _i))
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
                this.AfterCall("EnregistrerListeNatureOperationTVA");
            }
        }
    }
}
