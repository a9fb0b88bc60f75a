/*
 * Gives callers an ICompteService that forwards each operation to the remote contract exposed by
 * the base proxy's InnerInterface, and returns its BusinessResult or PaginatedBusinessResult
 * unchanged. Every method has the same shape. It calls BeforeCall with the operation name, then
 * runs a loop that calls InnerInterface with the caller's arguments in the same order and asks
 * OnExceptionCall whether a thrown exception should be retried. Finally it calls AfterCall with
 * the same name. The class keeps no fields of its own: the only per-call state is a local retry
 * counter, and the channel, context and hooks all belong to ServiceProxyBase.
 */
using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Collections.Generic;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes
{
    /// <summary>
    /// Classe d'accès à distance au service <see cref="ICompteServiceDynamic_ForWCF"/> avec un dialogue utilisant le canal par défaut.
    /// </summary>
    public class CompteServiceDynamic_ForWCF_Adapter : ServiceProxyBase<ICompteServiceDynamic_ForWCF>, ICompteService, IServiceBase
    {
        /// <summary>
        /// Hands the endpoint configuration name, the configuration file, the client context and
        /// the service provider straight to ServiceProxyBase, which owns everything used later
        /// through InnerInterface, BeforeCall, OnExceptionCall and AfterCall; the adapter adds no
        /// setup of its own, so any change to how the channel is built belongs in the base class or
        /// in these arguments.
        /// </summary>
        public CompteServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region ICompteService Membres

        /// <summary>
        /// Forwards the tiers identifier and role to the remote service; the retry sequence
        /// explained on the steps below is repeated line for line by every other member of this
        /// adapter, so a change to that sequence has to be made in each of them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<SaisieCompteInfosTiers> ChargerCompteInfosTiers(System.Guid tiersId, EnumRoleTiers roleTiers)
        {
            // BeforeCall sits outside the try, so if it throws, no attempt is made and AfterCall
            // is not called; once it returns, the finally block guarantees the matching AfterCall
            // with the same operation name.
            BeforeCall("ChargerCompteInfosTiers");
            try
            {
                // The counter is local and starts at zero for each invocation, so retries from one
                // call never count against another; at any moment it equals the number of failed
                // attempts that OnExceptionCall has already allowed to be retried.
                int retryCount = 0;
                // The loop has no exit other than a successful return or a rethrow, so the number
                // of attempts is bounded only by the point at which OnExceptionCall answers false.
                while(true)
                {
                    try
                    {
                        // Returning from inside the loop ends the method on the first attempt that
                        // does not throw; the result object is passed back as received, without
                        // any check on its content.
                        return InnerInterface.ChargerCompteInfosTiers(tiersId, roleTiers);
                    }
                    catch(System.Exception e)
                    {
                        // OnExceptionCall receives the exception and the number of retries already
                        // granted. Example: the first attempt fails and OnExceptionCall(e, 0)
                        // returns true, so the counter becomes 1. The second attempt fails and
                        // OnExceptionCall(e, 1) returns true, so the counter becomes 2. The third
                        // attempt fails and OnExceptionCall(e, 2) returns false. The bare throw
                        // then rethrows that third exception with its original stack trace, and
                        // AfterCall runs once.
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after a success and after the final rethrow alike, exactly once per
                // invocation, however many attempts were made in between.
                AfterCall("ChargerCompteInfosTiers");
            }
        }
        
        /// <summary>
        /// Loads one account by its identifier within a dossier and exercice; the three Guids and
        /// the NiveauContenuCompte value are passed through unchanged, and the same values go out
        /// on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> ChargerCompteParId(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, NiveauContenuCompte niveauContenuCompte)
        {
            BeforeCall("ChargerCompteParId");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteParId(dossierId, exerciceId, compteId, niveauContenuCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteParId");
            }
        }
        
        /// <summary>
        /// Same lookup as by identifier, but keyed on the account number string; the string reaches
        /// InnerInterface exactly as given, with no trimming, padding or null check, so this
        /// adapter does no normalisation of the number.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> ChargerCompteParNumero(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, NiveauContenuCompte niveauContenuCompte)
        {
            BeforeCall("ChargerCompteParNumero");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteParNumero(dossierId, exerciceId, numeroCompte, niveauContenuCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteParNumero");
            }
        }
        
        /// <summary>
        /// Looks an account up by its codeAlpha string; the adapter raises nothing of its own, so
        /// every outcome the caller sees is either the remote BusinessResult&lt;Compte&gt; or an
        /// exception that OnExceptionCall declined to retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> ChargerCompteParCodeAlpha(System.Guid dossierId, System.Guid exerciceId, string codeAlpha, NiveauContenuCompte niveauContenuCompte)
        {
            BeforeCall("ChargerCompteParCodeAlpha");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteParCodeAlpha(dossierId, exerciceId, codeAlpha, niveauContenuCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteParCodeAlpha");
            }
        }
        
        /// <summary>
        /// Two-argument overload that returns only a nullable Guid; this overload and the
        /// three-argument one below report the same name to BeforeCall and AfterCall, so those
        /// hooks cannot tell the two apart.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid?> ChargerCompteIdParNumero(System.Guid dossierId, string numeroCompte)
        {
            BeforeCall("ChargerCompteIdParNumero");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteIdParNumero(dossierId, numeroCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteIdParNumero");
            }
        }
        
        /// <summary>
        /// Overload with a domaineId; the int is forwarded between dossierId and numeroCompte, and
        /// C# overload resolution on InnerInterface picks the three-argument remote operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Guid?> ChargerCompteIdParNumero(System.Guid dossierId, int domaineId, string numeroCompte)
        {
            // Reports the same operation name as the two-argument overload, so anything keyed on
            // that name in the base hooks merges both overloads.
            BeforeCall("ChargerCompteIdParNumero");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteIdParNumero(dossierId, domaineId, numeroCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteIdParNumero");
            }
        }
        
        /// <summary>
        /// Unlike ChargerCompteParNumero, this lookup takes no exercice identifier and no content
        /// level; only the dossier and the number string go to the service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> ChargerCompteSansExoParNumero(System.Guid dossierId, string numeroCompte)
        {
            BeforeCall("ChargerCompteSansExoParNumero");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteSansExoParNumero(dossierId, numeroCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteSansExoParNumero");
            }
        }
        
        /// <summary>
        /// Reverse of the previous lookup: an account identifier goes in, and the number comes back
        /// as a string wrapped in BusinessResult&lt;string&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerNumeroCompteSansExoParId(System.Guid dossierId, System.Guid compteId)
        {
            BeforeCall("ChargerNumeroCompteSansExoParId");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerNumeroCompteSansExoParId(dossierId, compteId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerNumeroCompteSansExoParId");
            }
        }
        
        /// <summary>
        /// Batch form of the identifier-to-number lookup. The list reference and the nullable
        /// domaineId are handed over as they are, so a null domaineId reaches the service as null
        /// instead of being replaced by a default here. The result is a Dictionary keyed by Guid.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, string>> ChargerNumerosCompteSansExoParListeId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> comptesId, System.Nullable<int> domaineId)
        {
            BeforeCall("ChargerNumerosCompteSansExoParListeId");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerNumerosCompteSansExoParListeId(dossierId, comptesId, domaineId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerNumerosCompteSansExoParListeId");
            }
        }
        
        /// <summary>
        /// Another single-account lookup, keyed on codeTva together with dossier, exercice and
        /// content level; its parameter order matches ChargerCompteParCodeAlpha exactly, and only
        /// the meaning of the string differs.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> ChargerCompteParCodeTva(System.Guid dossierId, System.Guid exerciceId, string codeTva, NiveauContenuCompte niveauContenuCompte)
        {
            BeforeCall("ChargerCompteParCodeTva");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteParCodeTva(dossierId, exerciceId, codeTva, niveauContenuCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteParCodeTva");
            }
        }
        
        /// <summary>
        /// The only selection input is the FiltreCompte object; the adapter never reads it and
        /// sends the same filter instance on every attempt of one invocation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Compte>> ChargerListeCompte(FiltreCompte filtreCompte)
        {
            BeforeCall("ChargerListeCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompte(filtreCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCompte");
            }
        }
        
        /// <summary>
        /// Takes only a dossier and returns a list of Guids; even with a single argument, it still
        /// goes through the full hook and retry sequence.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeIdCptCentralisateurDeCompteAuxiliaire(System.Guid dossierId)
        {
            BeforeCall("ChargerListeIdCptCentralisateurDeCompteAuxiliaire");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeIdCptCentralisateurDeCompteAuxiliaire(dossierId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeIdCptCentralisateurDeCompteAuxiliaire");
            }
        }
        
        /// <summary>
        /// Accepts listeCompteId as an IEnumerable&lt;Guid&gt; and forwards that same reference;
        /// each retry receives the very same sequence object the caller passed in.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Compte>> ChargerListeCompteParId(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<System.Guid> listeCompteId, NiveauContenuCompte niveauContenuCompte)
        {
            BeforeCall("ChargerListeCompteParId");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompteParId(dossierId, exerciceId, listeCompteId, niveauContenuCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCompteParId");
            }
        }
        
        /// <summary>
        /// Takes a list of identifiers and returns a list of number strings. Unlike
        /// ChargerNumerosCompteSansExoParListeId, the result is a plain List&lt;string&gt; rather
        /// than a dictionary, so the return type alone does not pair numbers with identifiers.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeNumeroCompteParListeId(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeCompteId)
        {
            BeforeCall("ChargerListeNumeroCompteParListeId");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeNumeroCompteParListeId(dossierId, listeCompteId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeNumeroCompteParListeId");
            }
        }
        
        /// <summary>
        /// Paged read whose firstKey is a nullable Guid and whose result is a
        /// PaginatedBusinessResult keyed by a nullable Guid; the adapter keeps no paging state
        /// between calls, so every page request is independent and carries its own firstKey.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Compte>> ChargerListeCompteParPage(System.Nullable<System.Guid> firstKey, FiltreCompte filtreCompte, NiveauContenuCompte niveauContenuCompte)
        {
            BeforeCall("ChargerListeCompteParPage");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // A null firstKey is sent on as null; the adapter gives it no special
                        // handling.
                        return InnerInterface.ChargerListeCompteParPage(firstKey, filtreCompte, niveauContenuCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCompteParPage");
            }
        }
        
        /// <summary>
        /// Overload that adds an explicit limitePagination int after the three common arguments;
        /// the value is forwarded without any range check.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<Compte>> ChargerListeCompteParPage(System.Nullable<System.Guid> firstKey, FiltreCompte filtreCompte, NiveauContenuCompte niveauContenuCompte, int limitePagination)
        {
            // Uses the same hook name as the three-argument paging overload, so logs or counters
            // driven by the name will not show which overload ran.
            BeforeCall("ChargerListeCompteParPage");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompteParPage(firstKey, filtreCompte, niveauContenuCompte, limitePagination);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCompteParPage");
            }
        }
        
        /// <summary>
        /// Range-based read taking a dossier and an IntervalleCompte but no exercice; the interval
        /// object is forwarded without any validation in this adapter, including an empty or
        /// inverted range.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Compte>> ChargerListeCompteSansExoDossierParIntervalle(System.Guid dossierId, IntervalleCompte intervalleCompte)
        {
            BeforeCall("ChargerListeCompteSansExoDossierParIntervalle");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompteSansExoDossierParIntervalle(dossierId, intervalleCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCompteSansExoDossierParIntervalle");
            }
        }
        
        /// <summary>
        /// Paged read of CompteEtalon items. Unlike ChargerListeCompteParPage, it takes no filter
        /// and no limit, only firstKey followed by the dossier identifier.
        /// </summary>
        public virtual Lanlavik.Data.PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<CompteEtalon>> ChargerListeCompteEtalonParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId)
        {
            BeforeCall("ChargerListeCompteEtalonParPage");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeCompteEtalonParPage(firstKey, dossierId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeCompteEtalonParPage");
            }
        }
        
        /// <summary>
        /// Loads a SaisieCompte from six inputs, including the chargerInfosEtalonEtTiers flag and a
        /// short tailleNumeroCompte; the parameter niveauComptenuCompte is spelled differently from
        /// its counterparts but has the same enum type and is passed in the same position.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<SaisieCompte> ChargerSaisieCompte(System.Guid dossierId, System.Guid exerciceId, System.Guid compteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauComptenuCompte, bool chargerInfosEtalonEtTiers, short tailleNumeroCompte)
        {
            BeforeCall("ChargerSaisieCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerSaisieCompte(dossierId, exerciceId, compteId, niveauComptenuCompte, chargerInfosEtalonEtTiers, tailleNumeroCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerSaisieCompte");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult, so the caller gets only the outcome object and
        /// no payload; a retried attempt sends the same dossier and exercice again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ReinitialiserCyclePC(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("ReinitialiserCyclePC");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ReinitialiserCyclePC(dossierId, exerciceId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ReinitialiserCyclePC");
            }
        }
        
        /// <summary>
        /// Write call whose first argument is the content level, followed by the Compte, its
        /// CompteInfosEtalon and the exercicesId sequence; the same object references are sent on
        /// every attempt, so a retry sends whatever state those objects hold at that moment.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveau, Compte compte, CompteInfosEtalon infosEtalon, System.Collections.Generic.IEnumerable<System.Guid> exercicesId)
        {
            BeforeCall("EnregistrerCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // If an attempt throws, this method cannot know whether the remote side
                        // already applied part of the write; whether to send it again is decided
                        // only by OnExceptionCall.
                        return InnerInterface.EnregistrerCompte(niveau, compte, infosEtalon, exercicesId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerCompte");
            }
        }
        
        /// <summary>
        /// Forwards eleven arguments in declaration order. Several neighbours share a type, such as
        /// the two Guids, or the short and the int. Reordering those on either side would still
        /// compile, so edits here must keep the order identical to the remote contract.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> CreerCompteSelonNumero(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, bool estDossierCibleEtalon, short tailleNumeroCompte, int nbCaractRadical, string libelleCompte, string codeAlpha, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.TypeCompte typeCompte, System.Nullable<System.Guid> idCompteCentralisateur, bool estCreationDepuisNouveauTiers)
        {
            BeforeCall("CreerCompteSelonNumero");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CreerCompteSelonNumero(dossierId, exerciceId, numeroCompte, estDossierCibleEtalon, tailleNumeroCompte, nbCaractRadical, libelleCompte, codeAlpha, typeCompte, idCompteCentralisateur, estCreationDepuisNouveauTiers);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerCompteSelonNumero");
            }
        }
        
        /// <summary>
        /// Six-argument overload that returns a bare BusinessResult; here the flag is named
        /// dossierCibleEstEtalon, whereas CreerCompteSelonNumero calls it estDossierCibleEtalon.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerNouveauCompte(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical)
        {
            BeforeCall("CreerNouveauCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CreerNouveauCompte(dossierId, exerciceId, numeroCompte, dossierCibleEstEtalon, tailleNumeroCompte, nbCaractRadical);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerNouveauCompte");
            }
        }
        
        /// <summary>
        /// Eight-argument overload that adds libelleCompte and exerciceEstClos after the common six
        /// arguments.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerNouveauCompte(System.Guid dossierId, System.Guid exerciceId, string numeroCompte, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical, string libelleCompte, bool exerciceEstClos)
        {
            // Shares this hook name with the six-argument overload, so the base hooks see both as
            // the same operation.
            BeforeCall("CreerNouveauCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CreerNouveauCompte(dossierId, exerciceId, numeroCompte, dossierCibleEstEtalon, tailleNumeroCompte, nbCaractRadical, libelleCompte, exerciceEstClos);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerNouveauCompte");
            }
        }
        
        /// <summary>
        /// Batch creation driven by a Dictionary&lt;string, string&gt; placed between
        /// nbCaractRadical and exerciceEstClos; because dictionary keys are unique, one call cannot
        /// carry the same key twice.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CreerListeNouveauCompte(System.Guid dossierId, System.Guid exerciceId, bool dossierCibleEstEtalon, short tailleNumeroCompte, int nbCaractRadical, System.Collections.Generic.Dictionary<string, string> dicoNumeroEtLibelleCompte, bool exerciceEstClos)
        {
            BeforeCall("CreerListeNouveauCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CreerListeNouveauCompte(dossierId, exerciceId, dossierCibleEstEtalon, tailleNumeroCompte, nbCaractRadical, dicoNumeroEtLibelleCompte, exerciceEstClos);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerListeNouveauCompte");
            }
        }
        
        
        /// <summary>
        /// Saves one SaisieCompte. Here exerciceId comes last, after the two bools, whereas most
        /// reads put the exercice second, so copy the argument order from this signature and not
        /// from neighbouring methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerSaisieCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, SaisieCompte donneesSaisieCompte, bool estComptePresentSurExo, bool exerciceEstClos, System.Guid exerciceId)
        {
            BeforeCall("EnregistrerSaisieCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.EnregistrerSaisieCompte(niveauContenuCompte, donneesSaisieCompte, estComptePresentSurExo, exerciceEstClos, exerciceId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerSaisieCompte");
            }
        }
        
        /// <summary>
        /// Returns BusinessResult&lt;ResultatCreation&gt; rather than a Compte; every Guid and int,
        /// including domaineEtalonId and tailleNumeroCompteDossier, goes through unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceCreationCibleId, System.Guid compteEtalonId, System.Guid dossierEtalonId, int domaineEtalonId, int tailleNumeroCompteDossier)
        {
            BeforeCall("CreerCompteDepuisEtalon");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CreerCompteDepuisEtalon(dossierCibleId, exerciceCreationCibleId, compteEtalonId, dossierEtalonId, domaineEtalonId, tailleNumeroCompteDossier);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerCompteDepuisEtalon");
            }
        }
        
        /// <summary>
        /// Variant keyed on a number string, in which the default etalon dossier and domaine are
        /// nullable; null values are forwarded as null, and the adapter substitutes no default.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerCompteDepuisEtalonParNumero(System.Guid dossierCibleId, System.Guid exerciceCreationCibleId, string numeroCompte, System.Nullable<System.Guid> dossierEtalonParDefautId, System.Nullable<int> domaineEtalonParDefautId, int tailleNumeroCompteDossier)
        {
            BeforeCall("CreerCompteDepuisEtalonParNumero");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CreerCompteDepuisEtalonParNumero(dossierCibleId, exerciceCreationCibleId, numeroCompte, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CreerCompteDepuisEtalonParNumero");
            }
        }
        
        /// <summary>
        /// Returns ComptePourCompteBancaire items for a dossier, an exercice and a bank account,
        /// taken in that argument order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ComptePourCompteBancaire>> ChargerListeComptesParCompteBancaire(System.Guid dossierId, System.Guid exerciceId, System.Guid compteBancaireId)
        {
            BeforeCall("ChargerListeComptesParCompteBancaire");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeComptesParCompteBancaire(dossierId, exerciceId, compteBancaireId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeComptesParCompteBancaire");
            }
        }
        
        /// <summary>
        /// Takes the same three identifiers as the method above, but with compteBancaireId first,
        /// and returns a List&lt;Compte&gt;. Because all three are Guids, a swapped order would
        /// compile silently, so the order must match the remote operation exactly.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Compte>> ChargerListeComptesComptablesParCompteBancaire(System.Guid compteBancaireId, System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("ChargerListeComptesComptablesParCompteBancaire");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeComptesComptablesParCompteBancaire(compteBancaireId, dossierId, exerciceId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeComptesComptablesParCompteBancaire");
            }
        }
        
        /// <summary>
        /// Write call taking two Guids and the string typeTauxDefaut; the string is forwarded
        /// unchanged, null included.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ViderTypeTauxDefautCompteParamSaisieSelonTVA(System.Guid dossierId, System.Guid tvaDefautId, string typeTauxDefaut)
        {
            BeforeCall("ViderTypeTauxDefautCompteParamSaisieSelonTVA");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ViderTypeTauxDefautCompteParamSaisieSelonTVA(dossierId, tvaDefautId, typeTauxDefaut);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ViderTypeTauxDefautCompteParamSaisieSelonTVA");
            }
        }
        
        /// <summary>
        /// Read counterpart of CreerCompteDepuisEtalon: it takes the etalon dossier, an int domaine
        /// and an account identifier, and returns BusinessResult&lt;Compte&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> ChargerCompteDepuisEtalon(System.Guid dossierEtalonId, int domaineEtalonId, System.Guid compteId)
        {
            BeforeCall("ChargerCompteDepuisEtalon");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerCompteDepuisEtalon(dossierEtalonId, domaineEtalonId, compteId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerCompteDepuisEtalon");
            }
        }
        
        /// <summary>
        /// The boolean answer travels inside BusinessResult&lt;bool&gt;, so callers must read it
        /// from the result rather than treat a non-null return as true.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> CompteCentralisateurAComptesAuxiliaires(System.Guid dossierId, System.Guid compteCentralisateurId)
        {
            BeforeCall("CompteCentralisateurAComptesAuxiliaires");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CompteCentralisateurAComptesAuxiliaires(dossierId, compteCentralisateurId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CompteCentralisateurAComptesAuxiliaires");
            }
        }
        
        /// <summary>
        /// Sends the whole List&lt;LibelleTraduit&gt; for one account in a single remote call; the
        /// same list instance is reused on each attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCompteLibelleTraduit(System.Guid dossierId, System.Guid compteId, System.Collections.Generic.List<LibelleTraduit> listeLibelleTraduit)
        {
            BeforeCall("EnregistrerCompteLibelleTraduit");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.EnregistrerCompteLibelleTraduit(dossierId, compteId, listeLibelleTraduit);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerCompteLibelleTraduit");
            }
        }
        
        /// <summary>
        /// The first argument is entrepriseId, not the dossierId used almost everywhere else in
        /// this adapter, and compteBancaireId is nullable; both go through unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteCptBancaireDansComptesCompta(System.Guid entrepriseId, System.Nullable<System.Guid> compteBancaireId)
        {
            BeforeCall("ExisteCptBancaireDansComptesCompta");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ExisteCptBancaireDansComptesCompta(entrepriseId, compteBancaireId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ExisteCptBancaireDansComptesCompta");
            }
        }
        
        /// <summary>
        /// Passes the original and target number strings before the dossier; putting the dossier
        /// last differs from most methods here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierCompteDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, System.Guid dossierId)
        {
            BeforeCall("RecodifierCompteDepuisAppliExt");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.RecodifierCompteDepuisAppliExt(numCompteOrigine, numCompteDestinataire, dossierId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RecodifierCompteDepuisAppliExt");
            }
        }
        
        /// <summary>
        /// Recodification variant with a fourth, nullable exerciceCourantId; its first two
        /// parameters are named noCompte rather than numCompte but hold the same positions as in
        /// the method above.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RecodifierCompteDepuisTortaLia(string noCompteOrigine, string noCompteDestinataire, System.Guid dossierId, System.Nullable<System.Guid> exerciceCourantId)
        {
            BeforeCall("RecodifierCompteDepuisTortaLia");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.RecodifierCompteDepuisTortaLia(noCompteOrigine, noCompteDestinataire, dossierId, exerciceCourantId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RecodifierCompteDepuisTortaLia");
            }
        }
        
        /// <summary>
        /// Boolean query on one account identifier within a dossier, with the answer carried in
        /// BusinessResult&lt;bool&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstCompteMouvemente(System.Guid dossierId, System.Guid compteId)
        {
            BeforeCall("EstCompteMouvemente");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.EstCompteMouvemente(dossierId, compteId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstCompteMouvemente");
            }
        }
        
        /// <summary>
        /// Same shape as EstCompteMouvemente, with a bank account identifier in place of an account
        /// identifier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> EstCompteBancaireUtilise(System.Guid dossierId, System.Guid compteBancaireId)
        {
            BeforeCall("EstCompteBancaireUtilise");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.EstCompteBancaireUtilise(dossierId, compteBancaireId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstCompteBancaireUtilise");
            }
        }
        
        /// <summary>
        /// Deletion call that returns BusinessResult&lt;bool&gt; rather than a bare BusinessResult;
        /// it forwards a list of excluded number strings, a list of Guids to process, and the
        /// epurerPC flag.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> SupprimerComptesNonUtilises(System.Guid dossierId, System.Collections.Generic.List<string> listeComptesExclus, System.Collections.Generic.List<System.Guid> listeCompteATraiter, bool epurerPC)
        {
            BeforeCall("SupprimerComptesNonUtilises");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        // Both lists are forwarded as received, so an empty list is sent as empty
                        // and a null one as null.
                        return InnerInterface.SupprimerComptesNonUtilises(dossierId, listeComptesExclus, listeCompteATraiter, epurerPC);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerComptesNonUtilises");
            }
        }
        
        /// <summary>
        /// Deletes by passing the whole Compte object rather than an identifier; the adapter sends
        /// it without a null check.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerCompte(Compte compte)
        {
            BeforeCall("SupprimerCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.SupprimerCompte(compte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerCompte");
            }
        }
        
        /// <summary>
        /// Batch deletion keyed on number strings supplied as an IEnumerable&lt;string&gt;. By
        /// contrast, SupprimerComptesNonUtilises takes two lists and a flag and returns a bool
        /// payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeCompteNonUtilises(System.Guid dossierId, System.Collections.Generic.IEnumerable<string> listeNumeroCompte)
        {
            BeforeCall("SupprimerListeCompteNonUtilises");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.SupprimerListeCompteNonUtilises(dossierId, listeNumeroCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerListeCompteNonUtilises");
            }
        }
        
        /// <summary>
        /// Takes the int tailleCpt first, then a list of dossier identifiers, and returns a
        /// dictionary from Guid to a list of strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<string>>> RecupererDossiersNonTraitablesRetailleCpt(int tailleCpt, System.Collections.Generic.List<System.Guid> listeIdDossier)
        {
            BeforeCall("RecupererDossiersNonTraitablesRetailleCpt");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.RecupererDossiersNonTraitablesRetailleCpt(tailleCpt, listeIdDossier);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RecupererDossiersNonTraitablesRetailleCpt");
            }
        }
        
        /// <summary>
        /// Per-dossier write that takes the same int tailleCpt as the preceding query, but after
        /// the dossier identifier instead of before it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult RetaillerComptes(System.Guid dossierId, int tailleCpt)
        {
            BeforeCall("RetaillerComptes");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.RetaillerComptes(dossierId, tailleCpt);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("RetaillerComptes");
            }
        }
        
        /// <summary>
        /// List form of ChargerSaisieCompte, selected by a FiltrePlanComptable instead of dossier,
        /// exercice and account identifiers; the other three arguments keep the same types and
        /// order as in the single-item call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<SaisieCompte>> ChargerListeSaisieCompte(FiltrePlanComptable filtre, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, bool chargerInfosEtalonEtTiers, short tailleNumeroCompte)
        {
            BeforeCall("ChargerListeSaisieCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeSaisieCompte(filtre, niveauContenuCompte, chargerInfosEtalonEtTiers, tailleNumeroCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeSaisieCompte");
            }
        }
        
        /// <summary>
        /// List form of EnregistrerSaisieCompte; it has no estComptePresentSurExo flag but keeps
        /// exerciceEstClos and exerciceId at the end, in that order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeSaisieCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenuCompte, System.Collections.Generic.List<SaisieCompte> listDonneesSaisieCompte, bool exerciceEstClos, System.Guid exerciceId)
        {
            BeforeCall("EnregistrerListeSaisieCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeSaisieCompte(niveauContenuCompte, listDonneesSaisieCompte, exerciceEstClos, exerciceId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerListeSaisieCompte");
            }
        }
        
        /// <summary>
        /// Here the account is given by a string parameter named compte, not by a Compte object,
        /// together with a list of LienDossierEtalon links.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneCtrlCptAnaActi>> ChargerListeLigneCtrlCptAnaActi(string compte, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.LienDossierEtalon> listeLienDossierEtalon)
        {
            BeforeCall("ChargerListeLigneCtrlCptAnaActi");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeLigneCtrlCptAnaActi(compte, listeLienDossierEtalon);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeLigneCtrlCptAnaActi");
            }
        }
        
        /// <summary>
        /// The return type is the bare BusinessResult with no bool payload, unlike the Est queries
        /// above that return BusinessResult&lt;bool&gt;; the three arguments match
        /// RecodifierCompteDepuisAppliExt in type and order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EstRecodificationCptPossibleDepuisAppliExt(string numCompteOrigine, string numCompteDestinataire, System.Guid dossierId)
        {
            BeforeCall("EstRecodificationCptPossibleDepuisAppliExt");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.EstRecodificationCptPossibleDepuisAppliExt(numCompteOrigine, numCompteDestinataire, dossierId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EstRecodificationCptPossibleDepuisAppliExt");
            }
        }
        
        /// <summary>
        /// Addresses the account by number string within a dossier and passes the new label and the
        /// content level; the level parameter is named niveauContenu here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierLibelleCompte(System.Guid dossierId, string numeroCompte, string nouveauLibelle, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations.NiveauContenuCompte niveauContenu)
        {
            BeforeCall("ModifierLibelleCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ModifierLibelleCompte(dossierId, numeroCompte, nouveauLibelle, niveauContenu);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierLibelleCompte");
            }
        }
        
        /// <summary>
        /// Batch label change keyed by account Guid in a Dictionary&lt;Guid, string&gt;; unlike the
        /// single-item call, accounts are identified by Guid rather than by number.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ModifierListeLibelleCompte(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, string> dicoLibelle)
        {
            BeforeCall("ModifierListeLibelleCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ModifierListeLibelleCompte(dossierId, dicoLibelle);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ModifierListeLibelleCompte");
            }
        }
        
        /// <summary>
        /// Sends a Dictionary&lt;Guid, Guid&gt; that pairs account identifiers with category
        /// identifiers; as a dictionary, it holds at most one category per account in a single
        /// call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult MettreAJourCategorieCompte(System.Guid dossierId, System.Collections.Generic.Dictionary<System.Guid, System.Guid> dicoCompteIdCategorieId)
        {
            BeforeCall("MettreAJourCategorieCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.MettreAJourCategorieCompte(dossierId, dicoCompteIdCategorieId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("MettreAJourCategorieCompte");
            }
        }
        
        /// <summary>
        /// The only method whose input and output have the same type, a dictionary from Guid to
        /// List&lt;ParametrageBancaire&gt;; the input dictionary is forwarded as is, and the
        /// returned one is whatever the service sends back.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>>> ChargerListeParametrageBancaireExistant(System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.ParametrageBancaire>> listeParametrageBancaireAVerifier)
        {
            BeforeCall("ChargerListeParametrageBancaireExistant");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeParametrageBancaireExistant(listeParametrageBancaireAVerifier);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ChargerListeParametrageBancaireExistant");
            }
        }
        
        /// <summary>
        /// Takes the dossier, an int domaineId and the estRetaillageBas flag, and returns a bare
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CtrlDoublonCptRetaillage(System.Guid dossierId, int domaineId, bool estRetaillageBas)
        {
            BeforeCall("CtrlDoublonCptRetaillage");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.CtrlDoublonCptRetaillage(dossierId, domaineId, estRetaillageBas);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("CtrlDoublonCptRetaillage");
            }
        }
        
        /// <summary>
        /// Sends the whole Compte together with estComptePresentSurExo and returns
        /// BusinessResult&lt;bool&gt;, with the boolean carried inside the result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifierExistanceCodeAlpha(Compte compte, bool estComptePresentSurExo)
        {
            BeforeCall("VerifierExistanceCodeAlpha");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.VerifierExistanceCodeAlpha(compte, estComptePresentSurExo);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("VerifierExistanceCodeAlpha");
            }
        }
        
        /// <summary>
        /// Puts the int domaineId before dossierId, whereas CtrlDoublonCptRetaillage puts the
        /// dossier first; the order written here must be kept.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerFlagGCComptesDossier(int domaineId, System.Guid dossierId)
        {
            BeforeCall("SupprimerFlagGCComptesDossier");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.SupprimerFlagGCComptesDossier(domaineId, dossierId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerFlagGCComptesDossier");
            }
        }
        
        /// <summary>
        /// Takes the dossier and bank account identifiers; EnregistrerCompteBancairePourCompte
        /// below inserts the account identifier between them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerLienCompteBancaire(System.Guid dossierId, System.Guid compteBancaireId)
        {
            BeforeCall("SupprimerLienCompteBancaire");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.SupprimerLienCompteBancaire(dossierId, compteBancaireId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("SupprimerLienCompteBancaire");
            }
        }
        
        /// <summary>
        /// Takes three Guids in the order dossier, account, bank account; because they share a
        /// type, the compiler would not catch a swap.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerCompteBancairePourCompte(System.Guid dossierId, System.Guid compteId, System.Guid compteBancaireId)
        {
            BeforeCall("EnregistrerCompteBancairePourCompte");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.EnregistrerCompteBancairePourCompte(dossierId, compteId, compteBancaireId);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("EnregistrerCompteBancairePourCompte");
            }
        }
        
        /// <summary>
        /// Sends a radical number string with the dossier and returns BusinessResult&lt;Compte&gt;,
        /// following the same BeforeCall, retry and AfterCall sequence as every other operation in
        /// the region.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Compte> ObtenirCompteCentralisateurPlusProche(System.Guid dossierId, string radicalNumeroCompte)
        {
            BeforeCall("ObtenirCompteCentralisateurPlusProche");
            try
            {
                int retryCount = 0;
                while(true)
                {
                    try
                    {
                        return InnerInterface.ObtenirCompteCentralisateurPlusProche(dossierId, radicalNumeroCompte);
                    }
                    catch(System.Exception e)
                    {
                        if(OnExceptionCall(e, retryCount))
                            retryCount += 1;
                        else
                            throw;
                    }
                }
            }
            finally
            {
                AfterCall("ObtenirCompteCentralisateurPlusProche");
            }
        }
        #endregion
    }
}
