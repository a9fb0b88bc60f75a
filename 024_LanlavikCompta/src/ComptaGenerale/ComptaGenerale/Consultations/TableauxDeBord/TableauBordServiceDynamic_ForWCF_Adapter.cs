/*
 * Forwards each call of the ITableauBordService contract, unchanged, to the
 * ITableauBordServiceDynamic_ForWCF channel that the proxy base exposes as InnerInterface, and
 * returns its BusinessResult as is. Every method wraps that forward the same way. BeforeCall runs
 * first, with the method name as a literal. A loop repeats the call while OnExceptionCall, given
 * the exception and the count of retries so far, answers true, and rethrows when it answers false.
 * AfterCall, with the same name, runs in a finally. The retry counter is a local of each call, so
 * calls running at once never share it, and the adapter keeps no other state of its own.
 */
#pragma warning disable 1591 
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    // start of custom code

    // end of custom code

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1053:StaticHolderTypesShouldNotHaveConstructors")]

    public class TableauBordServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<ITableauBordServiceDynamic_ForWCF>, ITableauBordService, Lanlavik.ServiceModel.IServiceBase

    {

        #region Constructor


        /// <summary>
        /// Hands all four arguments to the proxy base constructor unchanged and adds nothing of its
        /// own, so how the endpoint name, the config file, the context and the service provider are
        /// used rests entirely with the base.
        /// </summary>
        public TableauBordServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider)
            : 
            base(endpointConfigurationName,wcfFileConfig,context,serviceProvider)
        {
            // start of custom constructor code

            // end of custom constructor code
        }
        #endregion

        #region Methods

        /// <summary>
        /// Passes the filter through and returns whatever the inner interface returns. The wrapping
        /// shape below (BeforeCall, retry loop, AfterCall in finally) is repeated by hand in every
        /// method here, so a change to it has to be made in each method to keep them alike.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TableauBord>>
            ObtenirListeTableauxBord(FiltreTableauBord filtre)
        {
            // BeforeCall sits before the try, so if it throws, the finally is never entered and
            // AfterCall does not run for this call.
            this.BeforeCall("ObtenirListeTableauxBord");
            // The finally around the whole loop makes AfterCall run once per call, whether the
            // call returns a result or the last exception is rethrown, and not once per retry.
            try
            {
                // Starts at 0, so the first failure reaches OnExceptionCall with 0. If the first
                // two failures are both retried, the third failure reaches it with 2.
                int retryCalls = 0;

                // start of custom code ObtenirListeTableauxBord

                // end of custom code

                while (true)
                {
                    // The loop only ends through a return from this try or through the rethrow in
                    // the catch. A successful attempt leaves straight from here, and the outer
                    // finally still runs.
                    try
                    {
                        // The filter goes through as given, null included, and the adapter checks
                        // nothing about it. On a retry, the same reference is passed again.
                        return base.InnerInterface.ObtenirListeTableauxBord(filtre);
                    }
                    catch (System.Exception e)
                    {
                        // Catching System.Exception sends every exception type to OnExceptionCall,
                        // which alone decides between another attempt and giving up. The bare
                        // throw in the else keeps the original exception and its stack trace for
                        // the caller.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Counts only attempts that OnExceptionCall allowed to retry, so the
                           // next failure reports how many retries have already been made.
                           retryCalls++;

                           // start of custom code ObtenirListeTableauxBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // The name given here is the same literal as in BeforeCall. Renaming the method
                // means editing both strings, or the two hooks will receive different names.
                this.AfterCall("ObtenirListeTableauxBord");
            }
        }

        /// <summary>
        /// Forwards the four arguments in the same order. dossierCourantId is nullable and reaches
        /// the inner interface as null when the caller passes no value.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TableauBord>
            ObtenirTableauBordParId(int domaineId, System.Guid tableauBordId, System.Nullable<System.Guid> dossierCourantId, NiveauContenuTableauBord niveauContenu)
        {
            // Same bracket as the other methods, keyed by "ObtenirTableauBordParId".
            this.BeforeCall("ObtenirTableauBordParId");
            try
            {
                // A fresh counter for this call, starting at 0.
                int retryCalls = 0;

                // start of custom code ObtenirTableauBordParId

                // end of custom code

                while (true)
                {
                    try
                    {
                        // Neither the Guid nor the niveauContenu value is checked here. An empty
                        // Guid or any enum value goes through as given.
                        return base.InnerInterface.ObtenirTableauBordParId(domaineId, tableauBordId, dossierCourantId, niveauContenu);
                    }
                    catch (System.Exception e)
                    {
                        // When this returns false, the exception leaves the method unchanged after
                        // AfterCall has run.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised only on the retry path.
                           retryCalls++;

                           // start of custom code ObtenirTableauBordParId Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs after the return value has been taken or the exception rethrown.
                this.AfterCall("ObtenirTableauBordParId");
            }
        }

        /// <summary>
        /// Forwards seven arguments in declaration order. The two int domain ids and the two Guids
        /// sit side by side with similar names, so a swap at a call site would not be caught by the
        /// compiler.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<DonneesPeriodeTableauBord>>
            ObtenirDonneesTableauBord(int tableauBordDomaineId, System.Guid tableauBordId, int domaineId, System.Guid dossierId, System.Collections.Generic.List<PeriodeCalculTbb> listePeriodeATraiter, int longueurCompte, System.Nullable<System.DateTime> dateValidation)
        {
            // Opens the bracket under the name "ObtenirDonneesTableauBord".
            this.BeforeCall("ObtenirDonneesTableauBord");
            try
            {
                // The counter lives only for this call.
                int retryCalls = 0;

                // start of custom code ObtenirDonneesTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // listePeriodeATraiter is passed by reference. Each retry sends the same
                        // list object again, so a change made to it between attempts would be seen
                        // by the next attempt. dateValidation may be null and is forwarded as
                        // such.
                        return base.InnerInterface.ObtenirDonneesTableauBord(tableauBordDomaineId, tableauBordId, domaineId, dossierId, listePeriodeATraiter, longueurCompte, dateValidation);
                    }
                    catch (System.Exception e)
                    {
                        // The count handed over here is the number of retries already made for
                        // this call, not the number of attempts.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           retryCalls++;

                           // start of custom code ObtenirDonneesTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket with the same name as BeforeCall.
                this.AfterCall("ObtenirDonneesTableauBord");
            }
        }

        /// <summary>
        /// Returns the non-generic BusinessResult from the inner interface, unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult
            AjouterTableauBord(TableauBord tableau)
        {
            // Opens the bracket under "AjouterTableauBord".
            this.BeforeCall("AjouterTableauBord");
            try
            {
                // Starts at 0 for each call.
                int retryCalls = 0;

                // start of custom code AjouterTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // On a retry, the same tableau object is sent again. Whether a call that
                        // failed may be repeated is left entirely to OnExceptionCall.
                        return base.InnerInterface.AjouterTableauBord(tableau);
                    }
                    catch (System.Exception e)
                    {
                        // A false answer ends the loop by rethrowing.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised only when another attempt follows.
                           retryCalls++;

                           // start of custom code AjouterTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once, however many attempts were made.
                this.AfterCall("AjouterTableauBord");
            }
        }

        /// <summary>
        /// Forwards the tableau and returns the inner BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult
            ModifierTableauBord(TableauBord tableau)
        {
            // Same bracket, named "ModifierTableauBord".
            this.BeforeCall("ModifierTableauBord");
            try
            {
                // Local counter, starting at 0.
                int retryCalls = 0;

                // start of custom code ModifierTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // The argument is not copied or checked here. Every attempt passes the
                        // caller's own instance.
                        return base.InnerInterface.ModifierTableauBord(tableau);
                    }
                    catch (System.Exception e)
                    {
                        // A true answer loops back for another attempt with identical arguments.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised on the retry path only.
                           retryCalls++;

                           // start of custom code ModifierTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Paired with the BeforeCall above by the same literal.
                this.AfterCall("ModifierTableauBord");
            }
        }

        /// <summary>
        /// Takes the Guid first and the int second, the reverse of the order used by several other
        /// methods in this class.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult
            SupprimerTableauBord(System.Guid tableauId, int domaineId)
        {
            // Opens the bracket under "SupprimerTableauBord".
            this.BeforeCall("SupprimerTableauBord");
            try
            {
                // Fresh counter per call.
                int retryCalls = 0;

                // start of custom code SupprimerTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // Arguments are forwarded in the same order as received.
                        return base.InnerInterface.SupprimerTableauBord(tableauId, domaineId);
                    }
                    catch (System.Exception e)
                    {
                        // OnExceptionCall decides whether the same call is sent once more.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Counts permitted retries.
                           retryCalls++;

                           // start of custom code SupprimerTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs on both the success and the failure path.
                this.AfterCall("SupprimerTableauBord");
            }
        }

        /// <summary>
        /// Five arguments go through unchanged. tBordPerimetreId is nullable, and tBordCode may be
        /// null or empty, since the adapter does not test it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult
            ValiderTableauBord(int tBordDomaineId, System.Guid tBordId, string tBordCode, System.Nullable<System.Guid> tBordPerimetreId, TypeValidation typeValidation)
        {
            // Opens the bracket under "ValiderTableauBord".
            this.BeforeCall("ValiderTableauBord");
            try
            {
                // Starts at 0 for each call.
                int retryCalls = 0;

                // start of custom code ValiderTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // typeValidation is passed as given, with no check on its value.
                        return base.InnerInterface.ValiderTableauBord(tBordDomaineId, tBordId, tBordCode, tBordPerimetreId, typeValidation);
                    }
                    catch (System.Exception e)
                    {
                        // Every exception type passes through this decision.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised only when OnExceptionCall asks for another attempt.
                           retryCalls++;

                           // start of custom code ValiderTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket under the same name.
                this.AfterCall("ValiderTableauBord");
            }
        }

        /// <summary>
        /// Returns the generic BusinessResult of TableauBord coming from the inner interface,
        /// without looking inside it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<TableauBord>
            DupliquerTableauBord(System.Guid ancienTableauBordId, int ancienTableauBordDomaineId, string tableauBordCibleLibelle, string tableauBordCibleCode, System.Guid tableauBordCiblePerimetreId, int tableauBordCibleDomaineId)
        {
            // Opens the bracket under "DupliquerTableauBord".
            this.BeforeCall("DupliquerTableauBord");
            try
            {
                // The counter belongs to this call alone.
                int retryCalls = 0;

                // start of custom code DupliquerTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // The six arguments reach the inner interface in declaration order. The
                        // "ancien" pair comes first as Guid then int, and the "cible" group ends
                        // with a non-nullable Guid and an int.
                        return base.InnerInterface.DupliquerTableauBord(ancienTableauBordId, ancienTableauBordDomaineId, tableauBordCibleLibelle, tableauBordCibleCode, tableauBordCiblePerimetreId, tableauBordCibleDomaineId);
                    }
                    catch (System.Exception e)
                    {
                        // When OnExceptionCall returns true, the same six values are sent again.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised on the retry path.
                           retryCalls++;

                           // start of custom code DupliquerTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per call.
                this.AfterCall("DupliquerTableauBord");
            }
        }

        /// <summary>
        /// Forwards six arguments. The two bool flags are adjacent and of the same type, so the
        /// compiler cannot catch a swap between them at a call site.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult
            ModifierVisualisationDomaine(int domaineId, int tableauBordDomaineId, System.Guid tableauBordId, bool estVisualisable, bool estActif, System.DateTime dtModif)
        {
            // Opens the bracket under "ModifierVisualisationDomaine".
            this.BeforeCall("ModifierVisualisationDomaine");
            try
            {
                // Starts at 0.
                int retryCalls = 0;

                // start of custom code ModifierVisualisationDomaine

                // end of custom code

                while (true)
                {
                    try
                    {
                        // dtModif is a non-nullable DateTime, so it always carries a value when it
                        // reaches the inner interface.
                        return base.InnerInterface.ModifierVisualisationDomaine(domaineId, tableauBordDomaineId, tableauBordId, estVisualisable, estActif, dtModif);
                    }
                    catch (System.Exception e)
                    {
                        // A false answer rethrows after the finally runs.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised only on retry.
                           retryCalls++;

                           // start of custom code ModifierVisualisationDomaine Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Paired with BeforeCall by the same name.
                this.AfterCall("ModifierVisualisationDomaine");
            }
        }

        /// <summary>
        /// Forwards six arguments, with tbBordCode passed as given even when null.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult
            ModifierVisualisationDossier(int domaineId, System.Guid dossierId, System.Guid tbBordPerimetreId, string tbBordCode, bool estVisualisable, System.DateTime dtModif)
        {
            // Opens the bracket under "ModifierVisualisationDossier".
            this.BeforeCall("ModifierVisualisationDossier");
            try
            {
                // Fresh counter.
                int retryCalls = 0;

                // start of custom code ModifierVisualisationDossier

                // end of custom code

                while (true)
                {
                    try
                    {
                        // The same argument values are reused on every attempt.
                        return base.InnerInterface.ModifierVisualisationDossier(domaineId, dossierId, tbBordPerimetreId, tbBordCode, estVisualisable, dtModif);
                    }
                    catch (System.Exception e)
                    {
                        // The exception and the current retry count decide the next step.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Counts retries for this call only.
                           retryCalls++;

                           // start of custom code ModifierVisualisationDossier Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket.
                this.AfterCall("ModifierVisualisationDossier");
            }
        }

        /// <summary>
        /// Takes two lists, periodes and tableaux, and hands both references to the inner
        /// interface. longeurCompte goes through under that spelling.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LigneBalanceTableauBord>>
            CalculerBalanceTableauBord(int domaineId, System.Guid dossierId, System.Collections.Generic.List<PeriodeCalculTbb> periodes, System.Collections.Generic.List<TableauBord> tableaux, int longeurCompte)
        {
            // Opens the bracket under "CalculerBalanceTableauBord".
            this.BeforeCall("CalculerBalanceTableauBord");
            try
            {
                // Starts at 0.
                int retryCalls = 0;

                // start of custom code CalculerBalanceTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // The two lists are not copied here, so a retry sends the same list
                        // objects again.
                        return base.InnerInterface.CalculerBalanceTableauBord(domaineId, dossierId, periodes, tableaux, longeurCompte);
                    }
                    catch (System.Exception e)
                    {
                        // OnExceptionCall alone decides whether to retry.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised only when another attempt follows.
                           retryCalls++;

                           // start of custom code CalculerBalanceTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once, after the result or the rethrow.
                this.AfterCall("CalculerBalanceTableauBord");
            }
        }

        /// <summary>
        /// Sends dossierId and the caller's list, and returns the inner result, which also carries
        /// a list of TableauBord.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<TableauBord>>
            FiltrerListeTDBSurConditions(System.Guid dossierId, System.Collections.Generic.List<TableauBord> listeTableauBord)
        {
            // Opens the bracket under "FiltrerListeTDBSurConditions".
            this.BeforeCall("FiltrerListeTDBSurConditions");
            try
            {
                // Local counter.
                int retryCalls = 0;

                // start of custom code FiltrerListeTDBSurConditions

                // end of custom code

                while (true)
                {
                    try
                    {
                        // listeTableauBord goes through as the same reference, null included.
                        return base.InnerInterface.FiltrerListeTDBSurConditions(dossierId, listeTableauBord);
                    }
                    catch (System.Exception e)
                    {
                        // Handles every exception type in the same way.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised on the retry path.
                           retryCalls++;

                           // start of custom code FiltrerListeTDBSurConditions Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket.
                this.AfterCall("FiltrerListeTDBSurConditions");
            }
        }

        /// <summary>
        /// Takes no arguments, so a retry repeats an identical call.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.Activite>>
            ChargerListeActivite()
        {
            // Opens the bracket under "ChargerListeActivite".
            this.BeforeCall("ChargerListeActivite");
            try
            {
                // Starts at 0.
                int retryCalls = 0;

                // start of custom code ChargerListeActivite

                // end of custom code

                while (true)
                {
                    try
                    {
                        // The result type comes from another namespace, and the adapter passes it
                        // back unchanged.
                        return base.InnerInterface.ChargerListeActivite();
                    }
                    catch (System.Exception e)
                    {
                        // A true answer repeats the call.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Counts retries.
                           retryCalls++;

                           // start of custom code ChargerListeActivite Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket.
                this.AfterCall("ChargerListeActivite");
            }
        }

        /// <summary>
        /// Takes no arguments and returns the inner list result as is.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieRevenu>>
            ChargerListeCategoriesRevenu()
        {
            // Opens the bracket under "ChargerListeCategoriesRevenu".
            this.BeforeCall("ChargerListeCategoriesRevenu");
            try
            {
                int retryCalls = 0;

                // start of custom code ChargerListeCategoriesRevenu

                // end of custom code

                while (true)
                {
                    try
                    {
                        // Every attempt is identical, since nothing is passed.
                        return base.InnerInterface.ChargerListeCategoriesRevenu();
                    }
                    catch (System.Exception e)
                    {
                        // A false answer ends the call with a rethrow.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           retryCalls++;

                           // start of custom code ChargerListeCategoriesRevenu Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Runs once per call.
                this.AfterCall("ChargerListeCategoriesRevenu");
            }
        }

        /// <summary>
        /// Takes no arguments. Its name is singular "Categorie", unlike the neighbouring
        /// "Categories" methods, and that spelling has to be kept wherever the name is used.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieService>>
            ChargerListeCategorieService()
        {
            // Opens the bracket under "ChargerListeCategorieService".
            this.BeforeCall("ChargerListeCategorieService");
            try
            {
                int retryCalls = 0;

                // start of custom code ChargerListeCategorieService

                // end of custom code

                while (true)
                {
                    try
                    {
                        // Forwards with no arguments.
                        return base.InnerInterface.ChargerListeCategorieService();
                    }
                    catch (System.Exception e)
                    {
                        // The same retry rule as the other methods.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           retryCalls++;

                           // start of custom code ChargerListeCategorieService Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket.
                this.AfterCall("ChargerListeCategorieService");
            }
        }

        /// <summary>
        /// Takes no arguments and returns the inner result unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.CategorieJuridique>>
            ChargerListeCategoriesJuridiques()
        {
            // Opens the bracket under "ChargerListeCategoriesJuridiques".
            this.BeforeCall("ChargerListeCategoriesJuridiques");
            try
            {
                int retryCalls = 0;

                // start of custom code ChargerListeCategoriesJuridiques

                // end of custom code

                while (true)
                {
                    try
                    {
                        // An identical call on each attempt.
                        return base.InnerInterface.ChargerListeCategoriesJuridiques();
                    }
                    catch (System.Exception e)
                    {
                        // OnExceptionCall decides.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           retryCalls++;

                           // start of custom code ChargerListeCategoriesJuridiques Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket.
                this.AfterCall("ChargerListeCategoriesJuridiques");
            }
        }

        /// <summary>
        /// Takes no arguments and returns the inner list result.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeFiscal>>
            ChargerListeRegimeFiscal()
        {
            // Opens the bracket under "ChargerListeRegimeFiscal".
            this.BeforeCall("ChargerListeRegimeFiscal");
            try
            {
                int retryCalls = 0;

                // start of custom code ChargerListeRegimeFiscal

                // end of custom code

                while (true)
                {
                    try
                    {
                        // Repeats unchanged on each retry.
                        return base.InnerInterface.ChargerListeRegimeFiscal();
                    }
                    catch (System.Exception e)
                    {
                        // Same decision point as elsewhere.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           retryCalls++;

                           // start of custom code ChargerListeRegimeFiscal Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket.
                this.AfterCall("ChargerListeRegimeFiscal");
            }
        }

        /// <summary>
        /// Returns a BusinessResult wrapping a nullable DateTime, so a success can still carry no
        /// date. The adapter passes this through untouched.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Nullable<System.DateTime>>
            ChargerDateValidationTableauBord(System.Guid dossierId)
        {
            // Opens the bracket under "ChargerDateValidationTableauBord".
            this.BeforeCall("ChargerDateValidationTableauBord");
            try
            {
                int retryCalls = 0;

                // start of custom code ChargerDateValidationTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // Forwards dossierId as the only argument.
                        return base.InnerInterface.ChargerDateValidationTableauBord(dossierId);
                    }
                    catch (System.Exception e)
                    {
                        // A false answer rethrows the original exception.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           retryCalls++;

                           // start of custom code ChargerDateValidationTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the bracket.
                this.AfterCall("ChargerDateValidationTableauBord");
            }
        }

        /// <summary>
        /// dateValidationTableauBord is nullable and is forwarded as null when the caller passes
        /// none.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult
            ModifierDateValidationTableauBord(System.Guid dossierId, System.Nullable<System.DateTime> dateValidationTableauBord)
        {
            // Opens the bracket under "ModifierDateValidationTableauBord".
            this.BeforeCall("ModifierDateValidationTableauBord");
            try
            {
                // Starts at 0 for this call.
                int retryCalls = 0;

                // start of custom code ModifierDateValidationTableauBord

                // end of custom code

                while (true)
                {
                    try
                    {
                        // Both arguments are passed in order and unchanged on every attempt.
                        return base.InnerInterface.ModifierDateValidationTableauBord(dossierId, dateValidationTableauBord);
                    }
                    catch (System.Exception e)
                    {
                        // A true answer sends the same call again.
                        if (base.OnExceptionCall(e, retryCalls))
                        {
                           // Raised only on the retry path.
                           retryCalls++;

                           // start of custom code ModifierDateValidationTableauBord Error

                            // end of custom code

                        }
                        else
                            throw;
                    }
                }
            }
            finally
            {
                // Closes the last bracket under the same name as its BeforeCall.
                this.AfterCall("ModifierDateValidationTableauBord");
            }
        }
        #endregion
    }

    // start of custom code

    // end of custom code

}
#pragma warning restore 1591
