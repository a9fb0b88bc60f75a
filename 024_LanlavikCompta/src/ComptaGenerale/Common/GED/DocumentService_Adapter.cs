/*
 * Implements the document service contract as a client-side wrapper that hands every call to the
 * base stub's InnerInterface with its arguments unchanged. Each method brackets that call between
 * BeforeCall and AfterCall, passing both hooks the method's own name as a string. When the inner
 * call throws, the exception and a per-call attempt counter go to OnExceptionCall. A true answer
 * repeats the same call, and a false answer rethrows the original exception to the caller. The
 * counter is a local variable in each method, so no retry state is shared between calls, threads
 * or operations, and the class keeps no fields of its own.
 */
#pragma warning disable 1591

#region ProjetProxy

namespace Lanlavik.Compta.ComptaGenerale.Common.GED
{
    /// <summary>
    /// Deriving from StandardServiceStubBase over IDocumentService supplies InnerInterface and the
    /// BeforeCall, OnExceptionCall and AfterCall hooks that every method relies on. Every method is
    /// virtual, so a subclass can replace the forwarding or retry handling of one operation without
    /// touching the others.
    /// </summary>
    public class DocumentService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IDocumentService>, IDocumentServiceDynamic_ForWCF
    {
        /// <summary>
        /// Forwards the folder and exercise ids, the file-name list and the journal sequence. The
        /// out flag documentEstAffecte is written only by the inner call, so on a normal return it
        /// holds the value from the attempt that succeeded. On the rethrow path the caller never
        /// gets to read it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>> AssocierListeDocumentPrListeEcriture(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.String> listeFichier, System.Collections.Generic.IEnumerable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Journal> listeJournal, out System.Boolean documentEstAffecte)
        {
            // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this
            // call. Once it returns, the finally block below runs AfterCall whether the call ends
            // by returning or by throwing.
            BeforeCall("AssocierListeDocumentPrListeEcriture");
            // Counts the failures that OnExceptionCall chose to retry: the first failure is
            // reported with 0, the second with 1, and so on.
            int trials = 0;
            try
            {
                // The loop ends only through a return from a successful attempt or through the
                // rethrow. There is no limit in this method, so the number of attempts depends
                // entirely on when OnExceptionCall answers false.
                while (true)
                {
                    try
                    {
                        // InnerInterface is read again on every pass, so a retry uses whatever the
                        // base stub holds at that moment. The same argument objects, including the
                        // same listeFichier and listeJournal instances, are passed to each
                        // attempt.
                        return base.InnerInterface.AssocierListeDocumentPrListeEcriture(dossierId, exerciceId, listeFichier, listeJournal, out documentEstAffecte);
                    }
                    catch (System.Exception ex)
                    {
                        // Example: if OnExceptionCall answers true for trials 0 and 1 and false
                        // for 2, the inner method runs three times. The third exception reaches
                        // the caller, and AfterCall still runs only once.
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception with its original stack
                            // trace instead of wrapping it, so callers see the inner failure
                            // itself.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the last attempt, not after each retry.
                AfterCall("AssocierListeDocumentPrListeEcriture");
            }
        }
        
        /// <summary>
        /// Same pattern as the journal variant but without the listeJournal argument. The out flag
        /// documentEstAffecte is likewise set by whichever inner attempt returns.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>> AssocierListeDocumentSansJournalPrListeEcriture(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<System.String> listeFichier, out System.Boolean documentEstAffecte)
        {
            BeforeCall("AssocierListeDocumentSansJournalPrListeEcriture");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AssocierListeDocumentSansJournalPrListeEcriture(dossierId, exerciceId, listeFichier, out documentEstAffecte);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            // trials is raised only after OnExceptionCall approves a retry, so the
                            // value it receives next equals the number of retries already made in
                            // this call.
                            trials++;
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
                AfterCall("AssocierListeDocumentSansJournalPrListeEcriture");
            }
        }
        
        /// <summary>
        /// periodeId is nullable here and is forwarded as is, so a null period reaches the inner
        /// service unchanged. origineDocument fills the slot that the neighbouring lookup methods
        /// use for the association type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>> ChargerListeFichierAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument origineDocument)
        {
            BeforeCall("ChargerListeFichierAssocie");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeFichierAssocie(dossierId, identifiantEntite, periodeId, origineDocument);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ChargerListeFichierAssocie");
            }
        }
        
