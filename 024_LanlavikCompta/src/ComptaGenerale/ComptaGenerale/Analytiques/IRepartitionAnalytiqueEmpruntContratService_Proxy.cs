/*
 * Client-side proxy for RecupererAffAnaEmpruntContratEdition that sends four In arguments and two
 * Out string slots through CallMethod, then copies the Out values back into the caller's out
 * parameters. Each call is bracketed once by BeforeCall and AfterCall. A failed attempt is retried
 * as long as OnExceptionCall returns true.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques
{
    /// <summary>
    /// La classe du proxy de l'interface IRepartitionAnalytiqueEmpruntContratService.
    /// </summary>
    public class IRepartitionAnalytiqueEmpruntContratService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.IRepartitionAnalytiqueEmpruntContratService
    {
        
        /// <summary>
        /// Constructeur de la classe IRepartitionAnalytiqueEmpruntContratService_Proxy
        /// </summary>
        /// <param name="caller"></param>
        /// <param name="serviceProvider"></param>
        /// <param name="clientContext"></param>
        public IRepartitionAnalytiqueEmpruntContratService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }

        /// <summary>
        /// Implémentation du proxy de la méthode RecupererAffAnaEmpruntContratEdition
        /// </summary>
        /// <param name="provenance">La provenance de l'affectation d'emprunt/contrat</param>
        public virtual Lanlavik.Data.BusinessResult RecupererAffAnaEmpruntContratEdition(System.Guid dossierId, System.Guid entiteId, System.Guid idExercice, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique provenance, out System.String codeActivite, out System.String codeDecoupe)
        {
            // Called once before the first attempt; the matching AfterCall is in finally.
            this.BeforeCall("RecupererAffAnaEmpruntContratEdition");
            try
            {
                // Number of retries already made; it is 0 when the first failure is reported.
                System.Int32 retryCount = 0;
                while (true)
                {
                    try
                    {
                        // The out parameters must be definitely assigned before they are read into
                        // the Out wrappers below. Resetting them to null at the top of each
                        // attempt makes a retry start from the same state.
                        codeActivite = default(System.String);
                        codeDecoupe = default(System.String);
                        Lanlavik.ServiceModel.SingleChannelCallParameter dossierIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter entiteIdParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(entiteId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter idExerciceParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idExercice, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter provenanceParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(provenance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations.ProvenanceRepartitionAnalytique), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The Out wrappers start with the null just assigned and carry the Out
                        // modifier; their Value is read back once CallMethod returns.
                        Lanlavik.ServiceModel.SingleChannelCallParameter codeActiviteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeActivite, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter codeDecouheParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeDecoupe, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The result is held in a local rather than returned at once, because the
                        // two Out values must be copied out first.
                        object methodResult = this.CallMethod(typeof(IRepartitionAnalytiqueEmpruntContratService), "RecupererAffAnaEmpruntContratEdition", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                dossierIdParam,
                                entiteIdParam,
                                idExerciceParam,
                                provenanceParam,
                                codeActiviteParam,
                                codeDecouheParam});
                        // A null Value gives a null code; a Value that is not a string makes the
                        // cast throw inside the try, and that exception goes to OnExceptionCall
                        // like any other.
                        codeActivite = ((string)(codeActiviteParam.Value));
                        codeDecoupe = ((string)(codeDecouheParam.Value));
                        return ((Lanlavik.Data.BusinessResult)(methodResult));
                    }
                    catch (System.Exception exception)
                    {
                        // Example: a failure with retryCount 0 that gets true moves the count to
                        // 1, resets both codes to null and sends all six wrappers again.
                        if (this.OnExceptionCall(exception, retryCount))
                        {
                            retryCount++;
                        }
                        else
                        {
                            // Rethrown with its original stack trace once no retry is granted.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Runs once per public call, after the last attempt, on success or failure.
                this.AfterCall("RecupererAffAnaEmpruntContratEdition");
            }
        }
    }
}
