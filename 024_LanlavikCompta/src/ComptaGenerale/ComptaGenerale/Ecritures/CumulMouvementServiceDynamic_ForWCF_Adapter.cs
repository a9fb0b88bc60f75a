using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
	/// <summary>
	/// Proxy dynamique pour la service ICumulMouvementService
    /// Ce service permet le cumul des mouvements comptables et le cumul mensuel
	/// </summary>
	public class CumulMouvementServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICumulMouvementServiceDynamic_ForWCF>, ICumulMouvementService
	{
	
		/// <summary>
		/// endpointConfigurationName and wcfFileConfig go to the base, which supplies
		/// InnerInterface. Here context comes before serviceProvider, the reverse of the document
		/// proxy constructor.
		/// </summary>
		public CumulMouvementServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
		    :base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
	
		#region methods
	
		///<summary>
		///Lance la récupération des écritures de la comptabilité générale pour un poste contrat
		///</summary>
		///<param name="dossierId">Identifiant du dossier en cours</param>
		///<param name="dateDebut">Date de début</param>
		///<param name="dateFin">Date de fin</param>
		///<param name="listeIntervCptInclus">Liste des intervalles des comptes à exporter</param>
		///<param name="listeTypeJnlExclus">Liste des journaux à exclure</param>
		///<param name="tailleCompte">Taille du compte auxiliaire spécifique à la comptabilité</param>	
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement>> LanceRecuperationCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, System.Int32 tailleCompte)
		{
		    // BeforeCall runs once per call, not once per attempt.
		    BeforeCall("LanceRecuperationCumulMouvementContrat");
		    // Failed attempts so far. The first failure reaches OnExceptionCall with 0.
		    int retry = 0;
		    try 
		    {
		        // Only a return or a rethrow ends the loop. Three failures and a success make four
		        // attempts and one pair of hooks.
		        while (true)
		        {
		            try
		            {
		                // The InnerInterface call is inside the try, so whatever it throws goes to
		                // OnExceptionCall. dateDebut and dateFin are both DateTime, so swapping
		                // them would still compile.
		                return InnerInterface.LanceRecuperationCumulMouvementContrat(dossierId, dateDebut, dateFin, listeIntervCptInclus, listeTypeJnlExclus, tailleCompte);
		            }
		            catch(Exception ex)
		            {
		                // False rethrows with throw; and keeps the original stack trace.
		                if (OnExceptionCall(ex, retry))
		                    retry++;
		                else
		                    throw;
                }
            }
        }
        finally
        {
		        // Runs after a return or after a rethrow.
		        AfterCall("LanceRecuperationCumulMouvementContrat");
            }
        }

        ///<summary>
        ///Lance la récupération des écritures de la comptabilité générale pour un poste emprunt
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="dateDebut">Date de début</param>
        ///<param name="dateFin">Date de fin</param>
        ///<param name="listeIntervCptInclus">Liste des intervalles des comptes à inclure</param>
        ///<param name="listeIntervCptExclus">Liste des comptes à exclure</param>
        ///<param name="listeTypeJnlExclus">Liste des journaux à exclure</param>
        ///<param name="tailleCompte">Taille du compte auxiliaire spécifique à la comptabilité</param>	
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement>> LanceRecuperationCumulMouvementEmprunt(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<System.Int16> listeIntervCptExclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, System.Int32 tailleCompte)
        {
		    BeforeCall("LanceRecuperationCumulMouvementEmprunt");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
		                // listeIntervCptExclus is a list of Int16 placed between the included
		                // intervals and the journal types. The three lists have distinct element
		                // types, so a swap among them fails to compile, unlike a swap of the
		                // dates.
		                return InnerInterface.LanceRecuperationCumulMouvementEmprunt(dossierId, dateDebut, dateFin, listeIntervCptInclus, listeIntervCptExclus, listeTypeJnlExclus, tailleCompte);
		            }
		            catch(Exception ex)
		            {
		                if (OnExceptionCall(ex, retry))
		                    retry++;
		                else
		                    throw;
                }
            }
        }
        finally
        {
		        AfterCall("LanceRecuperationCumulMouvementEmprunt");
            }
        }

        ///<summary>
        ///Recuperation du cumul mensuel d'un compte pour N mois 
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="compte">Numéro du compte</param>
        ///<param name="numero">
        ///Numéro du compte auxiliaire ou Numéro de l'analytique
        ///"?####" => exclure spécifique, "#####" au
        ///"[a-b]" => puis spécifique, "####?" => LIKE
        ///Aucun critère => Inclure tous les numéros
        ///</param>
        ///<param name="dateDebut">Date de début</param>
        ///<param name="dateFin">Date de fin</param>
        ///<param name="typeJournauxExclus">Journaux à ne pas prendre en compte</param>
        ///<param name="gererNumerosVides">Indicateur permettant de prendre en compte les numéros analytiques ou auxiliaire si le numéro est vide</param>	
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMensuel>> LanceRecuperationCumulMensuel(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.String compte, System.String numero, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> typeJournauxExclus, System.Boolean gererNumerosVides)
		{
		    BeforeCall("LanceRecuperationCumulMensuel");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
		                // The dates come before compte and numero here, whatever order the
		                // parameter notes use. compte and numero are both String, so swapping them
		                // would compile.
		                return InnerInterface.LanceRecuperationCumulMensuel(dossierId, dateDebut, dateFin, compte, numero, typeJournauxExclus, gererNumerosVides);
		            }
		            catch(Exception ex)
		            {
		                if (OnExceptionCall(ex, retry))
		                    retry++;
		                else
		                    throw;
                }
            }
        }
        finally
        {
		        AfterCall("LanceRecuperationCumulMensuel");
            }
        }

        ///<summary>
        ///Lance la récupération des soldes des écritures de la comptabilité générale
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="dateDebut">Date de début</param>
        ///<param name="dateFin">Date de fin</param>
        ///<param name="listeIntervCptInclus">Liste des intervalles des comptes à exporter</param>
        ///<param name="listeTypeJnlExclus">Liste des journaux à exclure</param>
        ///<param name="tailleCompte">Taille du compte auxiliaire spécifique à la comptabilité</param>	
        public virtual Lanlavik.Data.BusinessResult<System.Decimal> LanceRecuperationSoldeCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations.TypeJournal> listeTypeJnlExclus, System.Int32 tailleCompte)
		{
		    BeforeCall("LanceRecuperationSoldeCumulMouvementContrat");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
		                // Returns a single Decimal total, not a list, from the same inputs as
		                // LanceRecuperationCumulMouvementContrat.
		                return InnerInterface.LanceRecuperationSoldeCumulMouvementContrat(dossierId, dateDebut, dateFin, listeIntervCptInclus, listeTypeJnlExclus, tailleCompte);
		            }
		            catch(Exception ex)
		            {
		                if (OnExceptionCall(ex, retry))
		                    retry++;
		                else
		                    throw;
                }
            }
        }
        finally
        {
		        AfterCall("LanceRecuperationSoldeCumulMouvementContrat");
            }
        }
        #endregion
    }
}
