/*
 * Provides the other direction of the bridge. It exposes the
 * IConsultationMvtStreamingServiceDynamic_ForWCF contract and forwards each call to an
 * InnerInterface object that implements IConsultationMvtStreamingService, using
 * StandardServiceStubBase for the plumbing. Its five methods mirror those of the _ForWCF_Adapter
 * class in the same namespace and follow the same steps. Each calls BeforeCall, makes repeated
 * attempts while OnExceptionCall returns true, and calls AfterCall in a finally block. No
 * constructor is declared here, so construction depends on the base class and on any other part of
 * this partial class.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Définit un contrat TypedProxy composé de contrats partiels standards avec des méthodes
    /// vides. Uniquement à des fins de réutilisation par substitution.
    /// </summary>
    public partial class ConsultationMvtStreamingService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IConsultationMvtStreamingService>, IConsultationMvtStreamingServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Appel réel à la méthode ChargerConsultationResultatGL de l'interface IConsultationMvtStreamingService et
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLResultat ChargerConsultationResultatGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL filtres)
        {
            // This is called once for the whole call, not once per attempt. The try/finally that
            // follows guarantees the matching AfterCall.
            this.BeforeCall("ChargerConsultationResultatGL");
            try
            {
                // The number of failed attempts is passed to OnExceptionCall. It is 0 on the first
                // failure.
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // The argument is forwarded as received and is not copied between
                        // attempts, so a retry sees any changes an earlier attempt made to
                        // filtres.
                        return this.InnerInterface.ChargerConsultationResultatGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        // When OnExceptionCall returns true, the counter increases and the call is
                        // made again. For example, three failures accepted with attempt values 0,
                        // 1 and 2 lead to a fourth call made after attempt has reached 3.
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        // Rethrows the original exception, keeping its type and stack trace, once
                        // OnExceptionCall returns false.
                        throw;
                    }
                }
            }
            finally
            {
                // Runs once after success or the final failure. AfterCall receives the same
                // operation name that BeforeCall received.
                this.AfterCall("ChargerConsultationResultatGL");
            }
        }
        
        /// <summary>
        /// Appel réel à la méthode ChargerConsultationComplementGL de l'interface IConsultationMvtStreamingService et
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationMvtGLComplement ChargerConsultationComplementGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltresConsultationResultatGL filtres)
        {
            // Same pattern as ChargerConsultationResultatGL above, including the use of the
            // FiltresConsultationResultatGL filter type.
            this.BeforeCall("ChargerConsultationComplementGL");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerConsultationComplementGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerConsultationComplementGL");
            }
        }
        
        /// <summary>
        /// Appel réel à la méthode ChargerConsultationGL de l'interface IConsultationMvtStreamingService et
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ConsultationGLResultat ChargerConsultationGL(FiltreConsultationMvt filtres)
        {
            // Same retry pattern, with a FiltreConsultationMvt filter and a ConsultationGLResultat
            // result.
            this.BeforeCall("ChargerConsultationGL");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerConsultationGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerConsultationGL");
            }
        }
        
        /// <summary>
        /// Appel réel à la méthode ChargerConsultationMvts de l'interface IConsultationMvtStreamingService et
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual ConsultationMvtResultat ChargerConsultationMvts(FiltreConsultationMvt filtres)
        {
            // Same retry pattern. This is the only method here whose result type,
            // ConsultationMvtResultat, comes from this namespace instead of the GLs namespace.
            this.BeforeCall("ChargerConsultationMvts");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.ChargerConsultationMvts(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ChargerConsultationMvts");
            }
        }
        
        /// <summary>
        /// Appel réel à la méthode DonnerListeCompteCandidatGL de l'interface IConsultationMvtStreamingService et
        /// notification des participants collaboratifs.
        /// </summary>
        public virtual Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.ListeCompteCandidatGL DonnerListeCompteCandidatGL(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.GLs.FiltreNavigationGL filtres)
        {
            // Same retry pattern, with a FiltreNavigationGL filter and a ListeCompteCandidatGL
            // result.
            this.BeforeCall("DonnerListeCompteCandidatGL");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        return this.InnerInterface.DonnerListeCompteCandidatGL(filtres);
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                            continue;
                        }
                        // This is reached only after OnExceptionCall returns false for the current
                        // failure.
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs even when the rethrow above takes place.
                this.AfterCall("DonnerListeCompteCandidatGL");
            }
        }
    }
}
