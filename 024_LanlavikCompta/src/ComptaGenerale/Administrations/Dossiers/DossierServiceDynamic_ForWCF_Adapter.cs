/*
 * Client-side adapter that runs the folder service operations by passing each one, with its
 * arguments unchanged, to InnerInterface, which the proxy base class supplies for the WCF contract
 * IDossierServiceDynamic_ForWCF. Every method has the same shape: BeforeCall with the operation
 * name, then a loop that calls the inner contract and returns its result, then AfterCall in a
 * finally block. When the inner call throws, OnExceptionCall receives the exception and the number
 * of retries already made. If it returns true, the call is repeated with the counter raised; if it
 * returns false, the original exception is rethrown. The class keeps no state of its own, and the
 * retry counter is a local variable of each call.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Migrations;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;

    /// <summary>
    /// Implements IDossierService on top of IDossierServiceDynamic_ForWCF, so callers depend only
    /// on the service interface while the hooks and the retry decision come from ServiceProxyBase.
    /// Every operation is public virtual, so a subclass can override one operation and keep the
    /// rest.
    /// </summary>
    public class DossierServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDossierServiceDynamic_ForWCF>, IDossierService, Lanlavik.ServiceModel.IServiceBase
    {
    	/// <summary>
    	/// Hands the endpoint configuration name, the WCF configuration file, the client context
    	/// and the service provider straight to the base class. Nothing else is set up here, so
    	/// InnerInterface and the three hooks depend entirely on how the base class was built.
    	/// </summary>
    	public DossierServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        /// <summary>
        /// Returns the business result through the out parameter instead of as a return value. If
        /// every attempt fails and the exception escapes, the caller gets no value in
        /// businessResult.
        /// </summary>
        public virtual void EnregistrerDossierCompta(Lanlavik.Compta.Common.ParametresSynchroDossier parametresSynchroDossier, out Lanlavik.Data.BusinessResult businessResult)
        {
  			// BeforeCall sits outside the try, so an exception thrown by it skips AfterCall. Once
  			// BeforeCall succeeds, AfterCall runs exactly once, however many attempts follow.
  			this.BeforeCall("EnregistrerDossierCompta");
            try
  			{
  				// The counter starts at zero on every invocation, so retry decisions never carry
  				// over from one call to the next.
  				int retryCount = 0;
  				// The loop has no bound of its own and ends only on a successful return or when
  				// OnExceptionCall returns false. Example: the first attempt throws and
  				// OnExceptionCall(ex, 0) returns true, so retryCount becomes 1. The second attempt
  				// throws and OnExceptionCall(ex, 1) returns false, so the exception propagates and
  				// the finally block calls AfterCall once.
  				while(true)
  				{
  					try
  					{
     							// The inner call assigns businessResult itself, so after a
     							// successful attempt the out parameter holds the value the inner
     							// contract produced.
     							this.InnerInterface.EnregistrerDossierCompta(parametresSynchroDossier, out businessResult);
     						// This return is what leaves the while(true) loop in a void operation.
     						// Without it, a successful call would be sent again on every pass.
     						return;
  					}
  					catch(Exception ex)
  					{
  						// A bare throw rethrows the caught exception with its original stack
  						// trace, so callers see the inner failure rather than a new exception
  						// raised by the adapter.
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				// The name given here matches the one given to BeforeCall, so the hooks receive
  				// the same label at the start and at the end of the operation.
  				this.AfterCall("EnregistrerDossierCompta");
  			}
        }
        
        /// <summary>
        /// The same list instance is handed to every attempt, so any change made to it between
        /// attempts would be sent on the retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult NettoyerListeEtablissement(List<System.Guid> listeEntrepriseId)
        {
  			this.BeforeCall("NettoyerListeEtablissement");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						// The result of the first attempt that does not throw is returned
     						// directly. A failed attempt produces no partial result.
     						return this.InnerInterface.NettoyerListeEtablissement(listeEntrepriseId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("NettoyerListeEtablissement");
  			}
        }
        
        /// <summary>
        /// Three overloads share this name and pass the same operation name to BeforeCall and
        /// AfterCall, so the hooks cannot tell which overload ran.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
  			this.BeforeCall("ChargerDossierParId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						// Forwards the id and content level to the matching two-argument
     						// overload of the inner contract.
     						return this.InnerInterface.ChargerDossierParId(dossierId, niveauContenu);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierParId");
  			}
        }
        
        /// <summary>
        /// Adds erreurDossierInexistant and forwards it unchanged. How a missing folder is reported
        /// is decided by the inner contract, not here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
  			this.BeforeCall("ChargerDossierParId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDossierParId(dossierId, niveauContenu, erreurDossierInexistant);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierParId");
  			}
        }
        
        /// <summary>
        /// Adds estDateSauvegardeARecuperer to the previous overload. All four arguments go to the
        /// matching inner overload, and each retry resends the same values.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParId(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant, bool estDateSauvegardeARecuperer)
        {
  			this.BeforeCall("ChargerDossierParId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDossierParId(dossierId, niveauContenu, erreurDossierInexistant, estDateSauvegardeARecuperer);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierParId");
  			}
        }
        
        /// <summary>
        /// Looks a folder up by its code. The string is passed as given, with no trimming or null
        /// check here, so any value reaches the inner contract unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
  			this.BeforeCall("ChargerDossierParCode");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDossierParCode(codeDossier, niveauContenu);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierParCode");
  			}
        }
        
        /// <summary>
        /// Same as the two-argument lookup by code, with erreurDossierInexistant added. Both
        /// overloads report to the hooks under the name ChargerDossierParCode.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParCode(string codeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
  			this.BeforeCall("ChargerDossierParCode");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDossierParCode(codeDossier, niveauContenu, erreurDossierInexistant);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierParCode");
  			}
        }
        
        /// <summary>
        /// Looks the folder up from a company id. The id is not checked here before it is
        /// forwarded.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
  			this.BeforeCall("ChargerDossierParEntrepriseId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDossierParEntrepriseId(entrepriseId, niveauContenu);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierParEntrepriseId");
  			}
        }
        
        /// <summary>
        /// Overload that adds erreurDossierInexistant. It shares its operation name with the
        /// two-argument version.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> ChargerDossierParEntrepriseId(System.Guid entrepriseId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu, bool erreurDossierInexistant)
        {
  			this.BeforeCall("ChargerDossierParEntrepriseId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDossierParEntrepriseId(entrepriseId, niveauContenu, erreurDossierInexistant);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierParEntrepriseId");
  			}
        }
        
        /// <summary>
        /// The result maps each company id to a TypeDossierTransfert. The input is typed
        /// IEnumerable, so the same sequence object is handed to each attempt, and a lazily built
        /// sequence may be evaluated again on a retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dictionary<System.Guid, Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations.TypeDossierTransfert>> LireEtatListeDossiers(IEnumerable<System.Guid> listeEntreprisesId)
        {
  			this.BeforeCall("LireEtatListeDossiers");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.LireEtatListeDossiers(listeEntreprisesId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("LireEtatListeDossiers");
  			}
        }
        
        /// <summary>
        /// The filter is typed object and passed on without inspection. The shapes it may take are
        /// defined by the inner contract, not by this adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Dossier>> ListerDossiers(object filtre, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
  			this.BeforeCall("ListerDossiers");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ListerDossiers(filtre, niveauContenu);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ListerDossiers");
  			}
        }

        /// <summary>
        /// A void operation like EnregistrerDossierCompta, so success ends with the explicit return
        /// below rather than with a value.
        /// </summary>
        public virtual void MettreAJourVersionDerniereManipulationDossier(int domaineId, System.Guid dossierId, System.Version versionDernierManipulationDossier)
        {
  			this.BeforeCall("MettreAJourVersionDerniereManipulationDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     							this.InnerInterface.MettreAJourVersionDerniereManipulationDossier(domaineId, dossierId, versionDernierManipulationDossier);
     						// Leaves the loop after the single successful update, so the update is
     						// not sent a second time.
     						return;
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("MettreAJourVersionDerniereManipulationDossier");
  			}
        }
        
        /// <summary>
        /// domaineId is nullable and forwarded as is, so a call without a domain reaches the inner
        /// contract with null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<VersionsDossier> DonnerVersionsDossier(Nullable<int> domaineId, System.Guid dossierId)
        {
  			this.BeforeCall("DonnerVersionsDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.DonnerVersionsDossier(domaineId, dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("DonnerVersionsDossier");
  			}
        }
        
        /// <summary>
        /// Saves the parameter object for the given folder id. On retry, the same DossierParam
        /// instance is sent again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerDossierParam(System.Guid dossierId, DossierParam dossierParam)
        {
  			this.BeforeCall("EnregistrerDossierParam");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.EnregistrerDossierParam(dossierId, dossierParam);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("EnregistrerDossierParam");
  			}
        }
        
        /// <summary>
        /// Takes a nullable folder id and forwards it without a null check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dossier> TrouveDossierEnBaseCompta(Nullable<System.Guid> dossierId)
        {
  			this.BeforeCall("TrouveDossierEnBaseCompta");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.TrouveDossierEnBaseCompta(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("TrouveDossierEnBaseCompta");
  			}
        }
        
        /// <summary>
        /// The value inside the business result is a nullable DateTime, so callers must handle a
        /// result that carries no date.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Nullable<System.DateTime>> ChargerDtModifDossier(System.Guid dossierId)
        {
  			this.BeforeCall("ChargerDtModifDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDtModifDossier(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDtModifDossier");
  			}
        }
        
        /// <summary>
        /// Reads the last reception date for one folder. The result is nullable, as with the other
        /// date reads.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Nullable<System.DateTime>> ChargerDateDerniereReceptionDepuisCollaboratif(System.Guid dossierId)
        {
  			this.BeforeCall("ChargerDateDerniereReceptionDepuisCollaboratif");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDateDerniereReceptionDepuisCollaboratif(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDateDerniereReceptionDepuisCollaboratif");
  			}
        }
        
        /// <summary>
        /// Counterpart of the reception date read, for the last send. It uses the same forwarding
        /// and retry shape.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Nullable<System.DateTime>> ChargerDateDernierEnvoiVersCollaboratif(System.Guid dossierId)
        {
  			this.BeforeCall("ChargerDateDernierEnvoiVersCollaboratif");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDateDernierEnvoiVersCollaboratif(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDateDernierEnvoiVersCollaboratif");
  			}
        }
        
        /// <summary>
        /// Resolves the folder directory from its code and returns the path string inside a
        /// business result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossier(string codeDossier)
        {
  			this.BeforeCall("ObtenirRepertoireDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ObtenirRepertoireDossier(codeDossier);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ObtenirRepertoireDossier");
  			}
        }
        
        /// <summary>
        /// The two overloads, one with domaineId, both report to the hooks as
        /// ObtenirRepertoireDossierParId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId)
        {
  			this.BeforeCall("ObtenirRepertoireDossierParId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ObtenirRepertoireDossierParId(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ObtenirRepertoireDossierParId");
  			}
        }
        
        /// <summary>
        /// Passes the domain id with the folder id to the matching two-argument inner overload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirRepertoireDossierParId(System.Guid dossierId, int domaineId)
        {
  			this.BeforeCall("ObtenirRepertoireDossierParId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ObtenirRepertoireDossierParId(dossierId, domaineId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ObtenirRepertoireDossierParId");
  			}
        }
        
        /// <summary>
        /// Reads, keyed by folder id, the date that ModifierDateDerniereSauvegardeAutomatique
        /// writes keyed by folder code.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Nullable<System.DateTime>> ChargerDateDerniereSauvegardeAuto(System.Guid dossierId)
        {
  			this.BeforeCall("ChargerDateDerniereSauvegardeAuto");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDateDerniereSauvegardeAuto(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDateDerniereSauvegardeAuto");
  			}
        }
        
        /// <summary>
        /// The date is a non-nullable DateTime, so this operation always sends a concrete date,
        /// unlike ModifierDateModifDossier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDateDerniereSauvegardeAutomatique(string codeDossier, System.DateTime dateDerniereSauvegardeAutomatique)
        {
  			this.BeforeCall("ModifierDateDerniereSauvegardeAutomatique");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ModifierDateDerniereSauvegardeAutomatique(codeDossier, dateDerniereSauvegardeAutomatique);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ModifierDateDerniereSauvegardeAutomatique");
  			}
        }
        
        /// <summary>
        /// Takes no arguments, so every retry repeats an identical request.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExistePlusieursEntreprisesGCFacturantes()
        {
  			this.BeforeCall("ExistePlusieursEntreprisesGCFacturantes");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ExistePlusieursEntreprisesGCFacturantes();
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ExistePlusieursEntreprisesGCFacturantes");
  			}
        }
        
        /// <summary>
        /// The password string is forwarded exactly as received. This adapter applies no
        /// transformation to it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerNouveauMotDePasse(System.Guid dossierId, string nouveauMotDePasseChiffrer)
        {
  			this.BeforeCall("EnregistrerNouveauMotDePasse");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.EnregistrerNouveauMotDePasse(dossierId, nouveauMotDePasseChiffrer);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("EnregistrerNouveauMotDePasse");
  			}
        }
        
        /// <summary>
        /// Returns the id of the mail settings linked to one folder, wrapped in a business result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> DonnerIdParametreMailDossier(System.Guid dossierId)
        {
  			this.BeforeCall("DonnerIdParametreMailDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.DonnerIdParametreMailDossier(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("DonnerIdParametreMailDossier");
  			}
        }
        
        /// <summary>
        /// Argument-free list of mail settings ids. A retry repeats the same request.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<System.Guid>> DonnerListeIdParametreMailDossier()
        {
  			this.BeforeCall("DonnerListeIdParametreMailDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.DonnerListeIdParametreMailDossier();
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("DonnerListeIdParametreMailDossier");
  			}
        }
        
        /// <summary>
        /// Links a folder to a mail settings id. A retry resends both ids unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerParamMailDossier(System.Guid dossierId, System.Guid parametreId)
        {
  			this.BeforeCall("EnregistrerParamMailDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.EnregistrerParamMailDossier(dossierId, parametreId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("EnregistrerParamMailDossier");
  			}
        }
        
        /// <summary>
        /// utilisateurId is nullable and forwarded as is, next to the required company id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DossierClientCollaboratif> ChargerDossierClientCollaboratif(System.Guid entrepriseTiersId, Nullable<System.Guid> utilisateurId)
        {
  			this.BeforeCall("ChargerDossierClientCollaboratif");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDossierClientCollaboratif(entrepriseTiersId, utilisateurId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDossierClientCollaboratif");
  			}
        }
        
        /// <summary>
        /// Loads folders from a list of ids without a content level.
        /// ChargerListeDossierParIdAvecNiveauContenu is the variant that takes one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Dossier>> ChargerListeDossierParId(List<System.Guid> listeId)
        {
  			this.BeforeCall("ChargerListeDossierParId");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerListeDossierParId(listeId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerListeDossierParId");
  			}
        }
        
        /// <summary>
        /// exerciceTravailId is nullable, so a call may pass no fiscal year id. The value goes
        /// through unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerExerciceTravail(int domaineId, System.Guid dossierId, Nullable<System.Guid> exerciceTravailId)
        {
  			this.BeforeCall("EnregistrerExerciceTravail");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.EnregistrerExerciceTravail(domaineId, dossierId, exerciceTravailId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("EnregistrerExerciceTravail");
  			}
        }
        
        /// <summary>
        /// dtModif is nullable and forwarded unchanged, unlike the non-nullable date sent by
        /// ModifierDateDerniereSauvegardeAutomatique.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierDateModifDossier(System.Guid dossierId, Nullable<System.DateTime> dtModif)
        {
  			this.BeforeCall("ModifierDateModifDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ModifierDateModifDossier(dossierId, dtModif);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ModifierDateModifDossier");
  			}
        }
        
        /// <summary>
        /// Reads the platform settings for a folder within a domain. Both ids are forwarded
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<DossierParamPlateformeIntermediation> ChargerParamDossierPlateforme(int domaineId, System.Guid dossierId)
        {
  			this.BeforeCall("ChargerParamDossierPlateforme");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerParamDossierPlateforme(domaineId, dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerParamDossierPlateforme");
  			}
        }
        
        /// <summary>
        /// The key string and the estPrestataire flag are forwarded unchanged. This adapter does
        /// not validate either one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourCleConfiance(int domaineId, System.Guid dossierId, string cleConfiance, bool estPrestataire)
        {
  			this.BeforeCall("MettreAJourCleConfiance");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.MettreAJourCleConfiance(domaineId, dossierId, cleConfiance, estPrestataire);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("MettreAJourCleConfiance");
  			}
        }
        
        /// <summary>
        /// The flag cleEchangePrest is passed as is. Which key comes back is decided by the inner
        /// contract.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ObtenirCleConfiance(int domaineId, System.Guid dossierId, bool cleEchangePrest)
        {
  			this.BeforeCall("ObtenirCleConfiance");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ObtenirCleConfiance(domaineId, dossierId, cleEchangePrest);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ObtenirCleConfiance");
  			}
        }
        
        /// <summary>
        /// Batch lookup by codes with a content level. The same list is sent on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Dossier>> ChargerListeDossierParCode(List<string> listeCodeDossier, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
  			this.BeforeCall("ChargerListeDossierParCode");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerListeDossierParCode(listeCodeDossier, niveauContenu);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerListeDossierParCode");
  			}
        }
        
        /// <summary>
        /// Batch lookup by ids with a content level. Its operation name differs from
        /// ChargerListeDossierParId, so the hooks can tell the two apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<List<Dossier>> ChargerListeDossierParIdAvecNiveauContenu(List<System.Guid> listeId, Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.NiveauContenuDossier niveauContenu)
        {
  			this.BeforeCall("ChargerListeDossierParIdAvecNiveauContenu");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerListeDossierParIdAvecNiveauContenu(listeId, niveauContenu);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerListeDossierParIdAvecNiveauContenu");
  			}
        }
        
        /// <summary>
        /// Returns a map from folder id to DossierCodeLibelle for the ids given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Dictionary<System.Guid, DossierCodeLibelle>> ChargerDicoDossierCodeLibelle(List<System.Guid> listeDossierId)
        {
  			this.BeforeCall("ChargerDicoDossierCodeLibelle");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerDicoDossierCodeLibelle(listeDossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerDicoDossierCodeLibelle");
  			}
        }
        
        /// <summary>
        /// Sends the old and new codes in that order. A retry resends both codes as they were.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierDossier(string ancienCodeDossier, string nouveauCodeDossier)
        {
  			this.BeforeCall("RecodifierDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.RecodifierDossier(ancienCodeDossier, nouveauCodeDossier);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("RecodifierDossier");
  			}
        }
        
        /// <summary>
        /// Argument-free count request whose integer comes wrapped in a business result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> LireNombreDossierPourVolumetrie()
        {
  			this.BeforeCall("LireNombreDossierPourVolumetrie");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.LireNombreDossierPourVolumetrie();
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("LireNombreDossierPourVolumetrie");
  			}
        }
        
        /// <summary>
        /// Reads a folder label by id, returned as a string in a business result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDossier(System.Guid dossierId)
        {
  			this.BeforeCall("ChargerLibelleDossier");
            try
  			{
  				int retryCount = 0;
  				while(true)
  				{
  					try
  					{
     						return this.InnerInterface.ChargerLibelleDossier(dossierId);
  					}
  					catch(Exception ex)
  					{
  						if (this.OnExceptionCall(ex, retryCount))
							retryCount++;
						else
							throw;
  					}
  				}
  			}
  			finally
  			{
  				this.AfterCall("ChargerLibelleDossier");
  			}
        }
        /// <summary>
        /// Resolves a folder code to its id. The code is forwarded without any check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirIdDossierParCode(string codeDossier)
  	    {
  	        this.BeforeCall("ObtenirIdDossierParCode");
  	        try
  	        {
  	            int retryCount = 0;
  	            while(true)
  	            {
  	                try
  	                {
  	                    return this.InnerInterface.ObtenirIdDossierParCode(codeDossier);
  	                }
      				catch(Exception ex)
  	                {
      				    // A true answer loops back and calls ObtenirIdDossierParCode again with
      				    // retryCount one higher.
      				    if (this.OnExceptionCall(ex, retryCount))
  						    retryCount++;
  					    else
  						    throw;				
  	                }
  	            }
  	        }
  	        finally
  	        {
  	            // Runs after the last attempt, whether it succeeded or rethrew.
  	            this.AfterCall("ObtenirIdDossierParCode");
  	        }
        }
        
        /// <summary>
        /// The answer comes wrapped in a BusinessResult rather than as a bare bool.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> DossierExiste(System.Guid dossierId)
      	{
      		this.BeforeCall("DossierExiste");
      		try
      		{
      			int retryCount = 0;
      			while(true)
      			{
      				try
      				{
      					return this.InnerInterface.DossierExiste(dossierId);
      				}
      				catch(Exception ex)
      				{
      					// Same retry decision as the other operations. Once OnExceptionCall
      					// returns false, the original exception reaches the caller.
      					if (this.OnExceptionCall(ex, retryCount))
      						retryCount++;
      					else
      						throw;				
      				}
      			}
      		}
      		finally
      		{
      			// Runs once per call, after the successful attempt or the rethrow.
      			this.AfterCall("DossierExiste");
      		}
        }
    }
}
