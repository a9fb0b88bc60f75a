using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Runtime.Proxies;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs {
    /// <summary>
    /// Client-side stub for IDeclarationTVAService. Every public member follows the same pattern.
    /// It calls BeforeCall with the member name, then calls InnerInterface inside a loop that
    /// retries while OnExceptionCall returns true, then calls AfterCall in a finally block. The
    /// members keep no state of their own and change neither arguments nor results. All members are
    /// virtual, so a derived stub can replace one call without touching the others.
    /// </summary>
    public class DeclarationTVAService_Adapter : StandardServiceStubBase<IDeclarationTVAService>, IDeclarationTVAServiceDynamic_ForWCF {

        ///<summary>
        /// Enregistrer l'en-tête de la déclaration de TVA
        ///</summary>
        ///<param name="declarationTVA">Entête</param>
        ///<returns>monBusinessResult.Data = true si on réinitialise le context</returns>
        public virtual BusinessResult<bool> EnregistrerDeclarationTVA(DeclarationTVA declarationTVA, Nullable<bool> reinitialisationContexte) {
            // BeforeCall sits outside the try. If it throws, no attempt is made and AfterCall is
            // not run, so AfterCall only ever follows a BeforeCall that returned.
            BeforeCall("EnregistrerDeclarationTVA");
            // reinitialisationContexte is forwarded exactly as given, null included. The adapter
            // does not pick a default for it.
            try {
                // Counts the failed attempts so far. The first failure is reported to
                // OnExceptionCall with 0, the second with 1, and so on. Example: a call that fails
                // twice and then succeeds reaches the service three times and OnExceptionCall
                // twice, with 0 and then 1.
                int tCounter = 0;
                // The loop ends only when an attempt returns or when the exception is rethrown.
                // How many attempts are made is decided entirely by OnExceptionCall.
                while (true) {
                    try {
                        // InnerInterface is read inside the try on every attempt. An exception
                        // raised while obtaining it goes through the same retry decision, and each
                        // retry uses whatever instance the base class returns at that moment. An
                        // error carried inside the returned BusinessResult is not an exception, so
                        // it goes back to the caller without any retry.
                        return base.InnerInterface.EnregistrerDeclarationTVA(declarationTVA, reinitialisationContexte);
                    }
                    catch (Exception e) {
                        // Every exception type is offered to OnExceptionCall, not only
                        // communication failures. The counter is increased only when a retry is
                        // granted.
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
                            continue;
                        }
                        // A bare throw keeps the stack trace of the failed call. Writing "throw e"
                        // would reset it to this line.
                        throw;
                    }
                }
            }
            finally {
                // Runs exactly once per public call, however many attempts were made, both after a
                // return and after the final rethrow. The string must match the one given to
                // BeforeCall so the two hooks stay paired.
                AfterCall("EnregistrerDeclarationTVA");
            }
        }

        ///<summary>
        /// Supprimer les informations d'une déclaration de TVA
        ///</summary>
        ///<param name="declarationTVAId">Identifiant de la déclaration de TVA</param>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<returns>Remarque</returns>
        public virtual BusinessResult<bool> SupprimerDeclarationTVA(Guid dossierId, Guid declarationTVAId) {
            // Both ids are Guids, so swapping them still compiles. The dossier id comes first here
            // and in the inner call, whatever order the summary lists them in.
            BeforeCall("SupprimerDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.SupprimerDeclarationTVA(dossierId, declarationTVAId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Charger la liste des déclarations de TVA triées par date décroissante
        ///</summary>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA sur laquelle on veut se positionner (facultatif)</param>>
        ///<param name="niveauContenu">Le niveau de informations souhaitées.<para>=> Header : seul le Header est remonté</para><para>=> HeaderEtCodes : seul le Header et les codes sont remontés, les synthèses ne sont pas remontées</para><para>=> Complet : Header, codes et synthèses remontés</para></param>
        ///<returns>Une liste de déclarations de TVA</returns>
        public virtual BusinessResult<List<DeclarationTVA>> ChargerListeDeclarationTVA(Guid dossierId, Nullable<Guid> declarationTVAId, NiveauContenuDeclarationTVA niveauContenu) {
            // declarationTVAId is nullable and is forwarded unchanged. niveauContenu is not
            // checked, so any value of the enum reaches the service.
            BeforeCall("ChargerListeDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeDeclarationTVA(dossierId, declarationTVAId, niveauContenu);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Charger une déclaration de TVA
        ///</summary>
        ///<param name="dossierId">L'id du dossier en cours</param>>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA à charger</param>
        ///<param name="niveauContenu">Le niveau de informations souhaitées.<para>=> Header : seul le Header est remonté</para><para>=> HeaderEtCodes : seul le Header et les codes sont remontés, les synthèses ne sont pas remontées</para><para>=> Complet : Header, codes et synthèses remontés</para></param>
        ///<returns>Une déclaration de TVA</returns>
        public virtual BusinessResult<DeclarationTVA> ChargerDeclarationTVA(Guid dossierId, Guid declarationTVAId, NiveauContenuDeclarationTVA niveau) {
            // A retry asks the service again from scratch. Nothing from a failed attempt is kept
            // or merged into the result.
            BeforeCall("ChargerDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerDeclarationTVA(dossierId, declarationTVAId, niveau);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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


        ///<summary>
        /// Charger la liste des tiers intervenant dans le calcul de la TVA
        ///</summary>
        ///<param name="firstKey">Le premier tiers à remonter</param>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA</param>
        ///<param name="declarationTVACodeId">L'id du code TVA sur lequel on désire restreindre les mouvements</param>
        ///<param name="declarationTVASyntheseId">L'id de la synthèse TVA sur laquelle on désire restreindre les mouvements</param>
        ///<returns>La liste des tiers intervenant dans le calcul de la TVA</returns>
        public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersParPage(Nullable<Guid> firstKey, Guid dossierId, Guid declarationTVAId, Guid declarationTVACodeId, Guid declarationTVASyntheseId) {
            // The result's key type is Nullable<Guid>, the same as firstKey. The three declaration
            // Guids share one type, so their order is not checked by the compiler. They go to the
            // inner call in the order received.
            BeforeCall("ChargerListeDeclarationTVATiersParPage");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeDeclarationTVATiersParPage(firstKey, dossierId, declarationTVAId, declarationTVACodeId, declarationTVASyntheseId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Charge la déclaration en cours en l'occurence la dernière déclaration faite.<para></para>
        /// C'est aussi celle qui contient la ou les dates d'exigibilité qui sont certainement déjà passées<para></para>
        /// </summary>
        /// <param name="dossierId">Id du dossier en cours</param>
        /// <returns>La base résultat ci-dessous<para></para>
        /// BusinessResult.ApplicationException si pas de déclaration en cours (= si aucun déclaration)<para></para>
        /// BusinessResult.Data = déclaration courante</returns>
        public virtual BusinessResult<DeclarationTVA> ChargerDeclTVACourante(Guid dossierId) {
            // Only thrown exceptions are retried. An outcome reported through the BusinessResult,
            // such as the absence of a current declaration, comes straight back on the first
            // attempt.
            BeforeCall("ChargerDeclTVACourante");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerDeclTVACourante(dossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Charge la Dernière déclaration TVA du dossier (quelle soit keutre ou verrouillée)
        ///</summary>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<returns>La base résultat ci-dessous<para></para>
        ///BusinessResult.ApplicationException si pas de déclaration<para></para>
        ///BusinessResult.Data = La dernière déclaration datée, contenant tous les enregistrements</returns>
        public virtual BusinessResult<DeclarationTVA> ChargerDerniereDeclarationTVA(Guid dossierId) {
            // The hook name is the member name. AfterCall receives it even when the last attempt
            // throws, so any bracketing work keyed on this name is always closed.
            BeforeCall("ChargerDerniereDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerDerniereDeclarationTVA(dossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Charger la liste des tiers regroupés intervenant dans le calcul de la TVA 
        /// </summary>
        ///<param name="firstKey">La valeur du premier element à remonter</param>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA</param>
        ///<param name="declarationTVACodeId">L'id du code TVA sur lequel on désire restreindre les mouvements</param>
        ///<param name="declarationTVASyntheseId">L'id de la synthèse TVA sur laquelle on désire restreindre les mouvements</param>
        /// <returns>La liste des tiers regroupés intervenant dans le calcul de la TVA</returns>
        public virtual PaginatedBusinessResult<Nullable<Guid>, List<DeclarationTVATiers>> ChargerListeDeclarationTVATiersRegroupeParPage(Nullable<Guid> firstKey, Guid dossierId, Guid declarationTVAId, Guid declarationTVACodeId, Guid declarationTVASyntheseId) {
            // Same argument shape as ChargerListeDeclarationTVATiersParPage, but it has its own
            // hook name, so the hooks can tell the two calls apart.
            BeforeCall("ChargerListeDeclarationTVATiersRegroupeParPage");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeDeclarationTVATiersRegroupeParPage(firstKey, dossierId, declarationTVAId, declarationTVACodeId, declarationTVASyntheseId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Charger la liste des tiers intervenant dans le détail de la déclaration de TVA<para></para>
        /// Retourne que les mouvements ayant le compte renseigné en paramétre
        ///</summary>
        ///<param name="firstKey">Le premier tiers à remonter</param>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA</param>
        ///<param name="compteId">L'id du compte</param>
        ///<returns>La liste des tiers intervenant dans le calcul de la TVA</returns>
        public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, List<DeclarationTVATiersMvt>> ChargerListeDeclarationTVATiersMvtCompteParPage(Nullable<Guid> firstKey, Guid dossierId, Guid declarationTVAId, Guid compteId) {
            // Takes four arguments, with compteId last. All but firstKey are non-nullable Guids,
            // so Guid.Empty is the only "blank" value a caller can pass for them.
            BeforeCall("ChargerListeDeclarationTVATiersMvtCompteParPage");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeDeclarationTVATiersMvtCompteParPage(firstKey, dossierId, declarationTVAId, compteId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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


        ///<summary>
        /// Charge la liste des autres tiers intervenant dans le fichier EDI de TVA attendu par l'état TVA 3514
        ///</summary>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA</param>
        ///<param name="compteId">L'id du compte</param>
        ///<returns>La liste des tiers regroupés intervenant dans le calcul de la TVA</returns>
        public virtual BusinessResult<List<DeclTVATiersNonReglee>> ChargerListeDeclTVATiersNonReglee(Guid dossierId, Guid declarationTVAId, Guid compteId) {
            // Not paginated: the whole list comes back in a single result. A retry reloads the
            // entire list.
            BeforeCall("ChargerListeDeclTVATiersNonReglee");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeDeclTVATiersNonReglee(dossierId, declarationTVAId, compteId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        #region AcompteTVA

        ///<summary>
        /// Enregistrer une liste d'acompte TVA
        ///</summary>
        ///<param name="listeAcompteTVA">La liste des acomptes de TVA à enregistrer</param>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult EnregistrerListeAcompteTVA(Guid dossierId, List<AcompteTVA> listeAcompteTVA) {
            // Shares the hook name "EnregistrerListeAcompteTVA" with the three-argument overload
            // below, so BeforeCall and AfterCall cannot tell which overload ran.
            BeforeCall("EnregistrerListeAcompteTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        // Calls the two-argument member of the inner interface rather than the
                        // three-argument overload of this class. Overriding one overload here does
                        // not change the other.
                        return base.InnerInterface.EnregistrerListeAcompteTVA(dossierId, listeAcompteTVA);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Enregistrer une liste d'acompte TVA
        ///</summary>
        ///<param name="listeAcompteTVA">La liste des acomptes de TVA à enregistrer</param>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="enregistrerDonneesParametrees">Enregistrer les données SANS les modifier (champs paramétrés uniquement)</param>
        ///<returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult EnregistrerListeAcompteTVA(Guid dossierId, List<AcompteTVA> listeAcompteTVA, bool enregistrerDonneesParametrees) {
            // Same hook name as the two-argument overload. Anything keyed on that string counts
            // both.
            BeforeCall("EnregistrerListeAcompteTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        // enregistrerDonneesParametrees is forwarded unchanged. A retry resends
                        // the same list reference with the same flag.
                        return base.InnerInterface.EnregistrerListeAcompteTVA(dossierId, listeAcompteTVA, enregistrerDonneesParametrees);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Supprimer une liste d'acompte à TVA
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="declTvaId">Identifiant de la déclaration TVA à laquelle on supprime les acomptes</param>
        ///<param name="listeAcompteTvaId">Liste des identifiants des acomptes TVA à supprimer</param>
        ///<returns>Remarque</returns>
        public virtual BusinessResult SupprimerListeAcompteTVA(Guid dossierId, Guid declTvaId, List<Guid> listeAcompteTvaId) {
            // listeAcompteTvaId is forwarded as given. The adapter does not check it for null,
            // empty or duplicate ids.
            BeforeCall("SupprimerListeAcompteTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.SupprimerListeAcompteTVA(dossierId, declTvaId, listeAcompteTvaId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Recupérer la liste des acomptes d'une déclaratione TVA
        /// </summary>
        /// <param name="declarationTVAId">Identifiant de la déclaration TVA</param>
        /// <param name="chargerDonneesParametrees">Charger les données SANS les modifier (champs paramétrés uniquement)</param>
        /// <param name="dossierId">L'id du dossier en cours</param>
        /// <returns>La liste des acomptes de la déclaration TVA passée en paramétre</returns>
        public virtual BusinessResult<List<AcompteTVA>> ChargerListeAcompte(Guid dossierId, Guid declarationTVAId, bool chargerDonneesParametrees) {
            // chargerDonneesParametrees is forwarded unchanged. Both Guids come before the flag,
            // and the dossier id comes first.
            BeforeCall("ChargerListeAcompte");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeAcompte(dossierId, declarationTVAId, chargerDonneesParametrees);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Chargement des comptes non affectés pour l'acompte
        ///</summary>
        ///<param name="firstKey">La première ligne sélectionnée</param>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA</param>
        ///<returns>La liste des comptes non affectés de l'acompte passé en paramétre</returns>
        public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, List<LigneCompteNonAffecte>> ChargerListeCompteNonAffecteParPage(Nullable<Guid> firstKey, Guid dossierId, Guid declarationTVAId) {
            // Paginated by a nullable Guid key, like the other ParPage members. The result key has
            // the same type as firstKey.
            BeforeCall("ChargerListeCompteNonAffecteParPage");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeCompteNonAffecteParPage(firstKey, dossierId, declarationTVAId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        #endregion

        ///<summary>
        /// Cloturer une déclaration de TVA
        ///</summary>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA à cloturer</param>
        ///<param name="dateRefTVA">date de référence de la dernière déclaration</param>
        /// <returns>Le résultat de l'utilisation du pré contrôle de la clôture.<para></para>
        /// => BusinessResult.Data = true si le service valide la clôture en l'état.</returns>
        public virtual BusinessResult<bool> CloturerDeclarationTVA(Guid dossierId, Guid declarationTVAId, DateTime dateRefTVA) {
            // A retry sends the same ids and dateRefTVA again. The loop cannot tell whether a
            // failed attempt had already been applied by the service before the exception reached
            // this side.
            BeforeCall("CloturerDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.CloturerDeclarationTVA(dossierId, declarationTVAId, dateRefTVA);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet de décloturer la dernière déclaration de tva. Le paramétre "niveau de suppression" de la configuration de ce contrat<para></para>
        /// permet de supprimer la configuration plus ou moins complte des éléments de la déclaration.<para></para>
        ///</summary>
        ///<param name="dossierId">Id du dossier en cours.</param>
        /// <returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult<bool> DecloturerDerniereDeclTVA(Guid dossierId) {
            // Only the dossier id is sent. Which declaration is reopened is chosen by the service,
            // not by this adapter.
            BeforeCall("DecloturerDerniereDeclTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.DecloturerDerniereDeclTVA(dossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Méthode de controle des attributs d'une déclaration de tva préalable à sa décloture
        ///</summary>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<returns>L'état du process d'éligibilité de la déclaration de la clôture</returns>
        public virtual BusinessResult<DeclarationTVA> RecupererDeclarationPourDecloture(Guid dossierId) {
            // Only the dossier id is sent. The returned declaration is the one the service selects
            // for this dossier.
            BeforeCall("RecupererDeclarationPourDecloture");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.RecupererDeclarationPourDecloture(dossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Méthode permettant de recalculer la déclaration de TVA suite au pointage de TVA
        ///</summary>
        /// <param name="codeColla">Piste de révision</param>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="journalId">L'id du journal TVA pour la génération de l'écriture pour le règlement de la TVA</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA pour laquelle on génére l'écriture</param>
        ///<param name="tailleNoCompte">Taille des numéros de compte</param>
        ///<returns>Le résultat de l'utilisation du service</returns>
        public virtual BusinessResult<System.Nullable<System.Guid>> GenererEcritureRegulTVA(string codeColla, Guid dossierId, Guid journalId, Guid declarationTVAId, short tailleNoCompte) {
            // codeColla is forwarded as a string, null included. tailleNoCompte is a short here,
            // while ValiderDefinitivementEcrituresDeclarationTVA takes an int for the account
            // size. Callers convert accordingly.
            BeforeCall("GenererEcritureRegulTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.GenererEcritureRegulTVA(codeColla, dossierId, journalId, declarationTVAId, tailleNoCompte);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Charger la liste des mouvements du journal des TVA (tous les mouvements de tous les exercices)<para></para>
        /// les résultats remontés par la requéte sont agrégés code TVA, type de mouvement, taux de TVA<para></para>
        /// intervient aussi le côté du mouvement (débit/crédit) dans le regroupement<para></para>
        /// Pas de double comptage l'impact est réalisé uniquement sur le compte TVA et pas sur la contrepartie
        /// il y a tretraitement C# selon le type de l'impact (débit/credit)
        ///</summary>
        ///<param name="firstKey">Le premier élément à remonter</param>
        ///<param name="dossierId">Le dossier en cours</param>
        ///<param name="declarationTVAId">L'id du registre de la déclaration de TVA que l'on désire calculer</param>
        ///<param name="TVAId">L'Id de la TVA (permet de récupérer uniquement les mouvements d'un code TVA)</param>
        ///<param name="tauxTVA">Le taux de TVA (permet de récupérer uniquement les mouvements d'un code TVA)</param>
        ///<returns>La liste des mouvements du Journal de TVA</returns>
        public virtual PaginatedBusinessResult<System.Nullable<System.Guid>, List<MouvementDetailJournalTVA>> ChargerListeMvtsDetailJournalTVAParPage(Nullable<Guid> firstKey, Guid dossierId, Guid declarationTVAId, Guid TVAId, Nullable<decimal> tauxTVA) {
            // tauxTVA is nullable and is forwarded unchanged. TVAId is a plain Guid, so it cannot
            // be left null.
            BeforeCall("ChargerListeMvtsDetailJournalTVAParPage");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerListeMvtsDetailJournalTVAParPage(firstKey, dossierId, declarationTVAId, TVAId, tauxTVA);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Alimenter la déclaration de TVA (supprimer les anciens calculs pour recalculer les montants)
        /// <para>Il ne faut pas oublier d'appeler cette méthode avant d'ouvrir la grille</para>
        ///</summary>
        ///<param name="declarationTVAId">Identifiant de la déclaration TVA à recalculer</param>
        ///<param name="dossierId">Identifiant du dossier</param>
        /// <returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult AlimenterDeclarationTVA(Guid dossierId, Guid declarationTVAId) {
            // The summary asks callers to run this before opening the grid. The adapter does not
            // enforce that order. A retry sends the same request again.
            BeforeCall("AlimenterDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.AlimenterDeclarationTVA(dossierId, declarationTVAId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Génère la liste des acomptes de TVA
        ///</summary>
        /// <param name="dossierId">L'id du dossier</param>
        /// <param name="declarationTvaId">L'id de la déclaration de TVA</param>
        /// <returns>Le résultat de l'utilisation du service</returns>
        public virtual BusinessResult<List<AcompteTVA>> GenererListeAcomptesTVA(Guid dossierId, Guid declarationTvaId) {
            // The generated list comes back in the result. Nothing is stored on this side between
            // calls.
            BeforeCall("GenererListeAcomptesTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.GenererListeAcomptesTVA(dossierId, declarationTvaId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Forwards the declaration, typeGeneration and estRemboursementSeul unchanged, with the
        /// same retry and hook handling as the documented members.
        /// </summary>
        public virtual BusinessResult MettreAJourDonneesParametreesApresGenerationEDI(DeclarationTVA declTva, TypeGeneration typeGeneration, bool estRemboursementSeul) {
            BeforeCall("MettreAJourDonneesParametreesApresGenerationEDI");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.MettreAJourDonneesParametreesApresGenerationEDI(declTva, typeGeneration, estRemboursementSeul);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Counterpart of the member above for a single AcompteTVA. It has its own hook name and
        /// the same argument order after the first parameter.
        /// </summary>
        public virtual BusinessResult MettreAJourDonneesParametreesAcompteApresGenerationEDI(AcompteTVA acompte, TypeGeneration typeGeneration, bool estRemboursementSeul) {
            BeforeCall("MettreAJourDonneesParametreesAcompteApresGenerationEDI");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.MettreAJourDonneesParametreesAcompteApresGenerationEDI(acompte, typeGeneration, estRemboursementSeul);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Teste si on est en "TRAVAUX"<para></para>
        /// Teste si le paramétre de la teletransmission en demande de travaux est activé pour la Tva.
        ///</summary>
        ///<param name="DossierId">L'id du dossier en cours</param>
        ///<returns>BusinessResult.Data = True en condition de teleproc 'Travaux'</returns>
        public virtual BusinessResult<bool> EstTeletransmissionExclusiveEnDemandeTravaux(Guid DossierId) {
            // The parameter is spelled DossierId here. Callers using named arguments must use that
            // exact casing.
            BeforeCall("EstTeletransmissionExclusiveEnDemandeTravaux");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EstTeletransmissionExclusiveEnDemandeTravaux(DossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Service permettant d'enregistrer la declaration TVA avec tous les acomptes (fonction
        /// standard init des comptes bancaires utilisée)
        /// </summary>
        /// <param name="declarationTva">La declaration TVA contenant tous les acomptes
        /// ainsi que les montants TVA</param>
        /// <returns>Un businessresult</returns>
        public virtual BusinessResult EnregistrerDeclTvaEtAcptsAvecCptsBancaires(DeclarationTVA declarationTva) {
            // The whole declaration object, with its instalments, is sent in one call. A retry
            // resends the same object reference.
            BeforeCall("EnregistrerDeclTvaEtAcptsAvecCptsBancaires");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerDeclTvaEtAcptsAvecCptsBancaires(declarationTva);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Service permettant d'enregistrer la liste de acomptes (fonction
        /// standard init des comptes bancaires utilisée)
        /// </summary>
        /// <param name="listeAcompte">La liste d'acomptes qui doivent être enregistrés</param>
        /// <returns>Un businessresult</returns>
        public virtual BusinessResult EnregistrerAcomptesAvecCptsBancaires(List<AcompteTVA> listeAcompte) {
            // Takes no dossier id. Only the list is sent, so any dossier information must travel
            // inside the AcompteTVA items.
            BeforeCall("EnregistrerAcomptesAvecCptsBancaires");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerAcomptesAvecCptsBancaires(listeAcompte);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet d'avoir la classe bancaire des acomptes d'une déclaration de TVA.
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        /// <returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult RequalifierDeclarationTva(Guid dossierId) {
            // Only the dossier id is sent. The result carries no data of its own, only the
            // outcome.
            BeforeCall("RequalifierDeclarationTva");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.RequalifierDeclarationTva(dossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet de controler sur chaque déclarationTVA si les ID et Code HT sont différents de ceux utilisés pour le calcul TVA<para></para>
        /// sur les écritures pointées. Agit suite au pointage de TVA
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<returns>BusinessResultData, si true, alors une déclaration TVA a été requalifiée, si false il n'y a pas eu de requalification</returns>
        public virtual BusinessResult<bool> RequalifierDeclarationTvaSuitePointageTva(Guid dossierId) {
            // The boolean result is produced by the service. The adapter passes it through without
            // reading it.
            BeforeCall("RequalifierDeclarationTvaSuitePointageTva");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.RequalifierDeclarationTvaSuitePointageTva(dossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet d'activer la façon de réaliser le calcul de TVA depuis une déclaration à partir du pointage TVA
        ///</summary>
        ///<param name="dossier">Identifiant du dossier en cours</param>
        /// <returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult ActiverCalculAPartirPointage(Guid dossier) {
            // The parameter is named dossier, not dossierId. Named-argument callers must match it.
            BeforeCall("ActiverCalculAPartirPointage");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ActiverCalculAPartirPointage(dossier);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Vérifier si tous les partenaires EDI sont valides à partir de la déclaration de TVA
        ///</summary>
        ///<param name="declaration">La déclaration de TVA pour laquelle le controle doit avoir lieu</param>
        ///<returns>L'état du process (succés ou echec)</returns>
        public virtual BusinessResult ControlerPartenairesEDIPourGenerationEDITVA(DeclarationTVA declaration) {
            // Takes only the declaration object. The result reports the outcome of the check
            // without extra data.
            BeforeCall("ControlerPartenairesEDIPourGenerationEDITVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ControlerPartenairesEDIPourGenerationEDITVA(declaration);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Récupérer la liste des destinataires à notifier en cas de génération du fichier EDI de la déclaration TVA
        /// Remarque : les destinataires sont récupérés depuis la base de données dans un premier temps à partir des tiers de l'écriture contrepartie du mouvement TVA
        /// En l'absence de resultat, l'EDI sera envoyé à l'URSSAF.
        ///</summary>
        ///<param name="declaration">La déclaration TVA dont on veut récuperer la liste des destinataires, on y renseigne au préalable la date de limite de dépot.</param>
        ///<returns>La liste des destinataires (code pays, code siret)</returns>
        public virtual BusinessResult<List<string>> ObtenirListeDestinairePourGenerationEDITVA(DeclarationTVA declaration) {
            // The summary asks for the filing deadline to be set on the declaration beforehand.
            // The adapter sends the object as received and does not check that field.
            BeforeCall("ObtenirListeDestinairePourGenerationEDITVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ObtenirListeDestinairePourGenerationEDITVA(declaration);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Permet d'enregistrer les comptes bancaires des acomptes (Pour les dossiers de comptabilité
        /// française (lanlavik et fisc))
        /// </summary>
        /// <param name="listeAcompte">La liste d'acompte de la déclaration</param>
        /// <returns>Un businessResult</returns>
        public virtual BusinessResult EnregistrerCptsBancairesSurListeAcompte(List<AcompteTVA> listeAcompte) {
            // Takes only the list, like EnregistrerAcomptesAvecCptsBancaires, but has a separate
            // hook name and a separate inner member.
            BeforeCall("EnregistrerCptsBancairesSurListeAcompte");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerCptsBancairesSurListeAcompte(listeAcompte);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet d'enregistrer les comptes bancaires de la déclaration TVA (Pour les dossiers de comptabilité
        /// française (lanlavik et fisc))
        ///</summary>
        ///<param name="declarationTva">La déclaration TVA contenant tous les acomptes</param>
        ///<returns>Un businessResult</returns>
        public virtual BusinessResult EnregistrerCptsBancairesSurDeclaration(DeclarationTVA declarationTva) {
            // Sends the declaration object as received. A retry resends the same reference.
            BeforeCall("EnregistrerCptsBancairesSurDeclaration");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerCptsBancairesSurDeclaration(declarationTva);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet de savoir si le compte bancaire passé en paramétre est utilisé dans une déclaration TVA
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="CompteBancaireId">Identifiant du compte bancaire à verifier</param>
        /// <returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult<bool> ExisteDeclarationTVAPourCompteBancaireId(Guid dossierId, Guid CompteBancaireId) {
            // The two Guids share a type, so their order is not checked by the compiler. The
            // dossier id comes first.
            BeforeCall("ExisteDeclarationTVAPourCompteBancaireId");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ExisteDeclarationTVAPourCompteBancaireId(dossierId, CompteBancaireId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet de savoir si le compte bancaire passé en paramétre est utilisé dans un acompte
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="CompteBancaireId">Identifiant du compte bancaire à verifier</param>
        /// <returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult<bool> ExisteAcompteTVAPourCompteBancaireId(Guid dossierId, Guid CompteBancaireId) {
            // Same argument shape as ExisteDeclarationTVAPourCompteBancaireId. Only the hook name
            // and the inner member differ.
            BeforeCall("ExisteAcompteTVAPourCompteBancaireId");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ExisteAcompteTVAPourCompteBancaireId(dossierId, CompteBancaireId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Contrat permettant de controler qu'il n'y a pas une déclaration de TVA avec les dates exactement identiques à celles en paramétre
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier en cours</param>
        ///<param name="dateDebutPeriode">Date de début de la période de la déclaration</param>
        ///<param name="dateFinPeriode">Date de fin de la période de la déclaration</param>
        ///<param name="dateReference">Date de référence de la déclaration</param>
        ///<param name="listeExercices">Les exercices associés au tiers (dans le cas d'une clotûre de toute une période TVA)</param>
        ///<param name="declarationTvaId">L'id de la déclaration de tva</param>
        ///<param name="nvDateReference">La nouvelle date de référence suite contrôle sur les dates existantes</param>
        /// <returns>Un contrat contenant le résultat de la clôture TVA ainsi que la nouvelle date de référence</returns>        
        public virtual BusinessResult<bool> ControlerClotureDeclarationTVA(Guid dossierId, DateTime dateDebutPeriode, DateTime dateFinPeriode, Nullable<DateTime> dateReference, List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices, out Nullable<Guid> declarationTvaId, out Nullable<DateTime> nvDateReference) {
            // C# requires both out values to be set before a normal return. They are handed
            // straight to the inner call, so each attempt overwrites them, and the caller sees the
            // values from the attempt that returned. If the last attempt throws, the exception
            // leaves the method and the caller never reads them.
            BeforeCall("ControlerClotureDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        // dateReference is nullable and is forwarded unchanged. listeExercices is
                        // passed as the same reference on every attempt.
                        return base.InnerInterface.ControlerClotureDeclarationTVA(dossierId, dateDebutPeriode, dateFinPeriode, dateReference, listeExercices, out declarationTvaId, out nvDateReference);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Forwards the three lists for adding, modifying and deleting codes in that order. All
        /// three have the same type, so swapping them compiles. codePays is forwarded as given,
        /// null included.
        /// </summary>
        public virtual BusinessResult EnregistrerDetailDeclarationTVA(Guid dossierId, Guid declarationTVAId, List<DeclarationTVACode> listeAAjouter, List<DeclarationTVACode> listeAModifier, List<DeclarationTVACode> listeASupprimer, string codePays) {
            BeforeCall("EnregistrerDetailDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerDetailDeclarationTVA(dossierId, declarationTVAId, listeAAjouter, listeAModifier, listeASupprimer, codePays);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// declId and declRembId are nullable and are forwarded unchanged. listAcpteId and
        /// listAcpteRembId share a type, so their order is not checked by the compiler. The same
        /// retry and hook handling as the other members applies.
        /// </summary>
        public virtual BusinessResult EnregistrerDeclarationPourAnnulationTeletransmission(Guid dossierId, Guid declarationTVAId, Nullable<Guid> declId, Nullable<Guid> declRembId, List<Guid> listAcpteId, List<Guid> listAcpteRembId) {
            BeforeCall("EnregistrerDeclarationPourAnnulationTeletransmission");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerDeclarationPourAnnulationTeletransmission(dossierId, declarationTVAId, declId, declRembId, listAcpteId, listAcpteRembId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
        /// Permet de gérer les opérations de position en corbeilles et sous dossier, pour modifier le compte bancaire 
        /// TVA de la société. Ce service est executable uniquement aprés le changement de portefeuille, en HTA
        /// </summary>
        public virtual BusinessResult NettoyerCompteBancaireTVA(Guid dossierId) {
            // The summary restricts this to after a portfolio change. The adapter does not check
            // that condition and forwards the call whenever it is made.
            BeforeCall("NettoyerCompteBancaireTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.NettoyerCompteBancaireTVA(dossierId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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


        ///<summary>
        /// Permet de savoir si des déclaration de TVA existent pour l'exercice
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="exerciceId">L'id exercice à verifier</param>
        ///<returns>BusinessResultData est à true si une déclaration de TVA existe pour l'exercice</returns>
        public virtual BusinessResult<bool> EstPresenceDeclarationTVADansExercice(Guid dossierId, Guid exerciceId) {
            // The boolean result is read from the service as is. A retry asks the same question
            // again.
            BeforeCall("EstPresenceDeclarationTVADansExercice");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EstPresenceDeclarationTVADansExercice(dossierId, exerciceId);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet d'enregistrer la TVA telle que c'est défini dans le paramétrage de la période TVA<para></para>
        /// avec le montant cumulé de tous les mouvements de la période<para></para>
        /// Le montant est affecté au compte de contrepartie par défaut s'il est chargé<para></para>
        /// Si on n'enregistre pas à partir de l'écran de détail TVA, il faut donc alimenter la sous-grille de mouvement de TVA<para></para>
        /// UTILISE la derniére déclaration de TVA contrairement au générateur global
        ///</summary>
        ///<param name="dossierId">Le dossier en cours</param>
        ///<param name="declarationTvaId">L'id de la déclaration de TVA en cours</param>
        ///<param name="listeFormulaireTVA">La configuration de la tva que l'utilisateur a établi</param>
        ///<returns>L'état du process : en cas d'erreur une remarque est renseignée</returns>
        public virtual BusinessResult<string> EnregistrerDeclarationTVACloturee(Guid dossierId, Guid declarationTvaId, List<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.FormulaireTVA> listeFormulaireTVA) {
            // The returned string is produced by the service. listeFormulaireTVA is forwarded as
            // the same reference on every attempt.
            BeforeCall("EnregistrerDeclarationTVACloturee");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.EnregistrerDeclarationTVACloturee(dossierId, declarationTvaId, listeFormulaireTVA);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Charger la liste des déclarations de TVA précédentes pour une date donnée
        /// Attention si la déclaration à la meme date, incréménter de un jour pour avoir la précédente
        ///</summary>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="dateDeclaration">La date de la déclaration TVA courante</param>
        ///<returns>La liste des déclarations de TVA précédentes</returns>
        public virtual BusinessResult<List<DeclarationTVA>> ChargerDeclarationsPrecedentes(Guid dossierId, DateTime dateDeclaration) {
            // The summary says to add a day when the declaration falls on the same date. The
            // adapter sends dateDeclaration unchanged, so any such adjustment is the caller's job.
            BeforeCall("ChargerDeclarationsPrecedentes");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ChargerDeclarationsPrecedentes(dossierId, dateDeclaration);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet de modifier la date limite de dépot de la déclaration de TVA<para></para>
        /// Service utilisé par la process : Cloturer une déclaration TVA<para></para>
        /// Dans ce dernier cas, ce service peut étre optionnel<para></para>
        /// </summary>
        ///<param name="dossierId">L'id du dossier en cours</param>
        ///<param name="declarationTVAId">L'id de la déclaration de TVA à mettre à jour</param>
        ///<param name="dateLimiteDepot">Nouvelle date limite de dépot.</param>
        /// <returns>Le résultat de l'utilisation du service</returns>
        public virtual BusinessResult MettreAJourDateLimiteDepotDeclarationTVA(Guid dossierId, Guid declarationTVAId, DateTime dateLimiteDepot) {
            // Sends the new dateLimiteDepot as given. A retry resends the same date for the same
            // declaration.
            BeforeCall("MettreAJourDateLimiteDepotDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.MettreAJourDateLimiteDepotDeclarationTVA(dossierId, declarationTVAId, dateLimiteDepot);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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

        ///<summary>
        /// Permet de valider les écritures de la déclaration de TVA (test des périodes, des saisies à l'étrangére et de la balance.
        ///</summary>
        ///<param name="dossierId">Identifiant du dossier</param>
        ///<param name="declarationTvaId">Identifiant de la déclaration TVA</param>
        ///<param name="tailleCompte">Taille des comptes du dossier en cours.</param>
        /// <returns>Le résultat de l'utilisation du service.</returns>
        public virtual BusinessResult ValiderDefinitivementEcrituresDeclarationTVA(Guid dossierId, Guid declarationTvaId, int tailleCompte) {
            // tailleCompte is an int here, while GenererEcritureRegulTVA takes the account size as
            // a short. The value is forwarded without conversion or range check.
            BeforeCall("ValiderDefinitivementEcrituresDeclarationTVA");
            try {
                int tCounter = 0;
                while (true) {
                    try {
                        return base.InnerInterface.ValiderDefinitivementEcrituresDeclarationTVA(dossierId, declarationTvaId, tailleCompte);
                    }
                    catch (Exception e) {
                        if (OnExceptionCall(e, tCounter)) {
                            tCounter++;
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
    }
}
