/*
 * Exposes IIndicateurService by forwarding each operation to InnerInterface of a ServiceProxyBase
 * built over the dynamic WCF contract, with all arguments unchanged and in the same order. Every
 * method brackets the forward with BeforeCall and AfterCall named after the operation. It repeats
 * the forward while OnExceptionCall, given the exception and the count of earlier retries, returns
 * true. The BusinessResult values from the inner call are returned without inspection. A result
 * that reports a business failure is therefore passed back as is and never triggers a retry; only
 * thrown exceptions do.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord
{
    public class IndicateurServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.IIndicateurServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.IIndicateurService
    {
        /// <summary>
        /// The endpoint configuration name, configuration file, context and service provider all go
        /// to the base, and the adapter keeps no fields.
        /// </summary>
        public IndicateurServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult AjouterIndicateur(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.Indicateur indicateur)
        {
            // BeforeCall is outside the try, so an exception from it skips AfterCall.
            this.BeforeCall("AjouterIndicateur");
            try
            {
                // Reported to OnExceptionCall as 0 on the first failure, 1 on the second, and so
                // on.
                System.Int32 localRetry = 0;
                // The loop has no bound of its own. Only a successful return or a declined retry
                // ends it.
                while (true)
                {
                    try
                    {
                        // The same indicateur reference is passed again on every retry, and
                        // nothing here copies or resets it between attempts.
                        return this.InnerInterface.AjouterIndicateur(indicateur);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            // Rethrows the original exception with its stack trace.
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                // Runs after the last attempt, whether it succeeded or threw.
                this.AfterCall("AjouterIndicateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult ModifierIndicateur(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.Indicateur indicateur)
        {
            this.BeforeCall("ModifierIndicateur");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // Each retry resends the whole modification, and the adapter does not
                        // check whether an earlier failed attempt had already been applied.
                        return this.InnerInterface.ModifierIndicateur(indicateur);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ModifierIndicateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerIndicateur(int domaineId, System.Guid indicateurId)
        {
            this.BeforeCall("SupprimerIndicateur");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // Deletion is addressed by domaineId and indicateurId together. Both are
                        // value types, so every attempt sends identical values.
                        return this.InnerInterface.SupprimerIndicateur(domaineId, indicateurId);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerIndicateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.Indicateur> ChargerIndicateurParId(int domaineId, System.Guid indicateurId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.NiveauContenuIndicateur niveauContenu)
        {
            this.BeforeCall("ChargerIndicateurParId");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // niveauContenu is forwarded as given, and the adapter does not choose or
                        // default a content level.
                        return this.InnerInterface.ChargerIndicateurParId(domaineId, indicateurId, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerIndicateurParId");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.Indicateur> ChargerIndicateurParCodePerimetre(string code, System.Guid perimetreId, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.NiveauContenuIndicateur niveauContenu)
        {
            this.BeforeCall("ChargerIndicateurParCodePerimetre");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // Looks up by code and perimetreId instead of by domain and id, and any
                        // code value, null included, is passed on unchanged.
                        return this.InnerInterface.ChargerIndicateurParCodePerimetre(code, perimetreId, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerIndicateurParCodePerimetre");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.Indicateur>> ChargerListeIndicateur(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.FiltreIndicateur filtre, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.NiveauContenuIndicateur niveauContenu)
        {
            this.BeforeCall("ChargerListeIndicateur");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // The list arrives inside the BusinessResult built by the inner call. An
                        // empty list and a result flagged as failed both come back here unaltered.
                        return this.InnerInterface.ChargerListeIndicateur(filtre, niveauContenu);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerListeIndicateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult ValiderIndicateur(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.Indicateur indicateur, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.TypeValidation modeValidation, System.Guid dossierId, int domaineCourant)
        {
            this.BeforeCall("ValiderIndicateur");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // indicateur, modeValidation, dossierId and domaineCourant are forwarded
                        // in declaration order, and nothing is validated locally before the call.
                        return this.InnerInterface.ValiderIndicateur(indicateur, modeValidation, dossierId, domaineCourant);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ValiderIndicateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Guid> DupliquerIndicateur(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.ParamDuplicationIndicateur paramDuplication)
        {
            this.BeforeCall("DupliquerIndicateur");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // The Guid inside the returned BusinessResult is produced by the inner
                        // call. A retried duplication sends the same paramDuplication again.
                        return this.InnerInterface.DupliquerIndicateur(paramDuplication);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("DupliquerIndicateur");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.ValeurIndicateurMois>> ObtenirListeValeursIndicateurSaisie(string codeIndicateur, System.Guid perimetreIdIndicateur, System.Guid dossierId, int domaineIdDossier, System.DateTime dateDebut, System.DateTime dateFin)
        {
            this.BeforeCall("ObtenirListeValeursIndicateurSaisie");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // All six arguments, including the dateDebut and dateFin bounds, reach the
                        // inner call as given, and the adapter neither orders nor checks the
                        // dates.
                        return this.InnerInterface.ObtenirListeValeursIndicateurSaisie(codeIndicateur, perimetreIdIndicateur, dossierId, domaineIdDossier, dateDebut, dateFin);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtenirListeValeursIndicateurSaisie");
            }
        }
        
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeValeurIndicateurMois(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.TableauxDeBord.ValeurIndicateurMois> listeValeurIndMois)
        {
            this.BeforeCall("EnregistrerListeValeurIndicateurMois");
            try
            {
                System.Int32 localRetry = 0;
                while (true)
                {
                    try
                    {
                        // The whole list goes in a single call, so a retry resends every
                        // ValeurIndicateurMois it contains.
                        return this.InnerInterface.EnregistrerListeValeurIndicateurMois(listeValeurIndMois);
                    }
                    catch (System.Exception ex)
                    {
                        if (!this.OnExceptionCall(ex, localRetry))
                        {
                            throw;
                        }
                        localRetry++;
                    }
                }
            }
            finally
            {
                // Closes the call under the same name passed to BeforeCall, after success or the
                // final rethrow.
                this.AfterCall("EnregistrerListeValeurIndicateurMois");
            }
        }
    }
}
