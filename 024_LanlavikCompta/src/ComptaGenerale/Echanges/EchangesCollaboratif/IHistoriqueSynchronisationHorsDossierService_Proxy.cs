/*
 * Implements the synchronisation history service by sending each call through a single-channel
 * caller instead of calling an implementation directly. Each method wraps its arguments in
 * SingleChannelCallParameter objects with their declared types. It passes them to CallMethod
 * together with the interface type and the method name as a string, then casts the returned object
 * back to the interface's return type. Each call is bracketed by BeforeCall and AfterCall and
 * repeated while OnExceptionCall allows it.
 */
using System;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif {
	public class IHistoriqueSynchronisationHorsDossierService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IHistoriqueSynchronisationHorsDossierService {
        
		#region Constructeurs

		/// <summary>
		/// The caller, service provider and client context go straight to SingleChannelProxyBase;
		/// this class declares no fields of its own.
		/// </summary>
		public IHistoriqueSynchronisationHorsDossierService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext){}
        #endregion
		#region Membres de IHistoriqueSynchronisationHorsDossierService

            public virtual Lanlavik.Data.BusinessResult EnregistrerDateDerniereSynchro(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation niveauContenu, System.DateTime dateHeureDerniereSynchro)
            {
            base.BeforeCall("EnregistrerDateDerniereSynchro");
            int nbTentatives = 0;
            try {
            while(true)
            {
                try{
                    // The parameters are built inside the try, so each attempt wraps the arguments
                    // again. The type is passed explicitly instead of being read from the boxed
                    // value.
                    SingleChannelCallParameter niveauContenuParam = new SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation), SingleChannelCallParameterModifier.None);
                    SingleChannelCallParameter dateHeureDerniereSynchroParam = new SingleChannelCallParameter(dateHeureDerniereSynchro, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                	// The method name is a plain string that the compiler does not tie to the
                	// interface member. Renaming the method means updating this string and those
                	// given to BeforeCall and AfterCall. If CallMethod returns an object of
                	// another type, the cast throws InvalidCastException inside the try, and it
                	// goes through OnExceptionCall like any other failure.
                	return (Lanlavik.Data.BusinessResult)base.CallMethod(typeof(IHistoriqueSynchronisationHorsDossierService),"EnregistrerDateDerniereSynchro", niveauContenuParam, dateHeureDerniereSynchroParam);                }
                catch(Exception ex){
                    // The first failure is reported as 0. This code sets no upper bound, so the
                    // number of attempts depends only on what OnExceptionCall returns.
                    if(OnExceptionCall(ex, nbTentatives)){
                        nbTentatives++;
                    }
                    else{
                        throw ;
                    }
                }
            }
            }
            finally {base.AfterCall("EnregistrerDateDerniereSynchro");}
		}

            public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> LireDateDerniereSynchro(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation niveauContenu)
            {
            base.BeforeCall("LireDateDerniereSynchro");
            int nbTentatives = 0;
            try {
            while(true)
            {
                try{
                    SingleChannelCallParameter niveauContenuParam = new SingleChannelCallParameter(niveauContenu, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCollaboratif.Enumerations.NiveauContenuSynchronisation), SingleChannelCallParameterModifier.None);
                	// CallMethod returns an object, which is cast to a BusinessResult carrying a
                	// DateTime that may be null.
                	return (Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>)base.CallMethod(typeof(IHistoriqueSynchronisationHorsDossierService),"LireDateDerniereSynchro", niveauContenuParam);                }
                catch(Exception ex){
                    if(OnExceptionCall(ex, nbTentatives)){
                        nbTentatives++;
                    }
                    else{
                        throw ;
                    }
                }
            }
            }
            finally {base.AfterCall("LireDateDerniereSynchro");}
		}

		#endregion
	}
}
