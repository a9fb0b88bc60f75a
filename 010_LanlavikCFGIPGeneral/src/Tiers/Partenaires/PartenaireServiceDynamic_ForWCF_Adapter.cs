/*
 * Forwards every partner, fiscal visa register and convention operation of IPartenaireService to
 * the inner interface held by the ServiceProxyBase base class, and returns the inner result
 * unchanged. Each method wraps the forwarded call in the same frame: BeforeCall with the operation
 * name, then an endless loop that retries the call while OnExceptionCall returns true, then
 * AfterCall in a finally block. The exception and the number of retries so far are handed to
 * OnExceptionCall, so the retry decision is made there and not in this class. The constructor only
 * passes its endpoint name, configuration file, client context and service provider on to the base
 * class.
 */
namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel.Runtime.Proxies;
   
    
    /// <summary>
    /// Permet de créer un proxy vers le service 'Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireServiceDynamic' quelque soit l'activation sélectionnée ('WCF', 'Local', etc.).
    /// </summary>
    public class PartenaireServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IPartenaireServiceDynamic_ForWCF>, IPartenaireService
    {
        
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PartenaireServiceDynamic_ForWCF_Adapter"/>.
        /// </summary>
        /// <param name="endpointConfigurationName">Nom de la configuration du endPoint correspondant à la classe Lanlavik.CFGIP.General.Tiers.Partenaires.PartenaireServiceDynamic déclarée dans le fichier WCF concerné.</param>
        /// <param name="wcfFileConfig">Nom du fichier App.config contenant les WCF.</param>
        /// <param name="context">Le contexte client.</param>
        /// <param name="serviceProvider">Instance permettant de récupérer une instance d'un autre service par son activation (Local, WCF, etc.).</param>
        public PartenaireServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region [IPartenaireService IMPLEMENTATION]
        
        /// <summary>
        /// Retourne un partenaire
        /// </summary>
        /// <param name="idPartenaire">L'id du partenaire à lire</param>
        /// <returns>Retourne un résultat de l'opération relatif au partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult<PartenaireCFGIP> LirePartenaire(System.Guid idPartenaire)
        {
            // Called once per public call, before any attempt is made. It sits outside the try, so
            // if it throws, the AfterCall in the finally block is never reached.
            this.BeforeCall("LirePartenaire");
            // Counts the retries already made. It is 0 on the first attempt and is handed to
            // OnExceptionCall, so the base class can base its decision on how many retries already
            // happened.
            int nbRetry = 0;
            try
            {
                // The loop has no exit condition of its own. It ends only by returning the inner
                // result or by rethrowing the exception.
                for(;;)
                {
                    try
                    {
                        // A successful attempt returns straight out of the loop and out of the
                        // method. The finally block still runs AfterCall before the caller
                        // receives the result.
                        return this.InnerInterface.LirePartenaire(idPartenaire);
                    }   
                    catch (System.Exception ex)
                    {
                        // Worked example: OnExceptionCall returns true for the first failure
                        // (nbRetry 0) and false for the second (nbRetry 1). The inner call is then
                        // made twice, and the second exception reaches the caller.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            // Incremented only after OnExceptionCall has seen the current value,
                            // so the first retry is judged with 0, the second with 1, and so on.
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace, so the caller sees where the inner call failed.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, whether the call returned at once, was retried
                // several times or ended with an exception. This keeps each AfterCall paired with
                // the BeforeCall above.
                this.AfterCall("LirePartenaire");
            }
            
        }
        
        /// <summary>
        /// Retourne la Liste des partenaires en fonction des identifiants type de flux et format edi
        /// </summary>
        /// <param name="criteres">Utilise les propriétés TypeFlux et FormatEDI des critères</param>
        /// <returns>Retourne la Liste des partenaires</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PartenaireCFGIP>> LireListePartenaires(CriteresPartenaire criteres)
        {
            // BeforeCall and AfterCall both receive the literal "LireListePartenaires". The two
            // names must be kept identical if the method is renamed.
            this.BeforeCall("LireListePartenaires");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The same criteria reference is sent on every attempt. Any change made to
                        // it between attempts is seen by the retried call.
                        return this.InnerInterface.LireListePartenaires(criteres);
                    }   
                    catch (System.Exception ex)
                    {
                        // If OnExceptionCall keeps returning true, the loop keeps retrying. The
                        // number of attempts depends only on that method.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Reached after the return value has been computed, or while the exception is
                // propagating.
                this.AfterCall("LireListePartenaires");
            }
            
        }
        
        
        /// <summary>
        /// Enregistrer le partenaire
        /// </summary>
        /// <param name="partenaires">Partenaires à enregistrer</param>
        /// <returns>Retourne un résultat de l'opération relatif au partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPartenaire(System.Collections.Generic.List<PartenaireCFGIP> partenaires)
        {
            // This is a write operation. A retry sends the whole partner list to the inner
            // interface again, and whether that is allowed is decided only by OnExceptionCall.
            this.BeforeCall("EnregistrerPartenaire");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The list is passed by reference, so the inner call receives the caller's
                        // list object itself rather than a copy made here.
                        return this.InnerInterface.EnregistrerPartenaire(partenaires);
                    }   
                    catch (System.Exception ex)
                    {
                        // Any exception type reaches OnExceptionCall, not only communication
                        // faults. Filtering by type, if any, happens there.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            // When no retry is granted, the exception from the latest attempt is
                            // the one the caller sees. Exceptions from earlier attempts are not
                            // kept.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Placed in finally so that AfterCall also runs when the rethrow above leaves the
                // method.
                this.AfterCall("EnregistrerPartenaire");
            }
            
        }
        
        /// <summary>
        /// Supprime le partenaire
        /// </summary>
        /// <param name="idPartenaire">L'identifiant du partenaire à supprimer</param>
        /// <returns>Retourne un résultat de l'opération relatif au partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult SupprimerPartenaire(System.Guid idPartenaire)
        {
            // The identifier is a value type, so a Guid.Empty argument is forwarded as it is; this
            // adapter does no checking of it.
            this.BeforeCall("SupprimerPartenaire");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The inner BusinessResult carries the outcome of the deletion. This
                        // adapter neither reads nor alters it.
                        return this.InnerInterface.SupprimerPartenaire(idPartenaire);
                    }   
                    catch (System.Exception ex)
                    {
                        // A deletion can be retried just like a read. The adapter does not
                        // distinguish operations by kind.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            // Without this rethrow, a failure that is not retried would be
                            // swallowed and the method would have no value to return.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerPartenaire");
            }
            
        }
        
        
        /// <summary>
        /// Vérifie si le code partenaire saisi est déjà utilisé dans la BD
        /// </summary>
        /// <param name="codePartenaire">Le code à vérifier</param>
        /// <returns>b=true si le code est déjà utilisé en BD sinon b = false</returns>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifieCodePartenaireUtilisee(string codePartenaire)
        {
            // Frames the check that a partner code is already in use. A null or empty code is
            // forwarded unchanged.
            this.BeforeCall("VerifieCodePartenaireUtilisee");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The BusinessResult of bool comes back untouched. The true/false meaning
                        // is defined by the inner implementation, not here.
                        return this.InnerInterface.VerifieCodePartenaireUtilisee(codePartenaire);
                    }   
                    catch (System.Exception ex)
                    {
                        // The result of OnExceptionCall decides between retrying (true) and
                        // rethrowing (false). No other path leaves the catch block.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // The hook name matches the one given to BeforeCall for this method.
                this.AfterCall("VerifieCodePartenaireUtilisee");
            }
            
        }
        
        
        /// <summary>
        /// Retourne la liste des clients concernés pour le partenaire selectionné
        /// </summary>
        /// <param name="idPartenaire">l'id du partenaire</param>
        /// <returns>Retourne la liste des clients</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ClientConcernePartenaire>> LireListeClientsConcernes(System.Guid idPartenaire)
        {
            // Opens the frame for reading the clients concerned by one partner.
            this.BeforeCall("LireListeClientsConcernes");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // One identifier is forwarded per attempt, so a retry asks for the same
                        // partner's clients again.
                        return this.InnerInterface.LireListeClientsConcernes(idPartenaire);
                    }   
                    catch (System.Exception ex)
                    {
                        // The catch block is inside the loop, so each failed attempt is examined
                        // separately, with the current retry count.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame opened by BeforeCall, whatever the outcome of the attempts.
                this.AfterCall("LireListeClientsConcernes");
            }
            
        }
        
        
        /// <summary>
        /// Enregistre les liens entre partenaire EDI et les TRF: ajout, modif et suppression
        /// </summary>
        /// <param name="partenairesTiersModifies">liste lienPartenaireTiers modifiés</param>
        /// <param name="partenairesTiersSupprimes">liste lienPartenaireTiers supprimés</param>
        /// <returns>Retourne un résultat de l'opération relatif au partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerLienPartenaireTiers(System.Collections.Generic.List<PartenaireTiers> partenairesTiersModifies, System.Collections.Generic.List<PartenaireTiers> partenairesTiersSupprimes)
        {
            // Both lists, the modified links and the deleted links, travel in the same inner call.
            // The whole pair is therefore retried together.
            this.BeforeCall("EnregistrerLienPartenaireTiers");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The argument order (modified, then deleted) is kept exactly as the
                        // interface declares it.
                        return this.InnerInterface.EnregistrerLienPartenaireTiers(partenairesTiersModifies, partenairesTiersSupprimes);
                    }   
                    catch (System.Exception ex)
                    {
                        // If a partial failure happened inside the inner call, the retry resends
                        // both lists in full. Nothing here tracks which items already went
                        // through.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs even when the rethrow leaves the method.
                this.AfterCall("EnregistrerLienPartenaireTiers");
            }
            
        }
        
        
        /// <summary>
        /// Retourne la liste des types de documents et leur etat de selection pour le partenaire
        /// </summary>
        /// <param name="partenaireId">l'id du partenaire</param>
        /// <returns>Retourne la liste des types de convention du partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PartenaireTypeConvention>> LireListePartenaireTypeConvention(System.Guid partenaireId)
        {
            // The parameter here is named partenaireId, but it is forwarded the same way as
            // idPartenaire in the other methods.
            this.BeforeCall("LireListePartenaireTypeConvention");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // Returns the list of convention types with their selection state, as
                        // produced by the inner call.
                        return this.InnerInterface.LireListePartenaireTypeConvention(partenaireId);
                    }   
                    catch (System.Exception ex)
                    {
                        // Same retry contract as the other methods: the decision depends only on
                        // the exception and the retry count.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for this operation.
                this.AfterCall("LireListePartenaireTypeConvention");
            }
            
        }
        
        /// <summary>
        /// Vérifie si les partenaires sélectionnés dans la liste de donnée sont utilisé ailleurs
        /// </summary>
        /// <param name="partenaires">liste des partenaires à vérifier</param>
        /// <returns>Retourne un résultat de l'opération relatif au partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<PartenaireNonSupprimable>> VerificationUtilisationPartenaire(System.Collections.Generic.IEnumerable<PartenaireCFGIP> partenaires)
        {
            // The partners are taken as an IEnumerable, not a List, and that same enumerable
            // object is forwarded on every attempt.
            this.BeforeCall("VerificationUtilisationPartenaire");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The result lists the partners that cannot be deleted. An empty list is
                        // returned to the caller unchanged.
                        return this.InnerInterface.VerificationUtilisationPartenaire(partenaires);
                    }   
                    catch (System.Exception ex)
                    {
                        // Retrying here resends the same enumerable. If it is a lazily built
                        // sequence, it can be enumerated once per attempt.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for the usage check.
                this.AfterCall("VerificationUtilisationPartenaire");
            }
            
        }
        
        /// <summary>
        /// Enregistrer la liste des partenaires
        /// </summary>
        /// <param name="listePartenaireAjout">Liste des partenaires a enregistré (ajout)</param>
        /// <param name="listePartenaireModif">Liste des partenaires a enregistré (modif)</param>
        /// <returns>Retourne un résultat de l'opération relatif au partenaire</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListePartenaire(System.Collections.Generic.IEnumerable<PartenaireCFGIP> listePartenaireAjout, System.Collections.Generic.IEnumerable<PartenaireCFGIP> listePartenaireModif, System.Collections.Generic.IEnumerable<System.Guid> listeIdPartenaireSuppr)
        {
            // The three sequences (added partners, modified partners and identifiers of deleted
            // partners) are sent together as one operation.
            this.BeforeCall("EnregistrerListePartenaire");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The argument order of addition, modification and deletion must match the
                        // inner interface. Swapping two of the sequences would still compile,
                        // because the first two have the same type.
                        return this.InnerInterface.EnregistrerListePartenaire(listePartenaireAjout, listePartenaireModif, listeIdPartenaireSuppr);
                    }   
                    catch (System.Exception ex)
                    {
                        // A retry resends all three sequences, including the deletions.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // One AfterCall covers the whole combined save, however many attempts it took.
                this.AfterCall("EnregistrerListePartenaire");
            }
            
        }

        /// <summary>
        /// Retourne la liste des adhesions au visa fiscal pour un tiers porteur
        /// </summary>
        /// <param name="tiersId">Id du tiers Porteur</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(System.Guid tiersId)
        {
            // This overload uses the same hook name as the overload below, so BeforeCall and
            // AfterCall cannot tell the two apart by name.
            this.BeforeCall("LireListeAdhesionVisaFiscalPourTiers");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The overload is chosen by argument count: this one forwards only the
                        // tiers identifier.
                        return this.InnerInterface.LireListeAdhesionVisaFiscalPourTiers(tiersId);
                    }   
                    catch (System.Exception ex)
                    {
                        // The retry count restarts at 0 for every public call. It is a local
                        // variable, not a field, so concurrent calls do not share it.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall of this overload through the shared name.
                this.AfterCall("LireListeAdhesionVisaFiscalPourTiers");
            }
            
        }
        
        
        /// <summary>
        /// Retourne la liste des adhesions au visa fiscal pour une liste de Tiers Porteurs
        /// </summary>
        /// <param name="connexion">Base IP</param>
        /// <param name="listeTiersId">Liste d'Ids de Tiers Porteurs</param>
        /// <param name="derniereAdhesion">Optionnel: True si la dernière adhésion valide de chaque tiers. False toutes ses adhésions valides</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<AdhesionVisaFiscal>> LireListeAdhesionVisaFiscalPourTiers(Lanlavik.Data.ConnectBase connexion, System.Collections.Generic.IList<System.Guid> listeTiersId, bool derniereAdhesion)
        {
            // Same hook name as the single-tiers overload. Anything keyed on the name counts both
            // overloads together.
            this.BeforeCall("LireListeAdhesionVisaFiscalPourTiers");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The connection object, the list of identifiers and the derniereAdhesion
                        // flag are forwarded as they are; the adapter does not use the connection
                        // itself.
                        return this.InnerInterface.LireListeAdhesionVisaFiscalPourTiers(connexion, listeTiersId, derniereAdhesion);
                    }   
                    catch (System.Exception ex)
                    {
                        // A retry reuses the same connection reference that the caller passed in.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame even if the inner call keeps failing and the exception is
                // rethrown.
                this.AfterCall("LireListeAdhesionVisaFiscalPourTiers");
            }
            
        }
        
        /// <summary>
        /// Forwards the question of whether a register number is already used for a partner, and
        /// returns the inner result as a BusinessResult of string.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> EstNumeroRegistreUtilise(System.Guid partenaireId, int numeroRegistre)
        {
            // Starts the frame for the register number check.
            this.BeforeCall("EstNumeroRegistreUtilise");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The partner identifier and the register number are passed on unchanged.
                        // Negative or zero numbers are not filtered here.
                        return this.InnerInterface.EstNumeroRegistreUtilise(partenaireId, numeroRegistre);
                    }   
                    catch (System.Exception ex)
                    {
                        // Follows the same retry decision as every other method in this adapter.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for EstNumeroRegistreUtilise.
                this.AfterCall("EstNumeroRegistreUtilise");
            }
            
        }
        /// <summary>
        /// Destiné au mode batch. Vérifie si nouveau numero de Registre se suit pour chaque tiers, et s'il y a un blanc = interdit. RG: PTR1
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<ResultatVerificationNumeroRegistreSuperieur> ExisteNumeroRegistreSuperieur(System.Guid partenaireId, int numeroRegistre)
        {
            // Opens the frame for the check on higher register numbers used in batch mode.
            this.BeforeCall("ExisteNumeroRegistreSuperieur");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The typed result object comes back from the inner call as is; this
                        // adapter adds no interpretation.
                        return this.InnerInterface.ExisteNumeroRegistreSuperieur(partenaireId, numeroRegistre);
                    }   
                    catch (System.Exception ex)
                    {
                        // A failure in batch mode is retried or rethrown on the same terms as an
                        // interactive call.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for ExisteNumeroRegistreSuperieur.
                this.AfterCall("ExisteNumeroRegistreSuperieur");
            }
            
        }
        
        /// <summary>
        /// Forwards a chronology check for one fiscal visa membership and returns a BusinessResult
        /// with no typed value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult VerifierChronologieRegistreVisaFiscal(AdhesionVisaFiscal adhesionAVerifier)
        {
            // The membership object is forwarded without being inspected, so a null value goes to
            // the inner interface as it is.
            this.BeforeCall("VerifierChronologieRegistreVisaFiscal");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // On success, the BusinessResult of the inner check becomes the return
                        // value directly.
                        return this.InnerInterface.VerifierChronologieRegistreVisaFiscal(adhesionAVerifier);
                    }   
                    catch (System.Exception ex)
                    {
                        // Retry handling is identical to the other methods.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for the chronology check.
                this.AfterCall("VerifierChronologieRegistreVisaFiscal");
            }
            
        }
        
        /// <summary>
        /// Contrôle si le tiers a au moins une adhesion visa fiscal valide cette année
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> TiersPorteAdhesionVisaFiscalValide(System.Guid tiersId)
        {
            // Opens the frame for the check that a tiers holds a valid fiscal visa membership.
            this.BeforeCall("TiersPorteAdhesionVisaFiscalValide");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The bool inside the result is produced by the inner call. This adapter
                        // adds no date logic of its own.
                        return this.InnerInterface.TiersPorteAdhesionVisaFiscalValide(tiersId);
                    }   
                    catch (System.Exception ex)
                    {
                        // Each failure is passed to OnExceptionCall together with the number of
                        // retries made so far.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for TiersPorteAdhesionVisaFiscalValide.
                this.AfterCall("TiersPorteAdhesionVisaFiscalValide");
            }
            
        }
        
        /// <summary>
        /// Forwards the validation of one register number for a partner. This is a write-style call
        /// that can be retried like the others.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ValiderRegistreVisaFiscal(System.Guid partenaireId, int numeroRegistre)
        {
            this.BeforeCall("ValiderRegistreVisaFiscal");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The partner identifier and the register number are forwarded in the same
                        // order as they are declared.
                        return this.InnerInterface.ValiderRegistreVisaFiscal(partenaireId, numeroRegistre);
                    }   
                    catch (System.Exception ex)
                    {
                        // A retry sends the validation again with the same number.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the validation frame.
                this.AfterCall("ValiderRegistreVisaFiscal");
            }
            
        }
        
        /// <summary>
        /// Forwards the request for the next available register number of a partner and returns it
        /// wrapped in a BusinessResult of int.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> DonnerProchainNumeroRegistreDisponible(System.Guid partenaireId)
        {
            this.BeforeCall("DonnerProchainNumeroRegistreDisponible");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // If a retry happens, the number comes from the last successful attempt
                        // only. Nothing from earlier failed attempts is kept.
                        return this.InnerInterface.DonnerProchainNumeroRegistreDisponible(partenaireId);
                    }   
                    catch (System.Exception ex)
                    {
                        // Same retry rule as everywhere in this adapter.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for DonnerProchainNumeroRegistreDisponible.
                this.AfterCall("DonnerProchainNumeroRegistreDisponible");
            }
            
        }

        /// <summary>
        /// Vérifie si le siret est utilisé par le partenaire spécifier
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> EstSiretUtiliseParPartenaire(string siret, string codePartenaire)
        {
            // Opens the frame for the SIRET check against a partner code.
            this.BeforeCall("EstSiretUtiliseParPartenaire");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // Both strings are forwarded as given, SIRET first and then the partner
                        // code.
                        return this.InnerInterface.EstSiretUtiliseParPartenaire(siret, codePartenaire);
                    }   
                    catch (System.Exception ex)
                    {
                        // Retrying resends the same pair of strings.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for EstSiretUtiliseParPartenaire.
                this.AfterCall("EstSiretUtiliseParPartenaire");
            }
            
        }

        /// <summary>
        /// Vérifie si le siret est utilisé par le partenaire CEC spécifié
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> EstSiretUtiliseParPartenaireCEC(string siret, string codePartenaire)
        {
            // Kept separate from EstSiretUtiliseParPartenaire because it calls a different inner
            // method, even though the two signatures are the same.
            this.BeforeCall("EstSiretUtiliseParPartenaireCEC");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // Only the inner method name differs from the previous method. The
                        // arguments and the result type are the same.
                        return this.InnerInterface.EstSiretUtiliseParPartenaireCEC(siret, codePartenaire);
                    }   
                    catch (System.Exception ex)
                    {
                        // Uses the same retry decision as the non-CEC variant.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for the CEC variant.
                this.AfterCall("EstSiretUtiliseParPartenaireCEC");
            }
        }
        
        /// <summary>
        /// Forwards the request for the last valid register number of a partner, as a
        /// BusinessResult of int.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<int> DonnerDernierNumeroRegistreValide(System.Guid partenaireId)
        {
            this.BeforeCall("DonnerDernierNumeroRegistreValide");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The int value is whatever the inner call puts in its result. This
                        // adapter chooses no default when none exists.
                        return this.InnerInterface.DonnerDernierNumeroRegistreValide(partenaireId);
                    }   
                    catch (System.Exception ex)
                    {
                        // Each attempt is judged separately by OnExceptionCall.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for DonnerDernierNumeroRegistreValide.
                this.AfterCall("DonnerDernierNumeroRegistreValide");
            }
            
        }
        
        /// <summary>
        /// Suppression de la convention pour le type de Convention donné, le partenaire donné et le tiers donné
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId)
        {
            // A convention is identified by three Guids: convention type, partner-company-tiers
            // link and tiers. All three are needed for the deletion.
            this.BeforeCall("SupprimerConvention");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The three identifiers are forwarded in the declared order. Swapping two
                        // Guids would still compile, because they all share the same type.
                        return this.InnerInterface.SupprimerConvention(typeConventionId, partenaireEntrepriseTiersId, tiersId);
                    }   
                    catch (System.Exception ex)
                    {
                        // A retried deletion resends the same three identifiers.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for SupprimerConvention.
                this.AfterCall("SupprimerConvention");
            }
            
        }
        
        /// <summary>
        /// Reads one convention using the same three-Guid key as SupprimerConvention, and returns
        /// it in a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Convention> LireConvention(System.Guid typeConventionId, System.Guid partenaireEntrepriseTiersId, System.Guid tiersId)
        {
            this.BeforeCall("LireConvention");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The key order is type, then link, then tiers, the same as in the
                        // deletion above.
                        return this.InnerInterface.LireConvention(typeConventionId, partenaireEntrepriseTiersId, tiersId);
                    }   
                    catch (System.Exception ex)
                    {
                        // Same retry handling as the deletion that uses this key.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for LireConvention.
                this.AfterCall("LireConvention");
            }
            
        }
        
        /// <summary>
        /// Saves a sequence of conventions in one forwarded call. A retry resends the whole
        /// sequence.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerConvention(System.Collections.Generic.IEnumerable<Convention> listeConvention)
        {
            this.BeforeCall("EnregistrerConvention");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The enumerable is passed by reference and is not copied or enumerated by
                        // this adapter.
                        return this.InnerInterface.EnregistrerConvention(listeConvention);
                    }   
                    catch (System.Exception ex)
                    {
                        // Whether a batch save may be repeated is left to OnExceptionCall.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for EnregistrerConvention.
                this.AfterCall("EnregistrerConvention");
            }
            
        }
        
        /// <summary>
        /// Reads the conventions that match a criteria object, and returns them as a list in a
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Convention>> LireConventionCriteres(CriteresConvention criteresConvention)
        {
            this.BeforeCall("LireConventionCriteres");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The criteria object goes to the inner call as is, without any validation
                        // here.
                        return this.InnerInterface.LireConventionCriteres(criteresConvention);
                    }   
                    catch (System.Exception ex)
                    {
                        // Same retry rule as the other read operations.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for LireConventionCriteres.
                this.AfterCall("LireConventionCriteres");
            }
            
        }
        
        /// <summary>
        /// Le service retourne la liste des conventions enregistrées pour un dossier donné
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Convention>> ChargerListeConvention(System.Guid dossierId, Lanlavik.CFGIP.General.Parametres.Tiers.Convention.TypeFlux typeFlux, Lanlavik.CFGIP.General.Parametres.Tiers.FormatEDI formatEDI)
        {
            // Opens the frame for loading a file's conventions, filtered by flow type and EDI
            // format.
            this.BeforeCall("ChargerListeConvention");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The flow type and the EDI format are forwarded together with the file
                        // identifier in the declared order.
                        return this.InnerInterface.ChargerListeConvention(dossierId, typeFlux, formatEDI);
                    }   
                    catch (System.Exception ex)
                    {
                        // A retry repeats the same query with the same filters.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for ChargerListeConvention.
                this.AfterCall("ChargerListeConvention");
            }
            
        }
        
        /// <summary>
        /// Loads one convention type by its identifier and returns it in a BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.CFGIP.General.Parametres.Tiers.TypeConvention> ChargerTypeConvention(System.Guid typeConventionId)
        {
            this.BeforeCall("ChargerTypeConvention");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // Returns the inner result directly. A convention type that is not found
                        // is reported by the inner call, not by this adapter.
                        return this.InnerInterface.ChargerTypeConvention(typeConventionId);
                    }   
                    catch (System.Exception ex)
                    {
                        // Retry handling is the same as in every other method.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Ends the frame for ChargerTypeConvention.
                this.AfterCall("ChargerTypeConvention");
            }
            
        }
        
        /// <summary>
        /// Le service retourne les informations sur le partenaire spécifié
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<PartenaireTiers> ChargerPartenaireTiersOGA(System.Guid dossierId, System.Guid partenaireId)
        {
            // Opens the frame for loading a partner-tiers record for a file and a partner.
            this.BeforeCall("ChargerPartenaireTiersOGA");
            int nbRetry = 0;
            try
            {
                for(;;)
                {
                    try
                    {
                        // The file identifier comes first and the partner identifier second. Both
                        // are Guids, so swapping them would still compile.
                        return this.InnerInterface.ChargerPartenaireTiersOGA(dossierId, partenaireId);
                    }   
                    catch (System.Exception ex)
                    {
                        // As everywhere else, the decision to retry is left to OnExceptionCall and
                        // the retry count.
                        if(OnExceptionCall(ex, nbRetry))
                        {
                            nbRetry++;
                            continue;
                        }
                        else 
                        {
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Closes the frame for the last operation of the adapter.
                this.AfterCall("ChargerPartenaireTiersOGA");
            }
            
        }
        #endregion
    }
}
