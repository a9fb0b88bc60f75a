/*
 * Implements IOperationAvoirRemboursementService on top of a proxy whose inner contract is
 * IOperationAvoirRemboursementServiceDynamic_ForWCF. Each of the six operations is forwarded to
 * InnerInterface with the same arguments in the same order, and the result is returned untouched.
 * Each operation is bracketed by BeforeCall and AfterCall, named after it. A loop repeats the
 * inner call for as long as OnExceptionCall, given the exception and the zero-based attempt index,
 * returns true; otherwise the exception is rethrown. The class holds no fields, so across attempts
 * the only state it keeps is the local counter.
 */
using System;
using System.Collections.Generic;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Data;


namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    public class OperationAvoirRemboursementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IOperationAvoirRemboursementServiceDynamic_ForWCF>,IOperationAvoirRemboursementService 
    {
        /// <summary>
        /// The endpoint configuration name, configuration file, client context and service provider
        /// are passed to the base unchanged.
        /// </summary>
        public OperationAvoirRemboursementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}

        
        public virtual BusinessResult Verrouiller(Guid id) {
            // BeforeCall runs once for the whole operation, not once per attempt.
            this.BeforeCall("Verrouiller");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.Verrouiller(id);
	                }
	                catch (Exception __ex)
	                { 
		                // If OnExceptionCall returns true for i = 0 and false for i = 1, the inner
		                // call is made twice and the second exception reaches the caller.
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                // Runs once, after the final attempt, whether that attempt returned or threw.
                this.AfterCall("Verrouiller");
            }
        }
        
        /// <summary>
        /// The OperationAvoirRemboursement and the
        /// ComptabilisationOperationAvoirRemboursementMouvementCompteTiers go out in one inner
        /// call, in this order, so a retry always resends the pair together.
        /// </summary>
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> Enregistrer(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement remboursement, Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiers) {
            this.BeforeCall("Enregistrer");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.Enregistrer(remboursement, mouvementCompteTiers);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("Enregistrer");
            }
        }
        
        /// <summary>
        /// Same shape as Enregistrer, with an OperationAvoirRemboursementAnnulation in first
        /// position; the result type is OperationAvoirRemboursement, not the annulation type.
        /// </summary>
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> AnnulerRemboursement(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementAnnulation demandeAnnulation, Lanlavik.CFGIP.General.Production.Avoirs.ComptabilisationOperationAvoirRemboursementMouvementCompteTiers mouvementCompteTiersAnnulation) {
            this.BeforeCall("AnnulerRemboursement");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.AnnulerRemboursement(demandeAnnulation, mouvementCompteTiersAnnulation);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("AnnulerRemboursement");
            }
        }
        
        public virtual BusinessResult<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement> LireParId(Guid id) {
            this.BeforeCall("LireParId");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.LireParId(id);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("LireParId");
            }
        }
        
        /// <summary>
        /// The filter and the pagination are passed separately, and the PaginationFiltreReponse
        /// built by the inner service is returned without change.
        /// </summary>
        public virtual BusinessResult<Lanlavik.CFGIP.Common.PaginationFiltreReponse<Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursement>> LireSuivantFiltre(Lanlavik.CFGIP.General.Production.Avoirs.OperationAvoirRemboursementFiltre filtre, Lanlavik.CFGIP.Common.PaginationFiltre pagination) {
            this.BeforeCall("LireSuivantFiltre");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.LireSuivantFiltre(filtre, pagination);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("LireSuivantFiltre");
            }
        }
        
        /// <summary>
        /// Forwards the list of Guids and returns the Guid-to-Guid dictionary produced by the inner
        /// call; no mapping or check is done here.
        /// </summary>
        public virtual BusinessResult<Dictionary<Guid, Guid>> ChargerIdAnnulationRemboursementDepuisIdInitial(List<Guid> listeRemboursementInitialId) {
            this.BeforeCall("ChargerIdAnnulationRemboursementDepuisIdInitial");
            int i;
            try {
                i = 0;
                while (true)
                {
	                try
	                {
	                	return InnerInterface.ChargerIdAnnulationRemboursementDepuisIdInitial(listeRemboursementInitialId);
	                }
	                catch (Exception __ex)
	                { 
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                // Uses the same literal as the matching BeforeCall, so both must change if the
                // operation is renamed.
                this.AfterCall("ChargerIdAnnulationRemboursementDepuisIdInitial");
            }
        }
        
    }
}
