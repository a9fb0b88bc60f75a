/*
 * Exposes an IOperationAvoirRemboursementService implementation under the
 * IOperationAvoirRemboursementServiceDynamic_ForWCF contract. It derives from
 * StandardServiceStubBase<IOperationAvoirRemboursementService> and forwards all six operations to
 * its InnerInterface with unchanged arguments. It is the stub-side counterpart of the ForWCF
 * adapter, with the same methods in the same order. Every operation runs BeforeCall, then a retry
 * loop driven by OnExceptionCall and the attempt counter, then AfterCall in a finally block. The
 * hooks therefore bracket the operation once, however many attempts are made.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Data;


namespace Lanlavik.CFGIP.General.Production.Avoirs
{
    /// <summary>
    /// No constructor or fields are declared. The default constructor calls the base's
    /// parameterless one, and all behaviour beyond forwarding comes from the base.
    /// </summary>
    public class OperationAvoirRemboursementService_Adapter : StandardServiceStubBase<IOperationAvoirRemboursementService>, IOperationAvoirRemboursementServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Each operation has its own local counter i, so attempts in one operation never affect
        /// the retry decisions of another.
        /// </summary>
        public virtual BusinessResult Verrouiller(Guid id) {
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
		                // The counter is passed before it is incremented: the first failure is
		                // reported with 0, the second with 1, and so on.
		                if(base.OnExceptionCall(__ex,i))
			                i++;
		                else
			                throw;
	                }
                }    
            	
            }
            finally
            {
                this.AfterCall("Verrouiller");
            }
        }
        
        /// <summary>
        /// The two arguments reach the wrapped service in the same order, and neither is checked
        /// for null here.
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
        /// A retry repeats AnnulerRemboursement with the same two argument references.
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
        
        /// <summary>
        /// Only an exception from the wrapped call triggers OnExceptionCall; a BusinessResult it
        /// returns is passed back as it is, whatever it contains.
        /// </summary>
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
        /// The filter and pagination objects are handed over untouched, and any paging is done by
        /// the wrapped service.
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
        /// Returns the wrapped service's dictionary directly; a null or empty list argument is
        /// forwarded without a check.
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
                // Because this is in finally, it runs even when OnExceptionCall returns false and
                // the exception is rethrown.
                this.AfterCall("ChargerIdAnnulationRemboursementDepuisIdInitial");
            }
        }
        
    }
}
