/*
 * Turns each IClientService call into a CallMethod request. Every argument is wrapped in a
 * SingleChannelCallParameter with its declared type, the contract type and an operation name
 * string are passed to the base class, and the returned object is cast to the method's result
 * type. Around that, each method calls BeforeCall, retries through OnExceptionCall with a per-call
 * counter, and calls AfterCall in a finally block. The operation name sent is not always the C#
 * method name, so the two overloads of VerifieUniciteCode and of LireClient reach different
 * operations while reporting one name to the hooks.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    using Lanlavik.ServiceModel;    
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    /// <summary>
    /// Holds no fields. The SingleChannelCaller, ServiceProvider and client context given to the
    /// constructor go straight to SingleChannelProxyBase, which provides CallMethod and the call
    /// hooks.
    /// </summary>
    public class IClientService_Proxy : SingleChannelProxyBase, IClientService
    {
        
        public IClientService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }



        public virtual Lanlavik.Data.BusinessResult AjouterListeClientCompte(string noCpte, System.Collections.Generic.List<System.Guid> listeClientId)
        {
            this.BeforeCall("AjouterListeClientCompte");
            // The counter is declared outside the try here, unlike in the collaborator classes,
            // but it still starts at zero on every call and counts only this call's failures.
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            // Parameters are rebuilt on every attempt inside the loop. The type is given
            // explicitly instead of being read from the value, so a null noCpte or a null list
            // still carries its declared type.
            SingleChannelCallParameter _noCpte = new SingleChannelCallParameter(noCpte, typeof(string));
            SingleChannelCallParameter _listeClientId = new SingleChannelCallParameter(listeClientId, typeof(System.Collections.Generic.List<System.Guid>));
            // The cast is inside the try, so a result of another type raises an
            // InvalidCastException that also goes through OnExceptionCall and may be retried.
            return (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IClientService), "AjouterListeClientCompte", _noCpte, _listeClientId);
        }
        catch (System.Exception _ex)
        {
            // For example, if OnExceptionCall answers true at 0 and false at 1, the operation is
            // sent twice and the second exception reaches the caller.
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
            }
            else
            {
                // A bare throw rethrows the exception of the last attempt with its stack trace
                // intact.
                throw;
            }
        }
                }
            }
            finally
            {
                // AfterCall runs once per call, after success or after the final rethrow.
                // BeforeCall sits before the try, so a failing BeforeCall skips it.
                this.AfterCall("AjouterListeClientCompte");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult MettreAJourClientCompte(System.Collections.Generic.Dictionary<System.Guid, System.Guid> listeClientIdEtPerimetreId, string noCpte)
        {
            this.BeforeCall("MettreAJourClientCompte");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            // Arguments are wrapped in signature order, dictionary first, and handed to CallMethod
            // in that same order.
            SingleChannelCallParameter _listeClientIdEtPerimetreId = new SingleChannelCallParameter(listeClientIdEtPerimetreId, typeof(System.Collections.Generic.Dictionary<System.Guid, System.Guid>));
            SingleChannelCallParameter _noCpte = new SingleChannelCallParameter(noCpte, typeof(string));
            // The operation name is a plain string that happens to equal the method name here, so
            // renaming the method does not change what is sent.
            return (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IClientService), "MettreAJourClientCompte", _listeClientIdEtPerimetreId, _noCpte);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("MettreAJourClientCompte");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult AjouterClientCompte(System.Guid clientId, string noCpte)
        {
            this.BeforeCall("AjouterClientCompte");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            // clientId is a Guid value and cannot be null. noCpte is a string and may be null.
            // Both are wrapped with their declared types.
            SingleChannelCallParameter _clientId = new SingleChannelCallParameter(clientId, typeof(System.Guid));
            SingleChannelCallParameter _noCpte = new SingleChannelCallParameter(noCpte, typeof(string));
            return (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IClientService), "AjouterClientCompte", _clientId, _noCpte);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("AjouterClientCompte");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> VerifieUniciteCode(System.Guid perimetreId, string code)
        {
            this.BeforeCall("VerifieUniciteCode");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            SingleChannelCallParameter _perimetreId = new SingleChannelCallParameter(perimetreId, typeof(System.Guid));
            SingleChannelCallParameter _code = new SingleChannelCallParameter(code, typeof(string));
            // The result is only cast to BusinessResult<bool>. The bool inside it comes from the
            // called operation, and this method does not inspect it.
            return (Lanlavik.Data.BusinessResult<bool>) this.CallMethod(typeof(IClientService), "VerifieUniciteCode", _perimetreId, _code);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("VerifieUniciteCode");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<bool> VerifieUniciteCode(string code)
        {
            this.BeforeCall("VerifieUniciteCode");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            SingleChannelCallParameter _code = new SingleChannelCallParameter(code, typeof(string));
            // This overload sends the operation VerifieUniciteCodeSurDomaineCourant rather than
            // VerifieUniciteCode, while BeforeCall and AfterCall still receive VerifieUniciteCode,
            // so the hooks cannot tell the two overloads apart by name.
            return (Lanlavik.Data.BusinessResult<bool>) this.CallMethod(typeof(IClientService), "VerifieUniciteCodeSurDomaineCourant", _code);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("VerifieUniciteCode");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClientCFGIP>> LireListeClient()
        {
            this.BeforeCall("LireListeClient");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            // There are no arguments, so CallMethod receives only the contract type and the
            // operation name.
            return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClientCFGIP>>) this.CallMethod(typeof(IClientService), "LireListeClient");
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("LireListeClient");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<ClientCFGIP> LireClient(System.Guid idClient)
        {
            this.BeforeCall("LireClient");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            SingleChannelCallParameter _idClient = new SingleChannelCallParameter(idClient, typeof(System.Guid));
            // The Guid overload sends the operation string exactly as written here, which differs
            // from the C# method name. Changing this string changes which operation is requested.
            return (Lanlavik.Data.BusinessResult<ClientCFGIP>) this.CallMethod(typeof(IClientService), "LireClinetParGuid", _idClient);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("LireClient");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<ClientCFGIP> LireClient(string codeClient)
        {
            this.BeforeCall("LireClient");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            SingleChannelCallParameter _codeClient = new SingleChannelCallParameter(codeClient, typeof(string));
            // The string overload sends LireClientParCode. Both LireClient overloads report
            // LireClient to BeforeCall and AfterCall.
            return (Lanlavik.Data.BusinessResult<ClientCFGIP>) this.CallMethod(typeof(IClientService), "LireClientParCode", _codeClient);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("LireClient");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<ClientCFGIP> LireClientSurPerimetre(string codeClient, System.Guid perimetreId)
        {
            this.BeforeCall("LireClientSurPerimetre");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            SingleChannelCallParameter _codeClient = new SingleChannelCallParameter(codeClient, typeof(string));
            SingleChannelCallParameter _perimetreId = new SingleChannelCallParameter(perimetreId, typeof(System.Guid));
            // The order given to CallMethod follows the signature: code first, then perimeter id.
            return (Lanlavik.Data.BusinessResult<ClientCFGIP>) this.CallMethod(typeof(IClientService), "LireClientSurPerimetre", _codeClient, _perimetreId);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                this.AfterCall("LireClientSurPerimetre");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult RecodifierNumeroCompteListeClient(System.Guid dossierId, string ancienCompte, string nouveauCompte)
        {
            this.BeforeCall("RecodifierNumeroCompteListeClient");
            int _exceptionCounter = 0;
            try
            {
                for(;;)
                {
                    try
                    {
            SingleChannelCallParameter _dossierId = new SingleChannelCallParameter(dossierId, typeof(System.Guid));
            SingleChannelCallParameter _ancienCompte = new SingleChannelCallParameter(ancienCompte, typeof(string));
            SingleChannelCallParameter _nouveauCompte = new SingleChannelCallParameter(nouveauCompte, typeof(string));
            // Three parameters go in signature order: the dossier id, then the old account number,
            // then the new one.
            return (Lanlavik.Data.BusinessResult) this.CallMethod(typeof(IClientService), "RecodifierNumeroCompteListeClient", _dossierId, _ancienCompte, _nouveauCompte);
        }
        catch (System.Exception _ex)
        {
            if (this.OnExceptionCall(_ex, _exceptionCounter))
            {
                _exceptionCounter++;
                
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
                // Reports completion under the same name passed to BeforeCall, once per call
                // regardless of retries.
                this.AfterCall("RecodifierNumeroCompteListeClient");
            }
        }
    }
}
