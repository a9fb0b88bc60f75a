namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages
{
    /// <summary>
    /// Classe d'implémentation de l'interface ITVAService
    /// </summary>
    public class TVAService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ITVAService>,global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.ITVAServiceDynamic_ForWCF
    {
        #region ITVAServiceDynamic_ForWCF Membres

        /// <summary>
        /// Charge la liste des tva du dossier à partir du domaine
        /// </summary>
        /// <param name="domaineId">Id du domaine</param>
        /// <param name="dossierId">Id du dossier</param>
        /// <returns>La liste de TVA</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA>> ChargerListeTVA(System.Nullable<int> domaineId, System.Guid dossierId)
        {
            // Every method in this adapter has the same shape. BeforeCall runs first, then a loop
            // calls the inner service, then AfterCall runs in a finally block. BeforeCall sits
            // outside the try, so if it throws, the service is never reached and AfterCall does
            // not run for this call.
            this.BeforeCall("ChargerListeTVA");
            try
            {
                // Counts the failed attempts of this call only. The first failure is reported as
                // 0, the second as 1, and so on. A fresh call always starts again at 0.
                int i = 0;
                // The loop has no limit of its own. It ends only by returning a result, or by
                // rethrowing when OnExceptionCall returns false. Any retry cap or delay between
                // attempts comes entirely from OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // A result that comes back without an exception is returned at once, even
                        // if the BusinessResult carries an error. Only thrown exceptions lead to
                        // another attempt, and each attempt sends the same arguments again.
                        return base.InnerInterface.ChargerListeTVA(domaineId, dossierId);
                    }
                    catch (System.Exception e)
                    {
                        // Every exception type is caught, not only communication failures.
                        // OnExceptionCall therefore decides for all of them whether the call is
                        // attempted again.
                        if (this.OnExceptionCall(e, i))
                        {
                            // Incremented only after OnExceptionCall has decided. The handler sees
                            // how many attempts had failed before the current one, not including
                            // it.
                            i += 1;
                        }
                        else
                        {
                            // A bare throw keeps the original stack trace. Using throw e would
                            // restart the trace at this adapter.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs after a return, after a rethrow, and after an exception from the service.
                // It uses the same name string as BeforeCall so the two hooks can be paired.
                this.AfterCall("ChargerListeTVA");
            }
        }

        /// <summary>
        /// Charge une liste de tva par les ids.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="listeTvaId">Liste des ids de tva à charger</param>
        /// <returns>La liste de tva correspondant aux ids.</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA>> ChargerListeTVAParId(System.Guid dossierId, System.Collections.Generic.IEnumerable<System.Guid> listeTvaId)
        {
            // The list of ids is handed on as given. This adapter does no null or empty check on
            // it.
            this.BeforeCall("ChargerListeTVAParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Every attempt passes the same listeTvaId object that the caller
                        // supplied.
                        return base.InnerInterface.ChargerListeTVAParId(dossierId, listeTvaId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerListeTVAParId");
            }
        }

        /// <summary>
        /// Charge une liste de tva par les ids.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="listeTvaId">Liste des ids de tva à charger</param>
        /// <returns>La liste de tva correspondant aux ids.</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA>> ChargerListeTVAParIdSelonExo(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<System.Guid> listeTvaId)
        {
            // Same retry shape as the call without the exercise. The extra exerciceId is the
            // second argument.
            this.BeforeCall("ChargerListeTVAParIdSelonExo");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // dossierId and exerciceId are both Guids, so swapping them still
                        // compiles. The order here must match the service signature.
                        return base.InnerInterface.ChargerListeTVAParIdSelonExo(dossierId, exerciceId, listeTvaId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerListeTVAParIdSelonExo");
            }
        }

        /// <summary>
        /// Charger une liste de tva correspondant aux états des exercìes donnés en paramètre.
        /// </summary>
        /// <param name="domaineId">Id de domain</param>
        /// <param name="dossierId">Id de dossier</param>
        /// <param name="exerciceId">Id d'exercice</param>
        /// <param name="listeEtatExercice">la liste d'états exercices à prendre en compte</param>
        /// <returns>Liste de tva</returns>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA>> ChargerListeTVASelonEtatExo(System.Nullable<int> domaineId, System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.EtatExercice> listeEtatExercice)
        {
            // domaineId is nullable and is passed on unchanged. A null is not replaced by a
            // default here.
            this.BeforeCall("ChargerListeTVASelonEtatExo");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The list of exercise states is forwarded as it stands. Filtering by
                        // those states is left to the service.
                        return base.InnerInterface.ChargerListeTVASelonEtatExo(domaineId, dossierId, exerciceId, listeEtatExercice);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerListeTVASelonEtatExo");
            }
        }
        
        /// <summary>
        /// Sauve un liste de TVA sur un exercice donné.
        /// </summary>
        /// <param name="tvaAjoutees">Liste de tva à ajouter</param>
        /// <param name="tvaModifiees">Liste de TVA à mettre à jour</param>
        /// <param name="tvaSupprimees">Liste de TVA à supprimer</param>
        /// <returns>Résultat de l'opération.</returns>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeTVA(System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> tvaAjoutees,System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> tvaModifiees,System.Collections.Generic.List<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages.TVA> tvaSupprimees)
        {
            // The added, modified and removed lists go to the service in a single call.
            this.BeforeCall("EnregistrerListeTVA");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // On a retry, all three lists are sent again together, exactly as the
                        // caller built them.
                        return base.InnerInterface.EnregistrerListeTVA(tvaAjoutees, tvaModifiees, tvaSupprimees);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("EnregistrerListeTVA");
            }
        }

        /// <summary>
        /// Charger une tva à partir de son Id.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTvaParId(System.Guid dossierId, System.Guid tvaId)
        {
            // Single-code lookup. The lookup itself is done only by the inner service.
            this.BeforeCall("ChargerTvaParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // dossierId comes before tvaId, and both are Guids. Swapping them compiles
                        // without error.
                        return base.InnerInterface.ChargerTvaParId(dossierId, tvaId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerTvaParId");
            }
        }

        /// <summary>
        /// Charger une tva depuis dossier étalon.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTVADepuisEtalonParId(System.Guid dossierEtalonId, System.Int32 domaineEtalonId, System.Guid tvaEtalonId)
        {
            // Reads from a reference file. It takes the reference file and domain, not the target
            // file.
            this.BeforeCall("ChargerTVADepuisEtalonParId");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The argument order is reference file Guid, domain int, code Guid. The
                        // two Guids can be swapped without a compile error.
                        return base.InnerInterface.ChargerTVADepuisEtalonParId(dossierEtalonId, domaineEtalonId, tvaEtalonId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerTVADepuisEtalonParId");
            }
        }

        /// <summary>
        /// Charger une tva à partir de son code et l'id dossier.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTvaParCode(System.Guid dossierId, System.String codeTVA)
        {
            // This overload and the one with domaineId both report "ChargerTvaParCode" to
            // BeforeCall and AfterCall. The hooks cannot tell them apart.
            this.BeforeCall("ChargerTvaParCode");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // codeTVA is forwarded as given. No trimming, case change or null check
                        // happens here.
                        return base.InnerInterface.ChargerTvaParCode(dossierId, codeTVA);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerTvaParCode");
            }
        }

        /// <summary>
        /// Charger une tva à partir de son code, l'id dossier et le type de domaine.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TVA> ChargerTvaParCode(System.Int32 domaineId, System.Guid dossierId, System.String codeTVA)
        {
            // Same hook name as the two-argument overload. Any counting or logging keyed on the
            // name merges both.
            this.BeforeCall("ChargerTvaParCode");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Here domaineId is a plain int and comes first, unlike ChargerListeTVA,
                        // where it is nullable.
                        return base.InnerInterface.ChargerTvaParCode(domaineId, dossierId, codeTVA);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerTvaParCode");
            }
        }

        /// <summary>
        /// Vérifie si le code de tva est supprimable
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstSupprimableCodeTVA(TVA tva)
        {
            // A check only. The answer comes back in the BusinessResult, and nothing is deleted by
            // this call.
            this.BeforeCall("EstSupprimableCodeTVA");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The whole TVA object is sent, not just its id.
                        return base.InnerInterface.EstSupprimableCodeTVA(tva);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("EstSupprimableCodeTVA");
            }
        }

        /// <summary>
        /// Vérifie si le code TVA est modifiable : code, taux, type TVA, compte, encaissement, tva prélevée
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstModifiableCodeTVA(TVA tva, System.Guid exoDefautId)
        {
            // exoDefautId travels with the TVA. The check is made relative to that exercise.
            this.BeforeCall("EstModifiableCodeTVA");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // An exception here is retried like any read, since this call changes
                        // nothing on the adapter side.
                        return base.InnerInterface.EstModifiableCodeTVA(tva, exoDefautId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("EstModifiableCodeTVA");
            }
        }

        /// <summary>
        /// Vérifie si le code TVA est utilisé comme par défaut sur un compte.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Boolean> EstCodeTVAParDefautDeCompte(TVA tva)
        {
            // Answers whether the code is a default on an account. Like the other checks, a false
            // value is a normal result and not an exception.
            this.BeforeCall("EstCodeTVAParDefautDeCompte");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EstCodeTVAParDefautDeCompte(tva);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("EstCodeTVAParDefautDeCompte");
            }
        }

        /// <summary>
        /// Charge une liste de tva étalon d'un dossier étalon.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TVAEtalon>> ChargerListeTvaEtalon(System.Guid dossierId)
        {
            // Lists the codes of a reference file. The dossierId passed here is therefore the
            // reference file's id.
            this.BeforeCall("ChargerListeTvaEtalon");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.ChargerListeTvaEtalon(dossierId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerListeTvaEtalon");
            }
        }

        /// <summary>
        /// Crée une tva depuis un étalon dans le dossier à la date de l'exercice donnée.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerTvaDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceId, System.Guid tvaEtalonId, System.Guid dossierEtalonId, System.Int32 domaineEtalonId, System.Int32 tailleNumeroCompteDossier)
        {
            // Creates a code in the target file from a reference file. If an attempt throws and
            // OnExceptionCall allows a retry, the same creation request is sent again with the
            // same ids.
            this.BeforeCall("CreerTvaDepuisEtalon");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Four Guids are passed in a row: target file, exercise, reference code
                        // and reference file. Any swap among them compiles, so the order must
                        // match the service signature.
                        return base.InnerInterface.CreerTvaDepuisEtalon(dossierCibleId, exerciceId, tvaEtalonId, dossierEtalonId, domaineEtalonId, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("CreerTvaDepuisEtalon");
            }
        }

        /// <summary>
        /// Crée une tva depuis un étalon dans le dossier à la date de l'exercice donnée.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerTvaDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceId, System.String codeTva, System.Nullable<System.Guid> dossierEtalonParDefautId, System.Nullable<System.Int32> domaineEtalonParDefautId, System.Int32 tailleNumeroCompteDossier)
        {
            // Same description as CreerTvaDepuisEtalon, but the reference code is named by its
            // code string instead of its id.
            this.BeforeCall("CreerTvaDepuisEtalonParCode");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The default reference file and domain are nullable. When the caller has
                        // none, they are forwarded as null with no substitute.
                        return base.InnerInterface.CreerTvaDepuisEtalonParCode(dossierCibleId, exerciceId, codeTva, dossierEtalonParDefautId, domaineEtalonParDefautId, tailleNumeroCompteDossier);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("CreerTvaDepuisEtalonParCode");
            }
        }

        /// <summary>
        /// Charger le compte associé à la tva de l'étalon donnée.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.String> ObtenirCptAssocieTvaEtalon(System.Guid dossierEtalonId, System.Guid compteTvaId)
        {
            // Returns the associated account as a string. The inner service decides the value when
            // there is no association.
            this.BeforeCall("ObtenirCptAssocieTvaEtalon");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Both arguments are Guids. The reference file id comes first, then the
                        // VAT account id.
                        return base.InnerInterface.ObtenirCptAssocieTvaEtalon(dossierEtalonId, compteTvaId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ObtenirCptAssocieTvaEtalon");
            }
        }

        /// <summary>
        /// Met à jour la tva auto-liquidation d'une TVA.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="tvaId">Id de la tva à mettre à jour</param>
        /// <param name="tvaAutoLiquidationId">Id de la tva autoliquidation</param>
        /// <returns>La BusinessResult de l'opération</returns>
        public virtual Lanlavik.Data.BusinessResult MettreAJourTVAAutoLiquidation(System.Guid dossierId, System.Guid tvaId, System.Guid tvaAutoLiquidationId)
        {
            // Links one code to its reverse-charge code within one file.
            this.BeforeCall("MettreAJourTVAAutoLiquidation");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Three Guids follow one another: file, code to update, reverse-charge
                        // code. Swapping the last two compiles and would link the codes the other
                        // way round.
                        return base.InnerInterface.MettreAJourTVAAutoLiquidation(dossierId, tvaId, tvaAutoLiquidationId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("MettreAJourTVAAutoLiquidation");
            }
        }

        /// <summary>
        /// Créer une TVA dans l'exercice à partir du dossier étalon automatiquement.
        /// </summary>
        /// <param name="dossierId">Id du dossier</param>
        /// <param name="exerciceId">Id de l'exercice</param>
        /// <param name="codeTVA">Code de la TVA</param>
        /// <param name="tailleNoCompte">Taille des numéros de comptes</param>
        /// <returns>La TVA créée</returns>
        public virtual Lanlavik.Data.BusinessResult<TVA> CreerTVAExoPourAffectationDepuisEtalon(System.Guid dossierId, System.Guid exerciceId, System.String codeTVA, System.Int32 tailleNoCompte)
        {
            // Creates the code for one exercise from a reference file. Unlike
            // CreerTvaDepuisEtalonParCode, the caller does not choose the reference file.
            this.BeforeCall("CreerTVAExoPourAffectationDepuisEtalon");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // tailleNoCompte is forwarded unchanged. The account number length is not
                        // checked here.
                        return base.InnerInterface.CreerTVAExoPourAffectationDepuisEtalon(dossierId, exerciceId, codeTVA, tailleNoCompte);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("CreerTVAExoPourAffectationDepuisEtalon");
            }
        }

        /// <summary>
        /// Nettoie la TVA (code à blanc, taux à 0.00, type à NonDeterminé) pour Libellé = "Déclaration non reçue du client".
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult NettoyerTVA(System.Guid dossierId, System.String codeTVA, System.Guid exerciceId)
        {
            // Changes stored data. A retry after an exception sends the same cleaning request
            // again.
            this.BeforeCall("NettoyerTVA");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The argument order is file, code, exercise. Here the code string sits
                        // between the two Guids, unlike the creation calls where the exercise
                        // comes before the code.
                        return base.InnerInterface.NettoyerTVA(dossierId, codeTVA, exerciceId);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("NettoyerTVA");
            }
        }

        #endregion ITVAServiceDynamic_ForWCF Membres

        #region IPreferenceValeurDynamic_ForWCF Membres

        /// <summary>
        /// Charger un aggrégat de préférence à partir d'un ID Concept et d'un contexte de préférence
        /// ATTENTION : De la préférence (du ValeurRef si existant). Seuls les IdConcept qui n'ont pas de masques peuvent utiliser cette méthode.
        /// </summary>
        /// <param name="idConcept">l'identifiant de la préférence du concept</param>
        /// <param name="contexte">Le contexte de la préférence au moment de la recherche</param>
        /// <returns>Un tuple contenant le code, le libellé, la préférence et la valeurRef correspondant à la préférence.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // This overload takes no mask. The existing summary limits it to concepts without
            // masks.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The cast to IPreferenceValeurService<CO_PrefTVA> is inside the try. If
                        // InnerInterface does not implement it, the InvalidCastException goes to
                        // OnExceptionCall like a service failure and can be attempted again.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Charger un aggrégat de préférence à partir d'un ID Concept et d'un contexte de préférence
        /// ATTENTION : De la préférence (du ValeurRef si existant). Certains IdConcept doivent utiliser cette méthode car ils prennent en charge les masques.
        /// </summary>
        /// <param name="idConcept">l'identifiant de la préférence du concept</param>
        /// <param name="idMasque">L'identifiant du masque</param>
        /// <param name="contexte">Le contexte de la préférence au moment de la recherche</param>
        /// <returns>Un tuple contenant le code, le libellé, la préférence et la valeurRef correspondant à la préférence.</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Preferences.AggregatPreferenceValeur<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>> ChargerAggregatPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // Reports the same hook name as the maskless overload. BeforeCall and AfterCall cannot
            // tell which one ran.
            this.BeforeCall("ChargerAggregatPreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // idMasque is nullable and forwarded unchanged. A null is not mapped to
                        // any mask here.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).ChargerAggregatPreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerAggregatPreferenceValeur");
            }
        }

        /// <summary>
        /// Charger une synthese à partir d'un identifiant de concept
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(System.Guid idConcept)
        {
            // The first of four overloads that all report "ChargerSynthesePreferenceValeur" to the
            // hooks.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // No context is passed. The service chooses which context applies.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charger une synthese à partir d'un identifiant de concept
        /// </summary>
        /// <returns>La valeur actuelle de la préférence sous forme d'objet métier. Peut être null ATTENTION</returns>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // Per the existing return note, the preference inside the result may be null. A
            // successful call does not guarantee a value.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Same cast inside the try as the other preference calls, so a missing
                        // interface surfaces through OnExceptionCall.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(idConcept, idMasque);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charger une synthese à partir d'un identifiant de concept pour un contexte donné
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept)
        {
            // Context-aware variant. The context comes first and the concept id second.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Charger une synthese à partir d'un identifiant de concept pour un contexte donné
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA> ChargerSynthesePreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque)
        {
            // The most specific overload, with context, concept and mask together.
            this.BeforeCall("ChargerSynthesePreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Argument order is context, concept id, mask. The nullable mask goes
                        // last, as in the two-argument masked overload.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).ChargerSynthesePreferenceValeur(contexte, idConcept, idMasque);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerSynthesePreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistrer la préférence CO_PrefTVA
        /// </summary>
        /// <param name="contexte">contexte de la préférence dans lequel elle est enregistrée</param>
        /// <param name="idConcept">Identifiant de la préférence</param>
        /// <param name="entite">Entite d'un type CO_PrefTVA. L'enregistrement doit être réalisé en faisant attention qu'on peut avoir une ValeurRef</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA entite)
        {
            // Saves a preference value. A retry after an exception sends the same entity again in
            // the same context.
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // entite is forwarded as given, including any ValeurRef it holds. This
                        // adapter does not inspect or strip it.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, entite);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        /// <summary>
        /// Enregistrer la préférence CO_PrefTVA
        /// </summary>
        /// <param name="contexte">contexte de la préférence dans lequel elle est enregistrée</param>
        /// <param name="idConcept">Identifiant de la préférence</param>
        /// <param name="idMasque">Identifiant de l'aggrégat de préférence</param>
        /// <param name="entite">Entite d'un type CO_PrefTVA. L'enregistrement doit être réalisé en faisant attention qu'on peut avoir une ValeurRef</param>
        public virtual Lanlavik.Data.BusinessResult EnregistrerPreferenceValeur(Lanlavik.Compta.ComptaGenerale.Preferences.ContextePreference contexte, System.Guid idConcept, System.Nullable<int> idMasque, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA entite)
        {
            // Masked save. It reports the same hook name as the maskless save.
            this.BeforeCall("EnregistrerPreferenceValeur");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // The mask sits between the concept id and the entity. This matches the
                        // masked load overloads, where the mask comes after the concept id.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceValeurService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Preferences.CO_PrefTVA>)(base.InnerInterface)).EnregistrerPreferenceValeur(contexte, idConcept, idMasque, entite);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("EnregistrerPreferenceValeur");
            }
        }

        #endregion IPreferenceValeurDynamic_ForWCF Membres

        #region IPreferenceComptaDynamic_ForWCF Membres

        /// <summary>
        /// Charge la liste des préférences proposées au paramétrage à l'utilisateur
        /// </summary>
        /// <param name="idCategorie">L'identifiant de la catégorie dont on veut les préférences.</param>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Preferences.PreferenceCompta<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>>> ChargerListePreferenceCompta(System.Guid idCategorie)
        {
            // Lists the preferences offered to the user for one category, typed by
            // TypeParametrageTVA.
            this.BeforeCall("ChargerListePreferenceCompta");
            try
            {
                int i = 0;
                while (true)
                {
                    try
                    {
                        // Cast to IPreferenceComptaService<TypeParametrageTVA>, a different
                        // interface from the value calls. If InnerInterface lacks it, the cast
                        // failure goes through OnExceptionCall.
                        return ((global::Lanlavik.Compta.ComptaGenerale.Preferences.IPreferenceComptaService<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeParametrageTVA>)(base.InnerInterface)).ChargerListePreferenceCompta(idCategorie);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, i))
                        {
                            i += 1;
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
                this.AfterCall("ChargerListePreferenceCompta");
            }
        }

        #endregion IPreferenceComptaDynamic_ForWCF Membres
    }
}