        /// <summary>
        /// Takes the same four arguments as ChargerListeFichierAssocie and
        /// ChargerListeDocumentAssocie but yields a BusinessResult of Boolean. A false carried
        /// inside the result and a thrown exception are different outcomes, and only the exception
        /// enters the retry logic.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> ExisteDocumentAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument)
        {
            BeforeCall("ExisteDocumentAssocie");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ExisteDocumentAssocie(dossierId, identifiantEntite, periodeId, typeAssociationDocument);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ExisteDocumentAssocie");
            }
        }
        
        /// <summary>
        /// Uses the same key set as ChargerListeFichierAssocie but returns a list of Document
        /// objects rather than a list of strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> ChargerListeDocumentAssocie(System.Guid dossierId, System.Guid identifiantEntite, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument)
        {
            BeforeCall("ChargerListeDocumentAssocie");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeDocumentAssocie(dossierId, identifiantEntite, periodeId, typeAssociationDocument);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ChargerListeDocumentAssocie");
            }
        }
        
        /// <summary>
        /// listeDocument and the two Boolean flags are forwarded untouched. When an attempt fails
        /// and OnExceptionCall approves a retry, the whole call is sent again with the same
        /// listeDocument instance.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> EnregistrerAssociationDocument(System.Guid dossierId, System.Guid entiteId, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocument, System.Boolean estEnregLienDemande, System.Boolean estAjoutSansSuppression)
        {
            BeforeCall("EnregistrerAssociationDocument");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerAssociationDocument(dossierId, entiteId, periodeId, typeAssociation, listeDocument, estEnregLienDemande, estAjoutSansSuppression);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("EnregistrerAssociationDocument");
            }
        }
        
        /// <summary>
        /// Unlike EnregistrerAssociationDocument, periodeId here is a non-nullable Guid, and
        /// documents are identified by the Guid values in listeDocumentBannetteId. The association
        /// type comes last in the argument order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> EnregistrerAssociationDocumentBannette(System.Guid dossierId, System.Guid entiteId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation)
        {
            BeforeCall("EnregistrerAssociationDocumentBannette");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerAssociationDocumentBannette(dossierId, entiteId, periodeId, listeDocumentBannetteId, typeAssociation);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("EnregistrerAssociationDocumentBannette");
            }
        }
        
        /// <summary>
        /// Needs only the folder and exercise ids, and returns a list of strings wrapped in a
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.String>> ListerDocumentsComptaGeneralePourExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            BeforeCall("ListerDocumentsComptaGeneralePourExercice");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ListerDocumentsComptaGeneralePourExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ListerDocumentsComptaGeneralePourExercice");
            }
        }
        
        /// <summary>
        /// Returns the non-generic BusinessResult, so the caller gets a status but no payload.
        /// domaineId is an Int32 rather than a Guid, and entiteId comes after the association type
        /// in the argument order.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult DetacherDocument(System.Int32 domaineId, System.Guid dossierId, System.Guid documentId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument, System.Guid entiteId)
        {
            BeforeCall("DetacherDocument");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        // Because the retry repeats the whole call, a detach whose first attempt
                        // threw is issued again with the same documentId and entiteId.
                        return base.InnerInterface.DetacherDocument(domaineId, dossierId, documentId, typeAssociationDocument, entiteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("DetacherDocument");
            }
        }
        
        /// <summary>
        /// The only operation keyed solely by a string, with no folder id. A null or empty
        /// referenceId is passed through without any check here, so any validation happens in the
        /// inner service.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.String> ChargerUrlDocument(System.String referenceId)
        {
            BeforeCall("ChargerUrlDocument");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerUrlDocument(referenceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ChargerUrlDocument");
            }
        }
        
        /// <summary>
        /// Looks up one document by nomFichier within a folder and a non-nullable period. The
        /// result wraps a single Document, not a list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> ObtenirDocumentEnLigneParNomFichier(System.Guid dossierId, System.Guid periodeId, System.String nomFichier)
        {
            BeforeCall("ObtenirDocumentEnLigneParNomFichier");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirDocumentEnLigneParNomFichier(dossierId, periodeId, nomFichier);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ObtenirDocumentEnLigneParNomFichier");
            }
        }
        
        /// <summary>
        /// Returns a list of Guid values rather than documents. doitEnregistrerLienEntite is
        /// forwarded as the last argument, after periodeId.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> AttacherListeDocumentDepuisBannette(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument, System.Guid entiteId, System.Guid periodeId, System.Boolean doitEnregistrerLienEntite)
        {
            BeforeCall("AttacherListeDocumentDepuisBannette");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AttacherListeDocumentDepuisBannette(dossierId, listeDocumentBannetteId, typeAssociationDocument, entiteId, periodeId, doitEnregistrerLienEntite);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("AttacherListeDocumentDepuisBannette");
            }
        }
        
        /// <summary>
        /// Forwards listeDocumentId as received. An empty or null list is not checked in this
        /// method.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> ChargerListeDocument(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentId)
        {
            BeforeCall("ChargerListeDocument");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeDocument(dossierId, periodeId, listeDocumentId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ChargerListeDocument");
            }
        }
        
        /// <summary>
        /// Like DetacherDocument, it takes domaineId first and returns a BusinessResult without a
        /// payload.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult SupprimerListeDocumentSiAucuneAssociationEntite(System.Int32 domaineId, System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeDocumentId)
        {
            BeforeCall("SupprimerListeDocumentSiAucuneAssociationEntite");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeDocumentSiAucuneAssociationEntite(domaineId, dossierId, listeDocumentId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("SupprimerListeDocumentSiAucuneAssociationEntite");
            }
        }
        
        /// <summary>
        /// Keyed by a Guid documentId, whereas ExisteDocument below takes a string referenceId.
        /// Both return a BusinessResult of Boolean.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> ExisteDocumentEnBdd(System.Guid dossierId, System.Guid documentId)
        {
            BeforeCall("ExisteDocumentEnBdd");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ExisteDocumentEnBdd(dossierId, documentId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ExisteDocumentEnBdd");
            }
        }
        
        /// <summary>
        /// The only existence check that pairs a folder id with a string reference; referenceId is
        /// forwarded without validation, as in ChargerUrlDocument.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> ExisteDocument(System.Guid dossierId, System.String referenceId)
        {
            BeforeCall("ExisteDocument");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ExisteDocument(dossierId, referenceId);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ExisteDocument");
            }
        }
        
        /// <summary>
        /// The only method whose return type is a bare List of Document instead of a
        /// BusinessResult. A failure can therefore reach the caller only as an exception that
        /// OnExceptionCall declined to retry.
        /// </summary>
        public virtual System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> ObtenirListeCompleteDocumentsAssocies(System.Guid dossierId, System.Guid entiteId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeDocumentBannetteId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociationDocument)
        {
            BeforeCall("ObtenirListeCompleteDocumentsAssocies");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ObtenirListeCompleteDocumentsAssocies(dossierId, entiteId, periodeId, listeDocumentBannetteId, typeAssociationDocument);
                    }
                    catch (System.Exception ex)
                    {
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                AfterCall("ObtenirListeCompleteDocumentsAssocies");
            }
        }
        
        /// <summary>
        /// ajoutBannette is the single flag here. periodeId is nullable, as in
        /// EnregistrerAssociationDocument, and the same listeDocument instance is sent again on
        /// each retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document>> MettreAJourAssociationDocumentEntite(System.Guid dossierId, System.Guid entiteId, System.Nullable<System.Guid> periodeId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations.TypeAssociationDocument typeAssociation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Document> listeDocument, System.Boolean ajoutBannette)
        {
            BeforeCall("MettreAJourAssociationDocumentEntite");
            int trials = 0;
            try
            {
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.MettreAJourAssociationDocumentEntite(dossierId, entiteId, periodeId, typeAssociation, listeDocument, ajoutBannette);
                    }
                    catch (System.Exception ex)
                    {
                        // The trials value passed here starts at 0 on each invocation of this
                        // method and is not shared with other methods. It therefore never exceeds
                        // the number of earlier failures within this one call.
                        if (OnExceptionCall(ex, trials))
                        {
                            trials++;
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
                // As in every method here, the name string must match the one given to BeforeCall
                // above, so the two hooks report the same operation.
                AfterCall("MettreAJourAssociationDocumentEntite");
            }
        }
    }
}
#endregion

#pragma warning restore 1591
