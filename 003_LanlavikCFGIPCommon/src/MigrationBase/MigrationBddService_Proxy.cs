// ------------------------------------------------------------------------------
//  Ce code a été généré par un outil.
//  Version du runtime :2.0.50727.3603
//
//  Les modifications apportées à ce fichier peuvent provoquer un comportement incorrect et seront perdues si
//  le code est régénéré.
// ------------------------------------------------------------------------------
namespace Lanlavik.CFGIP.Common.MigrationBase
{
    using System;
    
    
    /// <summary>
    /// Passes calls on the migration database service through in two directions.
    /// MigrationBddServiceDynamic_ForWCF_Adapter implements IMigrationBddService for callers and
    /// forwards each call to base.InnerInterface of a ServiceProxyBase typed on
    /// IMigrationBddServiceDynamic_ForWCF. MigrationBddService_Adapter does the reverse: it
    /// implements IMigrationBddServiceDynamic_ForWCF and forwards to base.InnerInterface of a
    /// StandardServiceStubBase typed on IMigrationBddService. Every method in both classes follows
    /// one pattern: BeforeCall with the method name, a loop that retries the inner call while
    /// OnExceptionCall returns true for the attempt counter, and AfterCall in a finally block.
    /// Arguments and results pass through unchanged, and neither class keeps fields of its own.
    /// </summary>
    public class MigrationBddServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<IMigrationBddServiceDynamic_ForWCF>, IMigrationBddService, Lanlavik.ServiceModel.IServiceBase
    {
        
        /// <summary>
        /// Hands all four arguments to the base proxy unchanged and does no setup itself. Any
        /// endpoint and file configuration, and whatever base.InnerInterface will point to, is
        /// handled by the base class.
        /// </summary>
        public MigrationBddServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
                base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
        {
        }
        
