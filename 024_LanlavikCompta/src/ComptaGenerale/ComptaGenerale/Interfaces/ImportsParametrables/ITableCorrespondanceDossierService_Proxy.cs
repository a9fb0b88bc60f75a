/*
 * Turns each operation of ITableCorrespondanceDossierService into a remote invocation made through
 * the inherited SingleChannelProxyBase, and turns off the compiler warning for public members
 * without XML documentation. Every method runs the same sequence: BeforeCall with its own name,
 * then a loop that wraps each argument with its declared type, calls CallMethod with the interface
 * type and the operation name, and casts the returned object. A failure goes to OnExceptionCall
 * with the number of earlier failures, and that answer decides between another attempt and
 * rethrowing. AfterCall runs in a finally block. The class keeps no state of its own; what the
 * calls share lives in the base built from the constructor's arguments.
 */
#pragma warning disable CS1591

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Implements the service interface, so it can be handed to any code that expects
    /// ITableCorrespondanceDossierService while the base class carries out the transport. Every
    /// method is virtual, so a derived proxy can override one operation and still reuse the rest.
    /// C# requires a method here for each interface member. A new operation should repeat the same
    /// BeforeCall, retry loop and AfterCall shape, with the name string written exactly like the
    /// method name, as every existing method does.
    /// </summary>
    public class ITableCorrespondanceDossierService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.ITableCorrespondanceDossierService
    {
    
        /// <summary>
        /// Passes the caller, service provider and client context straight to
        /// SingleChannelProxyBase and does nothing else. No field here needs initialising, and
        /// every later call depends only on what the base made of these three objects.
        /// </summary>
        public ITableCorrespondanceDossierService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : 
                base(caller, serviceProvider, clientContext)
        {
        }
        
        /// <summary>
        /// Sends an InterfaceDossier and a TypeTableCorrespondance value as a two-argument call and
        /// returns the plain BusinessResult that CallMethod produced. The two wrappers are passed
        /// to CallMethod by position, in the same order as this method's parameters. Any edit to
        /// the signature has to keep that order aligned.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult AjouterListeTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier interfaceDossier, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeTableCorrespondance)
        {
            // Declared without a value. C# definite assignment accepts the return at the end only
            // because the loop can be left in just two ways: through the break that follows the
            // assignment, or by throwing.
            Lanlavik.Data.BusinessResult retVal;
            // Called before the try. If BeforeCall itself throws, neither CallMethod nor AfterCall
            // runs for this operation. The string is the same name later given to CallMethod and
            // AfterCall.
            base.BeforeCall("AjouterListeTableCorrespondance");
            try
            {
                // Counts the failed attempts so far, starting at zero. It is a local, so it
                // restarts at zero on every public call, and retries of one operation never carry
                // over to another.
                int attempt = 0;
                // The loop has no limit of its own. It stops only through the break after a
                // successful call, or through the throw when OnExceptionCall refuses another try.
                // The number of retries is therefore decided entirely by OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // Each argument is wrapped together with the type given by typeof, not the
                        // runtime type of the value, so a type is still attached when the argument
                        // is null. The wrappers are created inside the loop, so every retry starts
                        // from new parameter objects that hold the same argument values.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(interfaceDossier, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.InterfaceDossier));
                        // typeof records the enum type alongside the value, so this argument keeps
                        // its enum type instead of being described only by the object passed in.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeTableCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance));
                        // CallMethod receives the interface type and the operation name as a
                        // string, which together identify the remote operation, followed by the
                        // wrapped arguments in parameter order. If the returned object cannot be
                        // cast to BusinessResult, the InvalidCastException is raised inside this
                        // try. It then goes through OnExceptionCall and may be retried like any
                        // other failure.
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "AjouterListeTableCorrespondance", callParam0, callParam1)));
                        // Reached only when CallMethod and the cast have both succeeded and retVal
                        // holds their result. It leaves the while loop, and control then moves to
                        // the finally block.
                        break;
                    }
                    catch (System.Exception e)
                    {
                        // OnExceptionCall receives the exception and the zero-based count of
                        // failures before this one. For example, a first failure passes 0. If it
                        // answers true, attempt becomes 1 and the loop rebuilds and resends the
                        // call. If that second try fails, 1 is passed, and a false answer then
                        // rethrows the second exception.
                        if (base.OnExceptionCall(e, attempt))
                        {
                            // Incremented only when a retry is granted, so the value passed next
                            // time equals the number of failures already seen.
                            attempt = (attempt + 1);
                        }
                        else
                        {
                            // A bare throw rethrows the caught exception object with its original
                            // stack trace. Callers therefore see where the failure really
                            // happened, not a new exception raised at this line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                // Inside finally, so it runs once per public call whether the call succeeded at
                // once, succeeded after retries, or ended by rethrowing. It is not repeated for
                // each attempt.
                base.AfterCall("AjouterListeTableCorrespondance");
            }
            // Returns what the successful attempt produced. Failed attempts never assign retVal,
            // because the assignment happens only after the cast succeeds.
            return retVal;
        }
        
        /// <summary>
        /// Sends one EnregistrerCorrespondanceParam closed over CorrespondanceDossierCompte and
        /// returns a plain BusinessResult with no list inside. Six Enregistrer methods follow, and
        /// they differ only in this type argument and the operation name string. A change to the
        /// calling pattern has to be repeated in each of them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte> enregistrerCorrespondanceParam)
        {
            Lanlavik.Data.BusinessResult retVal;
            base.BeforeCall("EnregistrerListeCorrespondanceCompte");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // typeof names the closed generic type, including its type argument. The
                        // declared type sent with the value therefore tells this payload apart
                        // from those of the other Enregistrer methods, even when the value is
                        // null.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(enregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>));
                        // All six Enregistrer methods pass the same interface type and a single
                        // argument. Besides the declared argument type, this string is what tells
                        // CallMethod which of those operations to run.
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "EnregistrerListeCorrespondanceCompte", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("EnregistrerListeCorrespondanceCompte");
            }
            return retVal;
        }
        
        /// <summary>
        /// Uses the same single-argument shape as EnregistrerListeCorrespondanceCompte, but the
        /// parameter is closed over CorrespondanceDossierCompteAuxiliaire, and that exact closed
        /// type is what the wrapper records. The name string and the typeof argument are written
        /// out separately, so both must be kept consistent with the signature whenever this method
        /// is edited.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceCompteAuxiliaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire> enregistrerCorrespondanceParam)
        {
            Lanlavik.Data.BusinessResult retVal;
            base.BeforeCall("EnregistrerListeCorrespondanceCompteAuxiliaire");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // A retry resends the same enregistrerCorrespondanceParam reference this
                        // method received. Only the wrapper around it is new on each pass.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(enregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>));
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "EnregistrerListeCorrespondanceCompteAuxiliaire", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                // Runs whenever BeforeCall returned normally, even if every attempt failed. Each
                // successful BeforeCall here is therefore matched by exactly one AfterCall with
                // the same name.
                base.AfterCall("EnregistrerListeCorrespondanceCompteAuxiliaire");
            }
            return retVal;
        }
        
        /// <summary>
        /// Forwards an EnregistrerCorrespondanceParam closed over CorrespondanceDossierJournal and
        /// returns a plain BusinessResult. The result's content comes entirely from CallMethod;
        /// this method neither builds nor inspects it.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceJournal(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal> enregistrerCorrespondanceParam)
        {
            Lanlavik.Data.BusinessResult retVal;
            base.BeforeCall("EnregistrerListeCorrespondanceJournal");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(enregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>));
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "EnregistrerListeCorrespondanceJournal", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        // If OnExceptionCall itself throws, nothing here catches that exception.
                        // It leaves the loop at once and replaces the exception being handled, and
                        // AfterCall still runs in the finally block.
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("EnregistrerListeCorrespondanceJournal");
            }
            return retVal;
        }
        
        /// <summary>
        /// Single-argument forwarder for an EnregistrerCorrespondanceParam closed over
        /// CorrespondanceDossierActivite. Its BeforeCall, CallMethod and AfterCall strings are
        /// identical, and that shared name is the only link between the three base calls for this
        /// operation.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite> enregistrerCorrespondanceParam)
        {
            Lanlavik.Data.BusinessResult retVal;
            base.BeforeCall("EnregistrerListeCorrespondanceActivite");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(enregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>));
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "EnregistrerListeCorrespondanceActivite", callParam0)));
                        // break leaves only the inner while. Control then exits the outer try,
                        // runs AfterCall in the finally block and reaches the return.
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("EnregistrerListeCorrespondanceActivite");
            }
            return retVal;
        }
        
        /// <summary>
        /// Forwards an EnregistrerCorrespondanceParam closed over CorrespondanceDossierTva. The
        /// operation string is written TVA, like the method name, while the element type is written
        /// Tva. Here, as everywhere in this class, the string follows the method name, not the type
        /// name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva> enregistrerCorrespondanceParam)
        {
            Lanlavik.Data.BusinessResult retVal;
            base.BeforeCall("EnregistrerListeCorrespondanceTVA");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(enregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>));
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "EnregistrerListeCorrespondanceTVA", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        // The catch takes every Exception, including one thrown while the
                        // SingleChannelCallParameter wrapper is built. A failure during argument
                        // wrapping is therefore also offered to OnExceptionCall and may lead to
                        // another attempt.
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("EnregistrerListeCorrespondanceTVA");
            }
            return retVal;
        }
        
        /// <summary>
        /// Forwards an EnregistrerCorrespondanceParam closed over
        /// CorrespondanceDossierModeReglement. This element type appears only here and in
        /// ChargerListeCorrDossierModeReglt. No Fusioner, DesactiverSurcharge or
        /// ChargerListeCorrespondanceInterface method in this class takes or returns
        /// CorrespondanceDossierModeReglement, unlike the other five element types.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult EnregistrerListeCorrespondanceModeReglement(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement> enregistrerCorrespondanceParam)
        {
            Lanlavik.Data.BusinessResult retVal;
            base.BeforeCall("EnregistrerListeCorrespondanceModeReglement");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(enregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.EnregistrerCorrespondanceParam<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement>));
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "EnregistrerListeCorrespondanceModeReglement", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            // attempt is a plain int with no upper limit checked here. Any cap on
                            // retries has to come from how OnExceptionCall uses the value it
                            // receives.
                            attempt = (attempt + 1);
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
                base.AfterCall("EnregistrerListeCorrespondanceModeReglement");
            }
            return retVal;
        }
        
        /// <summary>
        /// First method whose result carries a payload. It sends a single ParamCollaboratif and
        /// returns a BusinessResult wrapping a List of CorrespondanceDossierCompte. Whether that
        /// list is empty or null depends only on what CallMethod returns; this proxy neither
        /// creates nor checks the list.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ChargerListeCorrDossierCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> retVal;
            base.BeforeCall("ChargerListeCorrDossierCompte");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // Every Charger, Fusioner and DesactiverSurcharge method wraps exactly one
                        // ParamCollaboratif with the same declared type. In the CallMethod
                        // arguments, the operation name string is therefore the only thing that
                        // tells these operations apart.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        // The cast names the full type, a BusinessResult of List of
                        // CorrespondanceDossierCompte. Generic classes are not variant in C#, so a
                        // result whose list uses a different element type fails this cast even if
                        // the element types are related.
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrDossierCompte", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrDossierCompte");
            }
            return retVal;
        }
        
        /// <summary>
        /// Same shape as ChargerListeCorrDossierCompte, with CorrespondanceDossierCompteAuxiliaire
        /// as the list element. The string given to BeforeCall, CallMethod and AfterCall matches
        /// this method's name character for character, and renaming the method means updating all
        /// three strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrDossierCompteAuxilaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> retVal;
            base.BeforeCall("ChargerListeCorrDossierCompteAuxilaire");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrDossierCompteAuxilaire", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                        }
                        else
                        {
                            // The rethrow from inside the catch still passes through the outer
                            // finally. AfterCall therefore sees the end of a failed call as well
                            // as a successful one.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeCorrDossierCompteAuxilaire");
            }
            return retVal;
        }
        
        /// <summary>
        /// Sends one ParamCollaboratif and returns a BusinessResult wrapping a List of
        /// CorrespondanceDossierActivite. The name ends in Activites while the Enregistrer and
        /// Fusioner counterparts end in Activite; each method's strings follow its own name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ChargerListeCorrDossierActivites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> retVal;
            base.BeforeCall("ChargerListeCorrDossierActivites");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        // The object returned by CallMethod is passed back to the caller after the
                        // cast, with no copy made and no field inspected in this method.
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrDossierActivites", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrDossierActivites");
            }
            return retVal;
        }
        
        /// <summary>
        /// List-returning call for CorrespondanceDossierJournal elements that takes one
        /// ParamCollaboratif. The wrapper and the cast are redone on every attempt, so a retry
        /// after a failed cast asks CallMethod again rather than reusing the rejected object.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ChargerListeCorrDossierJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> retVal;
            base.BeforeCall("ChargerListeCorrDossierJournaux");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrDossierJournaux", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrDossierJournaux");
            }
            return retVal;
        }
        
        /// <summary>
        /// Returns a BusinessResult wrapping a List of CorrespondanceDossierTva for one
        /// ParamCollaboratif. This name uses Tva, while EnregistrerListeCorrespondanceTVA,
        /// FusionerTableCorrespondanceTVA, DesactiverSurchargeTVA and
        /// ChargerListeCorrespondanceInterfaceTVA use TVA. The string sent to CallMethod follows
        /// each method's own spelling.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ChargerListeCorrDossierTva(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> retVal;
            base.BeforeCall("ChargerListeCorrDossierTva");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrDossierTva", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrDossierTva");
            }
            return retVal;
        }
        
        /// <summary>
        /// Returns lists of the element type that EnregistrerListeCorrespondanceModeReglement
        /// sends: one ParamCollaboratif goes in, and a BusinessResult wrapping a List of
        /// CorrespondanceDossierModeReglement comes out. Its operation string keeps the shorter
        /// ModeReglt form used in the method name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement>> ChargerListeCorrDossierModeReglt(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement>> retVal;
            base.BeforeCall("ChargerListeCorrDossierModeReglt");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierModeReglement>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrDossierModeReglt", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        // As long as OnExceptionCall allows another try, the value passed for the
                        // next failure is one higher. With three failures in a row followed by a
                        // success, OnExceptionCall sees 0, 1 and 2, and the result of the fourth
                        // attempt is returned.
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrDossierModeReglt");
            }
            return retVal;
        }
        
        /// <summary>
        /// Takes a ParamCollaboratif and returns the same type as ChargerListeCorrDossierCompte, a
        /// BusinessResult wrapping a List of CorrespondanceDossierCompte. The five Fusioner methods
        /// name their parameter paramCorrespondance instead of paramCollaboratif, but its declared
        /// type is the same ParamCollaboratif.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> FusionerTableCorrespondanceCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> retVal;
            base.BeforeCall("FusionerTableCorrespondanceCompte");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // The parameter's name plays no part in the call. Only the value and its
                        // typeof are wrapped, so renaming paramCorrespondance changes nothing that
                        // is sent.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "FusionerTableCorrespondanceCompte", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("FusionerTableCorrespondanceCompte");
            }
            return retVal;
        }
        
        /// <summary>
        /// Fusioner variant for lists of CorrespondanceDossierCompteAuxiliaire. The plural
        /// ComptesAuxiliaires in the method name is carried into all three strings here, which
        /// differs from the singular CompteAuxiliaire in the Enregistrer name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> FusionerTableCorrespondanceComptesAuxiliaires(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> retVal;
            base.BeforeCall("FusionerTableCorrespondanceComptesAuxiliaires");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "FusionerTableCorrespondanceComptesAuxiliaires", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                        }
                        else
                        {
                            // If this rethrow happens and AfterCall then throws in the finally
                            // block, the exception from AfterCall replaces this one and reaches
                            // the caller instead.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                base.AfterCall("FusionerTableCorrespondanceComptesAuxiliaires");
            }
            return retVal;
        }
        
        /// <summary>
        /// Fusioner variant for lists of CorrespondanceDossierActivite. It takes one
        /// ParamCollaboratif and returns the same result type as ChargerListeCorrDossierActivites,
        /// DesactiverSurchargeActivite and ChargerListeCorrespondanceInterfaceActivites.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> FusionerTableCorrespondanceActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> retVal;
            base.BeforeCall("FusionerTableCorrespondanceActivite");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        // The cast target must match the declared return type exactly, since
                        // retVal is declared with that type and returned unchanged.
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "FusionerTableCorrespondanceActivite", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("FusionerTableCorrespondanceActivite");
            }
            return retVal;
        }
        
        /// <summary>
        /// Fusioner variant for lists of CorrespondanceDossierJournal, sharing its result type with
        /// ChargerListeCorrDossierJournaux, DesactiverSurchargeJournaux and
        /// ChargerListeCorrespondanceInterfaceJournaux. Only the operation string separates these
        /// four in what reaches CallMethod.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> FusionerTableCorrespondanceJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> retVal;
            base.BeforeCall("FusionerTableCorrespondanceJournaux");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "FusionerTableCorrespondanceJournaux", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                // If AfterCall throws after a successful attempt, the exception leaves the method
                // and retVal is never returned, even though the remote call itself succeeded.
                base.AfterCall("FusionerTableCorrespondanceJournaux");
            }
            return retVal;
        }
        
        /// <summary>
        /// Fusioner variant for lists of CorrespondanceDossierTva. It takes one ParamCollaboratif
        /// and returns a BusinessResult wrapping that list, as received from CallMethod.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> FusionerTableCorrespondanceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCorrespondance)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> retVal;
            base.BeforeCall("FusionerTableCorrespondanceTVA");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "FusionerTableCorrespondanceTVA", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        // The same OnExceptionCall decides for every operation of this class. Any
                        // difference in retry behaviour between operations can come only from the
                        // exception and attempt values it is given, not from code in this method.
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("FusionerTableCorrespondanceTVA");
            }
            return retVal;
        }
        
        /// <summary>
        /// Sends one ParamCollaboratif and returns a BusinessResult wrapping a List of
        /// CorrespondanceDossierCompte, the same type as ChargerListeCorrDossierCompte and
        /// FusionerTableCorrespondanceCompte. This proxy adds nothing specific to the operation;
        /// the list content comes entirely from CallMethod.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> DesactiverSurchargeCompte(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> retVal;
            base.BeforeCall("DesactiverSurchargeCompte");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // A null paramCollaboratif is not rejected here. It is wrapped with its
                        // declared type like any other value and passed on to CallMethod.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "DesactiverSurchargeCompte", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("DesactiverSurchargeCompte");
            }
            return retVal;
        }
        
        /// <summary>
        /// DesactiverSurcharge variant for lists of CorrespondanceDossierCompteAuxiliaire. Like the
        /// FusionerTableCorrespondanceComptesAuxiliaires method, it uses the plural
        /// ComptesAuxiliaires in its name and in its three name strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> DesactiverSurchargeComptesAuxiliaires(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> retVal;
            base.BeforeCall("DesactiverSurchargeComptesAuxiliaires");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "DesactiverSurchargeComptesAuxiliaires", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                        }
                        else
                        {
                            // Reached when OnExceptionCall answers false. The exception from the
                            // latest attempt is the one rethrown; exceptions from earlier attempts
                            // that were retried are not kept anywhere in this method.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                base.AfterCall("DesactiverSurchargeComptesAuxiliaires");
            }
            return retVal;
        }
        
        /// <summary>
        /// DesactiverSurcharge variant for lists of CorrespondanceDossierActivite, using the
        /// singular Activite that FusionerTableCorrespondanceActivite also uses. It takes one
        /// ParamCollaboratif.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> DesactiverSurchargeActivite(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> retVal;
            base.BeforeCall("DesactiverSurchargeActivite");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "DesactiverSurchargeActivite", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                // Its name string is DesactiverSurchargeActivite, the same as the one passed to
                // BeforeCall above, so the base class receives a matching pair for this call.
                base.AfterCall("DesactiverSurchargeActivite");
            }
            return retVal;
        }
        
        /// <summary>
        /// DesactiverSurcharge variant for lists of CorrespondanceDossierJournal. It follows the
        /// same pattern as the other single-ParamCollaboratif methods, with the plural Journaux
        /// carried into its strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> DesactiverSurchargeJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> retVal;
            base.BeforeCall("DesactiverSurchargeJournaux");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        // The generic type written in the cast and in the retVal declaration must
                        // be the same. If they differ, the assignment does not compile.
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "DesactiverSurchargeJournaux", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("DesactiverSurchargeJournaux");
            }
            return retVal;
        }
        
        /// <summary>
        /// DesactiverSurcharge variant for lists of CorrespondanceDossierTva. It is the last of the
        /// five DesactiverSurcharge methods, which cover the same five element types as the
        /// Fusioner methods.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> DesactiverSurchargeTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> retVal;
            base.BeforeCall("DesactiverSurchargeTVA");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "DesactiverSurchargeTVA", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                        }
                        else
                        {
                            // This rethrow ends the loop and the method. Nothing after the loop
                            // runs except AfterCall in the finally block.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                base.AfterCall("DesactiverSurchargeTVA");
            }
            return retVal;
        }
        
        /// <summary>
        /// Sends one ParamCollaboratif and returns a BusinessResult wrapping a List of
        /// CorrespondanceDossierCompte. This is the fourth method with that exact return type,
        /// after ChargerListeCorrDossierCompte, FusionerTableCorrespondanceCompte and
        /// DesactiverSurchargeCompte, and its name string is what separates it from them.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> ChargerListeCorrespondanceInterfaceCpt(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>> retVal;
            base.BeforeCall("ChargerListeCorrespondanceInterfaceCpt");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        // Because four operations share this result type, passing the wrong name
                        // string would still compile and cast correctly. It would simply invoke a
                        // different operation, so this literal has to be checked by eye when code
                        // is copied between methods.
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompte>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrespondanceInterfaceCpt", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrespondanceInterfaceCpt");
            }
            return retVal;
        }
        
        /// <summary>
        /// ChargerListeCorrespondanceInterface variant for lists of
        /// CorrespondanceDossierCompteAuxiliaire. Its name abbreviates Compte to Cpt, and the
        /// abbreviated form is what goes into all three strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> ChargerListeCorrespondanceInterfaceCptAuxiliaire(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>> retVal;
            base.BeforeCall("ChargerListeCorrespondanceInterfaceCptAuxiliaire");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierCompteAuxiliaire>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrespondanceInterfaceCptAuxiliaire", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
                        }
                        else
                        {
                            // As in every method here, a rethrow skips the return statement
                            // entirely, so callers get either a result cast to the declared type
                            // or an exception, never a default value.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                base.AfterCall("ChargerListeCorrespondanceInterfaceCptAuxiliaire");
            }
            return retVal;
        }
        
        /// <summary>
        /// ChargerListeCorrespondanceInterface variant for lists of CorrespondanceDossierActivite.
        /// It takes one ParamCollaboratif and returns the object produced by CallMethod, cast to
        /// the declared result type.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> ChargerListeCorrespondanceInterfaceActivites(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>> retVal;
            base.BeforeCall("ChargerListeCorrespondanceInterfaceActivites");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // A new wrapper is made on each attempt, even though paramCollaboratif
                        // itself does not change between attempts.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierActivite>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrespondanceInterfaceActivites", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrespondanceInterfaceActivites");
            }
            return retVal;
        }
        
        /// <summary>
        /// ChargerListeCorrespondanceInterface variant for lists of CorrespondanceDossierJournal,
        /// with the plural Journaux in its name and strings.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> ChargerListeCorrespondanceInterfaceJournaux(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>> retVal;
            base.BeforeCall("ChargerListeCorrespondanceInterfaceJournaux");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierJournal>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrespondanceInterfaceJournaux", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                // Uses the same name as the BeforeCall at the top of this method, which keeps the
                // two base calls paired for this operation.
                base.AfterCall("ChargerListeCorrespondanceInterfaceJournaux");
            }
            return retVal;
        }
        
        /// <summary>
        /// ChargerListeCorrespondanceInterface variant for lists of CorrespondanceDossierTva. It is
        /// the last of the five methods in this group, which, like the Fusioner and
        /// DesactiverSurcharge groups, has no ModeReglement member.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> ChargerListeCorrespondanceInterfaceTVA(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif paramCollaboratif)
        {
            Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>> retVal;
            base.BeforeCall("ChargerListeCorrespondanceInterfaceTVA");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramCollaboratif, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        retVal = ((Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.CorrespondanceDossierTva>>)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ChargerListeCorrespondanceInterfaceTVA", callParam0)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ChargerListeCorrespondanceInterfaceTVA");
            }
            return retVal;
        }

        /// <summary>
        /// The only three-argument method here. It sends two ParamCollaboratif values and a
        /// TypeTableCorrespondance, and returns a plain BusinessResult. The two ParamCollaboratif
        /// arguments share one declared type, so their position in the CallMethod call is the only
        /// thing that tells the destination argument from the origin one.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ImporterTableCorrespondance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif destEnregistrerCorrespondanceParam, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif origEnregistrerCorrespondanceParam, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance typeCorrespondance)
        {
            Lanlavik.Data.BusinessResult retVal;
            base.BeforeCall("ImporterTableCorrespondance");
            try
            {
                int attempt = 0;
                while (true)
                {
                    try
                    {
                        // The destination argument goes first as callParam0 and the origin
                        // argument second as callParam1. Swapping these two lines or their order
                        // in CallMethod would still compile, because both carry the same typeof.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam0 = new Lanlavik.ServiceModel.SingleChannelCallParameter(destEnregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam1 = new Lanlavik.ServiceModel.SingleChannelCallParameter(origEnregistrerCorrespondanceParam, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.ParamCollaboratif));
                        // The table type travels as the third argument, recorded with its enum
                        // type, in the same way that AjouterListeTableCorrespondance sends its
                        // second argument.
                        Lanlavik.ServiceModel.SingleChannelCallParameter callParam2 = new Lanlavik.ServiceModel.SingleChannelCallParameter(typeCorrespondance, typeof(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations.TypeTableCorrespondance));
                        // Passes three wrappers in declaration order. Any failure in building them
                        // or in the call goes to the same OnExceptionCall retry decision as every
                        // other method in this class.
                        retVal = ((Lanlavik.Data.BusinessResult)(base.CallMethod(typeof(ITableCorrespondanceDossierService), "ImporterTableCorrespondance", callParam0, callParam1, callParam2)));
                        break;
                    }
                    catch (System.Exception e)
                    {
                        if (base.OnExceptionCall(e, attempt))
                        {
                            attempt = (attempt + 1);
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
                base.AfterCall("ImporterTableCorrespondance");
            }
            // Returns the result of the attempt that succeeded. As everywhere in this class, the
            // name string at BeforeCall, CallMethod and AfterCall is identical for this operation.
            return retVal;
        }
    }
}
