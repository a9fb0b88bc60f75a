/*
 * Forwards the two operations that write and read the last synchronisation date to the service
 * interface held by the StandardServiceStubBase, and exposes them through the WCF contract this
 * class implements. Both methods follow one pattern. BeforeCall runs once, then a loop either
 * returns the inner result or asks OnExceptionCall whether to try again, and AfterCall runs in a
 * finally block.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif
{
    public class HistoriqueSynchronisationHorsDossierService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IHistoriqueSynchronisationHorsDossierService>, IHistoriqueSynchronisationHorsDossierServiceDynamic_ForWCF
    {
		#region IHistoriqueSynchronisationHorsDossierService Membres

        public virtual Lanlavik.Data.BusinessResult EnregistrerDateDerniereSynchro(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation niveauContenu, System.DateTime dateHeureDerniereSynchro)
        {
			BeforeCall("EnregistrerDateDerniereSynchro");
			int nbTentatives = 0;
// The finally block wraps the whole retry loop, so AfterCall runs once per call, after the last
// attempt, whether the call returns or throws. BeforeCall sits outside the try, so an exception
// thrown there skips AfterCall.
try {
			while(true){
				try{
					return base.InnerInterface.EnregistrerDateDerniereSynchro(niveauContenu, dateHeureDerniereSynchro); 
				}
				catch(Exception ex){
					// nbTentatives is the number of failures before this one. After failures
					// reported as 0 and 1, the third attempt runs. The loop ends only when a call
					// returns or OnExceptionCall returns false.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally {AfterCall("EnregistrerDateDerniereSynchro");}
        }

        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> LireDateDerniereSynchro(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation niveauContenu)
        {
			BeforeCall("LireDateDerniereSynchro");
			int nbTentatives = 0;
try {
			while(true){
				try{
					return base.InnerInterface.LireDateDerniereSynchro(niveauContenu); 
				}
				catch(Exception ex){
					// Same retry rule as the method above. A rejected failure is rethrown with
					// throw;, which keeps its original stack trace.
					if(OnExceptionCall(ex, nbTentatives)){
						nbTentatives++;
					}
					else{
					    throw ;
					}
				}
			}
} finally {AfterCall("LireDateDerniereSynchro");}
        }

		#endregion
    }
}
