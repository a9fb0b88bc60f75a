/*
 * Carries the six Associe-related operations of the enterprise service across the WCF boundary
 * through two adapters that mirror each other method for method.
 * EntrepriseServiceDynamic_ForWCF_Adapter presents IEntrepriseService on top of the WCF contract
 * reached through its base class. EntrepriseService_Adapter presents the WCF contract on top of an
 * IEntrepriseService implementation. Every method calls BeforeCall, forwards its arguments
 * unchanged inside a retry loop that OnExceptionCall controls, and calls AfterCall in a finally
 * block. Results are handed back without inspection.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Framework;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.Common.Entreprises;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Client-side adapter with no fields of its own; all connection setup goes to ServiceProxyBase
    /// through the constructor.
    /// </summary>
    [ServiceProxyMetadata(@"IEntrepriseServiceDynamic_ForWCF#CO.ComptaGenerale.Contracts#Lanlavik.Compta.Common.IEntrepriseService")]
    public class EntrepriseServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEntrepriseServiceDynamic_ForWCF>, IEntrepriseService
    {
        /// <summary>
        /// Arguments pass straight to the base constructor; nothing is validated here.
        /// </summary>
        public EntrepriseServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider): base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        /// <summary>
        /// Sends the three change lists in one call; null lists and null identifiers pass through
        /// as given, and the returned BusinessResult, whatever its content, is handed back
        /// untouched.
        /// </summary>
        public virtual BusinessResult EnregistrerListeAssocie(List<Associe> listeAssocieAjoute, List<Associe> listeAssocieModifie, List<Associe> listeAssocieSupprime, Guid? entrepiseid, Guid? idDossier, Guid? idExercice)
        {
            // The hook name is a string literal equal to the method name, as in every wrapper
            // here; renaming the method means editing both literals.
            BeforeCall("EnregistrerListeAssocie");
            try
            {
                // Failure count, 0 after the first failed attempt, handed to OnExceptionCall.
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Returning inside the try leaves the loop on the first success; the
                        // finally still runs AfterCall.
                        return InnerInterface.EnregistrerListeAssocie(listeAssocieAjoute, listeAssocieModifie, listeAssocieSupprime, entrepiseid, idDossier, idExercice);
                    }
                    catch (Exception _innerEx)
                    {
                        // On a retry the same three list instances are sent again, not copies.
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("EnregistrerListeAssocie");
            }
        }
        /// <summary>
        /// idDossier and idExercice are nullable and forwarded as null when absent; only
        /// idEntreprise is required by the signature.
        /// </summary>
        public virtual BusinessResult<List<Associe>> ChargerListeAssocie(Guid idEntreprise, Guid? idDossier, Guid? idExercice)
        {
            BeforeCall("ChargerListeAssocie");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // The generic BusinessResult comes back exactly as the inner interface
                        // produced it.
                        return InnerInterface.ChargerListeAssocie(idEntreprise, idDossier, idExercice);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("ChargerListeAssocie");
            }
        }
        /// <summary>
        /// Takes only the enterprise identifier but has the same result type as
        /// ChargerListeAssocie, so callers read both results the same way.
        /// </summary>
        public virtual BusinessResult<List<Associe>> ChargerListeAssocieSansDico(Guid idEntreprise)
        {
            BeforeCall("ChargerListeAssocieSansDico");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.ChargerListeAssocieSansDico(idEntreprise);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("ChargerListeAssocieSansDico");
            }
        }
        /// <summary>
        /// A single Guid forwarded on every attempt; Guid.Empty is not filtered here.
        /// </summary>
        public virtual BusinessResult SupprimerAssociesPourEntreprise(Guid idEntreprise)
        {
            BeforeCall("SupprimerAssociesPourEntreprise");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.SupprimerAssociesPourEntreprise(idEntreprise);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("SupprimerAssociesPourEntreprise");
            }
        }
        /// <summary>
        /// Keyed by a folder identifier rather than an enterprise identifier, unlike its
        /// neighbours.
        /// </summary>
        public virtual BusinessResult MettreAJourDictionnaires(Guid idDossier)
        {
            BeforeCall("MettreAJourDictionnaires");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.MettreAJourDictionnaires(idDossier);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("MettreAJourDictionnaires");
            }
        }
        /// <summary>
        /// Mixes an int domainId and a required associeId with three nullable identifiers, in an
        /// order different from EnregistrerListeAssocie, so callers must match argument positions
        /// with care.
        /// </summary>
        public virtual BusinessResult SupprimeIntegrationFiscaleAssocie(int domainId, Guid? entrepriseId, Guid associeId, Guid? dossierId, Guid? exerciceId)
        {
            BeforeCall("SupprimeIntegrationFiscaleAssocie");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.SupprimeIntegrationFiscaleAssocie(domainId, entrepriseId, associeId, dossierId, exerciceId);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
                        }
                        else
                        {
                            // Exceptions the retry policy rejects surface unchanged to the caller,
                            // as in every method of both adapters.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after the last attempt only, never between retries.
                AfterCall("SupprimeIntegrationFiscaleAssocie");
            }
        }
    }
    /// <summary>
    /// Server-side mirror of the adapter above: same signatures, but it implements the WCF contract
    /// and forwards to the IEntrepriseService supplied by StandardServiceStubBase. With no
    /// constructor declared, it relies on the base class's parameterless construction.
    /// </summary>
    [ServiceAdapterMetadata(typeof(IEntrepriseServiceDynamic_ForWCF))]
    public class EntrepriseService_Adapter : StandardServiceStubBase<IEntrepriseService>, IEntrepriseServiceDynamic_ForWCF
    {
        public virtual BusinessResult EnregistrerListeAssocie(List<Associe> listeAssocieAjoute, List<Associe> listeAssocieModifie, List<Associe> listeAssocieSupprime, Guid? entrepiseid, Guid? idDossier, Guid? idExercice)
        {
            BeforeCall("EnregistrerListeAssocie");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        return InnerInterface.EnregistrerListeAssocie(listeAssocieAjoute, listeAssocieModifie, listeAssocieSupprime, entrepiseid, idDossier, idExercice);
                    }
                    catch (Exception _innerEx)
                    {
                        // Exceptions from the business implementation go through the same
                        // OnExceptionCall decision as on the client side.
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("EnregistrerListeAssocie");
            }
        }
        public virtual BusinessResult<List<Associe>> ChargerListeAssocie(Guid idEntreprise, Guid? idDossier, Guid? idExercice)
        {
            BeforeCall("ChargerListeAssocie");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Nullable identifiers reach the implementation exactly as received over
                        // WCF.
                        return InnerInterface.ChargerListeAssocie(idEntreprise, idDossier, idExercice);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("ChargerListeAssocie");
            }
        }
        public virtual BusinessResult<List<Associe>> ChargerListeAssocieSansDico(Guid idEntreprise)
        {
            BeforeCall("ChargerListeAssocieSansDico");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Same forward as ChargerListeAssocie but with the enterprise identifier
                        // alone.
                        return InnerInterface.ChargerListeAssocieSansDico(idEntreprise);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("ChargerListeAssocieSansDico");
            }
        }
        public virtual BusinessResult SupprimerAssociesPourEntreprise(Guid idEntreprise)
        {
            BeforeCall("SupprimerAssociesPourEntreprise");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Each retry repeats the whole deletion request with the same identifier.
                        return InnerInterface.SupprimerAssociesPourEntreprise(idEntreprise);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("SupprimerAssociesPourEntreprise");
            }
        }
        public virtual BusinessResult MettreAJourDictionnaires(Guid idDossier)
        {
            BeforeCall("MettreAJourDictionnaires");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Only idDossier is passed; the result is returned as is.
                        return InnerInterface.MettreAJourDictionnaires(idDossier);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                AfterCall("MettreAJourDictionnaires");
            }
        }
        public virtual BusinessResult SupprimeIntegrationFiscaleAssocie(int domainId, Guid? entrepriseId, Guid associeId, Guid? dossierId, Guid? exerciceId)
        {
            BeforeCall("SupprimeIntegrationFiscaleAssocie");
            try
            {
                int _numberTry = 0;
                while (true)
                {
                    try
                    {
                        // Argument order is kept identical to the contract signature; swapping the
                        // nullable Guids would compile silently.
                        return InnerInterface.SupprimeIntegrationFiscaleAssocie(domainId, entrepriseId, associeId, dossierId, exerciceId);
                    }
                    catch (Exception _innerEx)
                    {
                        if (OnExceptionCall(_innerEx, _numberTry))
                        {
                            _numberTry++;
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
                // AfterCall fires once, whether the last attempt returned or threw.
                AfterCall("SupprimeIntegrationFiscaleAssocie");
            }
        }
    }
}
