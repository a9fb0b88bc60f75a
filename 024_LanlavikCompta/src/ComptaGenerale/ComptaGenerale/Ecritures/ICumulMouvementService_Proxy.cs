/*
 * Implements ICumulMouvementService by turning each call into a named call over a single channel.
 * Every method packs its arguments into SingleChannelCallParameter objects, each carrying the
 * value, its declared type and the In modifier. It hands them, with the interface type and the
 * method name string, to CallMethod and casts the returned object to the method's BusinessResult
 * type. BeforeCall and AfterCall wrap the whole call once. A retry loop inside them re-runs
 * parameter building and CallMethod each time OnExceptionCall accepts the failure, and the caller,
 * service provider and client context given to the constructor are held by SingleChannelProxyBase.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Enumerations;
    using System.Collections.Generic;
    using System.ServiceModel;

    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;

    using Lanlavik.ServiceModel.Runtime.Proxies;

    public class ICumulMouvementService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ICumulMouvementService 
    {
        /// <summary>
        /// All three dependencies go straight to SingleChannelProxyBase, which also supplies
        /// CallMethod and the BeforeCall, AfterCall and OnExceptionCall hooks used below.
        /// </summary>
        public ICumulMouvementService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Forwards all six arguments over the channel without checking or changing them locally,
        /// so null lists, reversed dates or any tailleCompte reach CallMethod exactly as given.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CumulMouvement>> LanceRecuperationCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<TypeJournal> listeTypeJnlExclus, int tailleCompte) 
        {
            // BeforeCall runs once before the first attempt, not once per retry, and the matching
            // AfterCall in finally runs whether the call returns or throws.
            base.BeforeCall("LanceRecuperationCumulMouvementContrat");
            try
            {
                // _retry holds the number of failed attempts so far and is passed to
                // OnExceptionCall with each failure, starting at 0 for the first.
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        // Parameters are created inside the try, so each retry builds them afresh
                        // from the same arguments, and a failure while building them is handled
                        // like a failed call.
                        var dossierId_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateDebut_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateFin_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        // The declared type is given with typeof rather than read from the value;
                        // a null list has no runtime type, so this is the only type information
                        // the parameter carries for it.
                        var listeIntervCptInclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIntervCptInclus, typeof(System.Collections.Generic.List<IntervalleDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var listeTypeJnlExclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeTypeJnlExclus, typeof(System.Collections.Generic.List<TypeJournal>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var tailleCompte_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);

                        // CallMethod identifies the operation by interface type and string name,
                        // and the compiler does not check that string against
                        // ICumulMouvementService, so it must be kept equal to the method's name by
                        // hand. A result of another type makes the cast throw InvalidCastException
                        // inside the try, and that exception goes through OnExceptionCall like any
                        // other failure.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CumulMouvement>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ICumulMouvementService), "LanceRecuperationCumulMouvementContrat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { dossierId_innerParameter, dateDebut_innerParameter, dateFin_innerParameter, listeIntervCptInclus_innerParameter, listeTypeJnlExclus_innerParameter, tailleCompte_innerParameter });
                    }
                    catch (System.Exception e)
                    {
                        // When OnExceptionCall returns true, control goes back to the top of the
                        // loop for another attempt; the loop has no exit other than a return or a
                        // rethrow.
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        // throw; keeps the original exception and stack trace when no further
                        // attempt is allowed.
                        throw;
                    }
                } 
            }
            finally
            {
                base.AfterCall("LanceRecuperationCumulMouvementContrat");
            }
        }
        
        /// <summary>
        /// Follows the same pattern as the contract variant, with one extra argument,
        /// listeIntervCptExclus, placed after listeIntervCptInclus, and the parameter array keeps
        /// the signature's order across seven entries.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CumulMouvement>> LanceRecuperationCumulMouvementEmprunt(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<short> listeIntervCptExclus, System.Collections.Generic.List<TypeJournal> listeTypeJnlExclus, int tailleCompte) 
        {
            base.BeforeCall("LanceRecuperationCumulMouvementEmprunt");
            try
            {
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        var dossierId_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateDebut_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateFin_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var listeIntervCptInclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIntervCptInclus, typeof(System.Collections.Generic.List<IntervalleDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        // List<short> and List<System.Int16> are the same type, since short is the
                        // C# alias of Int16.
                        var listeIntervCptExclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIntervCptExclus, typeof(System.Collections.Generic.List<System.Int16>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var listeTypeJnlExclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeTypeJnlExclus, typeof(System.Collections.Generic.List<TypeJournal>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var tailleCompte_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);

                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CumulMouvement>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ICumulMouvementService), "LanceRecuperationCumulMouvementEmprunt", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { dossierId_innerParameter, dateDebut_innerParameter, dateFin_innerParameter, listeIntervCptInclus_innerParameter, listeIntervCptExclus_innerParameter, listeTypeJnlExclus_innerParameter, tailleCompte_innerParameter });
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        throw;
                    }
                } 
            }
            finally
            {
                // AfterCall runs exactly once per invocation even after several retries, so two
                // failures followed by a success still give one BeforeCall and one AfterCall.
                base.AfterCall("LanceRecuperationCumulMouvementEmprunt");
            }
        }
        
        /// <summary>
        /// Sends the account and number as strings plus a boolean flag instead of interval lists
        /// and an account size, passing both strings and the flag through unchanged, null included,
        /// and asks for a list of CumulMensuel.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CumulMensuel>> LanceRecuperationCumulMensuel(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, string compte, string numero, System.Collections.Generic.List<TypeJournal> typeJournauxExclus, bool gererNumerosVides) 
        {
            base.BeforeCall("LanceRecuperationCumulMensuel");
            try
            {
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        var dossierId_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateDebut_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateFin_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var compte_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(compte, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var numero_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(numero, typeof(System.String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var typeJournauxExclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeJournauxExclus, typeof(System.Collections.Generic.List<TypeJournal>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        // The flag is boxed into the parameter, and its declared type is still
                        // given explicitly as System.Boolean like the others.
                        var gererNumerosVides_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(gererNumerosVides, typeof(System.Boolean), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);

                        // The seven parameters are sent in signature order: dossier, both dates,
                        // compte, numero, excluded journal types, then the flag.
                        return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<CumulMensuel>>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ICumulMouvementService), "LanceRecuperationCumulMensuel", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { dossierId_innerParameter, dateDebut_innerParameter, dateFin_innerParameter, compte_innerParameter, numero_innerParameter, typeJournauxExclus_innerParameter, gererNumerosVides_innerParameter });
                    }
                    catch (System.Exception e)
                    {
                        // Worked case: if OnExceptionCall returns true for count 0 and false for
                        // count 1, the call is attempted twice, and the second exception reaches
                        // the caller after AfterCall runs.
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        throw;
                    }
                } 
            }
            finally
            {
                base.AfterCall("LanceRecuperationCumulMensuel");
            }
        }
        
        /// <summary>
        /// Takes the same six arguments as LanceRecuperationCumulMouvementContrat but asks for a
        /// single decimal inside the BusinessResult rather than a list of CumulMouvement.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<decimal> LanceRecuperationSoldeCumulMouvementContrat(System.Guid dossierId, System.DateTime dateDebut, System.DateTime dateFin, System.Collections.Generic.List<IntervalleDetail> listeIntervCptInclus, System.Collections.Generic.List<TypeJournal> listeTypeJnlExclus, int tailleCompte) 
        {
            base.BeforeCall("LanceRecuperationSoldeCumulMouvementContrat");
            try
            {
                int _retry = 0;
                while (true)
                {
                    try
                    {
                        var dossierId_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateDebut_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateDebut, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var dateFin_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(dateFin, typeof(System.DateTime), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var listeIntervCptInclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIntervCptInclus, typeof(System.Collections.Generic.List<IntervalleDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var listeTypeJnlExclus_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeTypeJnlExclus, typeof(System.Collections.Generic.List<TypeJournal>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);
                        var tailleCompte_innerParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(tailleCompte, typeof(System.Int32), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In/*None*/);

                        // Only the operation name and the cast to BusinessResult<decimal>
                        // distinguish this call from the list variant, since the parameters are
                        // built identically.
                        return (Lanlavik.Data.BusinessResult<decimal>)this.CallMethod(typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.ICumulMouvementService), "LanceRecuperationSoldeCumulMouvementContrat", new Lanlavik.ServiceModel.SingleChannelCallParameter[] { dossierId_innerParameter, dateDebut_innerParameter, dateFin_innerParameter, listeIntervCptInclus_innerParameter, listeTypeJnlExclus_innerParameter, tailleCompte_innerParameter });
                    }
                    catch (System.Exception e)
                    {
                        if (this.OnExceptionCall(e, _retry))
                        {
                            _retry++;
                            continue;
                        }
                        throw;
                    }
                } 
            }
            finally
            {
                // Runs after the final attempt, whether it produced a result or its exception was
                // rethrown.
                base.AfterCall("LanceRecuperationSoldeCumulMouvementContrat");
            }
        }
    }
}
