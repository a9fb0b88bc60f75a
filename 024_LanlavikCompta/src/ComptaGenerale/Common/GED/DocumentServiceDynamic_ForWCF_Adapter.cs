/*
 * Client-side adapter that exposes the document service contract by forwarding each call to the
 * WCF channel the base proxy holds as InnerInterface. Every method runs the same sequence:
 * BeforeCall with the operation name, then one or more attempts of the inner call, then AfterCall
 * in a finally block so it runs after success or after an exception escapes. Each failed attempt
 * goes to OnExceptionCall with the zero-based attempt count. A true answer repeats the call with
 * the same arguments, and a false answer rethrows the original exception. The adapter keeps no
 * state of its own beyond what the base proxy holds.
 */
namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    /// <summary>
    /// Implements IDocumentService over the IDocumentServiceDynamic_ForWCF channel type given to
    /// the generic base. Each method is virtual, so an override replaces the whole
    /// before/retry/after sequence for that operation, and an override that skips BeforeCall or
    /// AfterCall breaks their pairing for that name.
    /// </summary>
    public class DocumentServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IDocumentServiceDynamic_ForWCF>, IDocumentService, Lanlavik.ServiceModel.IServiceBase
    {

        #region constructeur

        /// <summary>
        /// All four arguments go unchanged to ServiceProxyBase, which builds the endpoint from the
        /// configuration name and file and keeps the client context and service provider; the
        /// adapter adds nothing at construction.
        /// </summary>
        public DocumentServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {}

        #endregion
    
        #region Méthodes
        
        /// <summary>
        /// Forwards the association of file names with journal entries for one exercice. The
        /// documentEstAffecte out value comes from the attempt that succeeded, because the method
        /// can only return through the break that follows a completed call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> AssocierListeDocumentPrListeEcriture(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<string> listeFichier, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> listeJournal, out bool documentEstAffecte)
        {
            // Called before the try, so if BeforeCall itself throws, the finally never runs and no
            // AfterCall is made for this operation.
            BeforeCall("AssocierListeDocumentPrListeEcriture");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> tryResult;
                // The loop has no bound of its own; it ends only when an attempt succeeds or
                // OnExceptionCall returns false. For example, a call that fails twice and then
                // succeeds passes tryCounter 0, then 1, to OnExceptionCall and returns the third
                // result.
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // Each attempt resends the same arguments, including the same listeFichier
                        // and listeJournal references, and every call that returns assigns the out
                        // parameter again.
                        tryResult = InnerInterface.AssocierListeDocumentPrListeEcriture(dossierId, exerciceId, listeFichier, listeJournal, out documentEstAffecte);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        // The first failure reports tryCounter 0, the second 1, and so on; any
                        // limit on the number of retries is decided inside OnExceptionCall, not in
                        // this loop.
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace, so callers see the channel's error rather than one raised by the
                        // adapter.
                        throw;
                    }
                }

                // Reached only after a break, which is why tryResult is definitely assigned here
                // even though it was declared without a value.
                return tryResult;
            }
            finally
            {
                // Runs both on success and when an exception is rethrown, always with the same
                // operation name that BeforeCall received.
                AfterCall("AssocierListeDocumentPrListeEcriture");
            }
        }
        
        /// <summary>
        /// Same sequence as the journal variant but without the journal list; documentEstAffecte
        /// again reflects only the attempt that returned.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> AssocierListeDocumentSansJournalPrListeEcriture(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<string> listeFichier, out bool documentEstAffecte)
        {
            BeforeCall("AssocierListeDocumentSansJournalPrListeEcriture");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // If every attempt throws and OnExceptionCall stops the retries, the
                        // exception leaves the method and the caller never reads
                        // documentEstAffecte.
                        tryResult = InnerInterface.AssocierListeDocumentSansJournalPrListeEcriture(dossierId, exerciceId, listeFichier, out documentEstAffecte);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        // Rethrown only when OnExceptionCall declines a further attempt for this
                        // exception and count.
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("AssocierListeDocumentSansJournalPrListeEcriture");
            }
        }
        
        /// <summary>
        /// periodeId is nullable and is forwarded as is, null included; the wrapper neither
        /// inspects nor validates any argument before sending it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeFichierAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument origineDocument)
        {
            BeforeCall("ChargerListeFichierAssocie");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // The origineDocument enumeration value is passed straight to the channel,
                        // which selects which associations are read.
                        tryResult = InnerInterface.ChargerListeFichierAssocie(dossierId, identifiantEntite, periodeId, origineDocument);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                // The list of names is returned exactly as the channel produced it, inside its
                // BusinessResult.
                return tryResult;
            }
            finally
            {
                AfterCall("ChargerListeFichierAssocie");
            }
        }
        
        /// <summary>
        /// The boolean answer arrives wrapped in a BusinessResult and is returned without
        /// unwrapping, so the caller reads the flag from the result object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDocumentAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument)
        {
            BeforeCall("ExisteDocumentAssocie");
            try
            {
                Lanlavik.Data.BusinessResult<bool> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // Same four parameters as ChargerListeFichierAssocie and
                        // ChargerListeDocumentAssocie, so the three calls address the same entity,
                        // period and association type.
                        tryResult = InnerInterface.ExisteDocumentAssocie(dossierId, identifiantEntite, periodeId, typeAssociationDocument);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ExisteDocumentAssocie");
            }
        }
        
        /// <summary>
        /// Read-only lookup that returns full Document objects instead of the file names given by
        /// ChargerListeFichierAssocie.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> ChargerListeDocumentAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument)
        {
            BeforeCall("ChargerListeDocumentAssocie");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // A transient failure here is retried under the same rule as every other
                        // operation in this adapter.
                        tryResult = InnerInterface.ChargerListeDocumentAssocie(dossierId, identifiantEntite, periodeId, typeAssociationDocument);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ChargerListeDocumentAssocie");
            }
        }
        
        /// <summary>
        /// A write operation wrapped in the same retry loop as the reads: when OnExceptionCall asks
        /// for a retry, the whole save, with listeDocument and both flags, is sent again.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> EnregistrerAssociationDocument(System.Guid dossierId, System.Guid entiteId, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocument, bool estEnregLienDemande, bool estAjoutSansSuppression)
        {
            BeforeCall("EnregistrerAssociationDocument");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // estEnregLienDemande and estAjoutSansSuppression are forwarded untouched;
                        // the adapter never reads them, so their effect rests entirely with the
                        // implementation behind InnerInterface.
                        tryResult = InnerInterface.EnregistrerAssociationDocument(dossierId, entiteId, periodeId, typeAssociation, listeDocument, estEnregLienDemande, estAjoutSansSuppression);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("EnregistrerAssociationDocument");
            }
        }
        
        /// <summary>
        /// Unlike EnregistrerAssociationDocument, periodeId is a non-nullable Guid here and the
        /// documents are named by bannette identifiers rather than passed as Document objects.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> EnregistrerAssociationDocumentBannette(System.Guid dossierId, System.Guid entiteId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation)
        {
            BeforeCall("EnregistrerAssociationDocumentBannette");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // The argument order differs from the method signature only in where
                        // typeAssociation sits; it matches the channel contract position by
                        // position.
                        tryResult = InnerInterface.EnregistrerAssociationDocumentBannette(dossierId, entiteId, periodeId, listeDocumentBannetteId, typeAssociation);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("EnregistrerAssociationDocumentBannette");
            }
        }
        
        /// <summary>
        /// Takes only the dossier and exercice identifiers; the returned strings come straight from
        /// the channel with no filtering here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ListerDocumentsComptaGeneralePourExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("ListerDocumentsComptaGeneralePourExercice");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // No out parameter and no list argument, so a retry resends just the two
                        // identifiers.
                        tryResult = InnerInterface.ListerDocumentsComptaGeneralePourExercice(dossierId, exerciceId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ListerDocumentsComptaGeneralePourExercice");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult, so the caller gets the outcome of the detach
        /// with no payload; domaineId is an int and is forwarded unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DetacherDocument(int domaineId, System.Guid dossierId, System.Guid documentId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument, System.Guid entiteId)
        {
            BeforeCall("DetacherDocument");
            try
            {
                Lanlavik.Data.BusinessResult tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // The argument order puts entiteId last, after typeAssociationDocument, as
                        // in the method signature.
                        tryResult = InnerInterface.DetacherDocument(domaineId, dossierId, documentId, typeAssociationDocument, entiteId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("DetacherDocument");
            }
        }
        
        /// <summary>
        /// The only operation keyed by a string reference alone, with no dossier identifier;
        /// referenceId is forwarded without checks, so a null or empty value still reaches the
        /// channel.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<string> ChargerUrlDocument(string referenceId)
        {
            BeforeCall("ChargerUrlDocument");
            try
            {
                Lanlavik.Data.BusinessResult<string> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // The URL is returned as the channel's BusinessResult of string,
                        // unmodified.
                        tryResult = InnerInterface.ChargerUrlDocument(referenceId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ChargerUrlDocument");
            }
        }
        
        /// <summary>
        /// nomFichier is sent as given; the adapter does no trimming or case normalisation of the
        /// file name before the lookup.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> ObtenirDocumentEnLigneParNomFichier(System.Guid dossierId, System.Guid periodeId, string nomFichier)
        {
            BeforeCall("ObtenirDocumentEnLigneParNomFichier");
            try
            {
                Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // periodeId is non-nullable here, unlike the Charger and Existe lookups
                        // that accept a null period.
                        tryResult = InnerInterface.ObtenirDocumentEnLigneParNomFichier(dossierId, periodeId, nomFichier);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ObtenirDocumentEnLigneParNomFichier");
            }
        }
        
        /// <summary>
        /// Returns the Guid list produced by the attach; doitEnregistrerLienEntite travels with the
        /// bannette identifiers and is never read by the adapter.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> AttacherListeDocumentDepuisBannette(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument, System.Guid entiteId, System.Guid periodeId, bool doitEnregistrerLienEntite)
        {
            BeforeCall("AttacherListeDocumentDepuisBannette");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // A retry replays the attach with the same identifier list reference, so
                        // any change the caller makes to that list between attempts would be sent.
                        tryResult = InnerInterface.AttacherListeDocumentDepuisBannette(dossierId, listeDocumentBannetteId, typeAssociationDocument, entiteId, periodeId, doitEnregistrerLienEntite);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("AttacherListeDocumentDepuisBannette");
            }
        }
        
        /// <summary>
        /// listeDocumentId is forwarded as is; an empty list is not short-circuited here and still
        /// costs one channel call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> ChargerListeDocument(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentId)
        {
            BeforeCall("ChargerListeDocument");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // Documents come back as a BusinessResult list in whatever order the
                        // channel returns them.
                        tryResult = InnerInterface.ChargerListeDocument(dossierId, periodeId, listeDocumentId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ChargerListeDocument");
            }
        }
        
        /// <summary>
        /// Non-generic result like DetacherDocument; the adapter only forwards and retries, and the
        /// check on remaining entity associations happens behind InnerInterface.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeDocumentSiAucuneAssociationEntite(int domaineId, System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentId)
        {
            BeforeCall("SupprimerListeDocumentSiAucuneAssociationEntite");
            try
            {
                Lanlavik.Data.BusinessResult tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // The same domaineId, dossierId and list reach every attempt, including
                        // retries after a failure.
                        tryResult = InnerInterface.SupprimerListeDocumentSiAucuneAssociationEntite(domaineId, dossierId, listeDocumentId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("SupprimerListeDocumentSiAucuneAssociationEntite");
            }
        }
        
        /// <summary>
        /// Checks a document by its Guid identifier, whereas ExisteDocument checks one by its
        /// string reference.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDocumentEnBdd(System.Guid dossierId, System.Guid documentId)
        {
            BeforeCall("ExisteDocumentEnBdd");
            try
            {
                Lanlavik.Data.BusinessResult<bool> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // The boolean stays wrapped in the BusinessResult returned by the channel.
                        tryResult = InnerInterface.ExisteDocumentEnBdd(dossierId, documentId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ExisteDocumentEnBdd");
            }
        }
        
        /// <summary>
        /// Lookup by string referenceId within a dossier; like ChargerUrlDocument, the reference is
        /// not validated before sending.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteDocument(System.Guid dossierId, string referenceId)
        {
            BeforeCall("ExisteDocument");
            try
            {
                Lanlavik.Data.BusinessResult<bool> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // Retries follow the same OnExceptionCall rule as the Guid-based existence
                        // check.
                        tryResult = InnerInterface.ExisteDocument(dossierId, referenceId);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ExisteDocument");
            }
        }
        
        /// <summary>
        /// The one operation whose result is a bare List instead of a BusinessResult, so failures
        /// reach the caller as exceptions rather than as a result object.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> ObtenirListeCompleteDocumentsAssocies(System.Guid dossierId, System.Guid entiteId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument)
        {
            BeforeCall("ObtenirListeCompleteDocumentsAssocies");
            try
            {
                // Declared as List to match the channel's return type; apart from that, the loop
                // body matches the BusinessResult-returning methods.
                System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // Same inputs as EnregistrerAssociationDocumentBannette, in a different
                        // order: periodeId and the identifier list come before
                        // typeAssociationDocument.
                        tryResult = InnerInterface.ObtenirListeCompleteDocumentsAssocies(dossierId, entiteId, periodeId, listeDocumentBannetteId, typeAssociationDocument);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                AfterCall("ObtenirListeCompleteDocumentsAssocies");
            }
        }
        
        /// <summary>
        /// ajoutBannette is forwarded with the document list; as with the other writes, a retry
        /// replays the full update with the same list reference.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> MettreAJourAssociationDocumentEntite(System.Guid dossierId, System.Guid entiteId, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocument, bool ajoutBannette)
        {
            BeforeCall("MettreAJourAssociationDocumentEntite");
            try
            {
                Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> tryResult;
                for (int tryCounter = 0; ; tryCounter++)
                {
                    try
                    {
                        // periodeId is nullable here, as in EnregistrerAssociationDocument, and
                        // null is forwarded unchanged.
                        tryResult = InnerInterface.MettreAJourAssociationDocumentEntite(dossierId, entiteId, periodeId, typeAssociation, listeDocument, ajoutBannette);
                        break;
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, tryCounter))
                        {
                            // Réessayer
                            continue;
                        }
                        throw;
                    }
                }

                return tryResult;
            }
            finally
            {
                // Closes the BeforeCall made at the top of this operation whether the update
                // returned or threw.
                AfterCall("MettreAJourAssociationDocumentEntite");
            }
        }
        #endregion
    }
}
