/*
 * Implements ICEtatFormeService as a proxy with no typed inner interface. Each method wraps its
 * arguments in SingleChannelCallParameter objects and passes them to base.CallMethod, together
 * with typeof(ICEtatFormeService) and the operation name as a string. It then casts the returned
 * object to the method's result type. Around that call each method uses the same BeforeCall, retry
 * loop and AfterCall pattern as the other proxies, with OnExceptionCall deciding whether a failed
 * attempt is repeated. The constructor passes the caller, service provider and client context
 * straight to SingleChannelProxyBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using System;
    using System.Collections.Generic;

    public class ICEtatFormeService_Proxy : SingleChannelProxyBase, ICEtatFormeService, IServiceBase
    {
        /// <summary>
        /// The parameter array is built inside the loop, so each retry creates a fresh array and
        /// wrapper around the same listeTypeEdition reference.
        /// </summary>
        public virtual BusinessResult<List<CEtat>> ChargerListeEtat(List<TypeEtat> listeTypeEdition)
        {
            base.BeforeCall("ChargerListeEtat");
            try
            {
                // Counts earlier failures and is passed to OnExceptionCall: 0 on the first
                // failure, 1 on the second, and so on.
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        // The cast is inside the try, so an InvalidCastException from an
                        // unexpected result type reaches OnExceptionCall like a failed call. Each
                        // wrapper carries the declared type as well as the value, so a null
                        // argument still has a type attached.
                        return ((BusinessResult<List<CEtat>>) base.CallMethod(typeof(ICEtatFormeService), "ChargerListeEtat", new SingleChannelCallParameter[] { new SingleChannelCallParameter(listeTypeEdition, typeof(List<TypeEtat>), 0) }));
                    }
                    catch (Exception exception)
                    {
                        // A false answer ends the loop by rethrowing; a true answer rebuilds the
                        // parameters and calls again.
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeEtat");
            }
        }

        /// <summary>
        /// The three wrappers follow the method's own parameter order, codeEtat, typeEdition,
        /// typePropriete, and each gets the same trailing 0.
        /// </summary>
        public virtual BusinessResult<CEtat> ChargerEtat(string codeEtat, TypeEtat typeEdition, TypePropriete typePropriete)
        {
            base.BeforeCall("ChargerEtat");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        // The operation name appears as three separate literals, in BeforeCall,
                        // CallMethod and AfterCall. The CallMethod string is not checked by the
                        // compiler against ICEtatFormeService, so renaming the operation means
                        // changing all three.
                        return ((BusinessResult<CEtat>) base.CallMethod(typeof(ICEtatFormeService), "ChargerEtat", new SingleChannelCallParameter[] { new SingleChannelCallParameter(codeEtat, typeof(string), 0), new SingleChannelCallParameter(typeEdition, typeof(TypeEtat), 0), new SingleChannelCallParameter(typePropriete, typeof(TypePropriete), 0) }));
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerEtat");
            }
        }

        /// <summary>
        /// Takes no arguments, so CallMethod receives an empty parameter array rather than null.
        /// </summary>
        public virtual BusinessResult<List<CForme>> ChargerListeForme()
        {
            base.BeforeCall("ChargerListeForme");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<List<CForme>>) base.CallMethod(typeof(ICEtatFormeService), "ChargerListeForme", new SingleChannelCallParameter[0]));
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeForme");
            }
        }

        /// <summary>
        /// Unlike ChargerEtat, typeForme and typePropriete are plain strings here, and each is
        /// declared to CallMethod as typeof(string).
        /// </summary>
        public virtual BusinessResult<CForme> ChargerForme(string codeForme, string typeForme, string typePropriete)
        {
            base.BeforeCall("ChargerForme");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<CForme>) base.CallMethod(typeof(ICEtatFormeService), "ChargerForme", new SingleChannelCallParameter[] { new SingleChannelCallParameter(codeForme, typeof(string), 0), new SingleChannelCallParameter(typeForme, typeof(string), 0), new SingleChannelCallParameter(typePropriete, typeof(string), 0) }));
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerForme");
            }
        }

        /// <summary>
        /// Sends the same three parameters as ChargerEtat, in the same order, but casts the result
        /// to a list of CEtatForme.
        /// </summary>
        public virtual BusinessResult<List<CEtatForme>> ChargerListeEtatForme(string codeEtat, TypeEtat typeEdition, TypePropriete typePropriete)
        {
            base.BeforeCall("ChargerListeEtatForme");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<List<CEtatForme>>) base.CallMethod(typeof(ICEtatFormeService), "ChargerListeEtatForme", new SingleChannelCallParameter[] { new SingleChannelCallParameter(codeEtat, typeof(string), 0), new SingleChannelCallParameter(typeEdition, typeof(TypeEtat), 0), new SingleChannelCallParameter(typePropriete, typeof(TypePropriete), 0) }));
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeEtatForme");
            }
        }

        /// <summary>
        /// The filter object and the NiveauContenuForme value are wrapped with their declared
        /// types. The filter reference is reused unchanged on every attempt.
        /// </summary>
        public virtual BusinessResult<List<CForme>> ChargerListeFormeUtilitaire(FiltreCFormeUtilitaire filtreFormeUtilitaire, NiveauContenuForme niveauContenu)
        {
            base.BeforeCall("ChargerListeFormeUtilitaire");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<List<CForme>>) base.CallMethod(typeof(ICEtatFormeService), "ChargerListeFormeUtilitaire", new SingleChannelCallParameter[] { new SingleChannelCallParameter(filtreFormeUtilitaire, typeof(FiltreCFormeUtilitaire), 0), new SingleChannelCallParameter(niveauContenu, typeof(NiveauContenuForme), 0) }));
                    }
                    catch (Exception exception)
                    {
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeFormeUtilitaire");
            }
        }

        /// <summary>
        /// Casts to exactly BusinessResult&lt;int&gt;; a result of any other type throws
        /// InvalidCastException inside the retry loop. A retry resends the whole listForme.
        /// </summary>
        public virtual BusinessResult<int> SupprimerListeforme(List<CForme> listForme)
        {
            base.BeforeCall("SupprimerListeforme");
            try
            {
                int attemptsCounter = 0;
                while (true)
                {
                    try
                    {
                        return ((BusinessResult<int>) base.CallMethod(typeof(ICEtatFormeService), "SupprimerListeforme", new SingleChannelCallParameter[] { new SingleChannelCallParameter(listForme, typeof(List<CForme>), 0) }));
                    }
                    catch (Exception exception)
                    {
                        // Only a true answer from OnExceptionCall repeats the deletion; otherwise
                        // the exception propagates after AfterCall.
                        if (!base.OnExceptionCall(exception, attemptsCounter))
                        {
                            throw;
                        }
                        attemptsCounter++;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerListeforme");
            }
        }

        /// <summary>
        /// Stores nothing itself; the caller, service provider and client context go straight to
        /// SingleChannelProxyBase, which CallMethod relies on.
        /// </summary>
        public ICEtatFormeService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }
    }
}