        /// <summary>
        /// Forwards one schema migration request and returns the inner BusinessResult as it is.
        /// This method is the template that every other method in the file repeats, so the steps
        /// are explained in full here.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd)
        {
            // BeforeCall sits outside the try block. If it throws, the finally never runs, so
            // AfterCall is skipped and the exception reaches the caller without any retry.
            this.BeforeCall("ExecuteMigration");
            try
            {
                // Counts failed attempts for this single call only. It is 0 when the first failure
                // is reported, 1 for the second, and so on. It is local, so concurrent calls on
                // the same adapter do not share a count.
                int num = 0;
                // The loop has no exit condition of its own. It ends only through the return
                // inside the try or through the rethrow below. How many retries happen depends
                // entirely on OnExceptionCall.
                while (true)
                {
                    try
                    {
                        // On success the return leaves both the loop and the outer try, so the
                        // finally runs exactly once before the value reaches the caller.
                        return base.InnerInterface.ExecuteMigration(schemaMigrationBdd);
                    }
                    catch (Exception exception)
                    {
                        // When OnExceptionCall returns true, the exception is dropped and the
                        // inner call is made again with the same argument. For example, if it
                        // answers true for num 0 and 1 and false for num 2, the inner method runs
                        // three times and the third exception propagates.
                        if (this.OnExceptionCall(exception, num))
                        {
                            // Incremented only after a failure that will be retried.
                            // OnExceptionCall therefore sees 0, 1, 2 across successive failures,
                            // never a repeated value.
                            num = num + 1;
                        }
                        else
                        {
                            // The bare throw rethrows the caught exception with its original stack
                            // trace, so callers see where the inner call failed rather than this
                            // line.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                    // Runs once per public call, after the success or the final rethrow, not once
                    // per attempt. The literal must stay equal to the one passed to BeforeCall so
                    // the two hooks receive matching names.
                    this.AfterCall("ExecuteMigration");
            }
        }
        
        /// <summary>
        /// Forwards a pre- or post-processing request. It returns nothing, so a caller learns of
        /// failure only through an exception that OnExceptionCall chose not to absorb.
        /// </summary>
        public virtual void ExecutePrePostTraitements(PrePostTraitements typeTraitements, System.Collections.Generic.IEnumerable<string> radicauxApplications, System.Guid idRapportTraitement)
        {
            // The name literal is the only link between this method and the hooks. Renaming the
            // method without editing both literals would report the old name.
            this.BeforeCall("ExecutePrePostTraitements");
            try
            {
                // Starts at zero for each call, exactly as in ExecuteMigration.
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The same enumerable reference is handed to the inner call on every
                        // attempt. If it is a lazy sequence, each retry enumerates it again.
                        base.InnerInterface.ExecutePrePostTraitements(typeTraitements, radicauxApplications, idRapportTraitement);
                        // Without this return the while (true) loop would call the inner method
                        // again after a success, because a void call gives no value to return.
                        // Every void method in the file needs it.
                        return;
                    }
                    catch (Exception exception)
                    {
                        // Uses the same decision rule as the other methods: true means try the
                        // call again, false means rethrow.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
                        }
                        else
                        {
                            // Rethrows the inner call's own exception, keeping its stack trace.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                    // Runs after either the successful return or the final rethrow.
                    this.AfterCall("ExecutePrePostTraitements");
            }
        }
        
        /// <summary>
        /// Forwards a compatibility check for a list of schemas and returns the inner
        /// BusinessResult&lt;bool&gt; as it is. The same List instance is passed on each attempt,
        /// so any change the inner call made to it before failing is visible to the retry.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifieCompatibilite(System.Collections.Generic.List<SchemaMigrationBdd> listeSchemaMigrationBdd)
        {
            // Runs once, before the first attempt.
            this.BeforeCall("VerifieCompatibilite");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The result is not inspected here; a BusinessResult that reports failure
                        // counts as success for the retry loop, because only exceptions reach
                        // OnExceptionCall.
                        return base.InnerInterface.VerifieCompatibilite(listeSchemaMigrationBdd);
                    }
                    catch (Exception exception)
                    {
                        // Only thrown exceptions are considered. A returned result, even a
                        // negative one, ends the loop at once.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("VerifieCompatibilite");
            }
        }
        
        /// <summary>
        /// Returns the inner dictionary of schema names to versions unchanged, including a null or
        /// empty one, since nothing here checks it.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Version> DonneVersionSchemas(string dataBaseName)
        {
            // Paired with the AfterCall in the finally below under the same name.
            this.BeforeCall("DonneVersionSchemas");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The string argument is forwarded as is. A null name is not checked here
                        // and reaches the inner implementation.
                        return base.InnerInterface.DonneVersionSchemas(dataBaseName);
                    }
                    catch (Exception exception)
                    {
                        // Same retry decision; num still starts from zero for this call.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionSchemas");
            }
        }
        
        /// <summary>
        /// Takes no arguments, so every retry sends an identical request and only the inner side's
        /// behaviour can differ between attempts.
        /// </summary>
        public virtual System.Version DonneVersionAttendueOutils()
        {
            this.BeforeCall("DonneVersionAttendueOutils");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Returns the Version object from the inner call without change.
                        return base.InnerInterface.DonneVersionAttendueOutils();
                    }
                    catch (Exception exception)
                    {
                        // If OnExceptionCall keeps returning true, this parameterless call is
                        // repeated with no bound set by this method.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionAttendueOutils");
            }
        }
        
        /// <summary>
        /// Forwards a state query for one processing run identified by a Guid. The Guid is a value
        /// type, so each attempt receives the same value whatever happens to the caller's variable.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> DonneEtatMigration(System.Guid idTraitement)
        {
            this.BeforeCall("DonneEtatMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The TreatmentState result comes back wrapped in a BusinessResult and is
                        // returned unchanged.
                        return base.InnerInterface.DonneEtatMigration(idTraitement);
                    }
                    catch (Exception exception)
                    {
                        // A thrown exception, not a negative state, is what triggers the retry
                        // check.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneEtatMigration");
            }
        }
        
