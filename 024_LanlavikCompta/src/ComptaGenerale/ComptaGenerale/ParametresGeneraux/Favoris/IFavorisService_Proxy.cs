#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris
{
    
    // Classe proxy générée pour l'interface de service
    // IFavorisService.
    public class IFavorisService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IFavorisService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Only forwards its three dependencies to the base class; the proxy declares no fields of
        /// its own, so what the calls share (channel caller, service provider, client context) is
        /// whatever SingleChannelProxyBase keeps from this constructor.
        /// </summary>
        public IFavorisService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Sends a single Favori to the remote AjouterFavori operation and returns the
        /// BusinessResult it produces; every other method of this class repeats this exact shape
        /// and differs only in name strings, arguments and result type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterFavori(Favori favori)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call; once it returns, the finally below guarantees the matching AfterCall on both
            // return and rethrow.
            base.BeforeCall("AjouterFavori");
            try 
            {
                // Counts retries already made: the first failure is reported to OnExceptionCall as
                // 0, and a failure after one retry is reported as 1, so the base sees how many
                // attempts came before.
                int numTry = 0;
                // The loop has no exit condition; it is left only by the return on success or by
                // the throw when OnExceptionCall declines another attempt.
                for (;;)
                {
                    try 
                    {
                        // The wrapper is created inside the loop, so each attempt builds it anew
                        // from the same method argument. The declared type is passed beside the
                        // value so that a null favori still reaches the call with its type, and no
                        // modifier is applied.
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_favori_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(favori, typeof(Favori), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The interface type plus the operation name string identify the target,
                        // so the string must match the IFavorisService member exactly and the
                        // array must follow the method's parameter order. The cast happens inside
                        // the try, so a result of another type raises InvalidCastException and
                        // goes through the same retry decision as any exception from CallMethod; a
                        // null result passes the cast and is returned as null.
                        Lanlavik.Data.BusinessResult CallAjouterFavoriResult = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IFavorisService), "AjouterFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_favori_sccp})));
                        return CallAjouterFavoriResult;
                    }
                    catch (System.Exception eAjouterFavori)
                    {
                        // Any exception from building the parameters, CallMethod or the cast lands
                        // here with the current count; true means try again with a fresh loop
                        // pass, false means give up.
                        if (base.OnExceptionCall(eAjouterFavori, numTry))
                        {
                            // Incremented only when a retry is granted, so if the first two
                            // attempts fail and are both retried, a failing third attempt reports
                            // 2.
                            numTry = (numTry + 1);
                            continue;
                        }
                        // A bare throw rethrows the original exception with its stack trace intact
                        // instead of wrapping it, so callers see the failure exactly as CallMethod
                        // or OnExceptionCall left it.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once per call after BeforeCall succeeded, whether the loop ended by return
                // or by rethrow, and uses the same name string so the two hooks pair up.
                base.AfterCall("AjouterFavori");
            }
        }
        
        /// <summary>
        /// Four arguments travel in the order dossierId, lien, provenance,
        /// controlerLienSuppression, and the result comes back as BusinessResult&lt;Favori&gt;
        /// through the same before, retry and after sequence as AjouterFavori.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Favori> ChargerFavorisParProvenance(System.Guid dossierId, LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance, bool controlerLienSuppression)
        {
            base.BeforeCall("ChargerFavorisParProvenance");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        // The typeof entries repeat the declared parameter types, so the call
                        // description sent to CallMethod does not depend on inspecting the runtime
                        // values.
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_lien_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(lien, typeof(LienProvenanceFavori), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_provenance_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_controlerLienSuppression_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(controlerLienSuppression, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // Casting to the closed generic BusinessResult<Favori> means CallMethod
                        // must return that type or a subclass of it; a plain non-generic
                        // BusinessResult instance would fail the cast and be handed to
                        // OnExceptionCall.
                        Lanlavik.Data.BusinessResult<Favori> CallChargerFavorisParProvenanceResult = ((Lanlavik.Data.BusinessResult<Favori>)(base.CallMethod(typeof(IFavorisService), "ChargerFavorisParProvenance", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_dossierId_sccp,
                                        in_lien_sccp,
                                        in_provenance_sccp,
                                        in_controlerLienSuppression_sccp})));
                        return CallChargerFavorisParProvenanceResult;
                    }
                    catch (System.Exception eChargerFavorisParProvenance)
                    {
                        // A retry rewraps the same four argument values, since the wrappers are
                        // rebuilt from the unchanged method parameters on each pass.
                        if (base.OnExceptionCall(eChargerFavorisParProvenance, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerFavorisParProvenance");
            }
        }
        
        /// <summary>
        /// Same single-argument shape as AjouterFavori, aimed at the ModifierFavori operation; the
        /// name appears in BeforeCall, CallMethod and AfterCall, and all three strings must stay in
        /// step if the operation is renamed.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierFavori(Favori favori)
        {
            base.BeforeCall("ModifierFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_favori_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(favori, typeof(Favori), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult CallModifierFavoriResult = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IFavorisService), "ModifierFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_favori_sccp})));
                        return CallModifierFavoriResult;
                    }
                    catch (System.Exception eModifierFavori)
                    {
                        if (base.OnExceptionCall(eModifierFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ModifierFavori");
            }
        }
        
        /// <summary>
        /// Sends dossierId, favoriId and provenance, in that order, to SupprimerFavori. Both Guids
        /// share the declared type System.Guid and the wrappers carry no name, so only their
        /// position in the array tells them apart; swapping them in the array would silently
        /// exchange the two identifiers.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerFavori(System.Guid dossierId, System.Guid favoriId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            base.BeforeCall("SupprimerFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_favoriId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(favoriId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_provenance_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult CallSupprimerFavoriResult = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IFavorisService), "SupprimerFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_dossierId_sccp,
                                        in_favoriId_sccp,
                                        in_provenance_sccp})));
                        return CallSupprimerFavoriResult;
                    }
                    catch (System.Exception eSupprimerFavori)
                    {
                        if (base.OnExceptionCall(eSupprimerFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerFavori");
            }
        }
        
        /// <summary>
        /// List counterpart of SupprimerFavori: the favori ids travel as one List&lt;Guid&gt;
        /// argument in a single remote call rather than one call per id, so a granted retry resends
        /// the whole list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeFavori(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeFavoriId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            base.BeforeCall("SupprimerListeFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // No null or empty check on the list happens here; whatever listeFavoriId
                        // holds, null included, is wrapped with its declared type List<Guid> and
                        // handed to CallMethod as is.
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_listeFavoriId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeFavoriId, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_provenance_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult CallSupprimerListeFavoriResult = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IFavorisService), "SupprimerListeFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_dossierId_sccp,
                                        in_listeFavoriId_sccp,
                                        in_provenance_sccp})));
                        return CallSupprimerListeFavoriResult;
                    }
                    catch (System.Exception eSupprimerListeFavori)
                    {
                        if (base.OnExceptionCall(eSupprimerListeFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("SupprimerListeFavori");
            }
        }
        
        /// <summary>
        /// Sends a whole List&lt;Favori&gt; in one call to EnregistrerFavori; like every method
        /// here it returns whatever BusinessResult comes back without inspecting it, so a failure
        /// reported inside the result must be checked by the caller.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerFavori(System.Collections.Generic.List<Favori> listeFavori)
        {
            base.BeforeCall("EnregistrerFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        // Wrapping is identical for single items and lists; the declared type here
                        // is the closed generic List<Favori>, which is what CallMethod receives as
                        // the parameter type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_listeFavori_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeFavori, typeof(System.Collections.Generic.List<Favori>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult CallEnregistrerFavoriResult = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IFavorisService), "EnregistrerFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_listeFavori_sccp})));
                        return CallEnregistrerFavoriResult;
                    }
                    catch (System.Exception eEnregistrerFavori)
                    {
                        if (base.OnExceptionCall(eEnregistrerFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        // When OnExceptionCall returns false the exception escapes and the caller
                        // gets no BusinessResult at all, so callers face two kinds of failure: a
                        // failed result and a thrown exception.
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("EnregistrerFavori");
            }
        }
        
        /// <summary>
        /// Returns BusinessResult&lt;int?&gt;, so the value carried inside the result may be null
        /// and callers must handle that case before using it as a number.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int?> ChargerNumeroOrdreMax(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            base.BeforeCall("ChargerNumeroOrdreMax");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_provenance_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // int? and int are different type arguments, so only a
                        // BusinessResult<int?> (or subclass) passes this cast; a
                        // BusinessResult<int> would not.
                        Lanlavik.Data.BusinessResult<int?> CallChargerNumeroOrdreMaxResult = ((Lanlavik.Data.BusinessResult<int?>)(base.CallMethod(typeof(IFavorisService), "ChargerNumeroOrdreMax", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_dossierId_sccp,
                                        in_provenance_sccp})));
                        return CallChargerNumeroOrdreMaxResult;
                    }
                    catch (System.Exception eChargerNumeroOrdreMax)
                    {
                        if (base.OnExceptionCall(eChargerNumeroOrdreMax, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerNumeroOrdreMax");
            }
        }
        
        /// <summary>
        /// Sends domaineId then dossierId; in every method of this class that takes both, domaineId
        /// comes first, and the array order here must keep that.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Favori>> ChargerListeFavoris(int? domaineId, System.Guid dossierId)
        {
            base.BeforeCall("ChargerListeFavoris");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        // domaineId is an int? and may be null; wrapping it with typeof(int?) lets
                        // a null domain still travel with its declared type.
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_domaineId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int?), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Favori>> CallChargerListeFavorisResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Favori>>)(base.CallMethod(typeof(IFavorisService), "ChargerListeFavoris", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_domaineId_sccp,
                                        in_dossierId_sccp})));
                        return CallChargerListeFavorisResult;
                    }
                    catch (System.Exception eChargerListeFavoris)
                    {
                        if (base.OnExceptionCall(eChargerListeFavoris, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeFavoris");
            }
        }
        
        /// <summary>
        /// Extends the ChargerListeFavoris arguments with provenance and the
        /// uniquementFavorisActifs flag, sent in that order after domaineId and dossierId; the flag
        /// is only forwarded as a bool, and no filtering of the returned list happens on this side.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Favori>> ChargerListeFavorisParProvenance(int? domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance, bool uniquementFavorisActifs)
        {
            base.BeforeCall("ChargerListeFavorisParProvenance");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_domaineId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int?), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_provenance_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_uniquementFavorisActifs_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(uniquementFavorisActifs, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        // The result type is the same BusinessResult<List<Favori>> as
                        // ChargerListeFavoris, so both casts accept the same returned objects.
                        Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Favori>> CallChargerListeFavorisParProvenanceResult = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Favori>>)(base.CallMethod(typeof(IFavorisService), "ChargerListeFavorisParProvenance", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_domaineId_sccp,
                                        in_dossierId_sccp,
                                        in_provenance_sccp,
                                        in_uniquementFavorisActifs_sccp})));
                        return CallChargerListeFavorisParProvenanceResult;
                    }
                    catch (System.Exception eChargerListeFavorisParProvenance)
                    {
                        if (base.OnExceptionCall(eChargerListeFavorisParProvenance, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeFavorisParProvenance");
            }
        }
        
        /// <summary>
        /// List form of ModifierFavori: one remote call carries the whole List&lt;Favori&gt;, so a
        /// granted retry resends every element of the list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeFavori(System.Collections.Generic.List<Favori> listeFavori)
        {
            base.BeforeCall("ModifierListeFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_listeFavori_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeFavori, typeof(System.Collections.Generic.List<Favori>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult CallModifierListeFavoriResult = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IFavorisService), "ModifierListeFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_listeFavori_sccp})));
                        return CallModifierListeFavoriResult;
                    }
                    catch (System.Exception eModifierListeFavori)
                    {
                        if (base.OnExceptionCall(eModifierListeFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ModifierListeFavori");
            }
        }
        
        /// <summary>
        /// Takes only the two Guids, dossierId then favoriId, and sends no new state value; what
        /// changes is decided entirely by the remote ModifierEtatActivationFavori operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierEtatActivationFavori(System.Guid dossierId, System.Guid favoriId)
        {
            base.BeforeCall("ModifierEtatActivationFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_favoriId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(favoriId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult CallModifierEtatActivationFavoriResult = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(IFavorisService), "ModifierEtatActivationFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_dossierId_sccp,
                                        in_favoriId_sccp})));
                        return CallModifierEtatActivationFavoriResult;
                    }
                    catch (System.Exception eModifierEtatActivationFavori)
                    {
                        if (base.OnExceptionCall(eModifierEtatActivationFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ModifierEtatActivationFavori");
            }
        }
        
        /// <summary>
        /// Four arguments in the order domaineId, dossierId, lien, provenance; compared with
        /// ChargerFavorisParProvenance it adds domaineId and drops the controlerLienSuppression
        /// flag, and both cast the result to BusinessResult&lt;Favori&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Favori> ChargerFavori(int? domaineId, System.Guid dossierId, LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            base.BeforeCall("ChargerFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_domaineId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(domaineId, typeof(int?), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_lien_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(lien, typeof(LienProvenanceFavori), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_provenance_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<Favori> CallChargerFavoriResult = ((Lanlavik.Data.BusinessResult<Favori>)(base.CallMethod(typeof(IFavorisService), "ChargerFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_domaineId_sccp,
                                        in_dossierId_sccp,
                                        in_lien_sccp,
                                        in_provenance_sccp})));
                        return CallChargerFavoriResult;
                    }
                    catch (System.Exception eChargerFavori)
                    {
                        if (base.OnExceptionCall(eChargerFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerFavori");
            }
        }
        
        /// <summary>
        /// Sends the same dossierId, lien and provenance triple as ChargerFavorisParProvenance
        /// without the flag, returning BusinessResult&lt;bool&gt;; because the bool sits inside the
        /// result, a thrown exception and a false answer are distinct outcomes for the caller.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteFavori(System.Guid dossierId, LienProvenanceFavori lien, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris provenance)
        {
            base.BeforeCall("ExisteFavori");
            try 
            {
                int numTry = 0;
                for (;;)
                {
                    try 
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_dossierId_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_lien_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(lien, typeof(LienProvenanceFavori), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.ServiceModel.SingleChannelCallParameter in_provenance_sccp = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris.Enumerations.ProvenanceFavoris), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
                        Lanlavik.Data.BusinessResult<bool> CallExisteFavoriResult = ((Lanlavik.Data.BusinessResult<bool>)(base.CallMethod(typeof(IFavorisService), "ExisteFavori", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                        in_dossierId_sccp,
                                        in_lien_sccp,
                                        in_provenance_sccp})));
                        return CallExisteFavoriResult;
                    }
                    catch (System.Exception eExisteFavori)
                    {
                        if (base.OnExceptionCall(eExisteFavori, numTry))
                        {
                            numTry = (numTry + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall is the last step of every proxy method; since it runs in finally, an
                // exception thrown by it would replace one already propagating from the loop.
                base.AfterCall("ExisteFavori");
            }
        }
    }
}
#pragma warning restore 1591
