/*
 * Implements IDeclarationTVAService by passing each call on to InnerInterface, which is inherited
 * from ServiceProxyBase<IDeclarationTVAServiceDynamic_ForWCF>. Arguments go through unchanged and
 * in the same order, and the inner result is returned as is. Every method has the same shape:
 * BeforeCall with the method's own name, then an unbounded loop around the inner call, then
 * AfterCall with that same name in a finally block. When the inner call throws, OnExceptionCall
 * receives the exception and the zero-based attempt index; true starts another attempt and false
 * rethrows the original exception. The class declares no fields, so its state and hook behaviour
 * all come from the base class.
 */
using System;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    
    
    /// <summary>Client du service exposé : IDeclarationTVAServiceDynamic_ForWCF</summary>
    public class DeclarationTVAServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IDeclarationTVAServiceDynamic_ForWCF>, IDeclarationTVAService {
        
        /// <summary>
        /// The four arguments are handed unchanged to the ServiceProxyBase constructor, and the
        /// body is empty. Anything that InnerInterface or the BeforeCall, OnExceptionCall and
        /// AfterCall hooks depend on is therefore set up by the base class.
        /// </summary>
        public DeclarationTVAServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider) {
        }
        
        /// <summary>
        ///Enregistrer declaration TVA
        ///</summary>
        ///<param name="reinitialisationContexte">en cas d'enregistrement de la tva remboursement revient sur la tva ancienne sinon</param>
        ///<returns>Données en retour du service</returns>
        ///<CreeLe>07/10/2010</CreeLe>
        public virtual BusinessResult<bool> EnregistrerDeclarationTVA(DeclarationTVA declarationTVA, System.Nullable<bool> reinitialisationContexte) {
            // BeforeCall sits outside the try block. If it throws, neither the inner call nor
            // AfterCall runs. Once control passes this line, AfterCall is sure to run exactly once
            // for this call, whatever the number of attempts.
            BeforeCall("EnregistrerDeclarationTVA");
            try {
                // The loop condition is the constant true, so the only ways out are a return from
                // the inner call or a rethrow. OnExceptionCall alone decides how many attempts are
                // made. Trace: the first attempt runs with retry 0; if it throws and
                // OnExceptionCall(e, 0) returns true, a second attempt runs with retry 1; if that
                // attempt returns, its value leaves the method.
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // declarationTVA and the nullable reinitialisationContexte are passed as
                        // received, null included. A retried attempt sends the same DeclarationTVA
                        // reference again, in whatever state it is in after the failed attempt.
                        return this.InnerInterface.EnregistrerDeclarationTVA(declarationTVA, reinitialisationContexte);
                    }
                    catch (System.Exception e) {
                        // retry is the index of the attempt that just failed: 0 after the first
                        // failure, 1 after the second. OnExceptionCall can use it to cap the
                        // number of attempts. The catch takes any System.Exception, so no
                        // exception type bypasses this decision.
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        // A bare throw rethrows e with its original stack trace. Callers therefore
                        // see the exception from the inner call, not one wrapped or recreated
                        // here.
                        throw;
                    }
                }
            }
            finally {
                // The string matches the one given to BeforeCall, so the two hooks can be paired
                // by name. This runs after the return value is produced or while the final
                // exception propagates, never once per attempt.
                AfterCall("EnregistrerDeclarationTVA");
            }
        }

		
		/// <summary>
		/// The inner BusinessResult&lt;bool&gt; is returned without being inspected. A false or
		/// failed result is handed back to the caller and does not trigger another attempt; only a
		/// thrown exception reaches OnExceptionCall.
		/// </summary>
		public virtual BusinessResult<bool> SupprimerDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId) {
            BeforeCall("SupprimerDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Both identifiers are non-nullable Guids, so a value is always sent. If a
                        // caller passes Guid.Empty, it goes through here without any check.
                        return this.InnerInterface.SupprimerDeclarationTVA(dossierId, declarationTVAId);
                    }
                    catch (System.Exception e) {
                        // Retrying resends the same dossierId and declarationTVAId. Whether a
                        // repeated request is harmless after a partly completed first attempt
                        // depends on the inner service, not on this adapter.
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("SupprimerDeclarationTVA");
            }
        }
        
        ///<summary>
        /// Charger une declaration avec une clé composé du dossier et du code du numéro TVA 
        ///</summary>
        ///<returns>Retourn un data frames dans retour avec un booleen indiquant si la requête a bien été effectuée et un message d'erreur.</returns>
        /// <CreeLe>10/11/2010</CreeLe>
        public virtual BusinessResult<System.Collections.Generic.List<DeclarationTVA>> ChargerListeDeclarationTVA(System.Guid dossierId, System.Nullable<System.Guid> declarationTVAId, NiveauContenuDeclarationTVA niveauContenu) {
            // The hook name equals the method name, as in every method here, so BeforeCall can
            // tell which operation is starting.
            BeforeCall("ChargerListeDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // declarationTVAId is nullable and is forwarded as is, including null. How
                        // the inner service treats a missing id is not decided here. niveauContenu
                        // is an enum value and is passed through without range checks.
                        return this.InnerInterface.ChargerListeDeclarationTVA(dossierId, declarationTVAId, niveauContenu);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeDeclarationTVA");
            }
        }
		
		/// <summary>
		/// Unlike ChargerListeDeclarationTVA, both identifiers are required Guids here and the
		/// result wraps a single DeclarationTVA rather than a list. niveau has the same
		/// NiveauContenuDeclarationTVA type and is forwarded unchanged.
		/// </summary>
		public virtual BusinessResult<DeclarationTVA> ChargerDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, NiveauContenuDeclarationTVA niveau) {
            BeforeCall("ChargerDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // A successful return exits the loop at once. Any earlier failed attempts
                        // leave no trace in the returned value, because each attempt builds its
                        // own result.
                        return this.InnerInterface.ChargerDeclarationTVA(dossierId, declarationTVAId, niveau);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerDeclarationTVA");
            }
        }
        
        /// <summary>
        /// Charger la liste des TVA tiers concernées par la declarationTVA pour l'affichage du détail d'une TVA dans le détail
        /// PAr page)
        /// </summary>
        /// <param name="firstKey">contient le cle quivalue a la TVA si c'est la premiere page sinon null</param>
        /// <param name="dossierId"> le dossier</param>
        /// <param name="declarationTVAId">la décldarationTVA</param>
        /// <returns>Retourn un data frames dans retour avec un booleen indiquant si la requête a bien été effectuée, la cle suivante de pagination et  un message d'erreur.</returns>
        /// <CreeLe>25/11/2010</CreeLe>
        public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid declarationTVACodeId, System.Guid declarationTVASyntheseId) {
            // Each attempt makes one inner call, and the adapter does not follow the pagination
            // key itself. A caller that needs every page must call again with the key from the
            // previous PaginatedBusinessResult.
            BeforeCall("ChargerListeDeclarationTVATiersParPage");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The five arguments keep their order, and firstKey is the only nullable
                        // one. A retry resends the same firstKey, so a failed attempt never moves
                        // the paging position forward or backward.
                        return this.InnerInterface.ChargerListeDeclarationTVATiersParPage(firstKey, dossierId, declarationTVAId, declarationTVACodeId, declarationTVASyntheseId);
                    }
                    catch (System.Exception e) {
                        // Paging calls are read requests with the same retry path as write
                        // requests. The adapter applies no separate policy by operation type; any
                        // distinction would have to be made inside OnExceptionCall using the
                        // exception alone.
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeDeclarationTVATiersParPage");
            }
        }
        
        /// <summary>
        /// Charger declaration TVA courante
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Déclaration TVA</returns>
        /// <CreeLe>25/11/2010</CreeLe>
        public virtual BusinessResult<DeclarationTVA> ChargerDeclTVACourante(System.Guid dossierId) {
            // Only the method name reaches BeforeCall, not dossierId. Hooks that need the call's
            // arguments cannot get them from this adapter.
            BeforeCall("ChargerDeclTVACourante");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Only dossierId is sent, so which declaration counts as current is
                        // decided entirely by the inner service.
                        return this.InnerInterface.ChargerDeclTVACourante(dossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerDeclTVACourante");
            }
        }
        
        /// <summary>
        /// Charger la dernière declaration TVA
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Déclaration TVA</returns>
        public virtual BusinessResult<DeclarationTVA> ChargerDerniereDeclarationTVA(System.Guid dossierId) {
            // This method has the same shape and result type as ChargerDeclTVACourante. The two
            // differ only in the inner method they invoke, so any difference in the returned
            // declaration comes from the service.
            BeforeCall("ChargerDerniereDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // If the service returns a result with no declaration in it, that result
                        // is passed back unchanged. The adapter adds no not-found handling of its
                        // own.
                        return this.InnerInterface.ChargerDerniereDeclarationTVA(dossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerDerniereDeclarationTVA");
            }
        }
		
		/// <summary>
		/// This method has the same parameter list and result type as
		/// ChargerListeDeclarationTVATiersParPage. Only the inner method and the hook name differ,
		/// so the types do not distinguish the two; the choice of method decides what the service
		/// is asked for.
		/// </summary>
		public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersRegroupeParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid declarationTVACodeId, System.Guid declarationTVASyntheseId) {
            BeforeCall("ChargerListeDeclarationTVATiersRegroupeParPage");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // firstKey is forwarded together with the four identifiers. The page size
                        // and the next key are set by the inner service, because the adapter
                        // passes no size argument.
                        return this.InnerInterface.ChargerListeDeclarationTVATiersRegroupeParPage(firstKey, dossierId, declarationTVAId, declarationTVACodeId, declarationTVASyntheseId);
                    }
                    catch (System.Exception e) {
                        // OnExceptionCall sees only the exception and the attempt index. It does
                        // not receive the method name or the arguments, so any per-method retry
                        // decision has to rely on state set earlier by BeforeCall.
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeDeclarationTVATiersRegroupeParPage");
            }
        }
        
        /// <summary>
        /// Charger la liste des TVA tiers dans lesquelles on doit définir le droit a déduire qui concernent un compte (tvaéère ou régularisation).
        /// Par page
        /// </summary>
        /// <param name="firstKey">la cle de pagination</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="declarationTVAId">la déclarationTVA</param>
        /// <returns>Retourn un data frames dans retour avec un booleen indiquant si la requête a bien été effectuée, la cle suivante de pagination et  un message d'erreur.</returns>
        /// <CreeLe>27/11/2010</CreeLe>
        public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<DeclarationTVATiersMvt>> ChargerListeDeclarationTVATiersMvtCompteParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid compteId) {
            // This paged variant filters on compteId instead of the code and synthesis
            // identifiers, and its items are DeclarationTVATiersMvt. The paging contract is the
            // same: one page per call, and the caller drives the key.
            BeforeCall("ChargerListeDeclarationTVATiersMvtCompteParPage");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The four arguments are sent in declaration order. Because firstKey comes
                        // first and the three Guids share a type, the compiler cannot catch
                        // swapped identifiers at the call site.
                        return this.InnerInterface.ChargerListeDeclarationTVATiersMvtCompteParPage(firstKey, dossierId, declarationTVAId, compteId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeDeclarationTVATiersMvtCompteParPage");
            }
        }
		
		/// <summary>
		/// This method uses the same three-identifier filter as
		/// ChargerListeDeclarationTVATiersMvtCompteParPage, but with no firstKey and a plain
		/// BusinessResult. The whole list therefore comes back from one inner call instead of page
		/// by page.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<DeclTVATiersNonReglee>> ChargerListeDeclTVATiersNonReglee(System.Guid dossierId, System.Guid declarationTVAId, System.Guid compteId) {
            BeforeCall("ChargerListeDeclTVATiersNonReglee");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // An empty list and a failed result both arrive here as the service built
                        // them. The adapter neither replaces an empty list nor turns it into null.
                        return this.InnerInterface.ChargerListeDeclTVATiersNonReglee(dossierId, declarationTVAId, compteId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeDeclTVATiersNonReglee");
            }
        }
        
        /// <summary>
		/// Enregistre les acomptes tva tiers pour la déclaration en cours
		/// </summary>
		/// <param name="dossierId">Identifiant du dossier</param>
		/// <param name="listeAcompteTVA">la liste des acomptes concernés</param>
        /// <returns>pas de paramètres récupérés en sortie</returns>
        public virtual BusinessResult EnregistrerListeAcompteTVA(System.Guid dossierId, System.Collections.Generic.List<AcompteTVA> listeAcompteTVA) {
            // The hook name is the same string the three-argument overload uses, so BeforeCall and
            // AfterCall cannot tell the two overloads apart.
            BeforeCall("EnregistrerListeAcompteTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The list reference is passed as is, and an empty or null list is sent on
                        // without a check. A retry sends the same list instance, including any
                        // change made to it during the failed attempt.
                        return this.InnerInterface.EnregistrerListeAcompteTVA(dossierId, listeAcompteTVA);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerListeAcompteTVA");
            }
        }
		
		/// <summary>
		/// Each overload calls the inner method with the same number of arguments. The two-argument
		/// form therefore never supplies a value for enregistrerDonneesParametrees on the caller's
		/// behalf; the inner interface decides what that form means.
		/// </summary>
		public virtual BusinessResult EnregistrerListeAcompteTVA(System.Guid dossierId, System.Collections.Generic.List<AcompteTVA> listeAcompteTVA, bool enregistrerDonneesParametrees) {
            BeforeCall("EnregistrerListeAcompteTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // enregistrerDonneesParametrees is a plain bool and is always sent. The
                        // caller must choose it explicitly, because this overload has no default.
                        return this.InnerInterface.EnregistrerListeAcompteTVA(dossierId, listeAcompteTVA, enregistrerDonneesParametrees);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerListeAcompteTVA");
            }
        }
        
        /// <summary>
        /// Supprimer une liste d'accomptes de TVA
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="declTvaId">Identifiant de la déclaration TVA</param>
        /// <param name="listeAcompteTvaId">Liste des Acomptes</param>
        public virtual BusinessResult SupprimerListeAcompteTVA(System.Guid dossierId, System.Guid declTvaId, System.Collections.Generic.List<System.Guid> listeAcompteTvaId) {
            // BeforeCall runs before any attempt and receives only the operation name.
            BeforeCall("SupprimerListeAcompteTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The identifier list is forwarded untouched. Duplicates, an empty list or
                        // null reach the inner service exactly as given, and the adapter filters
                        // nothing.
                        return this.InnerInterface.SupprimerListeAcompteTVA(dossierId, declTvaId, listeAcompteTvaId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("SupprimerListeAcompteTVA");
            }
        }
        
         /// <summary>
         /// chargerDonneesParametrees is the loading counterpart of the
         /// enregistrerDonneesParametrees flag used by the three-argument
         /// EnregistrerListeAcompteTVA. It is forwarded unchanged.
         /// </summary>
         public virtual BusinessResult<System.Collections.Generic.List<AcompteTVA>> ChargerListeAcompte(System.Guid dossierId, System.Guid declarationTVAId, bool chargerDonneesParametrees) {
            BeforeCall("ChargerListeAcompte");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The returned list of AcompteTVA is the inner service's own instance,
                        // returned without copying or filtering.
                        return this.InnerInterface.ChargerListeAcompte(dossierId, declarationTVAId, chargerDonneesParametrees);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeAcompte");
            }
        }
		
		/// <summary>
		/// This is a paged load with only dossierId and declarationTVAId as filters. It works like
		/// the other ParPage methods: firstKey in, one page of LigneCompteNonAffecte out, and no
		/// paging loop here.
		/// </summary>
		public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<LigneCompteNonAffecte>> ChargerListeCompteNonAffecteParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId) {
            BeforeCall("ChargerListeCompteNonAffecteParPage");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // A retry repeats the request for the same page, so a caller never
                        // receives two pages from one call.
                        return this.InnerInterface.ChargerListeCompteNonAffecteParPage(firstKey, dossierId, declarationTVAId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeCompteNonAffecteParPage");
            }
        }
		
		/// <summary>
		/// dateRefTVA is a non-nullable DateTime, so a value is always sent. default(DateTime) from
		/// a caller goes through unchanged, with no range check in the adapter.
		/// </summary>
		public virtual BusinessResult<bool> CloturerDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, System.DateTime dateRefTVA) {
            BeforeCall("CloturerDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        return this.InnerInterface.CloturerDeclarationTVA(dossierId, declarationTVAId, dateRefTVA);
                    }
                    catch (System.Exception e) {
                        // If OnExceptionCall returns true after a failure here, the closing
                        // request is sent again with the same three values.
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("CloturerDeclarationTVA");
            }
        }
        
        /// <summary>
        /// Décloturer une declaration de type saisie libre
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Retourne la descision de la décloture</returns>
        /// <CreeLe>11/03/2011</CreeLe>
        public virtual BusinessResult<bool> DecloturerDerniereDeclTVA(System.Guid dossierId) {
            // Only dossierId is sent. Which declaration gets reopened is chosen by the inner
            // service, not by an identifier from the caller.
            BeforeCall("DecloturerDerniereDeclTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The BusinessResult<bool> comes back unchanged, so a false value reaches
                        // the caller as a normal return and is not treated as an error.
                        return this.InnerInterface.DecloturerDerniereDeclTVA(dossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("DecloturerDerniereDeclTVA");
            }
        }
        
        /// <summary>
        /// Récupérer la déclaration à décloturer (utilisé pour le decompte tva sur saisie libre)
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Retourne la déclaration à décloturer</returns>
        /// <CreeLe>15/11/2011</CreeLe>
        public virtual BusinessResult<DeclarationTVA> RecupererDeclarationPourDecloture(System.Guid dossierId) {
            // Like DecloturerDerniereDeclTVA, this takes only dossierId. The adapter does not pass
            // the declaration returned here to that method; a caller that uses both must link them
            // itself.
            BeforeCall("RecupererDeclarationPourDecloture");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // This is a read-only call in name, but its retry path is the same as for
                        // the write methods. Each retry is a fresh inner call with the same
                        // dossierId.
                        return this.InnerInterface.RecupererDeclarationPourDecloture(dossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("RecupererDeclarationPourDecloture");
            }
        }
		
		/// <summary>
		/// codeColla and tailleNoCompte, a short, are forwarded unchanged. The wrapped value is a
		/// nullable Guid, so the result type allows a successful outcome that carries no
		/// identifier; callers should check for null as well as for failure.
		/// </summary>
		public virtual BusinessResult<System.Nullable<System.Guid>> GenererEcritureRegulTVA(string codeColla, System.Guid dossierId, System.Guid journalId, System.Guid declarationTVAId, short tailleNoCompte) {
            BeforeCall("GenererEcritureRegulTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The five arguments are sent in declaration order. dossierId, journalId
                        // and declarationTVAId share the Guid type, so a swap between them
                        // compiles without error.
                        return this.InnerInterface.GenererEcritureRegulTVA(codeColla, dossierId, journalId, declarationTVAId, tailleNoCompte);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("GenererEcritureRegulTVA");
            }
        }
		
		/// <summary>
		/// tauxTVA is a nullable decimal and is forwarded as is, so null is a valid value to send.
		/// TVAId keeps its capitalised name as declared.
		/// </summary>
		public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, System.Collections.Generic.List<MouvementDetailJournalTVA>> ChargerListeMvtsDetailJournalTVAParPage(System.Nullable<System.Guid> firstKey, System.Guid dossierId, System.Guid declarationTVAId, System.Guid TVAId, System.Nullable<decimal> tauxTVA) {
            BeforeCall("ChargerListeMvtsDetailJournalTVAParPage");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Paging works as in the other ParPage methods: one inner call per
                        // attempt, with the caller providing firstKey for each page.
                        return this.InnerInterface.ChargerListeMvtsDetailJournalTVAParPage(firstKey, dossierId, declarationTVAId, TVAId, tauxTVA);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerListeMvtsDetailJournalTVAParPage");
            }
        }
		
		/// <summary>
		/// The return type is the non-generic BusinessResult, so the inner call reports only
		/// success or failure and carries no payload.
		/// </summary>
		public virtual BusinessResult AlimenterDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId) {
            BeforeCall("AlimenterDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Only the two identifiers are sent. Any data the inner service gathers
                        // into the declaration is not visible to or returned through this adapter.
                        return this.InnerInterface.AlimenterDeclarationTVA(dossierId, declarationTVAId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("AlimenterDeclarationTVA");
            }
        }
		
		/// <summary>
		/// The generated list is returned to the caller as is and is not saved by this adapter.
		/// Saving goes through a separate call such as EnregistrerListeAcompteTVA.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<AcompteTVA>> GenererListeAcomptesTVA(System.Guid dossierId, System.Guid declarationTvaId) {
            BeforeCall("GenererListeAcomptesTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // declarationTvaId is spelled with a lower-case "va" here, unlike
                        // declarationTVAId elsewhere. It is still forwarded by position, so only
                        // the order matters.
                        return this.InnerInterface.GenererListeAcomptesTVA(dossierId, declarationTvaId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("GenererListeAcomptesTVA");
            }
        }
        
        /// <summary>
        /// Met à jour les données paramétrées d'une déclaration après une génération EDI
        /// </summary>
        /// <param name="declTva">Déclaration TVA</param>
        /// <param name="typeGeneration">Type de réalisation de l'EDI</param>
        public virtual BusinessResult MettreAJourDonneesParametreesApresGenerationEDI(DeclarationTVA declTva, TypeGeneration typeGeneration, bool estRemboursementSeul) {
            // declTva, the TypeGeneration value and estRemboursementSeul are forwarded unchanged.
            // The adapter does not validate the enum value against its defined members.
            BeforeCall("MettreAJourDonneesParametreesApresGenerationEDI");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // A retry sends the same DeclarationTVA reference again, so any changes
                        // made to it during the failed attempt are included in the next request.
                        return this.InnerInterface.MettreAJourDonneesParametreesApresGenerationEDI(declTva, typeGeneration, estRemboursementSeul);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("MettreAJourDonneesParametreesApresGenerationEDI");
            }
        }
		
		/// <summary>
		/// This is the per-AcompteTVA counterpart of
		/// MettreAJourDonneesParametreesApresGenerationEDI, with the same two trailing arguments.
		/// Only the first argument and the inner method differ.
		/// </summary>
		public virtual BusinessResult MettreAJourDonneesParametreesAcompteApresGenerationEDI(AcompteTVA acompte, TypeGeneration typeGeneration, bool estRemboursementSeul) {
            BeforeCall("MettreAJourDonneesParametreesAcompteApresGenerationEDI");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Each call handles one acompte, so a caller with several acomptes makes
                        // one call, and one BeforeCall/AfterCall pair, per acompte.
                        return this.InnerInterface.MettreAJourDonneesParametreesAcompteApresGenerationEDI(acompte, typeGeneration, estRemboursementSeul);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("MettreAJourDonneesParametreesAcompteApresGenerationEDI");
            }
        }
        
        /// <summary>
		/// Méthode qui permet de savoir si le partenaire de la déclaration TVA est paramétré pour une transmission EDI exclusive dans la demande de travaux
		/// </summary>
		/// <param name="DossierId"> le dossier courant</param>
        /// <returns>Retourn un booléen pour indiquer si le partenaire de la déclaration TVA est paramétré pour une transmission EDI exclusive dans la demande de travaux</returns>
		public virtual BusinessResult<bool> EstTeletransmissionExclusiveEnDemandeTravaux(System.Guid DossierId) {
            // The parameter is named DossierId with a capital D, unlike the other methods. It is
            // forwarded as the only argument.
            BeforeCall("EstTeletransmissionExclusiveEnDemandeTravaux");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The BusinessResult<bool> is returned as is, so callers must check both
                        // whether the call succeeded and the boolean value itself.
                        return this.InnerInterface.EstTeletransmissionExclusiveEnDemandeTravaux(DossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EstTeletransmissionExclusiveEnDemandeTravaux");
            }
        }
        
        /// <summary>
        /// Enregistrer la declaration tva et ses acomptes avec la création des comptes bancaires à la volée si nécessaire (pour l'affectation)
        /// </summary>
        /// <param name="declarationTva">Declaration tva</param>
        /// <returns>Retourne le résultat</returns>
        /// <CreeLe>05/02/2013</CreeLe>
        public virtual BusinessResult EnregistrerDeclTvaEtAcptsAvecCptsBancaires(DeclarationTVA declarationTva) {
            // Only the DeclarationTVA is sent, with no separate dossierId argument. Any dossier
            // context must be carried by the object or supplied by the base class.
            BeforeCall("EnregistrerDeclTvaEtAcptsAvecCptsBancaires");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // On a retry the same DeclarationTVA reference is sent again, together
                        // with whatever acomptes and bank data it holds at that moment.
                        return this.InnerInterface.EnregistrerDeclTvaEtAcptsAvecCptsBancaires(declarationTva);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerDeclTvaEtAcptsAvecCptsBancaires");
            }
        }
        
        /// <summary>
        /// Enregistrer la liste des acomptes avec la création des comptes bancaires dans la BD si nécessaire(pour l'affectation)
        /// </summary>
        /// <param name="listeAcompte">Liste des acomptes tva</param>
        /// <returns>Retourne le résultat</returns>
        /// <CreeLe>06/02/2013</CreeLe>
        public virtual BusinessResult EnregistrerAcomptesAvecCptsBancaires(System.Collections.Generic.List<AcompteTVA> listeAcompte) {
            // Unlike EnregistrerListeAcompteTVA, this method takes no dossierId, only the list of
            // AcompteTVA. That list is forwarded without copying.
            BeforeCall("EnregistrerAcomptesAvecCptsBancaires");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // An empty or null list goes to the inner service unchanged. The adapter
                        // makes no short-circuit return.
                        return this.InnerInterface.EnregistrerAcomptesAvecCptsBancaires(listeAcompte);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerAcomptesAvecCptsBancaires");
            }
        }
        
        /// <summary>
        /// Requalifier deux déclaration tva crée par reprise.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>BusinessResult</returns>
        /// <CreeLe>16/01/1013</CreeLe>
        public virtual BusinessResult RequalifierDeclarationTva(System.Guid dossierId) {
            // The doc comment is the same as RequalifierDeclarationTvaSuitePointageTva's. The two
            // differ only in the inner method called and in the return type: a plain
            // BusinessResult here, and BusinessResult<bool> there.
            BeforeCall("RequalifierDeclarationTva");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // dossierId is the only input, so the service selects the declarations
                        // involved.
                        return this.InnerInterface.RequalifierDeclarationTva(dossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("RequalifierDeclarationTva");
            }
        }
        
        /// <summary>
        /// Requalifier deux déclaration tva crée par reprise.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>BusinessResult</returns>
        /// <CreeLe>16/01/1013</CreeLe>
        public virtual BusinessResult<bool> RequalifierDeclarationTvaSuitePointageTva(System.Guid dossierId) {
            // The wrapped bool is handed back without interpretation. A failed result and a
            // successful false are both possible and are not merged here.
            BeforeCall("RequalifierDeclarationTvaSuitePointageTva");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The retry path is the same as for RequalifierDeclarationTva. Each
                        // attempt sends dossierId again.
                        return this.InnerInterface.RequalifierDeclarationTvaSuitePointageTva(dossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("RequalifierDeclarationTvaSuitePointageTva");
            }
        }
		
		/// <summary>
		/// The parameter is named dossier rather than dossierId but is still a Guid. It is
		/// forwarded as the only argument.
		/// </summary>
		public virtual BusinessResult ActiverCalculAPartirPointage(System.Guid dossier) {
            BeforeCall("ActiverCalculAPartirPointage");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // This call returns a plain BusinessResult with no payload, so the caller
                        // learns only whether the call succeeded.
                        return this.InnerInterface.ActiverCalculAPartirPointage(dossier);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ActiverCalculAPartirPointage");
            }
        }
        
        /// <summary>
        /// Contrôler la présence de partenaire EDI pour la génération EDi de TVA (saisie libre)
        /// </summary>
        /// <param name="declaration">Déclaration TVA courante</param>
        /// <returns>Retour du service</returns>
        public virtual BusinessResult ControlerPartenairesEDIPourGenerationEDITVA(DeclarationTVA declaration) {
            // The declaration is forwarded whole. The check itself is done by the inner service,
            // and its outcome comes back only as success or failure in the BusinessResult.
            BeforeCall("ControlerPartenairesEDIPourGenerationEDITVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Any exception here, including one the inner service raises while
                        // checking, goes through OnExceptionCall like those of every other method.
                        return this.InnerInterface.ControlerPartenairesEDIPourGenerationEDITVA(declaration);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ControlerPartenairesEDIPourGenerationEDITVA");
            }
        }
		
		/// <summary>
		/// This method takes the same single DeclarationTVA argument as
		/// ControlerPartenairesEDIPourGenerationEDITVA but returns a list of strings. The list is
		/// passed back without filtering or deduplication.
		/// </summary>
		public virtual BusinessResult<System.Collections.Generic.List<string>> ObtenirListeDestinairePourGenerationEDITVA(DeclarationTVA declaration) {
            BeforeCall("ObtenirListeDestinairePourGenerationEDITVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // A null or empty string list inside the result reaches the caller
                        // unchanged.
                        return this.InnerInterface.ObtenirListeDestinairePourGenerationEDITVA(declaration);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ObtenirListeDestinairePourGenerationEDITVA");
            }
        }
		
		/// <summary>
		/// This is the AcompteTVA-list counterpart of EnregistrerCptsBancairesSurDeclaration, and
		/// like it, it takes no dossierId.
		/// </summary>
		public virtual BusinessResult EnregistrerCptsBancairesSurListeAcompte(System.Collections.Generic.List<AcompteTVA> listeAcompte) {
            BeforeCall("EnregistrerCptsBancairesSurListeAcompte");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The list instance is sent as received, and a retry reuses the same
                        // instance.
                        return this.InnerInterface.EnregistrerCptsBancairesSurListeAcompte(listeAcompte);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerCptsBancairesSurListeAcompte");
            }
        }
		
		/// <summary>
		/// The single DeclarationTVA is forwarded as is. This and
		/// EnregistrerCptsBancairesSurListeAcompte hand the bank-account work to separate inner
		/// methods.
		/// </summary>
		public virtual BusinessResult EnregistrerCptsBancairesSurDeclaration(DeclarationTVA declarationTva) {
            BeforeCall("EnregistrerCptsBancairesSurDeclaration");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The result has no payload, so only success or failure comes back to the
                        // caller.
                        return this.InnerInterface.EnregistrerCptsBancairesSurDeclaration(declarationTva);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerCptsBancairesSurDeclaration");
            }
        }
		
		/// <summary>
		/// This method pairs with ExisteAcompteTVAPourCompteBancaireId, which has identical
		/// parameters. The two ask separate inner methods, so a caller that needs both answers
		/// makes two calls.
		/// </summary>
		public virtual BusinessResult<bool> ExisteDeclarationTVAPourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId) {
            BeforeCall("ExisteDeclarationTVAPourCompteBancaireId");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // CompteBancaireId keeps its capitalised name and is forwarded second,
                        // after dossierId.
                        return this.InnerInterface.ExisteDeclarationTVAPourCompteBancaireId(dossierId, CompteBancaireId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ExisteDeclarationTVAPourCompteBancaireId");
            }
        }
		
		/// <summary>
		/// This has the same parameters and result type as
		/// ExisteDeclarationTVAPourCompteBancaireId. Only the inner method and the hook name
		/// differ.
		/// </summary>
		public virtual BusinessResult<bool> ExisteAcompteTVAPourCompteBancaireId(System.Guid dossierId, System.Guid CompteBancaireId) {
            BeforeCall("ExisteAcompteTVAPourCompteBancaireId");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The bool answer is returned inside BusinessResult unchanged. A failed
                        // call is not turned into false.
                        return this.InnerInterface.ExisteAcompteTVAPourCompteBancaireId(dossierId, CompteBancaireId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ExisteAcompteTVAPourCompteBancaireId");
            }
        }
        
        /// <summary>
        /// Contrôler les reg périodes de la clôture d'une déclaration
        /// </summary>
        /// <returns>boolen indiquant si le reg type doit être effectué</returns>
        /// <CreeLe>04/05/2015</CreeLe>
        public virtual BusinessResult<bool> ControlerClotureDeclarationTVA(System.Guid dossierId, System.DateTime dateDebutPeriode, System.DateTime dateFinPeriode, System.Nullable<System.DateTime> dateReference, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices, out System.Nullable<System.Guid> declarationTvaId, out System.Nullable<System.DateTime> nvDateReference) {
            // The two out parameters are filled only by the inner call. If every attempt throws,
            // the method ends by rethrowing and the caller never reads them, which C# allows
            // because an exception exits the method.
            BeforeCall("ControlerClotureDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Each attempt passes declarationTvaId and nvDateReference as out
                        // arguments again. On success, the values the caller receives come from
                        // the last attempt, the one that returned.
                        return this.InnerInterface.ControlerClotureDeclarationTVA(dossierId, dateDebutPeriode, dateFinPeriode, dateReference, listeExercices, out declarationTvaId, out nvDateReference);
                    }
                    catch (System.Exception e) {
                        // A failed attempt may have assigned the out parameters before throwing.
                        // The next attempt's inner call is required by C# to assign them again
                        // before it returns normally.
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ControlerClotureDeclarationTVA");
            }
        }
        
        /// <summary>
        /// Enregistrer le detail d'une declaration TVA
        /// </summary>
        /// <CreeLe>20/05/2015</CreeLe>
        public virtual BusinessResult EnregistrerDetailDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, System.Collections.Generic.List<DeclarationTVACode> listeAAjouter, System.Collections.Generic.List<DeclarationTVACode> listeAModifier, System.Collections.Generic.List<DeclarationTVACode> listeASupprimer, string codePays) {
            // listeAAjouter, listeAModifier and listeASupprimer are forwarded as three separate
            // lists. The adapter does not check whether one DeclarationTVACode appears in more
            // than one of them.
            BeforeCall("EnregistrerDetailDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // codePays is the last argument and is sent as given, null included. The
                        // six arguments keep their declared order.
                        return this.InnerInterface.EnregistrerDetailDeclarationTVA(dossierId, declarationTVAId, listeAAjouter, listeAModifier, listeASupprimer, codePays);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerDetailDeclarationTVA");
            }
        }
        
        /// <summary>
        /// Enregistrer la déclaration ainsi que les id de déclaration et d'acompte du remboursement dans
        /// le DFT_AUTRE_ID
        /// </summary>
        /// <returns>Retourn un booleen indiquant si la requête a bien été effectuée et un message d'erreur.</returns>
        /// <CreeLe>11/06/2015</CreeLe>
        public virtual BusinessResult EnregistrerDeclarationPourAnnulationTeletransmission(System.Guid dossierId, System.Guid declarationTVAId, System.Nullable<System.Guid> declId, System.Nullable<System.Guid> declRembId, System.Collections.Generic.List<System.Guid> listAcpteId, System.Collections.Generic.List<System.Guid> listAcpteRembId) {
            // declId and declRembId are nullable Guids, and the two lists are forwarded without
            // copying. Null in any of these four reaches the inner service unchanged.
            BeforeCall("EnregistrerDeclarationPourAnnulationTeletransmission");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // Six arguments in declaration order; the two lists share a type, so
                        // swapping them at the call site still compiles.
                        return this.InnerInterface.EnregistrerDeclarationPourAnnulationTeletransmission(dossierId, declarationTVAId, declId, declRembId, listAcpteId, listAcpteRembId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerDeclarationPourAnnulationTeletransmission");
            }
        }
        
        /// <summary>
        /// Méthode qui permet de savoir si une déclaration TVA est présente dans l'exercice
        /// </summary>
        /// <param name="dossierId"> le dossier courant</param>
        /// <param name="exerciceId"> l'exercice concerné</param>
        /// <returns>Retourn un booléen pour indiquer si une déclaration TVA est présente dans l'exercice</returns>
        /// <CreeLe>23/03/2015</CreeLe>
        public virtual BusinessResult<bool> EstPresenceDeclarationTVADansExercice(System.Guid dossierId, System.Guid exerciceId) {
            // Both identifiers are required Guids and are sent in the order dossierId, exerciceId.
            BeforeCall("EstPresenceDeclarationTVADansExercice");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The boolean answer comes back wrapped in BusinessResult. A failed lookup
                        // stays distinct from a false answer.
                        return this.InnerInterface.EstPresenceDeclarationTVADansExercice(dossierId, exerciceId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EstPresenceDeclarationTVADansExercice");
            }
        }

        /// <summary>
        /// Méthode qui permet d'enregistrer un déclarationTVA cloturée 
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="declarationTvaId"> la declarationTVA à enregistrer cloturée</param>
        /// <param name="listeFormulaireTVA">la liste des formulaires TVA</param>
        /// <returns>Données en retour du service</returns>
        /// <CreeLe>02/04/2018</CreeLe>
        public virtual BusinessResult<string> EnregistrerDeclarationTVACloturee(System.Guid dossierId, System.Guid declarationTvaId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA> listeFormulaireTVA) {
            // The return type is BusinessResult<string>, unlike the other save methods here. The
            // string is handed back without being read by the adapter.
            BeforeCall("EnregistrerDeclarationTVACloturee");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // listeFormulaireTVA uses the fully qualified FormulaireTVA type and is
                        // forwarded as the same list instance on every attempt.
                        return this.InnerInterface.EnregistrerDeclarationTVACloturee(dossierId, declarationTvaId, listeFormulaireTVA);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("EnregistrerDeclarationTVACloturee");
            }
        }
        
        /// <summary>
        /// Charger la liste des déclarations antterieures à la date de déclaration
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="dateDeclaration"> la date de la déclaration </param>
        /// <returns>Retourne la liste des déclarations précédentes</returns>
        /// <CreeLe>02/04/2018</CreeLe>
        public virtual BusinessResult<System.Collections.Generic.List<DeclarationTVA>> ChargerDeclarationsPrecedentes(System.Guid dossierId, System.DateTime dateDeclaration) {
            // dateDeclaration is a non-nullable DateTime and is forwarded unchanged. Any
            // comparison against it is made by the inner service.
            BeforeCall("ChargerDeclarationsPrecedentes");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The list of DeclarationTVA is returned as received. An empty list is a
                        // normal successful result here.
                        return this.InnerInterface.ChargerDeclarationsPrecedentes(dossierId, dateDeclaration);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ChargerDeclarationsPrecedentes");
            }
        }
        
        /// <summary>
        /// Méthode qui permet de mettre à jour la date limite de dépôt de la déclaration tva
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="declarationTVAId">Id de la declaration de tva</param>
        /// <param name="dateLimiteDepot">la nouvelle date limite de depot</param>
        /// <returns>Retourn un booléen pour indiquer si la requête a bien été effectuée avec succès </returns>
        /// <CreeLe>03/07/2018</CreeLe>
        public virtual BusinessResult MettreAJourDateLimiteDepotDeclarationTVA(System.Guid dossierId, System.Guid declarationTVAId, System.DateTime dateLimiteDepot) {
            // dateLimiteDepot is always sent, because it cannot be null. The adapter does not
            // compare it with any other date of the declaration.
            BeforeCall("MettreAJourDateLimiteDepotDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // The result has no payload, so success or failure is all the caller gets
                        // back.
                        return this.InnerInterface.MettreAJourDateLimiteDepotDeclarationTVA(dossierId, declarationTVAId, dateLimiteDepot);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("MettreAJourDateLimiteDepotDeclarationTVA");
            }
        }
		
		/// <summary>
		/// tailleCompte is an int here, whereas GenererEcritureRegulTVA takes tailleNoCompte as a
		/// short. Each is forwarded with its own declared type.
		/// </summary>
		public virtual BusinessResult ValiderDefinitivementEcrituresDeclarationTVA(System.Guid dossierId, System.Guid declarationTvaId, int tailleCompte) {
            BeforeCall("ValiderDefinitivementEcrituresDeclarationTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // A retry sends the same three values again. Whether that is harmless
                        // after a partial first attempt depends on the inner service.
                        return this.InnerInterface.ValiderDefinitivementEcrituresDeclarationTVA(dossierId, declarationTvaId, tailleCompte);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("ValiderDefinitivementEcrituresDeclarationTVA");
            }
        }
        
        /// <summary>
        /// Permet de supprimer les compte bancaires sur les déclarations et acomptes TVA, si ces comptes bancaires ne sont plus utilisé
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>Retourn un booléen pour indiquer si la requête a bien été effectuée avec succès </returns>
        /// <CreeLe>22/08/2018</CreeLe>
        public virtual BusinessResult NettoyerCompteBancaireTVA(System.Guid dossierId) {
            // Only dossierId is sent. Which bank accounts are affected is decided entirely by the
            // inner service.
            BeforeCall("NettoyerCompteBancaireTVA");
            try {
                for (int retry = 0; (true); retry = (retry + 1)) {
                    try {
                        // As in every method of the class, a successful return leaves the loop at
                        // once, and the finally block below then calls AfterCall once.
                        return this.InnerInterface.NettoyerCompteBancaireTVA(dossierId);
                    }
                    catch (System.Exception e) {
                        if (OnExceptionCall(e, retry)) {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally {
                AfterCall("NettoyerCompteBancaireTVA");
            }
        }
    }
}
