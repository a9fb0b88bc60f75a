/*
 * Exposes the IPrefGeneraleService operations to callers by forwarding each one, with its
 * arguments unchanged, to an inner IPrefGeneraleServiceDynamic_ForWCF object that the
 * ServiceProxyBase base class supplies as InnerInterface. Every method follows the same sequence.
 * It calls BeforeCall with the operation name, then loops: it calls the inner method and asks
 * OnExceptionCall whether a failure may be retried. AfterCall runs in a finally block. The attempt
 * counter is a local variable, so calls share no retry state through this class, and the inner
 * result is returned as received, with no conversion.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Compta.ComptaGenerale.Preferences;
    
    
    public class PrefGeneraleServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IPrefGeneraleServiceDynamic_ForWCF>, IPrefGeneraleService
    {
        
        /// <summary>
        /// The constructor passes all four arguments straight to ServiceProxyBase and adds no
        /// setup, so endpoint and configuration handling come only from the base class.
        /// </summary>
        public PrefGeneraleServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual BusinessResult<bool> ObtenirDossierUtiliseBramerio(System.Guid dossierId)
        {
            // BeforeCall sits outside the try, so if it throws, neither the inner call nor
            // AfterCall runs.
            this.BeforeCall("ObtenirDossierUtiliseBramerio");
	        // The counter holds the number of failed attempts so far: OnExceptionCall sees 0 on
	        // the first failure, 1 on the second, and so on.
	        int num = 0;
	        BusinessResult<bool> originalResult;
	        try {
	           // The loop has no bound of its own and ends only when the inner call returns or
	           // OnExceptionCall returns false. For example, two failures followed by a success
	           // mean three inner calls, OnExceptionCall invoked with 0 and then 1, and a single
	           // BeforeCall/AfterCall pair.
	           while (true) {
		        try {
			        originalResult = base.InnerInterface.ObtenirDossierUtiliseBramerio(dossierId);
			        break;
		        }
		        catch (System.Exception exception) {
			        // A true answer repeats the same call with the same arguments, and a false
			        // answer ends the method through the rethrow below.
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        // A bare throw rethrows the caught exception itself with its original
				        // stack trace instead of wrapping it.
				        throw;
			        }
		        }
	        }
        } finally {
	        // AfterCall runs once per method call, whether the call succeeded or its exception is
	        // propagating, so it brackets the whole retry sequence rather than each attempt.
	        this.AfterCall("ObtenirDossierUtiliseBramerio");
        }
	        // This line is reached only through the break, so the value comes from the attempt
	        // that succeeded.
	        return originalResult;
        }
        
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
	        int num = 0;
	        BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> originalResult;
	        try {
	           while (true) {
		        try {
			        originalResult = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("ChargerAggregatPreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // This overload passes the same operation name as the two-argument overload, so
            // BeforeCall and AfterCall cannot tell which overload ran.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
	        int num = 0;
	        BusinessResult<AggregatPreferenceValeur<CO_PrefGenerale>> originalResult;
	        try {
	           while (true) {
		        try {
			        // idMasque is passed on as is, null included, and this adapter gives null no
			        // meaning of its own.
			        originalResult = base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("ChargerAggregatPreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // All four ChargerSynthesePreferenceValeur overloads report this one name to the
            // hooks.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
	        int num = 0;
	        BusinessResult<CO_PrefGenerale> originalResult;
	        try {
	           while (true) {
		        try {
			        originalResult = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("ChargerSynthesePreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
	        int num = 0;
	        BusinessResult<CO_PrefGenerale> originalResult;
	        try {
	           while (true) {
		        try {
			        // Only the argument list differs from the other overloads; the retry and
			        // bracketing steps are identical.
			        originalResult = base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("ChargerSynthesePreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
	        int num = 0;
	        BusinessResult<CO_PrefGenerale> originalResult;
	        try {
	           while (true) {
		        try {
			        originalResult = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("ChargerSynthesePreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
	        int num = 0;
	        BusinessResult<CO_PrefGenerale> originalResult;
	        try {
	           while (true) {
		        try {
			        // This is the widest overload: the context, the concept and the optional
			        // idMasque are all forwarded in the order the inner contract declares.
			        originalResult = base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("ChargerSynthesePreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, CO_PrefGenerale entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
	        int num = 0;
	        BusinessResult originalResult;
	        try {
	           while (true) {
		        try {
			        // A retried attempt sends the same entite reference again, so
			        // OnExceptionCall's decision governs repeated saves as well as repeated loads.
			        originalResult = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("EnregistrerPreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult EnregistrerPreferenceValeur(ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefGenerale entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
	        int num = 0;
	        BusinessResult originalResult;
	        try {
	           while (true) {
		        try {
			        // idMasque goes before entite here, matching the inner contract's parameter
			        // order rather than the three-argument overload's shape.
			        originalResult = base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("EnregistrerPreferenceValeur");
        }
	        return originalResult;
        }
        
        public virtual BusinessResult<List<PreferenceCompta<Enumerations.TypeParametragePrefGenerale>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
	        int num = 0;
	        // The full namespace written here and the shorter Enumerations prefix in the signature
	        // resolve to the same type through the enclosing namespace.
	        BusinessResult<List<PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale>>> originalResult;
	        try {
	           while (true) {
		        try {
			        // The list inside the BusinessResult is returned as the inner call produced
			        // it, and the adapter neither copies nor checks it.
			        originalResult = base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
			        break;
		        }
		        catch (System.Exception exception) {
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        throw;
			        }
		        }
	        }
        } finally {
	        this.AfterCall("ChargerListePreferenceCompta");
        }
	        return originalResult;
        }
    }
}