        /// <summary>
        /// Forwards a read of one schema's migration error flag. The returned
        /// BusinessResult&lt;bool&gt; is passed back unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> GetErreurMigrationNOLOCK(string nomSchema)
        {
            this.BeforeCall("GetErreurMigrationNOLOCK");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // nomSchema goes through unchanged on each attempt.
                        return base.InnerInterface.GetErreurMigrationNOLOCK(nomSchema);
                    }
                    catch (Exception exception)
                    {
                        // A true answer repeats this read; false rethrows.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("GetErreurMigrationNOLOCK");
            }
        }
        
        /// <summary>
        /// Forwards a write of one schema's error flag. A retry sends the same flag again, so the
        /// write may reach the inner side more than once if an earlier attempt failed after taking
        /// effect.
        /// </summary>
        public virtual void SetErreurMigration(string nomSchema, bool erreurMigration)
        {
            this.BeforeCall("SetErreurMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Both arguments are forwarded unchanged on every attempt.
                        base.InnerInterface.SetErreurMigration(nomSchema, erreurMigration);
                        // Leaves the loop after a successful void call; without it the write would
                        // be sent again.
                        return;
                    }
                    catch (Exception exception)
                    {
                        // Same decision rule; num counts failed writes only.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("SetErreurMigration");
            }
        }
        
        /// <summary>
        /// Forwards a parameterless reset request; each retry sends an identical call.
        /// </summary>
        public virtual void ResetSetErreurMigration()
        {
            this.BeforeCall("ResetSetErreurMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // No arguments and no result, so only an exception tells the caller that
                        // something failed.
                        base.InnerInterface.ResetSetErreurMigration();
                        // Required to exit the loop once the reset has gone through.
                        return;
                    }
                    catch (Exception exception)
                    {
                        // Each failure is reported with its attempt count before the loop decides
                        // to repeat the call or rethrow.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("ResetSetErreurMigration");
            }
        }
        
