/*
 * Implements IUtilitaireService over a SingleChannelCaller that the constructor passes, together
 * with the service provider and client context, to SingleChannelProxyBase. Every operation follows
 * the same path. It calls BeforeCall with the operation name, then runs a loop that wraps each
 * argument in a SingleChannelCallParameter tagged In or Out with its declared type. The loop calls
 * CallMethod with typeof(IUtilitaireService) and that name, then casts the object result back. Out
 * arguments are read back from their parameter objects after the call. A failure goes to
 * OnExceptionCall with the attempt index, which decides between another attempt and a rethrow, and
 * AfterCall closes the operation in a finally block.
 */
#pragma warning disable 1591

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    
    
    ///<summary>
    /// Represents a proxy that enables to call operations of the '' service.
    ///</summary>
    ///<remarks>
    /// The object used to communicate with the server is an instance of type 'IUtilitaireService'.
    ///</remarks>
    public class IUtilitaireService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IUtilitaireService
    {
        
        ///<summary>
        /// Initializes a new instance of the 'IUtilitaireService_Proxy' class.
        ///</summary>
        public IUtilitaireService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        public virtual Lanlavik.Data.BusinessResult SupprimerEcritureExercice(System.Guid dossierId, System.Guid exerciceId)
        {
            // The same operation name literal goes to BeforeCall, CallMethod and AfterCall; keep
            // the three in step when renaming. CallMethod dispatches by this string rather than by
            // a compiled member reference.
            this.BeforeCall("SupprimerEcritureExercice");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Parameter descriptors carry only a value, a type and a direction, no
                        // name, so their order in the array is what ties each one to dossierId or
                        // exerciceId.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(dossierId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(exerciceId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // No argument is validated here. The reply is cast to the non-generic
                        // BusinessResult, and a failed cast is caught and handed to
                        // OnExceptionCall like any other exception.
                        return ((Lanlavik.Data.BusinessResult)(this.CallMethod(typeof(IUtilitaireService), "SupprimerEcritureExercice", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1})));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("SupprimerEcritureExercice");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<string> HarmoniserANouveauxClientPrestataire(ParamHarmoANouveauClientPrest paramHarmoANouveauClientPrest, System.Guid ecriANId)
        {
            this.BeforeCall("HarmoniserANouveauxClientPrestataire");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The type recorded is the declared parameter type
                        // ParamHarmoANouveauClientPrest, not the runtime type of the instance
                        // passed.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramHarmoANouveauClientPrest, typeof(ParamHarmoANouveauClientPrest), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(ecriANId, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IUtilitaireService), "HarmoniserANouveauxClientPrestataire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1})));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("HarmoniserANouveauxClientPrestataire");
            }
        }

        public virtual Lanlavik.Data.BusinessResult CorrigerDoublonRapprochementBancaire(string codeUtilisateur, System.Collections.Generic.List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport)
        {
            this.BeforeCall("CorrigerDoublonRapprochementBancaire");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // C# requires out parameters to be definitely assigned before they are
                        // read, and the descriptors below read them. They are therefore set to
                        // null and default first, which also resets them at the start of every
                        // retry.
                        texteRapport = null;
                        etatRapport = default(Lanlavik.Progiciel.Data.Treatment.TreatmentState);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeUtilisateur, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdDossier, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The Out descriptors start with those placeholder values and the declared
                        // types string and TreatmentState; the values the caller sees are read
                        // from them after the call.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(texteRapport, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p3 = new Lanlavik.ServiceModel.SingleChannelCallParameter(etatRapport, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentState), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The result is held in return_o instead of being returned at once,
                        // because the out arguments must be copied from p2 and p3 before the
                        // method leaves.
                        object return_o = this.CallMethod(typeof(IUtilitaireService), "CorrigerDoublonRapprochementBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2,
                                    p3});
                        // Value is read only after CallMethod returns. A value of another type in
                        // p3 makes the TreatmentState cast throw, and that exception goes through
                        // the same retry logic.
                        texteRapport = ((string)(p2.Value));
                        etatRapport = ((Lanlavik.Progiciel.Data.Treatment.TreatmentState)(p3.Value));
                        // The business result is cast last, after both out arguments are set, so a
                        // successful return delivers all three values together.
                        return ((Lanlavik.Data.BusinessResult)(return_o));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("CorrigerDoublonRapprochementBancaire");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>> DetecterDossierDoublonRapprochementBancaire(System.Collections.Generic.List<System.Guid> listeIdDossier, out string texteRapport, out Lanlavik.Progiciel.Data.Treatment.TreatmentState etatRapport)
        {
            this.BeforeCall("DetecterDossierDoublonRapprochementBancaire");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Same out handling as CorrigerDoublonRapprochementBancaire, but there is
                        // no user code, so the Out descriptors sit at positions 1 and 2 of the
                        // array instead of 2 and 3.
                        texteRapport = null;
                        etatRapport = default(Lanlavik.Progiciel.Data.Treatment.TreatmentState);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdDossier, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(texteRapport, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        Lanlavik.ServiceModel.SingleChannelCallParameter p2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(etatRapport, typeof(Lanlavik.Progiciel.Data.Treatment.TreatmentState), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        object return_o = this.CallMethod(typeof(IUtilitaireService), "DetecterDossierDoublonRapprochementBancaire", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0,
                                    p1,
                                    p2});
                        // p1 and p2 are this method's own descriptors for the text and the state.
                        // Copying the read-back lines from the method above, which used p2 and p3,
                        // would take values from the wrong descriptors.
                        texteRapport = ((string)(p1.Value));
                        etatRapport = ((Lanlavik.Progiciel.Data.Treatment.TreatmentState)(p2.Value));
                        // The cast targets the exact constructed type, BusinessResult of List of
                        // Dossier, so a result built with a different generic argument fails the
                        // cast.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier>>)(return_o));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("DetecterDossierDoublonRapprochementBancaire");
            }
        }

        public virtual void NettoyerRolesParasites()
        {
            this.BeforeCall("NettoyerRolesParasites");
            try
            {
                // try_i is declared inside the outer try here, unlike in the other methods. This
                // changes nothing, because it is used only inside the loop.
                int try_i = 0;
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The void operation uses the CallMethod form without a parameter array,
                        // and its result, if any, is not used.
                        this.CallMethod(typeof(IUtilitaireService), "NettoyerRolesParasites");
                        // The explicit return is what leaves the otherwise endless loop after a
                        // successful call; without it the operation would be sent again on every
                        // pass.
                        return;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("NettoyerRolesParasites");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Version> ObtienVersionBaseSQL(out string nomInsatanceSql)
        {
            this.BeforeCall("ObtienVersionBaseSQL");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Assigned null first so the out parameter can be read to build its
                        // descriptor; it is reset on every retry.
                        nomInsatanceSql = null;
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomInsatanceSql, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
                        // The result is kept in return_v so the instance name can be copied from
                        // p0 before leaving. The cast comes before that copy, so if it throws,
                        // nomInsatanceSql is still null when the handler runs.
                        Lanlavik.Data.BusinessResult<System.Version> return_v = ((Lanlavik.Data.BusinessResult<System.Version>)(this.CallMethod(typeof(IUtilitaireService), "ObtienVersionBaseSQL", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0})));
                        // If the call leaves p0.Value null, the caller gets null as the instance
                        // name alongside the Version result.
                        nomInsatanceSql = ((string)(p0.Value));
                        return return_v;
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienVersionBaseSQL");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Version>> ObtienVersionSchema(System.Collections.Generic.List<string> nomsSchemas)
        {
            this.BeforeCall("ObtienVersionSchema");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The schema names go as one In parameter typed List of string. A null or
                        // empty list is wrapped and sent like any other value, since nothing is
                        // checked here.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomsSchemas, typeof(System.Collections.Generic.List<string>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The reply is cast to a BusinessResult holding a Dictionary from string
                        // to Version.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.Dictionary<string, System.Version>>)(this.CallMethod(typeof(IUtilitaireService), "ObtienVersionSchema", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0})));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienVersionSchema");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreJrnxExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices)
        {
            this.BeforeCall("ObtienNombreJrnxExo");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The whole list of Exercice objects goes as a single In parameter, and
                        // the reply is a BusinessResult holding a List of int.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeExercices, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // Each attempt builds a new descriptor, but it refers to the same List
                        // instance, so a retry sends whatever that list holds at that moment.
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>>)(this.CallMethod(typeof(IUtilitaireService), "ObtienNombreJrnxExo", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0})));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienNombreJrnxExo");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>> ObtienNombreCompteExo(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice> listeExercices)
        {
            this.BeforeCall("ObtienNombreCompteExo");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // Identical in shape to ObtienNombreJrnxExo; only the operation name
                        // string differs, and that string alone selects the remote operation.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeExercices, typeof(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        return ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<int>>)(this.CallMethod(typeof(IUtilitaireService), "ObtienNombreCompteExo", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0})));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                this.AfterCall("ObtienNombreCompteExo");
            }
        }

        public virtual Lanlavik.Data.BusinessResult<string> JouerRequeteCoInitSQL(string requete)
        {
            this.BeforeCall("JouerRequeteCoInitSQL");
            int try_i = 0;
            try
            {
                for (; ; try_i = (try_i + 1))
                {
                    try
                    {
                        // The request text is passed as a plain string In parameter, unchanged by
                        // this proxy.
                        Lanlavik.ServiceModel.SingleChannelCallParameter p0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(requete, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
                        // The reply comes back as a BusinessResult of string.
                        return ((Lanlavik.Data.BusinessResult<string>)(this.CallMethod(typeof(IUtilitaireService), "JouerRequeteCoInitSQL", new Lanlavik.ServiceModel.SingleChannelCallParameter[] {
                                    p0})));
                    }
                    catch (System.Exception exc)
                    {
                        if (this.OnExceptionCall(exc, try_i))
                        {
                            continue;
                        }
                        throw;
                    }
                }
            }
            finally
            {
                // AfterCall runs once per call to this method, after the last attempt, whether
                // that attempt ended in a return or a rethrow.
                this.AfterCall("JouerRequeteCoInitSQL");
            }
        }
    }
}

#pragma warning restore 1591
