namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes
{
    using System;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.ServiceModel;

    /// <summary>
    /// Forwards every member of IExtractionSoldesService to the remote service through CallMethod.
    /// Each method has the same shape: BeforeCall, then a retry loop that wraps each argument with
    /// its declared type, then AfterCall in a finally block. The member name is written out three
    /// times per method, for BeforeCall, CallMethod and AfterCall. A copied body must have all
    /// three changed. Members are virtual so a subclass can intercept single calls.
    /// </summary>
    public class IExtractionSoldesService_Proxy : SingleChannelProxyBase, IExtractionSoldesService
    {
        /// <summary>
        /// Nothing is stored here; the caller, service provider and client context all go to the
        /// base class.
        /// </summary>
        public IExtractionSoldesService_Proxy(SingleChannelCaller caller, ServiceProvider serviceProvider, ClientContextBase clientContext) : base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// VO service - Calcule le montant du mouvement créditeur pour un compte.
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Mouvements créditeur
        public virtual BusinessResult<System.Decimal> ObtenirMouvementCrediteur(FiltreSoldeCompte filtre, Int32 domaineId, System.Guid dossierId)
        {
            // BeforeCall runs outside the try, so if it throws, AfterCall is never reached.
            // Otherwise the pair runs once per proxy call, not once per attempt, however many
            // retries happen in between.
            this.BeforeCall("ObtenirMouvementCrediteur");
            try
            {
                // The counter is local to this call, so retries never add up across separate calls
                // to the proxy.
                Int32 retryCounter = 0;
                // This loop only exits through the return above or an exception leaving the catch
                // below.
                for (; ; )
                {
                    try
                    {
                        // The wrappers are rebuilt inside the loop, so each attempt gets new ones.
                        // The declared type is passed explicitly rather than read from the value,
                        // because a null argument has no runtime type to read.
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The string must equal the interface member name, and the arguments must
                        // follow the interface's parameter order. Renaming the method or
                        // reordering its parameters without updating this call still compiles. The
                        // cast is inside the try, so a result of another type raises
                        // InvalidCastException, and the retry handler gets to judge that too.
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirMouvementCrediteur", __filtreRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        // The handler gets the number of retries already made: 0 on the first
                        // failure, 1 on the second, and so on. After three failed attempts it has
                        // seen 0, 1 and 2. Returning true loops back for another attempt.
                        // Returning false rethrows with "throw;", which keeps the original stack
                        // trace. The loop has no limit of its own, so whether it ends depends
                        // entirely on OnExceptionCall.
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                // Runs after a successful return, after the final rethrow, and when
                // OnExceptionCall itself throws.
                this.AfterCall("ObtenirMouvementCrediteur");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le montant du mouvement débiteur pour un compte.
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Mouvements débiteur
        public virtual BusinessResult<System.Decimal> ObtenirMouvementDebiteur(FiltreSoldeCompte filtre, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirMouvementDebiteur");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The name differs from ObtenirMouvementCrediteur by one word, and the two
                        // methods have identical arguments. A wrong string here would return the
                        // other movement with no error.
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirMouvementDebiteur", __filtreRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirMouvementDebiteur");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le montant du solde pour un compte en fonction du type de solde .
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param typeSolde Le type du solde
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        public virtual BusinessResult<System.Decimal> ObtenirSolde(FiltreSoldeCompte filtre, TypeSolde typeSolde, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirSolde");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        // typeSolde comes right after filtre; domaineId and dossierId keep the
                        // same relative order as in the methods without a balance type.
                        var __typeSoldeRef = new SingleChannelCallParameter(typeSolde, typeof(TypeSolde), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirSolde", __filtreRef, __typeSoldeRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirSolde");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le solde de la quantité 1 des écritures dont le sens est débiteur pour le compte spécifié.
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Solde de la quantité 1
        public virtual BusinessResult<System.Decimal> ObtenirQuantite1(FiltreSoldeCompte filtre, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirQuantite1");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Same arguments as ObtenirQuantite2; only the name selects quantity 1.
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirQuantite1", __filtreRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirQuantite1");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le solde de la quantité 2 des écritures dont le sens est débiteur pour le compte spécifié.
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Solde de la quantité 2
        public virtual BusinessResult<System.Decimal> ObtenirQuantite2(FiltreSoldeCompte filtre, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirQuantite2");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirQuantite2", __filtreRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirQuantite2");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le solde créditeur pour le compte spécifié.
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Solde créditeur
        public virtual BusinessResult<System.Decimal> ObtenirSoldeCrediteur(FiltreSoldeCompte filtre, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirSoldeCrediteur");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirSoldeCrediteur", __filtreRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirSoldeCrediteur");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le solde débiteur pour le compte spécifié.
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Solde debiteur
        public virtual BusinessResult<System.Decimal> ObtenirSoldeDebiteur(FiltreSoldeCompte filtre, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirSoldeDebiteur");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // ObtenirSoldeDebiteur and ObtenirSoldeCrediteur take the same three
                        // arguments; only this string tells them apart.
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirSoldeDebiteur", __filtreRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirSoldeDebiteur");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le montant de la quantité 1 pour un compte en fonction du type de solde .
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param typeSolde Le type du solde
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Solde de la quantité 1
        public virtual BusinessResult<System.Decimal> ObtenirQuantite1DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirQuantite1DebCred");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        // ObtenirQuantite1DebCred differs from ObtenirQuantite1 only by this extra
                        // typeSolde and its member name. Which server member runs is decided by
                        // the string alone.
                        var __typeSoldeRef = new SingleChannelCallParameter(typeSolde, typeof(TypeSolde), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirQuantite1DebCred", __filtreRef, __typeSoldeRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirQuantite1DebCred");
            }
        }
        
        /// <summary>
        /// VO service - Calcule le montant de la quantité 2 pour un compte en fonction du type de solde .
        /// </summary>
        /// @param filtre Filtre du compte.
        /// @param typeSolde Le type du solde
        /// @param domaineId Identifiant du domaine comptable.
        /// @param dossierId Identifiant du dossier.
        /// @return Solde de la quantité 2
        public virtual BusinessResult<System.Decimal> ObtenirQuantite2DebCred(FiltreSoldeCompte filtre, TypeSolde typeSolde, Int32 domaineId, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirQuantite2DebCred");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        // ObtenirQuantite2DebCred mirrors ObtenirQuantite1DebCred argument for
                        // argument; only the member name differs.
                        var __typeSoldeRef = new SingleChannelCallParameter(typeSolde, typeof(TypeSolde), SingleChannelCallParameterModifier.None);
                        var __domaineIdRef = new SingleChannelCallParameter(domaineId, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<System.Decimal>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirQuantite2DebCred", __filtreRef, __typeSoldeRef, __domaineIdRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirQuantite2DebCred");
            }
        }
        
        /// <summary>
        /// VO service - Recupere la liste des soldes des comptes sur la période
        /// </summary>
        /// @param listeFiltreExtraction Liste des filtres d'extraction
        /// <param name="periode">la période du contexte</param>
        /// <param name="periodePMoins1">la période de N-1</param>
        /// @param typeEcriture Type d'écriture à extraire
        /// @param dossierId Identifiant du dossier
        /// @param nbreLigneMax Nombre de lignes max
        /// @param estExportComptesAuxiliaires défini si les comptes auxiliaires seront exportés
        /// @param estPrestataire défini si la balance est extraite par un sous dossier prestataire ou non
        /// @return Les soldes des comptes
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionBalance>> ExtraireBalance(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.FiltreExtraction> listeFiltreExtraction, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte periode, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte periodePMoins1, Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture typeEcriture, System.Guid dossierId, Int32 nbreLigneMax, Boolean estExportComptesAuxiliaires, Boolean estPrestataire)
        {
            this.BeforeCall("ExtraireBalance");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __listeFiltreExtractionRef = new SingleChannelCallParameter(listeFiltreExtraction, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.FiltreExtraction>), SingleChannelCallParameterModifier.None);
                        var __periodeRef = new SingleChannelCallParameter(periode, typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte), SingleChannelCallParameterModifier.None);
                        var __periodePMoins1Ref = new SingleChannelCallParameter(periodePMoins1, typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte), SingleChannelCallParameterModifier.None);
                        var __typeEcritureRef = new SingleChannelCallParameter(typeEcriture, typeof(Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Enumerations.TypeEcriture), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // nbreLigneMax is forwarded as is; nothing on this side checks it for zero
                        // or negative values.
                        var __nbreLigneMaxRef = new SingleChannelCallParameter(nbreLigneMax, typeof(Int32), SingleChannelCallParameterModifier.None);
                        var __estExportComptesAuxiliairesRef = new SingleChannelCallParameter(estExportComptesAuxiliaires, typeof(Boolean), SingleChannelCallParameterModifier.None);
                        var __estPrestataireRef = new SingleChannelCallParameter(estPrestataire, typeof(Boolean), SingleChannelCallParameterModifier.None);
                        // Order is listeFiltreExtraction, periode, periodePMoins1, typeEcriture,
                        // dossierId, nbreLigneMax, estExportComptesAuxiliaires, estPrestataire.
                        // periode and periodePMoins1 share one type, and the two trailing flags
                        // are both Boolean. Swapping either pair compiles and sends each value to
                        // the other server parameter.
                        return ((BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionBalance>>)(this.CallMethod(typeof(IExtractionSoldesService), "ExtraireBalance", __listeFiltreExtractionRef, __periodeRef, __periodePMoins1Ref, __typeEcritureRef, __dossierIdRef, __nbreLigneMaxRef, __estExportComptesAuxiliairesRef, __estPrestataireRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExtraireBalance");
            }
        }
        
        /// <summary>
        /// VO service - Recupere la liste des mouvements au grand livre des comptes sur la période
        /// </summary>
        /// @param listeFiltreExtraction Liste des filtres d'extraction
        /// <param name="periode">la période du contexte</param>
        /// <param name="periodePMoins1">la période de N-1</param>
        /// @param extractionParam Le filtre d'extraction
        /// @param dossierId Identifiant du dossier
        /// @return Liste des mouvements au Grand Livre
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionGrandLivre>> ExtraireGrandLivre(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.FiltreExtraction> listeFiltreExtraction, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte periode, Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte periodePMoins1, Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionGrandLivreParam extractionParam, System.Guid dossierId)
        {
            this.BeforeCall("ExtraireGrandLivre");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __listeFiltreExtractionRef = new SingleChannelCallParameter(listeFiltreExtraction, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.FiltreExtraction>), SingleChannelCallParameterModifier.None);
                        var __periodeRef = new SingleChannelCallParameter(periode, typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte), SingleChannelCallParameterModifier.None);
                        var __periodePMoins1Ref = new SingleChannelCallParameter(periodePMoins1, typeof(Lanlavik.Compta.Common.ApplicationParametree.Exploiter.PeriodeContexte), SingleChannelCallParameterModifier.None);
                        // extractionParam takes the place of the type of entry, line limit and
                        // flags used by ExtraireBalance. The first three arguments and dossierId
                        // keep the same order as there.
                        var __extractionParamRef = new SingleChannelCallParameter(extractionParam, typeof(Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionGrandLivreParam), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // The result is cast to a list of ExtractionGrandLivre, not
                        // ExtractionBalance, even though the filter list type is the same as in
                        // ExtraireBalance.
                        return ((BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionGrandLivre>>)(this.CallMethod(typeof(IExtractionSoldesService), "ExtraireGrandLivre", __listeFiltreExtractionRef, __periodeRef, __periodePMoins1Ref, __extractionParamRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ExtraireGrandLivre");
            }
        }
        
        /// <summary>
        /// VO service - retourne le libellé d'un compte
        /// @param dossierId Identifiant du dossier ou il faut aller chercher la bdd extraction de la balance
        /// @param dateFin la date de fin de la période.
        /// @param compte le compte
        /// @return le libellé du compte.
        /// </summary>
        public virtual BusinessResult<System.String> RecupererLibelleCompte(System.Guid dossierId, System.DateTime dateFin, System.String compte)
        {
            this.BeforeCall("RecupererLibelleCompte");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        // dossierId is first here, unlike the balance methods where it closes the
                        // list.
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        var __dateFinRef = new SingleChannelCallParameter(dateFin, typeof(System.DateTime), SingleChannelCallParameterModifier.None);
                        // The account is sent as a plain string together with the end date of the
                        // period.
                        var __compteRef = new SingleChannelCallParameter(compte, typeof(System.String), SingleChannelCallParameterModifier.None);
                        return ((BusinessResult<System.String>)(this.CallMethod(typeof(IExtractionSoldesService), "RecupererLibelleCompte", __dossierIdRef, __dateFinRef, __compteRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("RecupererLibelleCompte");
            }
        }
        
        /// <summary>
        /// VO service - Charge le nombre d'écriture
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="filtre1">Le filtre</param>
        /// <param name="typeSolde1">Le type de solde</param>
        /// <param name="filtre2">Le filtre</param>
        /// <param name="typeSolde2">Le nouveau type de solde</param>
        /// <param name="estExtraComptable">Si l'extraction est en mode extracomptable</param>
        /// <returns>Le nombre d'écriture</returns>
        public virtual BusinessResult<System.Int32> ObtenirNombreEcritures(System.Guid dossierId, FiltreSoldeCompte filtre1, System.Nullable<TypeSolde> typeSolde1, FiltreSoldeCompte filtre2, System.Nullable<TypeSolde> typeSolde2, System.Nullable<System.Boolean> estExtraComptable)
        {
            this.BeforeCall("ObtenirNombreEcritures");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        // dossierId comes first here, in ObtenirNombreMouvements and in
                        // RecupererLibelleCompte, but last in the balance and quantity methods.
                        // Calls copied from one group to the other need reordering.
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        var __filtre1Ref = new SingleChannelCallParameter(filtre1, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        // Declared as Nullable<TypeSolde>, so a null value is a valid argument and
                        // still reaches CallMethod with a type attached.
                        var __typeSolde1Ref = new SingleChannelCallParameter(typeSolde1, typeof(System.Nullable<TypeSolde>), SingleChannelCallParameterModifier.None);
                        var __filtre2Ref = new SingleChannelCallParameter(filtre2, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __typeSolde2Ref = new SingleChannelCallParameter(typeSolde2, typeof(System.Nullable<TypeSolde>), SingleChannelCallParameterModifier.None);
                        var __estExtraComptableRef = new SingleChannelCallParameter(estExtraComptable, typeof(System.Nullable<System.Boolean>), SingleChannelCallParameterModifier.None);
                        // Order is dossierId, filtre1, typeSolde1, filtre2, typeSolde2,
                        // estExtraComptable. filtre1 and filtre2 are both FiltreSoldeCompte, and
                        // typeSolde1 and typeSolde2 are both nullable TypeSolde. Either pair can
                        // be swapped with no compile error.
                        return ((BusinessResult<System.Int32>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirNombreEcritures", __dossierIdRef, __filtre1Ref, __typeSolde1Ref, __filtre2Ref, __typeSolde2Ref, __estExtraComptableRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirNombreEcritures");
            }
        }
        
        /// <summary>
        /// VO service - Charge le nombre de mouvements
        /// </summary>
        /// <param name="dossierId">L'identifiant du dossier</param>
        /// <param name="filtre">Le filtre</param>
        /// <param name="typeSolde">Le type de solde</param>
        /// <param name="estExtraComptable">Si l'extraction est en mode extracomptable</param>
        /// <returns>Le nombre de mouvements</returns>
        public virtual BusinessResult<System.Int32> ObtenirNombreMouvements(System.Guid dossierId, FiltreSoldeCompte filtre, System.Nullable<TypeSolde> typeSolde, System.Nullable<System.Boolean> estExtraComptable)
        {
            this.BeforeCall("ObtenirNombreMouvements");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __typeSoldeRef = new SingleChannelCallParameter(typeSolde, typeof(System.Nullable<TypeSolde>), SingleChannelCallParameterModifier.None);
                        // estExtraComptable is nullable here and in ObtenirNombreEcritures, so
                        // three states can be sent: true, false and null.
                        var __estExtraComptableRef = new SingleChannelCallParameter(estExtraComptable, typeof(System.Nullable<System.Boolean>), SingleChannelCallParameterModifier.None);
                        // The result is a BusinessResult<Int32>, so the cast would fail if the
                        // server member returned another count type.
                        return ((BusinessResult<System.Int32>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirNombreMouvements", __dossierIdRef, __filtreRef, __typeSoldeRef, __estExtraComptableRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirNombreMouvements");
            }
        }
        
        /// <summary>
        /// VO service - Calcule les soldes de toutes les 
        /// quantités dans les différents cas.
        /// </summary>
        /// @param filtre Filtre du compte.
        /// <param name="dossierId">Le dossier comptable</param>
        /// @return Tous les soldes du compte.
        public virtual BusinessResult<SoldeGeneral> ObtenirSoldes(FiltreSoldeCompte filtre, System.Guid dossierId)
        {
            this.BeforeCall("ObtenirSoldes");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        // Unlike the single-amount methods, ObtenirSoldes sends no domaineId, only
                        // the filter and the folder identifier.
                        return ((BusinessResult<SoldeGeneral>)(this.CallMethod(typeof(IExtractionSoldesService), "ObtenirSoldes", __filtreRef, __dossierIdRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirSoldes");
            }
        }
        
        /// <summary>
        /// Charger la Balance d'un sous dossier SII Prestatire
        /// </summary>
        /// @param filtre Le filtre d'extraction.
        /// @param dossierId Identifiant du dossier.
        /// @param estExportComptesAuxiliaires défini si les comptes auxiliaires seront exportés.
        /// @param typeOuClasseJournal les journaux à extraire durant la balance.
        /// @return La Balance d'un sous dossier SII Prestatire
        public virtual BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionBalance>> ChargerBalancePourCalculSolde(FiltreSoldeCompte filtre, System.Guid dossierId, Boolean estExportComptesAuxiliaires, System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeOuClasseJournal> typeOuClasseJournal)
        {
            this.BeforeCall("ChargerBalancePourCalculSolde");
            try
            {
                Int32 retryCounter = 0;
                for (; ; )
                {
                    try
                    {
                        var __filtreRef = new SingleChannelCallParameter(filtre, typeof(FiltreSoldeCompte), SingleChannelCallParameterModifier.None);
                        var __dossierIdRef = new SingleChannelCallParameter(dossierId, typeof(System.Guid), SingleChannelCallParameterModifier.None);
                        var __estExportComptesAuxiliairesRef = new SingleChannelCallParameter(estExportComptesAuxiliaires, typeof(Boolean), SingleChannelCallParameterModifier.None);
                        // typeOuClasseJournal is nullable, so null is a valid argument. The
                        // declared Nullable type is what travels with it.
                        var __typeOuClasseJournalRef = new SingleChannelCallParameter(typeOuClasseJournal, typeof(System.Nullable<Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeOuClasseJournal>), SingleChannelCallParameterModifier.None);
                        // Returns the same list type as ExtraireBalance but takes a
                        // FiltreSoldeCompte instead of a list of extraction filters.
                        return ((BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.Common.ApplicationParametree.Commun.ExtractionBalance>>)(this.CallMethod(typeof(IExtractionSoldesService), "ChargerBalancePourCalculSolde", __filtreRef, __dossierIdRef, __estExportComptesAuxiliairesRef, __typeOuClasseJournalRef)));
                    }
                    catch (System.Exception exc_)
                    {
                        if (this.OnExceptionCall(exc_, retryCounter)) retryCounter++; else throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerBalancePourCalculSolde");
            }
        }
    }
}
