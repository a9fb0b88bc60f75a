/*
 * Wrapper that implements IQuantiteServiceDynamic_ForWCF by forwarding each call to
 * InnerInterface, taken from the StandardServiceStubBase<IQuantiteService> base class. Each method
 * brackets the forwarded call with BeforeCall and AfterCall. It retries the call while
 * OnExceptionCall accepts the exception, using the local counter c as the attempt number. Unlike
 * the proxy, arguments pass straight through with no wrapping or casts, so each overload reaches
 * the inner method that matches its C# signature.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    using System;
    using System.Collections.Generic;
    using Lanlavik.ServiceModel;
    using Lanlavik.ServiceModel.Runtime;
    using Lanlavik.ServiceModel.Runtime.Proxies;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations;

    /// <summary>
    /// Since the implemented interface extends IQuantiteService, each public method here also
    /// covers the matching IQuantiteService member.
    /// </summary>
    public class QuantiteService_Adapter : StandardServiceStubBase<IQuantiteService>, IQuantiteServiceDynamic_ForWCF
    {

        /// <summary>
        /// Forwards the nullable domaineId as it is, so a null value reaches the inner service
        /// unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantite(Nullable<System.Int32> domaineId, System.Guid dossierId, System.Guid exerciceId)
        {

            // BeforeCall runs before the try, so if it throws, AfterCall is skipped.
            this.BeforeCall("ChargerListeQuantite");
            // c is declared outside the try and set to zero inside it, and it counts the retries
            // for this one call.
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The return leaves both the loop and the try, and the finally still runs
                        // AfterCall afterwards.
                        return this.InnerInterface.ChargerListeQuantite(domaineId, dossierId, exerciceId);
                    }
                    catch (System.Exception ex)
                    {
                        // Example: when OnExceptionCall returns true for c = 0 and false for c =
                        // 1, the inner method runs twice. The second exception is then rethrown
                        // with a bare throw, which keeps its stack trace.
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                // Runs exactly once per call, whichever way the loop was left.
                this.AfterCall("ChargerListeQuantite");
            }

        }




        public virtual Lanlavik.Data.BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Collections.Generic.IEnumerable<string> listeASupprimer)
        {

            this.BeforeCall("SupprimerListeQuantite");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The sequence reference is passed on unchanged and is not enumerated
                        // here, so a retry hands the same object to the inner service again.
                        return this.InnerInterface.SupprimerListeQuantite(dossierId, listeASupprimer);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("SupprimerListeQuantite");
            }

        }




        public virtual Lanlavik.Data.BusinessResult SupprimerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.IEnumerable<string> listeASupprimer)
        {

            this.BeforeCall("SupprimerListeQuantite");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // This calls the three-argument inner overload, chosen by C# overload
                        // resolution rather than by an operation name as in the proxy.
                        return this.InnerInterface.SupprimerListeQuantite(dossierId, exerciceId, listeASupprimer);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                // Reports the same name as the two-argument overload, so the hooks cannot tell the
                // two SupprimerListeQuantite forms apart.
                this.AfterCall("SupprimerListeQuantite");
            }

        }




        public virtual Lanlavik.Data.BusinessResult EnregistrerListeQuantite(System.Guid dossierId, System.Guid exerciceId, System.Collections.Generic.List<Quantite> quantiteAjoutees, System.Collections.Generic.List<Quantite> quantiteModifiees, System.Collections.Generic.List<System.Guid> quantiteIdSupprimees
            , Boolean estReportN1)
        {

            this.BeforeCall("EnregistrerListeQuantite");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The three lists pass by reference, so a retry gives the inner service
                        // the same list objects, including any changes a failed attempt may have
                        // made to them.
                        return this.InnerInterface.EnregistrerListeQuantite(dossierId, exerciceId, quantiteAjoutees, quantiteModifiees, quantiteIdSupprimees, estReportN1);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("EnregistrerListeQuantite");
            }

        }






        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId)
        {

            this.BeforeCall("ChargerQuantite");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The Guid argument selects the inner ChargerQuantite overload that takes
                        // an id.
                        return this.InnerInterface.ChargerQuantite(dossierId, exerciceId, quantiteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("ChargerQuantite");
            }

        }




        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite> ChargerQuantite(System.Guid dossierId, System.Guid exerciceId, string quantiteCode)
        {

            this.BeforeCall("ChargerQuantite");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The string argument selects the inner overload that takes a code, and a
                        // null code is forwarded without a check.
                        return this.InnerInterface.ChargerQuantite(dossierId, exerciceId, quantiteCode);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("ChargerQuantite");
            }

        }




        public virtual Lanlavik.Data.BusinessResult<bool> VerifierQuantiteSupprimable(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId)
        {

            this.BeforeCall("VerifierQuantiteSupprimable");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The bool result comes back already typed, so no cast can fail here,
                        // unlike in the proxy.
                        return this.InnerInterface.VerifierQuantiteSupprimable(dossierId, exerciceId, quantiteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("VerifierQuantiteSupprimable");
            }

        }




        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Quantite>> ChargerListeQuantiteEtalon(System.Guid dossierId)
        {

            this.BeforeCall("ChargerListeQuantiteEtalon");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // Forwards the single dossier id and returns the inner list result as it
                        // is.
                        return this.InnerInterface.ChargerListeQuantiteEtalon(dossierId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("ChargerListeQuantiteEtalon");
            }

        }




        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerQuantiteDepuisEtalonParCode(System.Guid dossierCibleId, System.Guid exerciceCibleId, string codeQuantite, Nullable<System.Guid> dossierEtalonMaitreId, Nullable<System.Int32> domaineEtalonMaitreId)
        {

            this.BeforeCall("CreerQuantiteDepuisEtalonParCode");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The two nullable etalon arguments are forwarded even when null; this
                        // method does not choose a default for them.
                        return this.InnerInterface.CreerQuantiteDepuisEtalonParCode(dossierCibleId, exerciceCibleId, codeQuantite, dossierEtalonMaitreId, domaineEtalonMaitreId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("CreerQuantiteDepuisEtalonParCode");
            }

        }




        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> CreerQuantiteDepuisEtalon(System.Guid dossierCibleId, System.Guid exerciceCibleId, System.Guid quantiteEtalonId, System.Guid dossierEtalonId, Int32 domaineEtalonId)
        {

            this.BeforeCall("CreerQuantiteDepuisEtalon");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // All five arguments are required value types here, so none of them can be
                        // null.
                        return this.InnerInterface.CreerQuantiteDepuisEtalon(dossierCibleId, exerciceCibleId, quantiteEtalonId, dossierEtalonId, domaineEtalonId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("CreerQuantiteDepuisEtalon");
            }

        }




        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Quantite> ChargerQuantiteDepuisEtalonParId(System.Guid dossierEtalonId, System.Int32 domaineEtalonId, System.Guid quantiteId
    )
        {

            this.BeforeCall("ChargerQuantiteDepuisEtalonParId");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // Forwards the etalon dossier, the domaine and the quantite id in the
                        // inner signature order.
                        return this.InnerInterface.ChargerQuantiteDepuisEtalonParId(dossierEtalonId, domaineEtalonId, quantiteId);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("ChargerQuantiteDepuisEtalonParId");
            }

        }




        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations.ResultatCreation> ReporterSurN1(System.Guid dossierId, System.Guid exerciceId, System.Guid quantiteId, System.Guid exerciceN1Id)
        {

            this.BeforeCall("ReporterSurN1");
            int c;
            try
            {
                c = 0;
                for (; ; )
                {
                    try
                    {
                        // The four Guid arguments keep their order, with exerciceN1Id last.
                        return this.InnerInterface.ReporterSurN1(dossierId, exerciceId, quantiteId, exerciceN1Id);
                    }
                    catch (System.Exception ex)
                    {
                        if (this.OnExceptionCall(ex, c))
                        {
                            c = c + 1;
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
                this.AfterCall("ReporterSurN1");
            }

        }

        /// <summary>
        /// Does no setup of its own, and InnerInterface is not assigned in this constructor.
        /// </summary>
        public QuantiteService_Adapter()
        {

            return;
        }
    }
}
