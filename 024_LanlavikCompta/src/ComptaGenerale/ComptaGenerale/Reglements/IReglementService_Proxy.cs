/*
 * Turns each call on the payment service contract into a remote call through the inherited
 * single-channel machinery, with one method per operation and the same steps in each. A method
 * wraps every argument in a SingleChannelCallParameter that also carries its declared type. It
 * then passes typeof(IReglementService), an operation-name string and those parameters to
 * CallMethod, and casts the returned object to the method's declared result type. Each public call
 * runs BeforeCall once, then a loop that repeats the attempt for as long as OnExceptionCall
 * allows, then AfterCall once in a finally block. The class declares no fields, so any state
 * shared between calls lives in the base class. Overloaded preference methods are sent under
 * distinct suffixed operation names.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    using System;
    using System.Collections.Generic;

    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.CFGIP.General.Reglements;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Preferences;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    
    /// <summary>
    /// Proxy du service IReglementService.
    /// </summary>
    public class IReglementService_Proxy : SingleChannelProxyBase, IReglementService
    {
    	/// <summary>
    	/// Only forwards the caller, service provider and client context to the base constructor.
    	/// Every method below works through members inherited from that base, and this class adds
    	/// no fields or setup of its own.
    	/// </summary>
    	public IReglementService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, ServiceProvider serviceProvider , ClientContextBase clientContext):base(caller, serviceProvider , clientContext)
    	{
    		//NOP
    	}
        
        /// <summary>
        /// IReglementService.ChargerReglementTiersCptTypeRglt
        /// </summary>		
        public virtual BusinessResult<ReglementTiersCptTypeRglt> ChargerReglementTiersCptTypeRglt(Guid dossierId, Guid compteId, TypeReglement typeReglement)
        {
            // BeforeCall runs once per public call, before the first attempt and outside the retry
            // loop, so retries never call it again. The name given here must match the one given
            // to AfterCall in the finally block so the two calls stay paired.
            this.BeforeCall("ChargerReglementTiersCptTypeRglt");
            // Counts the failed attempts already retried. The first failure reports 0 to
            // OnExceptionCall, the second reports 1, and so on.
            int retryCount = 0;
            try
            {
                // The loop has no bound of its own. It ends only by a return on success or by a
                // rethrow, so OnExceptionCall alone decides how many attempts are made.
                while (true)
                {
                    try
                    {
                        // Parameters are rebuilt inside the inner try, so every attempt creates
                        // fresh wrappers. Each value is paired with its declared type so the call
                        // carries the signature's type rather than relying on the value's runtime
                        // type.
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter compteIdParameter = new SingleChannelCallParameter(compteId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter typeReglementParameter = new SingleChannelCallParameter(typeReglement, typeof(TypeReglement), SingleChannelCallParameterModifier.None);
                        // The wrappers must follow the order of the operation's parameters,
                        // because they are passed positionally. The operation is picked by the
                        // name string and not by a compile-time binding, so renaming the C# method
                        // does not change what is called. If the returned object is not a
                        // BusinessResult<ReglementTiersCptTypeRglt>, the cast throws
                        // InvalidCastException inside this try, and that failure goes through
                        // OnExceptionCall like any call failure.
                        return (BusinessResult<ReglementTiersCptTypeRglt>)this.CallMethod(typeof(IReglementService), "ChargerReglementTiersCptTypeRglt", dossierIdParameter, compteIdParameter, typeReglementParameter);
                    }
                    catch (Exception exception)
                    {
                        // Trace: attempt 1 throws, OnExceptionCall(ex, 0) returns true, retryCount
                        // becomes 1 and the loop runs again. Attempt 2 throws, OnExceptionCall(ex,
                        // 1) returns false, and the bare throw rethrows the exception with its
                        // original stack trace. Every Exception type lands here, including the
                        // cast failure above.
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                // Runs exactly once per public call, whether the method returns a result or
                // rethrows. In the trace above it runs once after two failed attempts, never once
                // per attempt.
                this.AfterCall("ChargerReglementTiersCptTypeRglt");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.EnregistrerReglementTiersCptTypeRglt
        /// </summary>		
        public virtual BusinessResult EnregistrerReglementTiersCptTypeRglt(ReglementTiersCptTypeRglt reglementTiersCptTypeRglt)
        {
            this.BeforeCall("EnregistrerReglementTiersCptTypeRglt");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The entity is handed to the wrapper as received, with no null check or
                        // validation in the proxy. Any check on its content happens beyond
                        // CallMethod.
                        SingleChannelCallParameter reglementTiersCptTypeRgltParameter = new SingleChannelCallParameter(reglementTiersCptTypeRglt, typeof(ReglementTiersCptTypeRglt), SingleChannelCallParameterModifier.None);
                        // Cast to the non-generic BusinessResult, unlike the load methods, which
                        // cast to BusinessResult<T> and so get a typed value back.
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "EnregistrerReglementTiersCptTypeRglt", reglementTiersCptTypeRgltParameter);
                    }
                    catch (Exception exception)
                    {
                        // A bare throw is used rather than throw exception, so callers see the
                        // stack trace of the failing call and not of this line.
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("EnregistrerReglementTiersCptTypeRglt");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.SupprimerReglementTiersCptTypeRglt
        /// </summary>		
        public virtual BusinessResult SupprimerReglementTiersCptTypeRglt(Guid dossierId, Guid compteId)
        {
            this.BeforeCall("SupprimerReglementTiersCptTypeRglt");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Both parameters are Guid, so swapping dossierId and compteId would still
                        // compile. Only the positional order tells the operation which identifier
                        // is which.
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter compteIdParameter = new SingleChannelCallParameter(compteId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Sent under the same identifiers as the load at the top minus
                        // typeReglement, so this operation is addressed per dossier and account
                        // only.
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "SupprimerReglementTiersCptTypeRglt", dossierIdParameter, compteIdParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                // Uses the same name as BeforeCall at the start of this method. If the operation
                // name changes, both strings must change together.
                this.AfterCall("SupprimerReglementTiersCptTypeRglt");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.ChargerReglementTiersComplement
        /// </summary>		
        public virtual BusinessResult<ResultatReglementTiersComplement> ChargerReglementTiersComplement(Guid dossierId, ReglementTypeTiers typeTiersCible, Lanlavik.CFGIP.General.Reglements.TypeReglement typeReglementId, System.Nullable<Guid> compteReglementId, Guid exerciceSoldeId, List<Guid> listeCompteRgltId, short tailleNumeroCompte)
        {
            this.BeforeCall("ChargerReglementTiersComplement");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter typeTiersCibleParameter = new SingleChannelCallParameter(typeTiersCible, typeof(ReglementTypeTiers), SingleChannelCallParameterModifier.None);
                        // The type is written fully qualified both in the signature and in typeof.
                        // The typeof argument must name exactly the parameter's type, or the
                        // declared type sent would not match the value.
                        SingleChannelCallParameter typeReglementIdParameter = new SingleChannelCallParameter(typeReglementId, typeof(Lanlavik.CFGIP.General.Reglements.TypeReglement), SingleChannelCallParameterModifier.None);
                        // The argument may be null. A null Nullable<Guid> boxes to null, which has
                        // no runtime type, so typeof(Nullable<Guid>) is the only type information
                        // the call receives for it.
                        SingleChannelCallParameter compteReglementIdParameter = new SingleChannelCallParameter(compteReglementId, typeof(Nullable<Guid>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter exerciceSoldeIdParameter = new SingleChannelCallParameter(exerciceSoldeId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The list reference is passed through as received, without enumeration,
                        // null check or length check in this method.
                        SingleChannelCallParameter listeCompteRgltIdParameter = new SingleChannelCallParameter(listeCompteRgltId, typeof(List<Guid>), SingleChannelCallParameterModifier.None);
                        // The value is a short, so it boxes as Int16. Its declared type is given
                        // as short to match, and it is not widened to int.
                        SingleChannelCallParameter tailleNumeroCompteParameter = new SingleChannelCallParameter(tailleNumeroCompte, typeof(short), SingleChannelCallParameterModifier.None);
                        // Seven wrappers in the exact order of the C# signature. Adding or
                        // reordering a parameter means changing both the signature and this
                        // argument list together.
                        return (BusinessResult<ResultatReglementTiersComplement>)this.CallMethod(typeof(IReglementService), "ChargerReglementTiersComplement", dossierIdParameter, typeTiersCibleParameter, typeReglementIdParameter, compteReglementIdParameter, exerciceSoldeIdParameter, listeCompteRgltIdParameter, tailleNumeroCompteParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerReglementTiersComplement");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.EnregistrerEcheancesReglement
        /// </summary>		
        public virtual BusinessResult EnregistrerEcheancesReglement(IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement> listeEcheances)
        {
            this.BeforeCall("EnregistrerEcheancesReglement");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The declared type is IEnumerable<EcheanceMouvement>, whatever concrete
                        // collection the caller passed. This method does not enumerate the
                        // sequence itself.
                        SingleChannelCallParameter listeEcheancesParameter = new SingleChannelCallParameter(listeEcheances, typeof(IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcheanceMouvement>), SingleChannelCallParameterModifier.None);
                        // Every attempt passes the same sequence object again. A lazily evaluated
                        // sequence would therefore be handed over once per attempt.
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "EnregistrerEcheancesReglement", listeEcheancesParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("EnregistrerEcheancesReglement");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.DonnerNbLotTotalEtNonComptabilises
        /// </summary>		
        public virtual BusinessResult<int[]> DonnerNbLotTotalEtNonComptabilises(Guid dossierId, ReglementTypeTiers typeTiersCible)
        {
            this.BeforeCall("DonnerNbLotTotalEtNonComptabilises");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter typeTiersCibleParameter = new SingleChannelCallParameter(typeTiersCible, typeof(ReglementTypeTiers), SingleChannelCallParameterModifier.None);
                        // Cast to BusinessResult<int[]> with no check on the array's length or
                        // content here. Callers must read the elements in whatever order the
                        // operation defines.
                        return (BusinessResult<int[]>)this.CallMethod(typeof(IReglementService), "DonnerNbLotTotalEtNonComptabilises", dossierIdParameter, typeTiersCibleParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("DonnerNbLotTotalEtNonComptabilises");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.ChargerListeReglementTiersLot
        /// </summary>		
        public virtual BusinessResult<List<ReglementTiersLot>> ChargerListeReglementTiersLot(FiltreReglementTiersLot filtres)
        {
            this.BeforeCall("ChargerListeReglementTiersLot");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // A single filter object carries every selection criterion, so new
                        // criteria change FiltreReglementTiersLot and not this signature.
                        SingleChannelCallParameter filtresParameter = new SingleChannelCallParameter(filtres, typeof(FiltreReglementTiersLot), SingleChannelCallParameterModifier.None);
                        // Returns the cast BusinessResult<List<ReglementTiersLot>> directly. The
                        // proxy does not copy or filter the list.
                        return (BusinessResult<List<ReglementTiersLot>>)this.CallMethod(typeof(IReglementService), "ChargerListeReglementTiersLot", filtresParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerListeReglementTiersLot");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.ChargerReglementTiersLot
        /// </summary>		
        public virtual BusinessResult<ReglementTiersLot> ChargerReglementTiersLot(Guid dossierId, Guid reglementTiersLotId, bool chargerEcheances)
        {
            this.BeforeCall("ChargerReglementTiersLot");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter reglementTiersLotIdParameter = new SingleChannelCallParameter(reglementTiersLotId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The flag is sent as a boxed bool with typeof(bool). It is the only one
                        // of the three arguments that is not an identifier.
                        SingleChannelCallParameter chargerEcheancesParameter = new SingleChannelCallParameter(chargerEcheances, typeof(bool), SingleChannelCallParameterModifier.None);
                        // Loads one lot by dossier and lot identifiers, so it returns a single
                        // ReglementTiersLot rather than the list from the filtered load above.
                        return (BusinessResult<ReglementTiersLot>)this.CallMethod(typeof(IReglementService), "ChargerReglementTiersLot", dossierIdParameter, reglementTiersLotIdParameter, chargerEcheancesParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerReglementTiersLot");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.EnregistrerReglementTiersLot
        /// </summary>		
        public virtual BusinessResult EnregistrerReglementTiersLot(ReglementTiersLotAEnregistrer reglementAEnregistrer)
        {
            this.BeforeCall("EnregistrerReglementTiersLot");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // The input type is ReglementTiersLotAEnregistrer, not the
                        // ReglementTiersLot returned by the loads. A loaded lot cannot be passed
                        // here as is.
                        SingleChannelCallParameter reglementAEnregistrerParameter = new SingleChannelCallParameter(reglementAEnregistrer, typeof(ReglementTiersLotAEnregistrer), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "EnregistrerReglementTiersLot", reglementAEnregistrerParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("EnregistrerReglementTiersLot");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.AnnulerReglement
        /// </summary>		
        public virtual BusinessResult AnnulerReglement(Guid dossierId, Guid reglementTiersLotId)
        {
            this.BeforeCall("AnnulerReglement");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter reglementTiersLotIdParameter = new SingleChannelCallParameter(reglementTiersLotId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Takes the same dossier and lot identifier pair, in the same order, as
                        // the single-lot load, and casts to the non-generic BusinessResult.
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "AnnulerReglement", dossierIdParameter, reglementTiersLotIdParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("AnnulerReglement");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.GenererEcrituresReglement
        /// </summary>		
        public virtual BusinessResult<int> GenererEcrituresReglement(EcritureReglementParam ecritureReglementParam)
        {
            this.BeforeCall("GenererEcrituresReglement");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // One parameter object carries every input of the operation, so the
                        // signature keeps a single argument.
                        SingleChannelCallParameter ecritureReglementParamParameter = new SingleChannelCallParameter(ecritureReglementParam, typeof(EcritureReglementParam), SingleChannelCallParameterModifier.None);
                        // The result is cast to BusinessResult<int>. The proxy only forwards the
                        // integer the operation returns and gives it no meaning of its own.
                        return (BusinessResult<int>)this.CallMethod(typeof(IReglementService), "GenererEcrituresReglement", ecritureReglementParamParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("GenererEcrituresReglement");			
            }
            
        }
        
        /// <summary>
        /// IReglementService.EnregistrerDonneesClasseMetier
        /// </summary>		
        public virtual BusinessResult EnregistrerDonneesClasseMetier(Guid dossierId, Dictionary<string, object> donnees)
        {
            this.BeforeCall("EnregistrerDonneesClasseMetier");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter dossierIdParameter = new SingleChannelCallParameter(dossierId, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Only the dictionary's declared type Dictionary<string, object> is sent.
                        // The entries' values are typed object, and no per-value type is given
                        // here.
                        SingleChannelCallParameter donneesParameter = new SingleChannelCallParameter(donnees, typeof(Dictionary<string, object>), SingleChannelCallParameterModifier.None);
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "EnregistrerDonneesClasseMetier", dossierIdParameter, donneesParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("EnregistrerDonneesClasseMetier");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.ChargerAggregatPreferenceValeur
        /// </summary>		
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            // BeforeCall and AfterCall receive the C# method name, while CallMethod below receives
            // a suffixed operation name. The bracketing name and the operation name are not the
            // same string here.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Both ChargerAggregatPreferenceValeur overloads share one C# name, but
                        // CallMethod picks the operation by string. This one is sent as the
                        // Contexte variant so the two remain distinct operations.
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefRgltFrs>>)this.CallMethod(typeof(IReglementService), "ChargerAggregatPreferenceValeurContexte", contexteParameter, idConceptParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.ChargerAggregatPreferenceValeur
        /// </summary>		
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefRgltFrs>> ChargerAggregatPreferenceValeur(ContextePreference contexte, Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The mask may be null. As with the other nullable parameters,
                        // typeof(Nullable<int>) supplies the type when the boxed value is null.
                        SingleChannelCallParameter idMasqueParameter = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
                        // Sent as the ContexteMasque variant, so the operation name lists the
                        // extra arguments this overload has over the one above.
                        return (BusinessResult<AggregatPreferenceValeur<CO_PrefRgltFrs>>)this.CallMethod(typeof(IReglementService), "ChargerAggregatPreferenceValeurContexteMasque", contexteParameter, idConceptParameter, idMasqueParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.ChargerSynthesePreferenceValeur
        /// </summary>		
        public virtual BusinessResult<CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // This single-argument overload is the only
                        // ChargerSynthesePreferenceValeur variant sent under the bare operation
                        // name. The others append suffixes.
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        return (BusinessResult<CO_PrefRgltFrs>)this.CallMethod(typeof(IReglementService), "ChargerSynthesePreferenceValeur", idConceptParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.ChargerSynthesePreferenceValeur
        /// </summary>		
        public virtual BusinessResult<CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idMasqueParameter = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
                        // Mapping for the synthesis overloads: (idConcept) goes to the bare name,
                        // (idConcept, idMasque) to Masque, (contexte, idConcept) to Contexte, and
                        // (contexte, idConcept, idMasque) to ContexteMasque.
                        return (BusinessResult<CO_PrefRgltFrs>)this.CallMethod(typeof(IReglementService), "ChargerSynthesePreferenceValeurMasque", idConceptParameter, idMasqueParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.ChargerSynthesePreferenceValeur
        /// </summary>		
        public virtual BusinessResult<CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // Same result type as the other synthesis overloads. Only the arguments
                        // and the Contexte suffix differ, so a change to one overload's result
                        // type must be made in all four.
                        return (BusinessResult<CO_PrefRgltFrs>)this.CallMethod(typeof(IReglementService), "ChargerSynthesePreferenceValeurContexte", contexteParameter, idConceptParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.ChargerSynthesePreferenceValeur
        /// </summary>		
        public virtual BusinessResult<CO_PrefRgltFrs> ChargerSynthesePreferenceValeur(ContextePreference contexte, Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idMasqueParameter = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
                        // The order is contexte, then idConcept, then idMasque, which is the order
                        // the suffix names them in.
                        return (BusinessResult<CO_PrefRgltFrs>)this.CallMethod(typeof(IReglementService), "ChargerSynthesePreferenceValeurContexteMasque", contexteParameter, idConceptParameter, idMasqueParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.EnregistrerPreferenceValeur
        /// </summary>		
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, CO_PrefRgltFrs entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter entiteParameter = new SingleChannelCallParameter(entite, typeof(CO_PrefRgltFrs), SingleChannelCallParameterModifier.None);
                        // The three-argument save is sent under the bare
                        // EnregistrerPreferenceValeur name. The overload with a mask is sent with
                        // the Masque suffix below.
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "EnregistrerPreferenceValeur", contexteParameter, idConceptParameter, entiteParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("EnregistrerPreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceValeurService{CO_PrefRgltFrs}.EnregistrerPreferenceValeur
        /// </summary>		
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, Guid idConcept, System.Nullable<int> idMasque, CO_PrefRgltFrs entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        SingleChannelCallParameter contexteParameter = new SingleChannelCallParameter(contexte, typeof(ContextePreference), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter idConceptParameter = new SingleChannelCallParameter(idConcept, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The mask sits between idConcept and entite in this overload, so the
                        // positional order differs from the overload above and not only in its
                        // length.
                        SingleChannelCallParameter idMasqueParameter = new SingleChannelCallParameter(idMasque, typeof(Nullable<int>), SingleChannelCallParameterModifier.None);
                        SingleChannelCallParameter entiteParameter = new SingleChannelCallParameter(entite, typeof(CO_PrefRgltFrs), SingleChannelCallParameterModifier.None);
                        // The bracketing calls use EnregistrerPreferenceValeur while the operation
                        // name carries the Masque suffix, following the same rule as the other
                        // overloaded preference methods.
                        return (BusinessResult)this.CallMethod(typeof(IReglementService), "EnregistrerPreferenceValeurMasque", contexteParameter, idConceptParameter, idMasqueParameter, entiteParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                this.AfterCall("EnregistrerPreferenceValeur");			
            }
            
        }
        
        /// <summary>
        /// IPreferenceComptaService{TypeParametrageRgltFrs}.ChargerListePreferenceCompta
        /// </summary>		
        public virtual BusinessResult<List<PreferenceCompta<TypeParametrageRgltFrs>>> ChargerListePreferenceCompta(Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int retryCount = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Only the category identifier is sent. No context or concept identifier
                        // is passed, unlike the preference value methods above.
                        SingleChannelCallParameter idCategorieParameter = new SingleChannelCallParameter(idCategorie, typeof(Guid), SingleChannelCallParameterModifier.None);
                        // The operation is still sent against typeof(IReglementService), as every
                        // method in this class is, even though the summary names another service
                        // contract. The result is cast to
                        // BusinessResult<List<PreferenceCompta<TypeParametrageRgltFrs>>>.
                        return (BusinessResult<List<PreferenceCompta<TypeParametrageRgltFrs>>>)this.CallMethod(typeof(IReglementService), "ChargerListePreferenceCompta", idCategorieParameter);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, retryCount)){ retryCount++; } else throw;
                    }    
                }
            }
            finally 
            {
                // Ends the bracket opened by BeforeCall for this method, so every public method in
                // the class pairs exactly one BeforeCall with one AfterCall.
                this.AfterCall("ChargerListePreferenceCompta");			
            }
            
        }
    }
}
