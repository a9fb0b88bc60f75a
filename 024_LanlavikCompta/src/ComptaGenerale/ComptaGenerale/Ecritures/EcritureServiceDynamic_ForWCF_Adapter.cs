namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Classe gérant les appels de la classe: EcritureServiceDynamic_ForWCF.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
    public class EcritureServiceDynamic_ForWCF_Adapter : global::Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.IEcritureService, Lanlavik.ServiceModel.IServiceBase, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>, Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisieEcrituresPrefDossier>
    {
        /// <summary>
        /// Constructeur de la classe: EcritureServiceDynamic_ForWCF_Adapter
        ///</summary>
        public EcritureServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }

        #region IEcritureService Members
        /// <summary>
        /// Save or update an entry in DB (with Mouvements depending on the level(s) asked).
        /// Controls: amounts, accounts Not locked
        /// An entry generator is applied if the journal's type is 'Gestion commerciale'
        /// An entry generator is applied if the journal's type is 'Sauvegarde'
        /// One error is returned if dollars is running and there is no conversion rate
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="niveauContenuEcriture">Niveau de contenu (à combiner selon la donnée recherchée) des entités filles de l'écriture modifiée à insérer en base</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu (à combiner selon la donnée recherchée) des mouvements de l'écriture modifiée à insérer en base</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>Date de modification de l'écriture (si aucun niveau de contenu n'est demandé le retour est à null)</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // Every public member of this adapter follows the same steps: one BeforeCall, attempts
            // in a loop, and one AfterCall. This member documents those steps in detail; the
            // others note only what is specific to them. BeforeCall sits outside the try block, so
            // if it throws, no attempt is made and AfterCall is not run for this call. Both hooks
            // receive the same name string, so a change to one literal must be made to the other
            // as well.
            this.BeforeCall("AjouterEcriture");
            // count is the number of retries already granted, not the number of attempts made, so
            // the first failure reaches OnExceptionCall with 0. For example, if the call fails,
            // fails again and then succeeds, OnExceptionCall sees 0 and then 1, count ends at 2,
            // and InnerInterface is called three times.
            int count = 0;
            try
            {
                // The loop has no bound of its own. It ends only when an attempt returns or when
                // OnExceptionCall returns false. Any limit on the number of retries, and any wait
                // between attempts, can come only from OnExceptionCall, because nothing here
                // waits.
                for (;;)
                {
                    try
                    {
                        // Every attempt sends the same arguments, including the same object and
                        // list references, and nothing rebuilds them between attempts. The value
                        // is returned from inside the try, so the finally block runs after the
                        // result is computed and cannot change it.
                        return base.InnerInterface.AjouterEcriture(ecriture, niveauContenuEcriture, niveauContenuMouvement, appelant);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        // Every exception type is caught here, including faults raised by the
                        // service's own controls, not only transport failures. OnExceptionCall
                        // alone decides which failures get another attempt. Errors that the
                        // service reports inside a returned BusinessResult never reach this point,
                        // so they are never retried.
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            // count is incremented only after a retry is granted, so the next call
                            // to OnExceptionCall sees how many retries came before. The addition
                            // is unchecked under default compiler settings, so it would wrap to a
                            // negative value only after int.MaxValue granted retries.
                            count = count + 1;
                            // continue goes back to the top of the loop without calling BeforeCall
                            // again. The hooks therefore see one bracketed call however many
                            // attempts it takes.
                            continue;
                        }
                        // A bare throw rethrows the caught exception with its original stack
                        // trace. The caller sees the failure from the last attempt, and exceptions
                        // from earlier attempts are not kept.
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs exactly once per public call, after a success or after the final
                // exception, and never between attempts. If AfterCall itself throws, that
                // exception replaces the one leaving the try block, following the language's rule
                // for finally blocks.
                this.AfterCall("AjouterEcriture");
            }
        }
        
        /// <summary>
        /// Save or update an entry in DB (with Mouvements depending on the level(s) asked).
        /// Controls: amounts, accounts Not locked
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="appelant">Appelant</param>
        /// <param name="numeroOrdre">Numéro d'ordre</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.NumeroOrdreEcriture numeroOrdre)
        {
            // This overload gives the hooks the same name as the AjouterEcriture overload above,
            // so BeforeCall and AfterCall cannot tell the two apart. The caller supplies a
            // NumeroOrdreEcriture here instead of the two content levels.
            this.BeforeCall("AjouterEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.AjouterEcriture(ecriture, appelant, numeroOrdre);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterEcriture");
            }
        }
        
        /// <summary>
        /// Save entry in DB (with Mouvements depending on the level(s) asked) given extra-comptable infos.
        /// Controls: amounts, accounts Not locked
        /// depending on the level(s) asked
        /// An entry generator is applied if the journal's type is 'Gestion commerciale'
        /// An entry generator is applied if the journal's type is 'Sauvegarde'
        /// One error is returned if dollards is running and there is no conversion rate
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="infosAnnexe">Informations annexes pour la saisie des écritures</param>
        /// <param name="niveauContenuEcriture">Niveau de contenu (à combiner selon la donnée recherchée) des entités filles de l'écriture modifiée à insérer en base</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu (à combiner selon la donnée recherchée) des mouvements de l'écriture modifiée à insérer en base</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>Date de modification de l'écriture (si aucun niveau de contenu n'est demandé le retour est à null)</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterEcritureAvecInfosAnnexes(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.SaisieEcrituresInfosAnnexes infosAnnexe, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // One attempt sends the entry together with infosAnnexe. A retry resends both
            // unchanged, so the entry and its annex data always travel as a pair. Neither is
            // checked for null at this layer.
            this.BeforeCall("AjouterEcritureAvecInfosAnnexes");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.AjouterEcritureAvecInfosAnnexes(ecriture, infosAnnexe, niveauContenuEcriture, niveauContenuMouvement, appelant);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterEcritureAvecInfosAnnexes");
            }
        }
        
        /// <summary>
        /// Add a list of entries in DB (with Mouvements depending on the level(s) asked).
        /// Controls: amounts, accounts Not locked
        /// An entry generator is applied if the journal's type is 'Gestion commerciale'
        /// An entry generator is applied if the journal's type is 'Sauvegarde'
        /// An error is returned if dollards is running and there is no conversion rate
        /// </summary>
        /// <param name="listeEcriture">Liste d'entries à ajouter</param>
        /// <param name="niveauContenuEcriture">Niveau de contenu (à combiner selon la donnée recherchée) des entités filles des écritures à retourner</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu (à combiner selon la donnée recherchée) des mouvements des écritures à retourner</param>
        /// <param name="appelant">Appelant</param>
        /// <param name="estSynchro">Est synchronisation</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> AjouterListeEcriture(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture> listeEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant, bool estSynchro)
        {
            // The whole list goes out in one call and one result comes back, so a retry resends
            // every entry, not only the ones a failed attempt may not have reached. estSynchro is
            // passed through unchanged on every attempt. A null or empty list is forwarded as
            // given.
            this.BeforeCall("AjouterListeEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.AjouterListeEcriture(listeEcriture, niveauContenuEcriture, niveauContenuMouvement, appelant, estSynchro);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeEcriture");
            }
        }
        
        /// <summary>
        /// Add a list of entries in DB (with Mouvements depending on the level(s) asked).
        /// Controls: amounts, accounts Not locked
        /// 
        /// Une exception est levée lorsque les contrôles remontent des erreurs.
        /// 
        /// </summary>
        /// <param name="listeEcriture">Liste d'entries à ajouter</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>Nombre d'exceptions</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<int> AjouterListeEcriturePourDuplication(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture> listeEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // The exception that the service raises when its controls find errors passes through
            // OnExceptionCall like any other. Whether the same list is sent again therefore
            // depends only on that policy; if no retry is granted, the exception reaches the
            // caller unchanged. The int result comes from the service and is not checked here.
            this.BeforeCall("AjouterListeEcriturePourDuplication");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.AjouterListeEcriturePourDuplication(listeEcriture, appelant);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterListeEcriturePourDuplication");
            }
        }
        
        /// <summary>
        /// Update an entry in DB (with Mouvements depending on the level(s) asked).
        /// Controls: amounts, accounts Not locked
        /// ATTENTION : Option non disponible avec la synchro macrocomptabilité.
        /// </summary>
        /// <param name="ecriture">Ecriture</param>
        /// <param name="listeMouvementAjoutes">Mouvements ajoutés</param>
        /// <param name="listeMouvementModifies">Mouvements modifiés</param>
        /// <param name="listeMouvementIdSupprimes">Id des mouvements à supprimer</param>
        /// <param name="niveauContenuEcriture">Niveau de contenu (à combiner selon la donnée recherchée) des entités filles de l'écriture modifiée à insérer en base</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu (à combiner selon la donnée recherchée) des mouvements de l'écriture modifiée à insérer en base</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>Résultat de la modifcation</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RetourModifierEcriture> ModifierEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvementAjoutes, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvementModifies, System.Collections.Generic.List<System.Guid> listeMouvementIdSupprimes, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // Added movements, modified movements and the ids of deleted movements travel as three
            // separate lists, in that order. The first two share the type List<Mouvement>, so
            // swapping them at the call site still compiles. Null or empty lists are forwarded as
            // given.
            this.BeforeCall("ModifierEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ModifierEcriture(ecriture, listeMouvementAjoutes, listeMouvementModifies, listeMouvementIdSupprimes, niveauContenuEcriture, niveauContenuMouvement, appelant);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierEcriture");
            }
        }
        
        /// <summary>
        /// Delete a given entry from database, checking its validation and locking.
        /// ATTENTION : L'appelant ne sera utilisé que pour la mise à jour de la section modifiable des écritures extra comptable.
        /// Il ne sera pas pris en compte pour les modifications en base.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'écriture à supprimer</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>BusinessResult (errors in case of entry locking or approval)</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult SupprimerEcriture(System.Guid dossierId, System.Guid ecritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // dossierId and ecritureId are both Guid and are positional. Swapping them compiles,
            // and any resulting mismatch can only be caught by the service. A refusal reported
            // inside the returned result is not retried; a thrown one goes through
            // OnExceptionCall.
            this.BeforeCall("SupprimerEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerEcriture(dossierId, ecritureId, appelant);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerEcriture");
            }
        }
        
        /// <summary>
        /// Service de suppression des écritures supprimable.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeEcritureId">Liste des identifiants des écritures à supprimer</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>Le nombre d'écriture effectivement supprimées</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<int> SupprimerListeEcritureSupprimable(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeEcritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // The int result is the count the service reports. Comparing it with the number of ids
            // sent is left to the caller. A retry resends the full id list.
            this.BeforeCall("SupprimerListeEcritureSupprimable");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeEcritureSupprimable(dossierId, listeEcritureId, appelant);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeEcritureSupprimable");
            }
        }
        
        /// <summary>
        /// Service d'ajout d'une écriture supprimée à la table des écritures supprimées
        /// </summary>
        /// <param name="ecriSupprimee">Ecriture supprimée à ajouter à la table des supprimées</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult AjouterEcriSupprimee(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureSupprimee ecriSupprimee)
        {
            // Only the single entity is sent, with no separate dossier id. Anything the service
            // needs to locate the record has to be carried inside ecriSupprimee.
            this.BeforeCall("AjouterEcriSupprimee");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.AjouterEcriSupprimee(ecriSupprimee);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("AjouterEcriSupprimee");
            }
        }
        
        /// <summary>
        /// Obtenir une liste d'écritures
        /// </summary>
        /// <param name="filtreEcriture">Filtre pour la recherche</param>
        /// <param name="niveauContenuEcriture">Niveau de contenu (à combiner selon la donnée recherchée) des entités filles de l'écriture modifiée à insérer en base</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu (à combiner selon la donnée recherchée) des mouvements de l'écriture modifiée à insérer en base</param>
        /// <param name="ecritureContexteReprise">Ecriture de contexte de reprise</param>
        /// <returns>Liste paginée d'écritures</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>> ChargerListeEcriture(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreEcriture filtreEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise ecritureContexteReprise)
        {
            // The result's first type argument and the last parameter are both
            // EcritureContexteReprise. This lets the context returned with one page be passed into
            // the next call. Each call brings back one page.
            this.BeforeCall("ChargerListeEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeEcriture(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, ecritureContexteReprise);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcriture");
            }
        }
        
        /// <summary>
        /// Retourner une liste d'écritures
        /// </summary>
        /// <param name="filtreEcriture">Filtre pour la recherche</param>
        /// <param name="niveauContenuEcriture">Niveau de contenu (à combiner selon la donnée recherchée) des entités filles de l'écriture modifiée à insérer en base</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu (à combiner selon la donnée recherchée) des mouvements de l'écriture modifiée à insérer en base</param>
        /// <param name="ecritureContexteReprise">Ecriture de contexte de reprise</param>
        /// <param name="appelant">Appelant</param>
        /// <returns>Liste paginée d'écritures</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>> ChargerListeEcritureV2(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreEcriture filtreEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureContexteReprise ecritureContexteReprise, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant appelant)
        {
            // This has the same inputs as ChargerListeEcriture plus appelant. It reports its own
            // hook name, so the hooks can tell the two forms apart.
            this.BeforeCall("ChargerListeEcritureV2");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeEcritureV2(filtreEcriture, niveauContenuEcriture, niveauContenuMouvement, ecritureContexteReprise, appelant);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcritureV2");
            }
        }
        
        /// <summary>
        /// Service de récupération des écritures à partir de leur identifiant pour l'export des écritures
        /// </summary>
        /// <param name="dossierId">Id du dossier dans lequel rechercher les écritures</param>
        /// <param name="listeEcritureId">Liste des Ids des écritures à récupérer</param>
        /// <param name="niveauContenuEcriture">Niveau de contenu (à combiner selon la donnée recherchée) des entités filles de l'écriture modifiée à insérer en base</param>
        /// <param name="niveauContenuMouvement">Niveau de contenu (à combiner selon la donnée recherchée) des mouvements de l'écriture modifiée à insérer en base</param>
        /// <returns>BusinessResult contenant la liste des écritures</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture>> ChargerListeEcritures(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeEcritureId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuEcriture niveauContenuEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.NiveauContenuMouvement niveauContenuMouvement)
        {
            // This differs from ChargerListeEcriture: it takes explicit ids within one dossier and
            // returns a plain list with no paging context. The id list is forwarded as given,
            // empty or null included.
            this.BeforeCall("ChargerListeEcritures");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeEcritures(dossierId, listeEcritureId, niveauContenuEcriture, niveauContenuMouvement);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcritures");
            }
        }
        
        /// <summary>
        /// Charge la liste des Id des écritures correspondant aux critères en paramètre
        /// </summary>
        /// <param name="filtre">Le filtre pour la recherche</param>
        /// <returns>La liste des Id des écritures correspondantes aux critères</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> ChargerListeEcritureId(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreSuppressionPrealableEcriture filtre)
        {
            // This filter type is the same one SupprimerListeEcritureAvecControle takes, so one
            // filter instance can drive both the id lookup and the deletion.
            this.BeforeCall("ChargerListeEcritureId");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeEcritureId(filtre);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcritureId");
            }
        }
        
        /// <summary>
        /// Donner le dernier numero de piece pour un journal
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="journalId">Id journal</param>
        /// <returns>Dernier numero de piece pour le journal</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<string> DonnerDernierNoPieceJournal(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // The piece number comes back as a string, not a number, so any increment or padding
            // is up to the caller. The three Guid parameters are positional, and swapping any two
            // of them compiles.
            this.BeforeCall("DonnerDernierNoPieceJournal");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerDernierNoPieceJournal(dossierId, exerciceId, journalId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDernierNoPieceJournal");
            }
        }
        
        /// <summary>
        /// Donner le dernier numero de piece pour l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <returns>Dernier numero de piece pour l'exercice</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<string> DonnerDernierNoPieceExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            // This is the exercise-wide read that pairs with ModifierDernierNoPieceExercice. A
            // read followed by a write makes two separate calls, each with its own hooks and
            // retries, and nothing here ties them together.
            this.BeforeCall("DonnerDernierNoPieceExercice");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerDernierNoPieceExercice(dossierId, exerciceId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDernierNoPieceExercice");
            }
        }
        
        /// <summary>
        /// Donne l'identifiant du dernier journal pour une saisie par masque
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Id de l'exercice actif</param>
        /// <param name="utilisateurId">Identifiant de l'utilisateur</param>
        /// <param name="masque">Le masque recherché</param>
        /// <returns>Identifaint du dernier journal</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> DonnerDernierJournalPourMasque(System.Guid dossierId, System.Guid exerciceId, System.Guid utilisateurId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture masque)
        {
            // The result type is Nullable<Guid>, so callers must handle a result that holds no
            // value; this layer raises nothing for it. masque is forwarded as given.
            this.BeforeCall("DonnerDernierJournalPourMasque");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerDernierJournalPourMasque(dossierId, exerciceId, utilisateurId, masque);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDernierJournalPourMasque");
            }
        }
        
        /// <summary>
        /// Cette méthode renvoie si l'unicité du numéro de pièce est bien vérifiée.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Exercice courant</param>
        /// <param name="journalId">Id du Journal</param>
        /// <param name="ecritureId">Id de l'ecriture que l'on souhaite garder en dehors du controle</param>
        /// <param name="noPiece">numéro de pièce à contrôler</param>
        /// <returns>s'il existe déjà ou non</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool> ControlerUniciteNoPiece(System.Guid dossierId, System.Guid exerciceId, System.Nullable<System.Guid> journalId, System.Guid ecritureId, string noPiece)
        {
            // journalId is nullable and is forwarded as given, null included, while ecritureId is
            // a plain Guid. noPiece goes through without trimming or a null check.
            this.BeforeCall("ControlerUniciteNoPiece");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ControlerUniciteNoPiece(dossierId, exerciceId, journalId, ecritureId, noPiece);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerUniciteNoPiece");
            }
        }
        
        /// <summary>
        /// Récupérer la date de la pièce de la dernière écriture du journal
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="journalId">Id journal</param>
        /// <returns>Date de la pièce de la dernière écriture du journal</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>> DonnerDatePieceDerniereEcriture(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // The result is Nullable<DateTime>, so the caller must check HasValue before reading
            // the date.
            this.BeforeCall("DonnerDatePieceDerniereEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerDatePieceDerniereEcriture(dossierId, exerciceId, journalId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerDatePieceDerniereEcriture");
            }
        }
        
        /// <summary>
        /// Aller chercher l'identifiant du compte contrepartie de la dernière écriture d'un journal donné.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="journalId">Id journal</param>
        /// <returns>Id du compte contrepartie de la dernière écriture du journal en paramètre;</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.Guid>> ChargerCptContrepartieIdDerniereEcriJnl(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // The result is Nullable<Guid>, and a value-less result is passed back without being
            // turned into an error here.
            this.BeforeCall("ChargerCptContrepartieIdDerniereEcriJnl");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerCptContrepartieIdDerniereEcriJnl(dossierId, exerciceId, journalId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerCptContrepartieIdDerniereEcriJnl");
            }
        }
        
        /// <summary>
        /// Liste des périodes
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <returns>Liste des périodes d'un exercice</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Periode>> ChargerListePeriode(System.Guid dossierId, System.Guid exerciceId)
        {
            // This returns Periode entities from the Periodes namespace through the entry service.
            // Only dossierId and exerciceId are sent, in that order.
            this.BeforeCall("ChargerListePeriode");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListePeriode(dossierId, exerciceId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePeriode");
            }
        }
        
        /// <summary>
        /// Service de récupération de la saisie par défaut s'il y a
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="idUtilisateur">Identifiant de l'utilisateur</param>
        /// <returns>Code de la saisie s'il y en a</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.MasqueSaisieEcriture>> DonneSaisieParDefaut(System.Guid dossierId, System.Guid idUtilisateur)
        {
            // The result is a nullable MasqueSaisieEcriture, so a result that holds no value must
            // be handled before casting or switching on it.
            this.BeforeCall("DonneSaisieParDefaut");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonneSaisieParDefaut(dossierId, idUtilisateur);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonneSaisieParDefaut");
            }
        }
        
        /// <summary>
        /// Controler si l'écriture choisie est lettrée
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'ecriture</param>
        /// <returns>Vrai si l'ecriture est lettré, faux sinon</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool> ControlerEcritureLettree(System.Guid dossierId, System.Guid ecritureId)
        {
            // This is a read-only check. A retry repeats it with the same two ids, and nothing on
            // this side changes between attempts.
            this.BeforeCall("ControlerEcritureLettree");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ControlerEcritureLettree(dossierId, ecritureId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerEcritureLettree");
            }
        }
        
        /// <summary>
        /// Donner les mouvements lettrés par le mouvement vrai
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'ecriture</param>
        /// <returns>la liste des mouvements</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeMvtLettreEcri(System.Guid dossierId, System.Guid ecritureId)
        {
            // This shares its exact signature with DonnerListeMvtPointeEcri; only the method name
            // selects lettered rather than pointed movements, so calling the wrong one compiles.
            this.BeforeCall("DonnerListeMvtLettreEcri");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerListeMvtLettreEcri(dossierId, ecritureId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeMvtLettreEcri");
            }
        }
        
        /// <summary>
        /// Donner les mouvements pointés par le mouvement vrai
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'ecriture</param>
        /// <returns>la liste des mouvements</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<System.Guid>> DonnerListeMvtPointeEcri(System.Guid dossierId, System.Guid ecritureId)
        {
            // This is the pointed counterpart of DonnerListeMvtLettreEcri, with identical
            // parameters and result type.
            this.BeforeCall("DonnerListeMvtPointeEcri");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerListeMvtPointeEcri(dossierId, ecritureId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerListeMvtPointeEcri");
            }
        }
        
        /// <summary>
        /// Indique si l'écriture contient un mouvement pointé ou ventilé en stock
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'ecriture</param>
        /// <returns>retourne true s'il y a un mouvement pointé ou ventilé</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool> EcritureContientMvtPointeOuVentileStock(System.Guid dossierId, System.Guid ecritureId)
        {
            // A single bool covers both pointed and stock-allocated movements, so the result
            // cannot tell which of the two caused a true.
            this.BeforeCall("EcritureContientMvtPointeOuVentileStock");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.EcritureContientMvtPointeOuVentileStock(dossierId, ecritureId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EcritureContientMvtPointeOuVentileStock");
            }
        }
        
        /// <summary>
        /// Service de chargement du libelle de la derniere ecriture d'un journal donné. 
        /// Le numéro de pièce de la ligne saisie dans le formulaire doit être identique à celui de l'écriture de la recherche
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="journalId">L'identifiant du journal</param>
        /// <returns>Le libelle de la derniere ecriture du journal</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDerniereEcriJnlParNoPiece(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // This shares its exact signature with ChargerLibelleDerniereEcriJnl. Only the
            // operation name sent to the service distinguishes the two, so calling the wrong one
            // compiles.
            this.BeforeCall("ChargerLibelleDerniereEcriJnlParNoPiece");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerLibelleDerniereEcriJnlParNoPiece(dossierId, exerciceId, journalId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerLibelleDerniereEcriJnlParNoPiece");
            }
        }
        
        /// <summary>
        /// Service de chargement du libelle de la derniere ecriture d'un journal donné. 
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="journalId">L'identifiant du journal</param>
        /// <returns>Le libelle de la derniere ecriture du journal</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<string> ChargerLibelleDerniereEcriJnl(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId)
        {
            // The parameters match ChargerLibelleDerniereEcriJnlParNoPiece. This form reports its
            // own hook name.
            this.BeforeCall("ChargerLibelleDerniereEcriJnl");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerLibelleDerniereEcriJnl(dossierId, exerciceId, journalId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerLibelleDerniereEcriJnl");
            }
        }
        
        /// <summary>
        /// Modifier le dernier numero de piece pour l'exercice
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id exercice</param>
        /// <param name="dernierNumeroPiece">Numéro du dernier numéro de pièce saisi</param>
        /// <returns>resultat de la modification du dernier numéro de pièce</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult ModifierDernierNoPieceExercice(System.Guid dossierId, System.Guid exerciceId, string dernierNumeroPiece)
        {
            // dernierNumeroPiece is forwarded as given, including null or an empty string. Any
            // format check is left to the service.
            this.BeforeCall("ModifierDernierNoPieceExercice");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ModifierDernierNoPieceExercice(dossierId, exerciceId, dernierNumeroPiece);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierDernierNoPieceExercice");
            }
        }
        
        /// <summary>
        /// Mise à jour des données extracomptables
        /// Sauvegarde sur la table Mouvement.
        /// Utilisation : Macro Comptabilité et reprise analytique
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="listeMvtExtraComptable">Les mouvements extra-comptables à sauver</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult SauverDonneesExtraComptable(System.Guid dossierId, System.Collections.Generic.IList<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMvtExtraComptable)
        {
            // This takes IList rather than List, so arrays and other IList implementations are
            // accepted at this layer and passed through unchanged.
            this.BeforeCall("SauverDonneesExtraComptable");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.SauverDonneesExtraComptable(dossierId, listeMvtExtraComptable);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SauverDonneesExtraComptable");
            }
        }
        
        /// <summary>
        /// CreerElementsLiesParCode
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="exerciceId">L'identifiant de l'exercice</param>
        /// <param name="listecodesComptes">la liste des codes de comptes potentiellement à créer</param>
        /// <param name="listeCodesJournaux">La liste des codes des Journaux à créer</param>
        /// <param name="listeCodesTVA">La liste des codes de TVA à créer</param>
        /// <param name="listeCodesActivites">La liste des codes d'activités à créer</param>
        /// <param name="listeCodesQuantites">La liste des codes de quantités à créer</param>
        /// <param name="tailleNoCompteDossier">taille du numéro de compte dossier</param>
        /// <returns>Résultat retourné par le service de création d'éléments</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerElementsLiesParCode(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<string> listecodesComptes, System.Collections.Generic.List<string> listeCodesJournaux, System.Collections.Generic.List<string> listeCodesTVA, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.CodeActivite> listeCodesActivites, System.Collections.Generic.List<string> listeCodesQuantites, int tailleNoCompteDossier)
        {
            // Five code lists follow the two ids, and four of them are List<string>, so their
            // order must match the signature exactly; swapping any two compiles.
            // tailleNoCompteDossier is an int here and is forwarded without a range check.
            this.BeforeCall("CreerElementsLiesParCode");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.CreerElementsLiesParCode(dossierId, exerciceId, listecodesComptes, listeCodesJournaux, listeCodesTVA, listeCodesActivites, listeCodesQuantites, tailleNoCompteDossier);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CreerElementsLiesParCode");
            }
        }
        
        /// <summary>
        /// Existe t'il une écriture dans la base pour  un dossier, à partir d'un IHM
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="filtreEchangesPrest">filtre de recherche pour échanges prestataire</param>
        /// <returns>true/false</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteEcriturePourDossierIntervalleDate(System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.FiltreEchangesPrest filtreEchangesPrest)
        {
            // Only dossierId and the filter are sent, so any date bounds have to travel inside
            // filtreEchangesPrest.
            this.BeforeCall("ExisteEcriturePourDossierIntervalleDate");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ExisteEcriturePourDossierIntervalleDate(dossierId, filtreEchangesPrest);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteEcriturePourDossierIntervalleDate");
            }
        }
        
        /// <summary>
        /// Service de recuperation des stats de chaque journal du dossier courant pour un exercice donné
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <returns>Retourne les stats de chaque journal</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.StatJournal>> DonnerStatJournal(System.Guid dossierId, System.Guid exerciceId)
        {
            // This returns one list for the dossier and exercise pair. An empty list is passed
            // back as received.
            this.BeforeCall("DonnerStatJournal");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerStatJournal(dossierId, exerciceId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerStatJournal");
            }
        }
        
        /// <summary>
        /// Charge la liste des visa par compte, pour les comptes
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="periodeId">identifiant de la période</param>
        /// <param name="listeCompteId">liste des identifiants des comptes</param>
        /// <returns>dictionaire des visa par compte</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>>> ChargerDicoListeVisaPrListeCpt(System.Guid dossierId, System.Guid periodeId, System.Collections.Generic.List<System.Guid> listeCompteId)
        {
            // The result maps a Guid to a list of CptPerioVisa. Whether every id in listeCompteId
            // gets a key is decided by the service, so callers should look keys up with
            // TryGetValue.
            this.BeforeCall("ChargerDicoListeVisaPrListeCpt");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerDicoListeVisaPrListeCpt(dossierId, periodeId, listeCompteId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerDicoListeVisaPrListeCpt");
            }
        }
        
        /// <summary>
        /// Service d'appel du verrouillage des écritures dans les tables Ecriture et Mouvement.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateDebut">Date minimum</param>
        /// <param name="dateFin">Date maximum</param>
        /// <param name="compteDebut">Compte de début d'intervalle</param>
        /// <param name="compteFin">Compte de fin d'intervalle</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult VerrouillerMouvements(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compteDebut, string compteFin)
        {
            // This shares its parameter list with DeverrouillerMouvements, so only the method name
            // separates locking from unlocking. The date bounds and the string account bounds are
            // positional pairs.
            this.BeforeCall("VerrouillerMouvements");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.VerrouillerMouvements(dossierId, dateDebut, dateFin, compteDebut, compteFin);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("VerrouillerMouvements");
            }
        }
        
        /// <summary>
        /// Service d'appel du déverrouillage des écritures dans les tables Ecriture et Mouvement.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateDebut">Date minimum</param>
        /// <param name="dateFin">Date maximum</param>
        /// <param name="compteDebut">Compte de début d'intervalle</param>
        /// <param name="compteFin">Compte de fin d'intervalle</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult DeverrouillerMouvements(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compteDebut, string compteFin)
        {
            // This is the mirror of VerrouillerMouvements, with the same parameter order: dossier,
            // start and end dates, then start and end accounts.
            this.BeforeCall("DeverrouillerMouvements");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DeverrouillerMouvements(dossierId, dateDebut, dateFin, compteDebut, compteFin);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DeverrouillerMouvements");
            }
        }
        
        /// <summary>
        /// Charge la liste des ecritures non validables.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id Exercice</param>
        /// <param name="dateDebut">Date début</param>
        /// <param name="dateFin">Date fin</param>
        /// <param name="listeJournauxId">Liste des journaux</param>
        /// <returns>Liste des écritures non validables</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureNonValidable>> ChargerListeEcrituresNonValidable(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId)
        {
            // This shares its parameter list with ExisteEcritureNonValidable. This form returns
            // the full list.
            this.BeforeCall("ChargerListeEcrituresNonValidable");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeEcrituresNonValidable(dossierId, exerciceId, dateDebut, dateFin, listeJournauxId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeEcrituresNonValidable");
            }
        }

        /// <summary>
        /// This takes the same inputs as ChargerListeEcrituresNonValidable, but its result carries
        /// a single EcritureNonValidable rather than a flag or a list.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.EcritureNonValidable> ExisteEcritureNonValidable(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId)
        {
            this.BeforeCall("ExisteEcritureNonValidable");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ExisteEcritureNonValidable(dossierId, exerciceId, dateDebut, dateFin, listeJournauxId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteEcritureNonValidable");
            }
        }
        
        /// <summary>
        /// Service d'appel de la validation des écritures dans les tables Ecriture et Mouvement.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">identifiant de l'exercice</param>
        /// <param name="dateDebut">Date minimum</param>
        /// <param name="dateFin">Date maximum</param>
        /// <param name="listeJournauxId">Liste de journaux</param>
        /// <param name="appelDepuisCloture">Etablit si l'appel viens de la cloture/Flag forcage analytique</param>
        /// <param name="doitControlerEtatExoNMoinsUn">Etablit si exo N-1 peut être validé ou pas</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult ValiderEcritures(System.Guid dossierId, System.Guid exerciceId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<System.Guid> listeJournauxId, bool appelDepuisCloture, bool doitControlerEtatExoNMoinsUn)
        {
            // The two bool flags are adjacent and positional, so swapping appelDepuisCloture and
            // doitControlerEtatExoNMoinsUn compiles without complaint. The journal list is
            // forwarded as given.
            this.BeforeCall("ValiderEcritures");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ValiderEcritures(dossierId, exerciceId, dateDebut, dateFin, listeJournauxId, appelDepuisCloture, doitControlerEtatExoNMoinsUn);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ValiderEcritures");
            }
        }
        
        /// <summary>
        /// Service d'appel de la validation des écritures pour la macro déclaration.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="dateDeclaration">date d'effet de la déclaration</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult ValiderEcrituresDeclaration(System.Guid dossierId, System.DateTime dateDeclaration)
        {
            // Only the dossier and one date are sent, with no exercise or journal list.
            this.BeforeCall("ValiderEcrituresDeclaration");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ValiderEcrituresDeclaration(dossierId, dateDeclaration);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ValiderEcrituresDeclaration");
            }
        }
        
        /// <summary>
        /// Service d'appel de la réinitialisation des écritures.
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="listeJournalId">liste des identifiants des journaux devant être réinitialisés</param>
        /// <param name="dateDebutEcriture">date de début des écritures à réinitialiser</param>
        /// <param name="dateFinEcriture">date de fin des écritures à réinitialiser</param>
        /// <param name="dateDebutSaisie">date de début de saisie des écritures à réinitialiser</param>
        /// <param name="dateFinSaisie">date de fin de saisie des écritures à réinitialiser</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult ReinitialiserEcritures(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listeJournalId, System.DateTime dateDebutEcriture, System.DateTime dateFinEcriture, System.Nullable<System.DateTime> dateDebutSaisie, System.Nullable<System.DateTime> dateFinSaisie)
        {
            // The entry dates are required, while the input dates are nullable and are forwarded
            // as null when absent. listeJournalId goes through as given.
            this.BeforeCall("ReinitialiserEcritures");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ReinitialiserEcritures(dossierId, listeJournalId, dateDebutEcriture, dateFinEcriture, dateDebutSaisie, dateFinSaisie);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ReinitialiserEcritures");
            }
        }
        
        /// <summary>
        /// Donner les Nb d'écritures et de mouvements pour l'exercice actif
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id d'exercice</param>
        /// <returns>le nombre d'écritures et le nombre de mouvements pour l'exercice entrée</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<int[]> DonnerNombreEcritureEtMouvementExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            // The int[] comes back as received, and its length is not checked here. Callers that
            // index into it rely on the layout the service uses.
            this.BeforeCall("DonnerNombreEcritureEtMouvementExercice");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerNombreEcritureEtMouvementExercice(dossierId, exerciceId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerNombreEcritureEtMouvementExercice");
            }
        }
        
        /// <summary>
        /// Donner les Nb d'écritures et de mouvements pour liste de périodes données
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listePeriodeId">Liste des identifiants des périodes</param>
        /// <returns>le nombre d'écritures et le nombre de mouvements pour la liste de périodes entrée</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<System.Guid, int[]>> DonnerNombreEcritureEtMouvementPourListePeriode(System.Guid dossierId, System.Collections.Generic.List<System.Guid> listePeriodeId)
        {
            // Each period id maps to an int[], and neither the keys nor the array lengths are
            // checked at this layer.
            this.BeforeCall("DonnerNombreEcritureEtMouvementPourListePeriode");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerNombreEcritureEtMouvementPourListePeriode(dossierId, listePeriodeId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerNombreEcritureEtMouvementPourListePeriode");
            }
        }
        
        /// <summary>
        /// Méthode qui retourne les mouvements analytiques par page
        /// </summary>
        /// <param name="firstKey">Clé du premier mouvement de la page précédente (null si on n'a pas de page précédente)</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <param name="compteDebut">Code du compte de début</param>
        /// <param name="compteFin">Code du compte de fin</param>
        /// <param name="dateDebut">Date de début min</param>
        /// <param name="dateFin">Date de fin max</param>
        /// <param name="nbLignesARamener">nombre de lignes à ramener</param>
        /// <param name="tailleCompte">La taille du numéro de compte de l'exercice en cours</param>
        /// <returns>Mouvements analytiques</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.PaginatedBusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop>> ChargerListeMvtAffAnaParPage(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.AffAnaMvtPourInterop firstKey, System.Guid dossierId, System.Guid exerciceId, string compteDebut, string compteFin, System.DateTime dateDebut, System.DateTime dateFin, int nbLignesARamener, int tailleCompte)
        {
            // firstKey has the same type as the page elements. Per its parameter doc, null means
            // no previous page. nbLignesARamener and tailleCompte are both int and adjacent, so
            // swapping them compiles.
            this.BeforeCall("ChargerListeMvtAffAnaParPage");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeMvtAffAnaParPage(firstKey, dossierId, exerciceId, compteDebut, compteFin, dateDebut, dateFin, nbLignesARamener, tailleCompte);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeMvtAffAnaParPage");
            }
        }
        
        /// <summary>
        /// Service de suppression des échéances mvt pour un compte
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="compteId">Id du compte</param>
        /// <param name="exoId">Id de l'exercice</param>
        /// <returns>Résultat de l'action</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult SupprimerEcheancesMvt(System.Guid dossierId, System.Guid compteId, System.Guid exoId)
        {
            // The three Guid parameters are positional: dossier, then account, then exercise.
            // Swapping any two compiles.
            this.BeforeCall("SupprimerEcheancesMvt");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerEcheancesMvt(dossierId, compteId, exoId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerEcheancesMvt");
            }
        }
        
        /// <summary>
        /// Service de modification des infos extracomptable d'une écriture
        /// </summary>
        /// <param name="ecriture">L'écriture a modifier</param>
        /// <param name="listeMouvementModifies">Les mouvements a modifier</param>
        /// <param name="tailleNumeroCompte">Taille du numéro de compte</param>
        /// <returns>resultat de la modification</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.DateTime> ModifierEcritureInfosExtraComptable(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Ecriture ecriture, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Mouvement> listeMouvementModifies, short tailleNumeroCompte)
        {
            // tailleNumeroCompte is a short here, while CreerElementsLiesParCode takes an int, so
            // callers holding an int must convert it explicitly.
            this.BeforeCall("ModifierEcritureInfosExtraComptable");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ModifierEcritureInfosExtraComptable(ecriture, listeMouvementModifies, tailleNumeroCompte);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierEcritureInfosExtraComptable");
            }
        }
        
        /// <summary>
        /// Service de recuperation des Libelles de Mouvements pour un Compte
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="ExerciceId">Id de l'exercice</param>
        /// <param name="CompteId">Id du compte</param>
        /// <param name="nbLibelleMax">Nb de mouvements que l'on veut retourner</param>
        /// <returns>Liste Libelles de mouvements</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<string>> ChargerListeLibelleMvtPourCptId(System.Guid dossierId, System.Guid ExerciceId, System.Guid CompteId, int nbLibelleMax)
        {
            // nbLibelleMax is forwarded without a range check, so zero or a negative value reaches
            // the service as given.
            this.BeforeCall("ChargerListeLibelleMvtPourCptId");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeLibelleMvtPourCptId(dossierId, ExerciceId, CompteId, nbLibelleMax);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeLibelleMvtPourCptId");
            }
        }
        
        /// <summary>
        /// Cette méthode renvoie s'il existe des écritures dans un intervalle de date donné.
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateDebut">Date de début</param>
        /// <param name="dateFin">Date de fin</param>
        /// <param name="filtreEcritureValidee">Filtre sur la validation</param>
        /// <param name="filtreListeProvenanceEcriture">Filtre sur la provenance</param>
        /// <returns>S'il existe au moins une écriture dans l'intervalle</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool> ExisteEcritureDansIntervalle(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Nullable<bool> filtreEcritureValidee, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> filtreListeProvenanceEcriture)
        {
            // filtreEcritureValidee is a nullable bool, and null is forwarded as given. The
            // provenance list may also be null or empty at this layer.
            this.BeforeCall("ExisteEcritureDansIntervalle");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ExisteEcritureDansIntervalle(dossierId, dateDebut, dateFin, filtreEcritureValidee, filtreListeProvenanceEcriture);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExisteEcritureDansIntervalle");
            }
        }
        
        /// <summary>
        /// Service qui incrémente le numéro de transfert pour le parmétrage de l'export
        /// </summary>
        /// <param name="definition">Le paramétrage pour lequel on incrémente le numéro de transfert</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult IncrementerNumeroTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages.DefinitionFormatCOFTWEchangePrest definition)
        {
            // Each attempt that reaches the service asks for one increment. If an attempt fails
            // and OnExceptionCall grants a retry, the same definition is sent again, and nothing
            // on this side checks whether the failed attempt had already taken effect.
            this.BeforeCall("IncrementerNumeroTransfert");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.IncrementerNumeroTransfert(definition);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("IncrementerNumeroTransfert");
            }
        }
        
        /// <summary>
        /// Supprimer les écritures lors de la procédure d'alimentation
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="dateFinPeriodeSuppression">Date de fin des écritures à supprimer</param>
        /// <param name="exerciceId">Identifiant de l'exercice si on en a un</param>
        /// <param name="estPeriodeSuppressionSituation">Est-ce que l'on doit prendre en  compte la date de situation contenu dans les écritures</param>
        /// <param name="listeProvenanceEcriture">La liste des provenances d'écriture pour savoir quelles écritures supprimer</param>
        /// <param name="moduleAppelant">Appelant</param>
        /// <param name="listeClasseEcriture">La liste des classes d'écritures à supprimer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult SupprimerListeEcritureModule(System.Guid dossierId, System.DateTime dateFinPeriodeSuppression, System.Nullable<System.Guid> exerciceId, bool estPeriodeSuppressionSituation, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ProvenanceEcriture> listeProvenanceEcriture, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ModuleAppelant moduleAppelant, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.ClasseEcriture> listeClasseEcriture)
        {
            // exerciceId is nullable and is forwarded as given. The provenance list and the class
            // list are separate enum lists, and neither is checked here.
            this.BeforeCall("SupprimerListeEcritureModule");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeEcritureModule(dossierId, dateFinPeriodeSuppression, exerciceId, estPeriodeSuppressionSituation, listeProvenanceEcriture, moduleAppelant, listeClasseEcriture);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeEcritureModule");
            }
        }
        
        /// <summary>
        /// Supprimer une liste d'écritures et le faire savoir au prestataire
        /// </summary>
        /// <param name="traitementId">Identifiant du traitement, pour les traces</param>
        /// <param name="typeAppelant">Le type d'appelant</param>
        /// <param name="utilisateur">L'utilisateur actuellement connecté</param>
        /// <param name="filtre">Le filtre pour les écritures à supprimer</param>
        /// <param name="estVersionPrestataire">Est-ce que l'écriture est une version du prestataire</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo1Coche">est la récupération de l'écritre d'extourne des à-nouveaux cochée</param>
        /// <param name="estRecuperationEcriANouveauExtournesExo2Coche">est la récupération de l'écritre d'extourne des exo2 de reprise</param>
        /// <param name="listeDeclarationTvaSelectionnees">Les déclarations de TVA de la saisie des déclarations</param>
        /// <param name="estAlimentationTableEcriSup"> Alimenter la table des écritures Supprimées</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult SupprimerListeEcritureAvecControle(System.Guid traitementId, Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations.TypeAppelantEchange typeAppelant, string utilisateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.FiltreSuppressionPrealableEcriture filtre, bool estVersionPrestataire, bool estRecuperationEcriANouveauExtournesExo1Coche, bool estRecuperationEcriANouveauExtournesExo2Coche, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.DeclarationTVAEchangesPrest> listeDeclarationTvaSelectionnees, bool estAlimentationTableEcriSup)
        {
            // Two bools sit side by side ahead of the declaration list, and a third comes after
            // it. All are positional, so a swap between the first two compiles.
            this.BeforeCall("SupprimerListeEcritureAvecControle");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.SupprimerListeEcritureAvecControle(traitementId, typeAppelant, utilisateur, filtre, estVersionPrestataire, estRecuperationEcriANouveauExtournesExo1Coche, estRecuperationEcriANouveauExtournesExo2Coche, listeDeclarationTvaSelectionnees, estAlimentationTableEcriSup);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerListeEcritureAvecControle");
            }
        }
        
        /// <summary>
        /// Méthode pour lever la panne d'une écriture
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="ecritureId">Identifiant de l'écriture à lever la panne</param>
        /// <returns>Vrai en cas de réussite</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool> LeverPanneEcriture(System.Guid dossierId, System.Guid ecritureId)
        {
            // This clears one entry and returns a bool. LeverPannesEcriture below works on a whole
            // dossier.
            this.BeforeCall("LeverPanneEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.LeverPanneEcriture(dossierId, ecritureId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LeverPanneEcriture");
            }
        }
        
        /// <summary>
        /// Méthode pour lever les pannes d'écritures
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>Vrai en cas de réussite</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool> LeverPannesEcriture(System.Guid dossierId)
        {
            // This is the dossier-wide form of LeverPanneEcriture. It takes only dossierId, so it
            // is not limited to one exercise.
            this.BeforeCall("LeverPannesEcriture");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.LeverPannesEcriture(dossierId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("LeverPannesEcriture");
            }
        }
        
        /// <summary>
        /// Méthode pour savoir s'il y a des écritures dont la panne est levable
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <returns>le nombre de pannes levables si des écritures sont trouvées sinon, retourne null</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<int> EstEcriturePanneALever(System.Guid dossierId)
        {
            // The result is a plain int, not a nullable one.
            this.BeforeCall("EstEcriturePanneALever");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.EstEcriturePanneALever(dossierId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstEcriturePanneALever");
            }
        }
        
        /// <summary>
        /// Méthode pour savoir s'il y a au moins une écriture en panne
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="exerciceId">Identifiant de l'exercice</param>
        /// <returns>retourne le nombre d'écritures en pannes si trouvée sinon, retourne null</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<int> EstEcriturePanneExiste(System.Guid dossierId, System.Nullable<System.Guid> exerciceId)
        {
            // exerciceId is nullable and is forwarded as given. The count comes back as a plain
            // int.
            this.BeforeCall("EstEcriturePanneExiste");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.EstEcriturePanneExiste(dossierId, exerciceId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EstEcriturePanneExiste");
            }
        }
        
        /// <summary>
        /// Service permettant de récupérer l'identifiant de l'écriture a nouveau pour la récupération des comptes tiers
        /// </summary>
        /// <param name="dossierId">Id du Dossier</param>
        /// <param name="exerciceANId">Id de l'exercice de N-1</param>
        /// <returns>id de l'ecriture à nouveau s'il y en a une sinon null.</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Guid> DonnerIdEcritureANouveauPourHarmoCompteTiers(System.Guid dossierId, System.Guid exerciceANId)
        {
            // exerciceANId is passed as given; this layer does not derive it from another exercise
            // id.
            this.BeforeCall("DonnerIdEcritureANouveauPourHarmoCompteTiers");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.DonnerIdEcritureANouveauPourHarmoCompteTiers(dossierId, exerciceANId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DonnerIdEcritureANouveauPourHarmoCompteTiers");
            }
        }
        
        /// <summary>
        /// Contrôle de l'autorisation d'un compte
        /// </summary>
        /// <param name="dossierId">identifiant du dossier</param>
        /// <param name="exerciceId">Id de l'exercice actif</param>
        /// <param name="journalId">L'identifiant du journal de saisie</param>
        /// <param name="compte">Le compte à contrôler</param>
        /// <param name="collaId">téléssaisie</param>
        /// <returns>retour du controle</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<bool[]> ControlerCompteAutoriseEnSaisie(System.Guid dossierId, System.Guid exerciceId, System.Guid journalId, string compte, System.Guid collaId)
        {
            // The result is a bool[], and its length is not checked here. compte is sent as a
            // string, not an id.
            this.BeforeCall("ControlerCompteAutoriseEnSaisie");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ControlerCompteAutoriseEnSaisie(dossierId, exerciceId, journalId, compte, collaId);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ControlerCompteAutoriseEnSaisie");
            }
        }
        #endregion
        
        #region IPreferenceValeurService<CO_PrefEcritureDossier> Members

        /// <summary>
        /// Service de récupération de l'aggregat de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) sans masque.
        /// </summary>
        /// <param name="contexte">Contexte utilisé pour la récupération (général ou dossier)</param>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // This is the aggregate read without idMasque. It reports the same hook name as the
            // overload that takes idMasque.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Service de récupération de l'aggregat de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) avec masque.
        /// </summary>
        /// <param name="contexte">Contexte utilisé pour la récupération (général ou dossier)</param>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <param name="idMasque">Identifiant du masque à récupérer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // This overload gives the hooks the same name as the one without idMasque, so the
            // hooks cannot tell the two apart. idMasque is Nullable<int> and is forwarded as
            // given, null included.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Service de récupération de la synthese de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) sans masque.
        /// </summary>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // This is the narrowest synthese overload, taking only the concept id, with no
            // contexte or idMasque.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Service de récupération de la synthese de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) avec masque.
        /// </summary>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <param name="idMasque">Identifiant du masque à récupérer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // This is one of four ChargerSynthesePreferenceValeur overloads, and all four report
            // the same hook name. This form takes no contexte, and idMasque is forwarded as given,
            // null included.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Service de récupération de la synthese de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) sans masque.
        /// </summary>
        /// <param name="contexte">Contexte utilisé pour la récupération (général ou dossier)</param>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // This overload adds contexte to the single-concept form. Overload resolution picks it
            // by parameter types, so an argument of the wrong type can silently select a different
            // overload.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Service de récupération de la synthese de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) avec masque.
        /// </summary>
        /// <param name="contexte">Contexte utilisé pour la récupération (général ou dossier)</param>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <param name="idMasque">Identifiant du masque à récupérer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // This is the widest of the four synthese overloads: contexte, concept and a nullable
            // idMasque, each forwarded unchanged.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }
        
        /// <summary>
        /// Service d'enregistrement de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) sans masque.
        /// </summary>
        /// <param name="contexte">Contexte utilisé pour l'enregistrement (général ou dossier)</param>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <param name="entite">Entité à enregistrer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier entite)
        {
            // This is the save without idMasque. The entity is forwarded as given, null included,
            // and a retry resends the same instance.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        
        /// <summary>
        /// Service d'enregistrement de préférence valeur pour un concept où il n'y a qu'une valeur par contexte possible (ex: général ou dossier) avec masque.
        /// </summary>
        /// <param name="contexte">Contexte utilisé pour l'enregistrement (général ou dossier)</param>
        /// <param name="idConcept">Identifiant du concept à récupérer</param>
        /// <param name="idMasque">Identifiant du masque à enregistrer</param>
        /// <param name="entite">Entité à enregistrer</param>
        /// <returns>BusinessResult</returns>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Preferences.CO_PrefEcritureDossier entite)
        {
            // This overload shares its hook name with the EnregistrerPreferenceValeur form that
            // has no idMasque. The entity comes last in both forms, so only the extra nullable int
            // tells them apart at the call site.
            this.BeforeCall("EnregistrerPreferenceValeur");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }
        #endregion
        
        #region IPreferenceComptaService<TypeSaisieEcrituresPrefDossier> Members

        /// <summary>
        /// The type argument TypeSaisieEcrituresPrefDossier is fixed by this class's interface
        /// list, so this member always returns PreferenceCompta of that enum. idCategorie is
        /// forwarded as given.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.6.1031.5")]
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations.TypeSaisieEcrituresPrefDossier>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            this.BeforeCall("ChargerListePreferenceCompta");
            int count = 0;
            try
            {
                for (;;)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (global::System.Exception exceptionEnCours)
                    {
                        if (this.OnExceptionCall(exceptionEnCours, count))
                        {
                            count = count + 1;
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }
        #endregion
    }
}
