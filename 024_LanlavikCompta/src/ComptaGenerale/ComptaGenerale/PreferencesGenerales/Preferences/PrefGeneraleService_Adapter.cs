/*
 * Serves the IPrefGeneraleServiceDynamic_ForWCF contract by forwarding each operation to an inner
 * IPrefGeneraleService held by StandardServiceStubBase, which is the reverse of the direction
 * taken by PrefGeneraleServiceDynamic_ForWCF_Adapter. Each method brackets its work with
 * BeforeCall and AfterCall, using the operation name. It repeats the inner call for as long as
 * OnExceptionCall returns true when given the exception and the count of earlier failures.
 * Arguments and results cross unchanged, so both contracts must keep identical signatures for the
 * forwarding to compile. The class declares no constructor or fields of its own, and
 * InnerInterface comes from the base class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    
    
    public class PrefGeneraleService_Adapter : StandardServiceStubBase<IPrefGeneraleService>, IPrefGeneraleServiceDynamic_ForWCF
    {
        
        public virtual BusinessResult<bool> ObtenirDossierUtiliseBramerio(System.Guid dossierId)
        {
            // BeforeCall runs once, before the first attempt, and is not repeated on retries.
            this.BeforeCall("ObtenirDossierUtiliseBramerio");
	        // The failure counter starts at zero and is local to this call, so concurrent calls on
	        // one stub keep separate counts.
	        int num = 0;
	        BusinessResult<bool> originalResult;
	        try {
	           while (true) {
		        try {
			        // A successful call leaves the loop at once, and any exception from the inner
			        // service lands in the catch below.
			        originalResult = base.InnerInterface.ObtenirDossierUtiliseBramerio(dossierId);
			        break;
		        }
		        catch (System.Exception exception) {
			        // OnExceptionCall alone decides whether to retry. For example, if it returns
			        // true for 0 and false for 1, the inner method runs twice and the second
			        // exception propagates.
			        if (this.OnExceptionCall(exception, num)) {
				        num++;
			        }
			        else {
				        // The bare throw keeps the original exception object and its stack trace
				        // for the caller.
				        throw;
			        }
		        }
	        }
        } finally {
	        // This runs after the last attempt even when an exception propagates, so each
	        // BeforeCall here is matched by exactly one AfterCall.
	        this.AfterCall("ObtenirDossierUtiliseBramerio");
        }
	        // The returned value comes from the single attempt that completed without throwing.
	        return originalResult;
        }
        
        /// <summary>
        /// Types from Lanlavik.Compta.ComptaGenerale.Preferences are fully qualified because this
        /// file does not import that namespace.
        /// </summary>
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
	        int num = 0;
	        // The local's type has to match the return type exactly, so it is spelled with the
	        // same fully qualified name as the signature.
	        BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> originalResult;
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
        
        public virtual BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerAggregatPreferenceValeur");
	        int num = 0;
	        BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<CO_PrefGenerale>> originalResult;
	        try {
	           while (true) {
		        try {
			        // idMasque is forwarded unchanged, null included, alongside the context and
			        // concept.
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
            // All four ChargerSynthesePreferenceValeur overloads pass this same name, so the hooks
            // see no difference between them.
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
			        // Apart from the added idMasque, this path is identical to the single-argument
			        // overload, including the retry rule.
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
        
        public virtual BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
	        int num = 0;
	        BusinessResult<CO_PrefGenerale> originalResult;
	        try {
	           while (true) {
		        try {
			        // The context comes first here, as in the inner IPrefGeneraleService
			        // declaration that this call must match.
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
        
        public virtual BusinessResult<CO_PrefGenerale> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            this.BeforeCall("ChargerSynthesePreferenceValeur");
	        int num = 0;
	        BusinessResult<CO_PrefGenerale> originalResult;
	        try {
	           while (true) {
		        try {
			        // This overload carries all three inputs, and a retry resends them exactly as
			        // first received.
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
        
        public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, CO_PrefGenerale entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
	        int num = 0;
	        BusinessResult originalResult;
	        try {
	           while (true) {
		        try {
			        // Retries pass the same entite reference again, so the retry decision applies
			        // to saves just as it does to loads.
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
        
        public virtual BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, CO_PrefGenerale entite)
        {
            this.BeforeCall("EnregistrerPreferenceValeur");
	        int num = 0;
	        BusinessResult originalResult;
	        try {
	           while (true) {
		        try {
			        // Unlike the three-argument save, idMasque sits between idConcept and entite,
			        // following the inner contract's order.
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
        
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
	        int num = 0;
	        // The element type pairs PreferenceCompta from the Preferences namespace with the
	        // PreferencesGenerales enumeration, and both must match the interface declarations for
	        // this assignment to compile.
	        BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations.TypeParametragePrefGenerale>>> originalResult;
	        try {
	           while (true) {
		        try {
			        // The list reference is forwarded inside the BusinessResult as returned by the
			        // inner service, without copying or filtering.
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