        /// <summary>
        /// Forwards a mode string and a logical base name. Neither string is checked here, so any
        /// value, including null or empty, reaches the inner call.
        /// </summary>
        public virtual void ChangeRCSIMode(string modeRCSI, string nomBaseLogique)
        {
            this.BeforeCall("ChangeRCSIMode");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Argument order matches the inner signature: mode first, base name
                        // second.
                        base.InnerInterface.ChangeRCSIMode(modeRCSI, nomBaseLogique);
                        // Ends the method after one successful call.
                        return;
                    }
                    catch (Exception exception)
                    {
                        // Retried on the same terms as every other method.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("ChangeRCSIMode");
            }
        }
        
        /// <summary>
        /// Mirrors ChangeRCSIMode with a different mode string; the forwarding, retry and hook
        /// steps are identical.
        /// </summary>
        public virtual void ChangeLockEscalationMode(string modeLockEscalation, string nomBaseLogique)
        {
            this.BeforeCall("ChangeLockEscalationMode");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Forwards both strings in the order mode, then base name.
                        base.InnerInterface.ChangeLockEscalationMode(modeLockEscalation, nomBaseLogique);
                        // Exits after success so the change is not sent twice.
                        return;
                    }
                    catch (Exception exception)
                    {
                        // Same retry decision as elsewhere.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("ChangeLockEscalationMode");
            }
        }
        
        /// <summary>
        /// Forwards a lookup that takes both a logical SQL base name and a schema name, and returns
        /// the inner BusinessResult&lt;Version&gt;.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Version> DonneVersionActuelleSchema(string nomBaseLogiqueSql, string nomSchema)
        {
            this.BeforeCall("DonneVersionActuelleSchema");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Both names pass through in signature order; swapping them would still
                        // compile because both are strings.
                        return base.InnerInterface.DonneVersionActuelleSchema(nomBaseLogiqueSql, nomSchema);
                    }
                    catch (Exception exception)
                    {
                        // A true answer repeats the lookup with the same two strings.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionActuelleSchema");
            }
        }
        
        /// <summary>
        /// The single-argument variant of the version lookup; it passes only the schema name.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Version> DonneVersionActuelleSchemaNOLOCK(string nomSchema)
        {
            this.BeforeCall("DonneVersionActuelleSchemaNOLOCK");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Returns the inner result untouched.
                        return base.InnerInterface.DonneVersionActuelleSchemaNOLOCK(nomSchema);
                    }
                    catch (Exception exception)
                    {
                        // Same retry rule, with its own counter starting at zero.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionActuelleSchemaNOLOCK");
            }
        }
        
        /// <summary>
        /// Forwards a preparation request for one logical base and returns the inner
        /// BusinessResult.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PrepareMigration(string nomBaseLogique)
        {
            this.BeforeCall("PrepareMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Only an exception reaches the retry logic; a failing BusinessResult is
                        // returned straight to the caller.
                        return base.InnerInterface.PrepareMigration(nomBaseLogique);
                    }
                    catch (Exception exception)
                    {
                        // A true answer sends the preparation request again.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("PrepareMigration");
            }
        }
        
        /// <summary>
        /// Forwards a list of BaseMigration items and returns the inner BusinessResult wrapping a
        /// list. Whether that is the same list or a new one depends on the inner side; this method
        /// only passes references through.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<BaseMigration>> AlimenteLibelleBases(System.Collections.Generic.List<BaseMigration> listeBases)
        {
            this.BeforeCall("AlimenteLibelleBases");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The same list reference is passed again on any retry.
                        return base.InnerInterface.AlimenteLibelleBases(listeBases);
                    }
                    catch (Exception exception)
                    {
                        // Same retry decision as in ExecuteMigration.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("AlimenteLibelleBases");
            }
        }
        
        /// <summary>
        /// Returns the inner boolean directly, not wrapped in a BusinessResult, so a failure can
        /// reach the caller only as an exception.
        /// </summary>
        public virtual bool EstContexteComptaGIGC()
        {
            this.BeforeCall("EstContexteComptaGIGC");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The plain bool is returned as the inner call gives it.
                        return base.InnerInterface.EstContexteComptaGIGC();
                    }
                    catch (Exception exception)
                    {
                        // If OnExceptionCall returns false, the caller receives the exception and
                        // no boolean.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("EstContexteComptaGIGC");
            }
        }
        
        /// <summary>
        /// Forwards a parameterless check and returns the inner BusinessResult unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CheckConstraintsNotTrusted()
        {
            this.BeforeCall("CheckConstraintsNotTrusted");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Last forwarded operation of this class; it follows the same return,
                        // retry and rethrow path as the others.
                        return base.InnerInterface.CheckConstraintsNotTrusted();
                    }
                    catch (Exception exception)
                    {
                        // Same retry rule; num is local to this call.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    // As in every method, this hook runs once whether the call succeeded or
                    // finally threw.
                    this.AfterCall("CheckConstraintsNotTrusted");
            }
        }
    }
    
    /// <summary>
    /// Mirrors the adapter above in the opposite direction. It implements
    /// IMigrationBddServiceDynamic_ForWCF and forwards each call to base.InnerInterface of a
    /// StandardServiceStubBase typed on IMigrationBddService. Each method has the same signature,
    /// name literal and BeforeCall, retry and AfterCall structure as its twin above, so a change to
    /// one operation has to be made in both classes to keep them in step.
    /// </summary>
    public class MigrationBddService_Adapter : 
            Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<IMigrationBddService>, 
            IMigrationBddServiceDynamic_ForWCF
    {
        
        /// <summary>
        /// Sets nothing itself. Whatever base.InnerInterface refers to when a method runs comes
        /// from the base stub class.
        /// </summary>
        public MigrationBddService_Adapter()
        {
        }
        
        /// <summary>
        /// Stub-side twin of the proxy's ExecuteMigration; the forwarding and retry steps match it
        /// exactly.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd)
        {
            // Outside the try, so an exception here skips both the retry loop and AfterCall.
            this.BeforeCall("ExecuteMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // Returns the inner BusinessResult to whoever invoked this stub.
                        return base.InnerInterface.ExecuteMigration(schemaMigrationBdd);
                    }
                    catch (Exception exception)
                    {
                        // OnExceptionCall here belongs to the stub base class, so its retry policy
                        // can differ from the proxy side's.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
                        }
                        else
                        {
                            // Rethrows the inner exception unchanged to the stub's caller.
                            throw;
                        }
                    }
                }
            }
            finally
            {
                    // Runs once per call on the stub side, after success or the final rethrow.
                    this.AfterCall("ExecuteMigration");
            }
        }
        
        /// <summary>
        /// Stub-side forwarding of the pre- and post-processing request.
        /// </summary>
        public virtual void ExecutePrePostTraitements(PrePostTraitements typeTraitements, System.Collections.Generic.IEnumerable<string> radicauxApplications, System.Guid idRapportTraitement)
        {
            this.BeforeCall("ExecutePrePostTraitements");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        // The enumerable and the Guid are forwarded unchanged on each attempt.
                        base.InnerInterface.ExecutePrePostTraitements(typeTraitements, radicauxApplications, idRapportTraitement);
                        // Needed to leave the loop after a successful void call.
                        return;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("ExecutePrePostTraitements");
            }
        }
        
        /// <summary>
        /// Stub-side forwarding of the compatibility check; the list reference is passed through as
        /// received.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> VerifieCompatibilite(System.Collections.Generic.List<SchemaMigrationBdd> listeSchemaMigrationBdd)
        {
            this.BeforeCall("VerifieCompatibilite");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.VerifieCompatibilite(listeSchemaMigrationBdd);
                    }
                    catch (Exception exception)
                    {
                        // A true answer repeats the inner check with the same list.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("VerifieCompatibilite");
            }
        }
        
        /// <summary>
        /// Stub-side schema version lookup; the dictionary is returned as the inner call gives it.
        /// </summary>
        public virtual System.Collections.Generic.Dictionary<string, System.Version> DonneVersionSchemas(string dataBaseName)
        {
            this.BeforeCall("DonneVersionSchemas");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonneVersionSchemas(dataBaseName);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionSchemas");
            }
        }
        
        /// <summary>
        /// Stub-side parameterless version query.
        /// </summary>
        public virtual System.Version DonneVersionAttendueOutils()
        {
            this.BeforeCall("DonneVersionAttendueOutils");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonneVersionAttendueOutils();
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionAttendueOutils");
            }
        }
        
        /// <summary>
        /// Stub-side state query by Guid; the value is the same on every attempt.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<Lanlavik.Progiciel.Data.Treatment.TreatmentState> DonneEtatMigration(System.Guid idTraitement)
        {
            this.BeforeCall("DonneEtatMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonneEtatMigration(idTraitement);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneEtatMigration");
            }
        }
        
        /// <summary>
        /// Stub-side read of the error flag for one schema.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<bool> GetErreurMigrationNOLOCK(string nomSchema)
        {
            this.BeforeCall("GetErreurMigrationNOLOCK");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.GetErreurMigrationNOLOCK(nomSchema);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("GetErreurMigrationNOLOCK");
            }
        }
        
        /// <summary>
        /// Stub-side write of the error flag; a retry sends the same write again.
        /// </summary>
        public virtual void SetErreurMigration(string nomSchema, bool erreurMigration)
        {
            this.BeforeCall("SetErreurMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        base.InnerInterface.SetErreurMigration(nomSchema, erreurMigration);
                        // Exits after the first successful write.
                        return;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("SetErreurMigration");
            }
        }
        
        /// <summary>
        /// Stub-side reset; retries send an identical parameterless call.
        /// </summary>
        public virtual void ResetSetErreurMigration()
        {
            this.BeforeCall("ResetSetErreurMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        base.InnerInterface.ResetSetErreurMigration();
                        // Ends the loop once the reset succeeds.
                        return;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("ResetSetErreurMigration");
            }
        }
        
        /// <summary>
        /// Stub-side RCSI mode change; both strings are forwarded in order.
        /// </summary>
        public virtual void ChangeRCSIMode(string modeRCSI, string nomBaseLogique)
        {
            this.BeforeCall("ChangeRCSIMode");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        base.InnerInterface.ChangeRCSIMode(modeRCSI, nomBaseLogique);
                        // Prevents the change from being sent again after success.
                        return;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("ChangeRCSIMode");
            }
        }
        
        /// <summary>
        /// Stub-side lock escalation mode change, forwarded the same way as ChangeRCSIMode.
        /// </summary>
        public virtual void ChangeLockEscalationMode(string modeLockEscalation, string nomBaseLogique)
        {
            this.BeforeCall("ChangeLockEscalationMode");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        base.InnerInterface.ChangeLockEscalationMode(modeLockEscalation, nomBaseLogique);
                        // Exits once the change has been forwarded.
                        return;
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("ChangeLockEscalationMode");
            }
        }
        
        /// <summary>
        /// Stub-side two-argument version lookup; base name first, schema second.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Version> DonneVersionActuelleSchema(string nomBaseLogiqueSql, string nomSchema)
        {
            this.BeforeCall("DonneVersionActuelleSchema");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonneVersionActuelleSchema(nomBaseLogiqueSql, nomSchema);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionActuelleSchema");
            }
        }
        
        /// <summary>
        /// Stub-side schema-only version lookup.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Version> DonneVersionActuelleSchemaNOLOCK(string nomSchema)
        {
            this.BeforeCall("DonneVersionActuelleSchemaNOLOCK");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.DonneVersionActuelleSchemaNOLOCK(nomSchema);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("DonneVersionActuelleSchemaNOLOCK");
            }
        }
        
        /// <summary>
        /// Stub-side preparation request for one logical base.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult PrepareMigration(string nomBaseLogique)
        {
            this.BeforeCall("PrepareMigration");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.PrepareMigration(nomBaseLogique);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("PrepareMigration");
            }
        }
        
        /// <summary>
        /// Stub-side forwarding of the BaseMigration list; references are passed through unchanged.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<BaseMigration>> AlimenteLibelleBases(System.Collections.Generic.List<BaseMigration> listeBases)
        {
            this.BeforeCall("AlimenteLibelleBases");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.AlimenteLibelleBases(listeBases);
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("AlimenteLibelleBases");
            }
        }
        
        /// <summary>
        /// Stub-side boolean query; it is returned directly, not wrapped.
        /// </summary>
        public virtual bool EstContexteComptaGIGC()
        {
            this.BeforeCall("EstContexteComptaGIGC");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.EstContexteComptaGIGC();
                    }
                    catch (Exception exception)
                    {
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    this.AfterCall("EstContexteComptaGIGC");
            }
        }
        
        /// <summary>
        /// Stub-side forwarding of the parameterless check; it is the last operation and follows
        /// the same pattern.
        /// </summary>
        public virtual Lanlavik.Data.BusinessResult CheckConstraintsNotTrusted()
        {
            this.BeforeCall("CheckConstraintsNotTrusted");
            try
            {
                int num = 0;
                while (true)
                {
                    try
                    {
                        return base.InnerInterface.CheckConstraintsNotTrusted();
                    }
                    catch (Exception exception)
                    {
                        // Same retry rule as every other method.
                        if (this.OnExceptionCall(exception, num))
                        {
                            num = num + 1;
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
                    // Final hook for this call, run once after success or rethrow.
                    this.AfterCall("CheckConstraintsNotTrusted");
            }
        }
    }
}
#pragma warning restore 1591
