/*
 * Client-side proxy that sends each bannette document operation to a remote service over a single
 * channel. Each method wraps its arguments in SingleChannelCallParameter objects holding the
 * value, its declared type and no modifier. It then passes them to CallMethod with the
 * IDocumentBannetteService type and the operation name, and casts the returned object to that
 * operation's result type. Every operation is bracketed by BeforeCall and AfterCall with the same
 * name, and AfterCall sits in a finally block so it runs after a return or a rethrow. On failure
 * OnExceptionCall, given the retries made so far, chooses between sending the whole call again and
 * rethrowing.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
	/// <summary>
	/// Permet la gestion des documents stockées dans la bannette
	/// </summary>
	public class IDocumentBannetteService_Proxy : SingleChannelProxyBase, IDocumentBannetteService
	{
	
		/// <summary>
		/// The caller, service provider and client context go straight to SingleChannelProxyBase,
		/// which supplies CallMethod and the BeforeCall, AfterCall and OnExceptionCall hooks used
		/// by every method below.
		/// </summary>
		public IDocumentBannetteService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
		    :base(caller, serviceProvider, clientContext)
		{
		}
	
		#region methods
	
		///<summary>
		///Charger la liste des documents associés au dossier courant
		///</summary>
		///<param name="dossierId">Id du dossier courant</param>
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>> ChargerListeDocumentBannetteDossier(System.Guid dossierId)
		{
		    // Called once per public call, before the retry loop, so repeated attempts never
		    // trigger it again; the name matches the one given to AfterCall.
		    BeforeCall("ChargerListeDocumentBannetteDossier");
		    // Counts completed retries: the first failure reports 0, so if OnExceptionCall accepts
		    // at 0 and 1 and refuses at 2, the request is sent three times.
		    int retry = 0;
		    // The outer try exists only for the finally block, so AfterCall runs whether the call
		    // returns a result or the exception is rethrown.
		    try 
		    {
		        // The loop has no exit of its own; it ends only by the return below or by a
		        // rethrow, so the retry limit rests entirely on OnExceptionCall.
		        while (true)
		        {
		            // The parameter objects are built inside this try, so each attempt wraps the
		            // arguments afresh.
		            try
		            {
                        ///Paramètre dossierId
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

		                // The cast is inside the try as well, so a result of another type raises
		                // an InvalidCastException that goes through OnExceptionCall like a
		                // transport error.
		                return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>>)CallMethod(typeof(IDocumentBannetteService), "ChargerListeDocumentBannetteDossier", new SingleChannelCallParameter[]{param0});
		            }
		            catch(Exception ex)
		            {
		                // A bare throw rethrows the original exception with its stack trace intact
		                // rather than a new one.
		                if (OnExceptionCall(ex, retry))
		                    retry++;
		                else
		                    throw;
                }
            }
        }
        finally
        {
		        // Runs once, after the final attempt, however many retries took place.
		        AfterCall("ChargerListeDocumentBannetteDossier");
            }
        }

        ///<summary>
        ///Charger la liste des documents associés au dossier courant
        ///</summary>
        ///<param name="dossierId">Id du dossier courant</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>> ChargerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, bool inclureDonneesFacture)
        {
            // Same before, retry and after pattern as the previous method, under this operation's
            // own name.
            BeforeCall("ChargerListeDocumentBannetteParId");
            int retry = 0;
            try 
            {
                while (true)
                {
                    try
                    {
                        ///Paramètre dossierId
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        ///Paramètre listeDocumentBannetteId
                        SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDocumentBannetteId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);

                        ///Paramètre inclureDonneesFacture
                        SingleChannelCallParameter param2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(inclureDonneesFacture, typeof(System.Boolean), SingleChannelCallParameterModifier.None);

                        // The three parameters go in the same order as the interface signature:
                        // dossier, list of ids, then the flag. The list's declared type is given
                        // explicitly, so the parameter carries it even when the list is null.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>>)CallMethod(typeof(IDocumentBannetteService), "ChargerListeDocumentBannetteParId", new SingleChannelCallParameter[]{param0, param1, param2});
                    }
                    catch(Exception ex)
                    {
                        // Any exception from building the parameters, from the call or from the
                        // cast reaches this decision; a retry repeats all three steps.
                        if (OnExceptionCall(ex, retry))
                            retry++;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeDocumentBannetteParId");
            }
        }

        ///<summary>
        ///Ajoute un document bannette si ce dernier n'exsite pas en BD
        ///</summary>
        ///<param name="dossierId">id du dossier</param>
        ///<param name="listeDocumentBannette">document à ajouter à la bannette</param>
        public virtual Lanlavik.Data.BusinessResult AjouterListeDocumentBannetteSiInexistant(System.Guid dossierId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette> listeDocumentBannette)
        {
		    // The name given here and to AfterCall must match the operation string passed to
		    // CallMethod below, so all three change together if the operation is renamed.
		    BeforeCall("AjouterListeDocumentBannetteSiInexistant");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
                        ///Paramètre dossierId
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        ///Paramètre listeDocumentBannette
                        SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDocumentBannette, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>), SingleChannelCallParameterModifier.None);

		                // Returns the non-generic BusinessResult, so the caller gets only the
		                // outcome of the add and no data.
		                return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IDocumentBannetteService), "AjouterListeDocumentBannetteSiInexistant", new SingleChannelCallParameter[]{param0, param1});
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
		        AfterCall("AjouterListeDocumentBannetteSiInexistant");
            }
        }

        ///<summary>
        ///Ajoute un document bannette si ce dernier n'exsite pas en BD
        ///</summary>
        ///<param name="documentBannette">document à ajouter à la bannette</param>
        public virtual Lanlavik.Data.BusinessResult AjouterDocumentBannetteSiExistePas(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette documentBannette)
        {
		    // Starts the single-document add; unlike the list version above, no dossier id is sent
		    // with it.
		    BeforeCall("AjouterDocumentBannetteSiExistePas");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
                        ///Paramètre documentBannette
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(documentBannette, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette), SingleChannelCallParameterModifier.None);

		                // Only one parameter is sent, typed as DocumentBannette, and the result is
		                // the plain BusinessResult.
		                return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IDocumentBannetteService), "AjouterDocumentBannetteSiExistePas", new SingleChannelCallParameter[]{param0});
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
		        AfterCall("AjouterDocumentBannetteSiExistePas");
            }
        }

        ///<summary>
        ///Vérifie l'existence du document dans la bannette
        ///</summary>
        ///<param name="idDossier">Id du dossier courant</param>
        ///<param name="referenceId">Id UNIQUE du document</param>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> ExisteDocumentBannette(System.Guid idDossier, System.String referenceId)
        {
		    // The reference id here is a string, while the delete methods below take lists of
		    // Guids.
		    BeforeCall("ExisteDocumentBannette");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
                        ///Paramètre idDossier
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(idDossier, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        ///Paramètre referenceId
                        SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(referenceId, typeof(System.String), SingleChannelCallParameterModifier.None);

		                // The boolean answer arrives wrapped in BusinessResult<System.Boolean> and
		                // is returned as is, without being unwrapped.
		                return (Lanlavik.Data.BusinessResult<System.Boolean>)CallMethod(typeof(IDocumentBannetteService), "ExisteDocumentBannette", new SingleChannelCallParameter[]{param0, param1});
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
		        AfterCall("ExisteDocumentBannette");
            }
        }

        ///<summary>
        ///Supprimer les documents bannette à partir de la reference Id 
        ///</summary>
        ///<param name="dossierId">Id du dossier courant</param>
        ///<param name="listeDocumentASupprimerId">liste des ids UNIQUES de documents à supprimer</param>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeDocumentBannette(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentASupprimerId)
        {
		    // Starts the delete by the list named listeDocumentASupprimerId; its request shape is
		    // the same as the next method's, and only the operation name differs.
		    BeforeCall("SupprimerListeDocumentBannette");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
                        ///Paramètre dossierId
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        ///Paramètre listeDocumentASupprimerId
                        SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDocumentASupprimerId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);

		                // Both arguments are sent as given, so an empty list is passed on
		                // unchanged and the remote side decides what it means.
		                return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IDocumentBannetteService), "SupprimerListeDocumentBannette", new SingleChannelCallParameter[]{param0, param1});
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
		        AfterCall("SupprimerListeDocumentBannette");
            }
        }

        ///<summary>
        ///Supprimer les documents bannette à partir de la reference Id 
        ///</summary>
        ///<param name="dossierId">Id du dossier courant</param>
        ///<param name="listeDocumentBannetteId">liste des ids UNIQUES de documents à supprimer</param>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeDocumentBannetteParId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId)
        {
            // Separate operation from the previous one even though both send a dossier id and a
            // List<Guid>; the service is told which one by name alone.
            BeforeCall("SupprimerListeDocumentBannetteParId");
            int retry = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        ///Paramètre dossierId
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        ///Paramètre listeDocumentBannetteId
                        SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeDocumentBannetteId, typeof(System.Collections.Generic.List<System.Guid>), SingleChannelCallParameterModifier.None);

                        // Apart from spacing, this call has the same form as the previous delete;
                        // the operation string is what keeps the two apart.
                        return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IDocumentBannetteService), "SupprimerListeDocumentBannetteParId", new SingleChannelCallParameter[] { param0, param1 });
                    }
                    catch (Exception ex)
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
                AfterCall("SupprimerListeDocumentBannetteParId");
            }
        }

        ///<summary>
        ///Ajouter ou supprimer la trace des documents qui ont été supprimée en bannette
        ///</summary>
        ///<param name="dossierId">Id du dossier courant</param>	
        ///<param name="referenceId">Id UNIQUE du document</param>	
        public virtual Lanlavik.Data.BusinessResult AjouterDocumentBannetteSupprime(System.Guid dossierId, System.String referenceId)
        {
		    // Records a deleted document for the dossier, identified by its string reference, and
		    // returns only the outcome.
		    BeforeCall("AjouterDocumentBannetteSupprime");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
                        ///Paramètre dossierId
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        ///Paramètre referenceId
                        SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(referenceId, typeof(System.String), SingleChannelCallParameterModifier.None);

		                // Sends the dossier Guid and the string reference in that order; a retry
		                // resends the same pair.
		                return (Lanlavik.Data.BusinessResult)CallMethod(typeof(IDocumentBannetteService), "AjouterDocumentBannetteSupprime", new SingleChannelCallParameter[]{param0, param1});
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
		        AfterCall("AjouterDocumentBannetteSupprime");
            }
        }

        ///<summary>
        ///Obtenir le document par son nomFichier dans la bannette 
        ///</summary>
        ///<param name="dossierId">Id du dossier courant</param>
        ///<param name="nomsFichier">le nom du fichier correspond au nom du document recherché</param>	
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>> ObtenirDocumentBannetteParNom(System.Guid dossierId, System.Collections.Generic.List<System.String> nomsFichier)
        {
		    // Looks up documents by a list of file names, so one call can return several
		    // DocumentBannette entries.
		    BeforeCall("ObtenirDocumentBannetteParNom");
		    int retry = 0;
		    try 
		    {
		        while (true)
		        {
		            try
		            {
                        ///Paramètre dossierId
                        SingleChannelCallParameter param0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);

                        ///Paramètre nomsFichier
                        SingleChannelCallParameter param1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomsFichier, typeof(System.Collections.Generic.List<System.String>), SingleChannelCallParameterModifier.None);

		                // The result type is the same list type returned by the two Charger
		                // methods above, so callers can treat all three results alike.
		                return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents.DocumentBannette>>)CallMethod(typeof(IDocumentBannetteService), "ObtenirDocumentBannetteParNom", new SingleChannelCallParameter[]{param0, param1});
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
		        // Mirrors the BeforeCall at the start of this method, closing the bracket for the
		        // lookup by name.
		        AfterCall("ObtenirDocumentBannetteParNom");
            }
        }
        #endregion
    }
}
