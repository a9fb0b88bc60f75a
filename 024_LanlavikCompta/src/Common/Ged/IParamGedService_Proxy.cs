/*
 * Client-side proxy that sends each IParamGedService operation as a remote call over a single
 * channel. Every public method wraps its arguments in SingleChannelCallParameter objects, each
 * tagged with its declared type and an In or Out modifier. It passes them to the inherited
 * CallMethod together with the interface type and the operation name as a string, then reads the
 * BusinessResult back into the out parameter and casts the untyped result. All methods share one
 * sequence: BeforeCall, a retry loop in which OnExceptionCall decides from the exception and the
 * retry count whether to try again or rethrow, then AfterCall in a finally block. The class keeps
 * no state of its own between calls.
 */
namespace Lanlavik.Compta.Common.Ged 
{
  /// <summary>
  /// Implements IParamGedService and IServiceBase on top of SingleChannelProxyBase, from which
  /// BeforeCall, CallMethod, OnExceptionCall and AfterCall are inherited, since this class defines
  /// none of them. Every operation is virtual, so a subclass can replace one call and keep the
  /// others.
  /// </summary>
  public class IParamGedService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, IParamGedService, Lanlavik.ServiceModel.IServiceBase 
  {
    /// <summary>
    /// Hands the channel caller, service provider and client context unchanged to the base
    /// constructor; this class declares no fields, so any connection state is held by the base.
    /// </summary>
    public IParamGedService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) : base(caller, serviceProvider, clientContext) { }

    //
		// Method: Lanlavik.Compta.Common.Ged.BasculerParamGedEtatStandardVersParamPerso
		//
    
    public virtual Lanlavik.Compta.Common.Ged.ParamGedEtat BasculerParamGedEtatStandardVersParamPerso(out Lanlavik.Data.BusinessResult br) 
    {
      // Runs once per public call, before the first attempt, and is paired with the AfterCall in
      // the finally block; both receive the same operation name string. Retries inside the loop do
      // not call BeforeCall again.
      this.BeforeCall("BasculerParamGedEtatStandardVersParamPerso");
      // This outer try exists so that AfterCall runs on every exit path: the return after a
      // successful call, or the exception rethrown by the inner catch.
      try 
      {
        // Counts failed attempts and is handed to OnExceptionCall. Trace: the first failure passes
        // 0 and, if a retry is allowed, the counter becomes 1; a second failure passes 1, and so
        // on.
        int callRetriesCount = 0;
        // The loop has no condition of its own; it ends only through the return after a successful
        // call or the rethrow when OnExceptionCall returns false, so any limit on retries comes
        // entirely from OnExceptionCall.
        while (true) {
          try 
          {
            // C# does not allow an out parameter to be read before it is assigned, and br is read
            // on the next line to build brParam, so this assignment is required. Doing it at the
            // start of each attempt also clears a value set by an earlier attempt whose result
            // cast then failed.
            br = null;
            // Wraps the out argument with its declared type and the Out modifier; it starts as
            // null, and the value the service produced is read from brParam.Value after CallMethod
            // returns. A fresh wrapper is built on each attempt.
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// This operation has no In arguments, so brParam is the only parameter
						// sent. The interface type and the name string identify the operation; the
						// compiler does not check the string against the method name, so renaming
						// the method means changing this literal and the ones passed to BeforeCall
						// and AfterCall.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "BasculerParamGedEtatStandardVersParamPerso", brParam);

            // Read only after CallMethod returned without throwing. The cast gives null when Value
            // is null and throws InvalidCastException for a value of any other type.
            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // The cast sits inside the inner try, so a result of the wrong type is handled like a
            // failed call: it reaches OnExceptionCall and may cause another attempt. A null result
            // is returned as null.
            return (Lanlavik.Compta.Common.Ged.ParamGedEtat)res;
          }
          catch (System.Exception exception) 
          {
            // OnExceptionCall receives the exception and the current retry count, and its boolean
            // decides the outcome: true increments the counter and the loop sends the call again;
            // false leads to a bare throw, which rethrows the same exception with its original
            // stack trace.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Runs once per public call, after all attempts are over, whether a value was returned or
        // an exception escaped.
        this.AfterCall("BasculerParamGedEtatStandardVersParamPerso");
      }
    } // BasculerParamGedEtatStandardVersParamPerso


    //
		// Method: Lanlavik.Compta.Common.Ged.BasculerParamGedPlaquetteStandardVersParamPerso
		//
    
    public virtual Lanlavik.Compta.Common.Ged.ParamGedPlaquette BasculerParamGedPlaquetteStandardVersParamPerso(out Lanlavik.Data.BusinessResult br) 
    {
      // Same call sequence as BasculerParamGedEtatStandardVersParamPerso; only the operation name
      // and the result type ParamGedPlaquette differ.
      this.BeforeCall("BasculerParamGedPlaquetteStandardVersParamPerso");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            // Required before br can be read into the wrapper below, and clears any value left by
            // an attempt whose result cast failed.
            br = null;
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Sends only the Out wrapper; the returned object is untyped until the
						// cast below.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "BasculerParamGedPlaquetteStandardVersParamPerso", brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Any non-null object other than a ParamGedPlaquette makes this cast throw inside the
            // inner try, which sends control to OnExceptionCall like a transport failure.
            return (Lanlavik.Compta.Common.Ged.ParamGedPlaquette)res;
          }
          catch (System.Exception exception) 
          {
            // Trace with OnExceptionCall allowing two retries and refusing the third: it sees
            // counts 0, 1 and 2 on successive failures, and the third exception is the one
            // rethrown to the caller.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Balances the BeforeCall above on both the success and the failure path.
        this.AfterCall("BasculerParamGedPlaquetteStandardVersParamPerso");
      }
    } // BasculerParamGedPlaquetteStandardVersParamPerso


    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerDonneesParamGedEtat
		//

    public virtual void EnregistrerDonneesParamGedEtat(
      System.Guid idParamGedEtat, 
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, 
      string codeSectionPdf, 
      System.Nullable<Lanlavik.Compta.Common.EnumTypeAction> action, 
      System.Nullable<bool> confirmationUtilisateur, 
      string codeSectionPublication, 
      out Lanlavik.Data.BusinessResult br
    ) 
    {
      // BeforeCall, the retry loop and AfterCall follow the same sequence as the methods above;
      // this operation returns nothing, so only br comes back.
      this.BeforeCall("EnregistrerDonneesParamGedEtat");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            // Needed so br can be read into its wrapper; each attempt starts with it null.
            br = null;
            // Each In wrapper pairs an argument with its declared type; building the wrappers
            // happens inside the inner try, so an exception thrown by a wrapper constructor is
            // also routed to OnExceptionCall.
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedEtat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // codeSectionPdf may be null; typeof(string) still gives the wrapper the slot's type,
            // which a null value alone could not supply.
            Lanlavik.ServiceModel.SingleChannelCallParameter codeSectionPdfParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeSectionPdf, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // Declared with the Nullable type so the slot keeps its type information even when
            // action has no value.
            Lanlavik.ServiceModel.SingleChannelCallParameter actionParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(action, typeof(System.Nullable<Lanlavik.Compta.Common.EnumTypeAction>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // Same treatment as action: confirmationUtilisateur may have no value, and the wrapper
            // still records Nullable of bool as its type.
            Lanlavik.ServiceModel.SingleChannelCallParameter confirmationUtilisateurParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(confirmationUtilisateur, typeof(System.Nullable<bool>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter codeSectionPublicationParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeSectionPublication, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // The Out wrapper goes last, matching the position of br at the end of this method's
            // parameter list.
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// The wrappers are passed in the same order as this method's parameters,
						// six In values followed by the Out wrapper; the return value of
						// CallMethod is ignored because the operation is void.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerDonneesParamGedEtat", idParamGedEtatParam, origineParametrageParam, codeSectionPdfParam, actionParam, confirmationUtilisateurParam, codeSectionPublicationParam, brParam);

            // The BusinessResult is the only output of this operation, read back from the Out
            // wrapper once the call has succeeded.
            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Leaves the while loop; without this return the loop would send the same call again
            // after it had already succeeded.
            return;
          }
          catch (System.Exception exception) 
          {
            // On a retry all seven wrappers are rebuilt from the method's own arguments, so the
            // next attempt does not reuse wrappers from the failed one.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Called once, after the loop has ended by return or by rethrow.
        this.AfterCall("EnregistrerDonneesParamGedEtat");
      }
    } // EnregistrerDonneesParamGedEtat

    //
    // EnregistrerDonneesParamGedPlaquette
    //
    public virtual void EnregistrerDonneesParamGedPlaquette(
      System.Guid idParamGedPlaquette, 
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, 
      ParamGedDonneesPlaquette donnees, 
      out Lanlavik.Data.BusinessResult br
    ) 
    {
      // Same BeforeCall, retry loop and AfterCall sequence; this operation sends the plaquette
      // identifier, the origin and a data object.
      this.BeforeCall("EnregistrerDonneesParamGedPlaquette");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The Guid is a value type, so this slot always carries a value; nothing here checks
            // it before sending.
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedPlaquetteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedPlaquette, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // donnees appears with the short name in the signature and the fully qualified name
            // here; inside this namespace both refer to the same ParamGedDonneesPlaquette type.
            Lanlavik.ServiceModel.SingleChannelCallParameter donneesParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(donnees, typeof(Lanlavik.Compta.Common.Ged.ParamGedDonneesPlaquette), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Three In wrappers followed by the Out wrapper, in parameter order; the
						// void operation's return value is discarded.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerDonneesParamGedPlaquette", idParamGedPlaquetteParam, origineParametrageParam, donneesParam, brParam);

            // Only reached when CallMethod returned without throwing, so a null br means the call
            // did not fill the Out slot.
            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Exits the retry loop after the single successful call.
            return;
          }
          catch (System.Exception exception) 
          {
            // The counter survives across iterations because it is declared outside the loop; the
            // wrappers, declared inside, do not.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Runs after the final attempt, on success or on rethrow.
        this.AfterCall("EnregistrerDonneesParamGedPlaquette");
      }
    } // EnregistrerDonneesParamGedPlaquette
    
    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerListeParamGedEtatDetail
		//

    public virtual void EnregistrerListeParamGedEtatDetail(System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.Ged.ParamGedEtatDetail, System.Guid> dicParamGedEtatDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br) 
    {
      // Sends a whole dictionary in one call, using the same BeforeCall, retry and AfterCall
      // sequence as the other operations.
      this.BeforeCall("EnregistrerListeParamGedEtatDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            // Required before br is read into the Out wrapper; reset on every attempt.
            br = null;
            // The dictionary is wrapped as one argument, keyed by detail object with a Guid per
            // entry; nothing in this proxy inspects it, so an empty or null dictionary is passed
            // on as given.
            Lanlavik.ServiceModel.SingleChannelCallParameter dicParamGedEtatDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(dicParamGedEtatDetail, typeof(System.Collections.Generic.Dictionary<Lanlavik.Compta.Common.Ged.ParamGedEtatDetail, System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Two In wrappers and the Out wrapper, in the order of this method's
						// parameters.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerListeParamGedEtatDetail", dicParamGedEtatDetailParam, origineParametrageParam, brParam);

            // br is filled only on success; when the call throws, this line is skipped and control
            // goes to the catch.
            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Ends the loop; a retry would resend the whole dictionary.
            return;
          }
          catch (System.Exception exception) 
          {
            // A retry wraps the same dicParamGedEtatDetail variable again, so the next attempt
            // sends whatever the dictionary holds at that moment.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Paired with the BeforeCall for the same operation name.
        this.AfterCall("EnregistrerListeParamGedEtatDetail");
      }
    } // EnregistrerListeParamGedEtatDetail


    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerListeParamGedPlaquetteDetail
		//

    public virtual void EnregistrerListeParamGedPlaquetteDetail(
      System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedPlaquetteDetail> listeParamGedPlaquetteDetail, 
      System.Guid idParamGedPlaquette, 
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, 
      out Lanlavik.Data.BusinessResult br
    ) 
    {
      // Sends a list of plaquette details with the plaquette identifier and origin, using the
      // shared call sequence.
      this.BeforeCall("EnregistrerListeParamGedPlaquetteDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The list is wrapped as a single argument and is not iterated here, so its order and
            // any duplicates are passed through unchanged.
            Lanlavik.ServiceModel.SingleChannelCallParameter listeParamGedPlaquetteDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamGedPlaquetteDetail, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedPlaquetteDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // idParamGedPlaquette travels as a separate argument next to the list rather than
            // being taken from its items.
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedPlaquetteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedPlaquette, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Wrapper order follows the parameter list: list, identifier, origin, then
						// the Out wrapper.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerListeParamGedPlaquetteDetail", listeParamGedPlaquetteDetailParam, idParamGedPlaquetteParam, origineParametrageParam, brParam);

            // Read back only after a successful call.
            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Stops the loop after success.
            return;
          }
          catch (System.Exception exception) 
          {
            // A false result from OnExceptionCall rethrows immediately; the finally block still
            // calls AfterCall.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerListeParamGedPlaquetteDetail");
      }
    } // EnregistrerListeParamGedPlaquetteDetail

    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerListeParamGedTypeEtatDetail
		//

    public virtual void EnregistrerListeParamGedTypeEtatDetail(
      System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedTypeEtatDetail> listeParamGedTypeEtatDetail, 
      System.Guid idParamGedEtat, 
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, 
      out Lanlavik.Data.BusinessResult br
    ) 
    {
      // Same shape as EnregistrerListeParamGedPlaquetteDetail, with a list of type-état details
      // and the état identifier.
      this.BeforeCall("EnregistrerListeParamGedTypeEtatDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // One wrapper for the whole list; its contents are not examined by this proxy.
            Lanlavik.ServiceModel.SingleChannelCallParameter listeParamGedTypeEtatDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeParamGedTypeEtatDetail, typeof(System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedTypeEtatDetail>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // The état identifier is sent as its own In argument beside the list.
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedEtat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// List, identifier, origin and the Out wrapper, in the order of the
						// method's parameters.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerListeParamGedTypeEtatDetail", listeParamGedTypeEtatDetailParam, idParamGedEtatParam, origineParametrageParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Exits the retry loop once the call has succeeded.
            return;
          }
          catch (System.Exception exception) 
          {
            // On retry, all four wrappers are rebuilt and the call is sent again with the same
            // arguments.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerListeParamGedTypeEtatDetail");
      }
    } // EnregistrerListeParamGedTypeEtatDetail


    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerParamGedEtat
		//

    public virtual void EnregistrerParamGedEtat(Lanlavik.Compta.Common.Ged.ParamGedEtat paramGedEtat, out Lanlavik.Data.BusinessResult br) 
    {
      // Sends one ParamGedEtat object with the shared BeforeCall, retry and AfterCall sequence.
      this.BeforeCall("EnregistrerParamGedEtat");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The object is wrapped with its declared type ParamGedEtat; a null argument is passed
            // on as null, since nothing here checks it.
            Lanlavik.ServiceModel.SingleChannelCallParameter paramGedEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramGedEtat, typeof(Lanlavik.Compta.Common.Ged.ParamGedEtat), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// One In wrapper and the Out wrapper; there is no return value to read.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerParamGedEtat", paramGedEtatParam, brParam);

            // Only reached after CallMethod succeeded; on failure br keeps the null set at the
            // start of the attempt.
            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Ends the loop after a successful call.
            return;
          }
          catch (System.Exception exception) 
          {
            // The retry count passed here is the number of attempts that have already failed
            // before this one.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerParamGedEtat");
      }
    } // EnregistrerParamGedEtat


    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerParamGedPlaquette
		//

    public virtual void EnregistrerParamGedPlaquette(Lanlavik.Compta.Common.Ged.ParamGedPlaquette paramGedPlaquette, out Lanlavik.Data.BusinessResult br) 
    {
      // Counterpart of EnregistrerParamGedEtat for a ParamGedPlaquette, with the same call
      // sequence.
      this.BeforeCall("EnregistrerParamGedPlaquette");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // Wrapped with its declared type, so the slot is typed even when paramGedPlaquette is
            // null.
            Lanlavik.ServiceModel.SingleChannelCallParameter paramGedPlaquetteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramGedPlaquette, typeof(Lanlavik.Compta.Common.Ged.ParamGedPlaquette), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Sends one In wrapper followed by the Out wrapper.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerParamGedPlaquette", paramGedPlaquetteParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Exits after the single successful call.
            return;
          }
          catch (System.Exception exception) 
          {
            // When OnExceptionCall allows a retry, execution returns to the top of the loop and
            // rebuilds both wrappers.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerParamGedPlaquette");
      }
    } // EnregistrerParamGedPlaquette


    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerParamGedPlaquetteDetail
		//

    public virtual void EnregistrerParamGedPlaquetteDetail(Lanlavik.Compta.Common.Ged.ParamGedPlaquetteDetail paramGedPlaquetteDetail, System.Guid idParamGedPlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br) 
    {
      // Sends a single plaquette detail with the plaquette identifier and origin, unlike
      // EnregistrerListeParamGedPlaquetteDetail which sends a list.
      this.BeforeCall("EnregistrerParamGedPlaquetteDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The detail object is wrapped under its declared type ParamGedPlaquetteDetail.
            Lanlavik.ServiceModel.SingleChannelCallParameter paramGedPlaquetteDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramGedPlaquetteDetail, typeof(Lanlavik.Compta.Common.Ged.ParamGedPlaquetteDetail), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedPlaquetteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedPlaquette, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Detail, identifier, origin and the Out wrapper, following the method's
						// parameter order.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerParamGedPlaquetteDetail", paramGedPlaquetteDetailParam, idParamGedPlaquetteParam, origineParametrageParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Leaves the loop once the call has succeeded.
            return;
          }
          catch (System.Exception exception) 
          {
            // Any exception type is caught here, including one thrown while building the wrappers,
            // and OnExceptionCall alone decides whether it is retried.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerParamGedPlaquetteDetail");
      }
    } // EnregistrerParamGedPlaquetteDetail

    //
		// Method: Lanlavik.Compta.Common.Ged.EnregistrerParamGedTypeEtatDetail
		//

    public virtual void EnregistrerParamGedTypeEtatDetail(
      Lanlavik.Compta.Common.Ged.ParamGedTypeEtatDetail paramGedTypeEtatDetail, 
      System.Guid idParamGedEtat, 
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, 
      out Lanlavik.Data.BusinessResult br) 
    {
      // Single-item counterpart of EnregistrerListeParamGedTypeEtatDetail, using the shared call
      // sequence.
      this.BeforeCall("EnregistrerParamGedTypeEtatDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The detail object is wrapped under its declared type ParamGedTypeEtatDetail.
            Lanlavik.ServiceModel.SingleChannelCallParameter paramGedTypeEtatDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(paramGedTypeEtatDetail, typeof(Lanlavik.Compta.Common.Ged.ParamGedTypeEtatDetail), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedEtat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Detail, état identifier, origin and the Out wrapper, in parameter order.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "EnregistrerParamGedTypeEtatDetail", paramGedTypeEtatDetailParam, idParamGedEtatParam, origineParametrageParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Exits the retry loop after success.
            return;
          }
          catch (System.Exception exception) 
          {
            // If retries are refused, the original exception reaches the caller after AfterCall
            // has run.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("EnregistrerParamGedTypeEtatDetail");
      }
    } // EnregistrerParamGedTypeEtatDetail

    //
		// Method: Lanlavik.Compta.Common.Ged.ChargerListeParamGedEtatDetail
		//

    public virtual System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedEtatDetail> ChargerListeParamGedEtatDetail(
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametragre, 
      System.Guid idParamGedTypeEtatDetail, 
      out Lanlavik.Data.BusinessResult br
    ) 
    {
      // Returns a list of état details for an origin and a type-état identifier; same call
      // sequence as the other operations.
      this.BeforeCall("ChargerListeParamGedEtatDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // origineParametragre is the parameter's name as declared; its wrapper uses the same
            // EnumOrigineParametrage type as the other methods.
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametragreParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametragre, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // The identifier is wrapped as a Guid In argument.
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedTypeEtatDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedTypeEtatDetail, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Unlike the void operations, the object returned by CallMethod is kept in
						// res for the cast below.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "ChargerListeParamGedEtatDetail", origineParametragreParam, idParamGedTypeEtatDetailParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // A null result stays null here rather than becoming an empty list; callers must allow
            // for both.
            return (System.Collections.Generic.List<Lanlavik.Compta.Common.Ged.ParamGedEtatDetail>)res;
          }
          catch (System.Exception exception) 
          {
            // A failed cast of res to the list type is also caught here and handled like a failed
            // call.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerListeParamGedEtatDetail");
      }
    } // ChargerListeParamGedEtatDetail


    //
		// Method: Lanlavik.Compta.Common.Ged.ChargerParamGedEtat
		//

    public virtual Lanlavik.Compta.Common.Ged.ParamGedEtat ChargerParamGedEtat(bool chargerEtatDetails, out Lanlavik.Data.BusinessResult br) 
    {
      // Returns a ParamGedEtat; the single bool input is sent along with br.
      this.BeforeCall("ChargerParamGedEtat");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // chargerEtatDetails is sent as an In value; this proxy does not act on it.
            Lanlavik.ServiceModel.SingleChannelCallParameter chargerEtatDetailsParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(chargerEtatDetails, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// One In wrapper and the Out wrapper; the result is kept for the cast
						// below.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "ChargerParamGedEtat", chargerEtatDetailsParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // null passes through the cast; an object of another type throws inside the try.
            return (Lanlavik.Compta.Common.Ged.ParamGedEtat)res;
          }
          catch (System.Exception exception) 
          {
            // A retry resends the same bool, since the argument itself does not change between
            // attempts.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerParamGedEtat");
      }
    } // ChargerParamGedEtat


    //
		// Method: Lanlavik.Compta.Common.Ged.ChargerParamGedEtatParOrigine
		//

    public virtual Lanlavik.Compta.Common.Ged.ParamGedEtat ChargerParamGedEtatParOrigine(
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametragre, 
      bool chargerEtatDetails, 
      out Lanlavik.Data.BusinessResult br
    ) 
    {
      // Variant of ChargerParamGedEtat that also sends an origin; same call sequence.
      this.BeforeCall("ChargerParamGedEtatParOrigine");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The origin is sent first, matching the method's parameter order.
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametragreParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametragre, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // The bool follows the origin, as in the signature.
            Lanlavik.ServiceModel.SingleChannelCallParameter chargerEtatDetailsParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(chargerEtatDetails, typeof(bool), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Origin, bool and the Out wrapper, in the order of the method's
						// parameters.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "ChargerParamGedEtatParOrigine", origineParametragreParam, chargerEtatDetailsParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Cast back to ParamGedEtat; a null result is returned as null.
            return (Lanlavik.Compta.Common.Ged.ParamGedEtat)res;
          }
          catch (System.Exception exception) 
          {
            // Exceptions from CallMethod, from the casts and from building the wrappers all reach
            // this decision.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerParamGedEtatParOrigine");
      }
    } // ChargerParamGedEtatParOrigine


    //
		// Method: Lanlavik.Compta.Common.Ged.ChargerParamGedPlaquette
		//

    public virtual Lanlavik.Compta.Common.Ged.ParamGedPlaquette ChargerParamGedPlaquette(out Lanlavik.Data.BusinessResult br) 
    {
      // Returns the ParamGedPlaquette; like BasculerParamGedPlaquetteStandardVersParamPerso it
      // sends no In arguments.
      this.BeforeCall("ChargerParamGedPlaquette");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The only wrapper built is the Out slot for br.
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// The call carries nothing but the Out wrapper; the result object is kept
						// for the cast.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "ChargerParamGedPlaquette", brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // The cast of res is inside the try, so a wrong type goes to OnExceptionCall.
            return (Lanlavik.Compta.Common.Ged.ParamGedPlaquette)res;
          }
          catch (System.Exception exception) 
          {
            // A true result loops back and rebuilds brParam before calling again.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerParamGedPlaquette");
      }
    } // ChargerParamGedPlaquette

    //
		// Method: Lanlavik.Compta.Common.Ged.ChargerParamGedPlaquetteParOrigine
		//

    public virtual Lanlavik.Compta.Common.Ged.ParamGedPlaquette ChargerParamGedPlaquetteParOrigine(
      Lanlavik.Compta.Common.EnumOrigineParametrage origineParametragre, 
      out Lanlavik.Data.BusinessResult br
    ) 
    {
      // Variant of ChargerParamGedPlaquette that sends an origin, with the same call sequence.
      this.BeforeCall("ChargerParamGedPlaquetteParOrigine");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // origineParametragre is wrapped as an EnumOrigineParametrage In argument.
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametragreParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametragre, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Origin and the Out wrapper are the only parameters sent.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "ChargerParamGedPlaquetteParOrigine", origineParametragreParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // A null result is returned as null; any other non-ParamGedPlaquette value throws
            // here.
            return (Lanlavik.Compta.Common.Ged.ParamGedPlaquette)res;
          }
          catch (System.Exception exception) 
          {
            // The count passed in starts at 0 for the first failure of this call.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ChargerParamGedPlaquetteParOrigine");
      }
    } // ChargerParamGedPlaquetteParOrigine


    //
		// Method: Lanlavik.Compta.Common.Ged.ObtenirDonneesParametrageEtat
		//

    public virtual Lanlavik.Compta.Common.Ged.ParamGedDonneesEtat ObtenirDonneesParametrageEtat(string codeEtat, Lanlavik.Compta.Common.EnumOrigineParametrage origineEtat, string codeTypeEtat, out Lanlavik.Data.BusinessResult br) 
    {
      // Returns a ParamGedDonneesEtat built from an état code, an origin and a type-état code;
      // same call sequence.
      this.BeforeCall("ObtenirDonneesParametrageEtat");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // codeEtat may be null; the wrapper still records string as the slot type.
            Lanlavik.ServiceModel.SingleChannelCallParameter codeEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeEtat, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineEtat, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            // codeTypeEtat is wrapped after the origin, following the parameter order.
            Lanlavik.ServiceModel.SingleChannelCallParameter codeTypeEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(codeTypeEtat, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Code, origin, type code and the Out wrapper, in the method's parameter
						// order.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "ObtenirDonneesParametrageEtat", codeEtatParam, origineEtatParam, codeTypeEtatParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // The untyped result is cast to ParamGedDonneesEtat; null stays null.
            return (Lanlavik.Compta.Common.Ged.ParamGedDonneesEtat)res;
          }
          catch (System.Exception exception) 
          {
            // Each retry rebuilds all four wrappers from the same three input values.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ObtenirDonneesParametrageEtat");
      }
    } // ObtenirDonneesParametrageEtat


    //
		// Method: Lanlavik.Compta.Common.Ged.ObtenirDonneesParametragePlaquette
		//

    public virtual Lanlavik.Compta.Common.Ged.ParamGedDonneesPlaquette ObtenirDonneesParametragePlaquette(string codePlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage originePlaquette, out Lanlavik.Data.BusinessResult br) 
    {
      // Plaquette counterpart of ObtenirDonneesParametrageEtat, without a type code.
      this.BeforeCall("ObtenirDonneesParametragePlaquette");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // codePlaquette is wrapped under typeof(string), so a null code still has a typed
            // slot.
            Lanlavik.ServiceModel.SingleChannelCallParameter codePlaquetteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(codePlaquette, typeof(string), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter originePlaquetteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(originePlaquette, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Code, origin and the Out wrapper are sent in parameter order.
						object res = this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "ObtenirDonneesParametragePlaquette", codePlaquetteParam, originePlaquetteParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Cast to ParamGedDonneesPlaquette; a value of another type throws here, inside the
            // try.
            return (Lanlavik.Compta.Common.Ged.ParamGedDonneesPlaquette)res;
          }
          catch (System.Exception exception) 
          {
            // Refused retries rethrow with the original stack trace, and AfterCall still runs.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("ObtenirDonneesParametragePlaquette");
      }
    } // ObtenirDonneesParametragePlaquette


    //
		// Method: Lanlavik.Compta.Common.Ged.SupprimerListeParamGedEtatDetail
		//

    public virtual void SupprimerListeParamGedEtatDetail(System.Collections.Generic.List<System.Guid> listeIdParamGedEtatDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br) 
    {
      // Sends a list of état detail identifiers and an origin; same call sequence as the other
      // operations.
      this.BeforeCall("SupprimerListeParamGedEtatDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The Guid list is wrapped as one argument; it is not iterated here, so duplicates or
            // an empty list are passed on as given.
            Lanlavik.ServiceModel.SingleChannelCallParameter listeIdParamGedEtatDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdParamGedEtatDetail, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// List, origin and the Out wrapper, in parameter order; there is no return
						// value.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "SupprimerListeParamGedEtatDetail", listeIdParamGedEtatDetailParam, origineParametrageParam, brParam);

            // Read only after the call has succeeded.
            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Ends the loop; without it the call would be sent again.
            return;
          }
          catch (System.Exception exception) 
          {
            // A retry sends the same list variable again.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("SupprimerListeParamGedEtatDetail");
      }
    } // SupprimerListeParamGedEtatDetail


    //
		// Method: Lanlavik.Compta.Common.Ged.SupprimerListeParamGedPlaquetteDetail
		//

    public virtual void SupprimerListeParamGedPlaquetteDetail(System.Collections.Generic.List<System.Guid> listeIdParamGedPlaquetteDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br) 
    {
      // Plaquette counterpart of SupprimerListeParamGedEtatDetail, with the same call sequence.
      this.BeforeCall("SupprimerListeParamGedPlaquetteDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // One wrapper for the whole list of identifiers; its contents are not checked here.
            Lanlavik.ServiceModel.SingleChannelCallParameter listeIdParamGedPlaquetteDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdParamGedPlaquetteDetail, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// List, origin and the Out wrapper, following the parameter order.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "SupprimerListeParamGedPlaquetteDetail", listeIdParamGedPlaquetteDetailParam, origineParametrageParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Exits the loop after the one successful call.
            return;
          }
          catch (System.Exception exception) 
          {
            // The retry decision rests entirely on OnExceptionCall.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("SupprimerListeParamGedPlaquetteDetail");
      }
    } // SupprimerListeParamGedPlaquetteDetail

    //
		// Method: Lanlavik.Compta.Common.Ged.SupprimerParamGedEtat
		//

    public virtual void SupprimerParamGedEtat(System.Guid idParamGedEtat, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br) 
    {
      // Sends one état identifier and an origin; same call sequence.
      this.BeforeCall("SupprimerParamGedEtat");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The identifier is a Guid value, so this slot never holds null.
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedEtatParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedEtat, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Identifier, origin and the Out wrapper, in parameter order.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "SupprimerParamGedEtat", idParamGedEtatParam, origineParametrageParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Ends the loop once the call has succeeded.
            return;
          }
          catch (System.Exception exception) 
          {
            // When a retry is allowed, the same identifier and origin are sent again.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("SupprimerParamGedEtat");
      }
    } // SupprimerParamGedEtat


    //
		// Method: Lanlavik.Compta.Common.Ged.SupprimerParamGedPlaquette
		//

    public virtual void SupprimerParamGedPlaquette(System.Guid idParamGedPlaquette, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br) 
    {
      // Plaquette counterpart of SupprimerParamGedEtat, with the same call sequence.
      this.BeforeCall("SupprimerParamGedPlaquette");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // Wrapped as a Guid In argument, in the first position.
            Lanlavik.ServiceModel.SingleChannelCallParameter idParamGedPlaquetteParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(idParamGedPlaquette, typeof(System.Guid), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// Identifier, origin and the Out wrapper are sent in parameter order.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "SupprimerParamGedPlaquette", idParamGedPlaquetteParam, origineParametrageParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Leaves the loop after success.
            return;
          }
          catch (System.Exception exception) 
          {
            // On refusal the exception is rethrown unchanged.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        this.AfterCall("SupprimerParamGedPlaquette");
      }
    } // SupprimerParamGedPlaquette

    //
		// Method: Lanlavik.Compta.Common.Ged.SupprimerListeParamGedTypeEtatDetail
		//

    public virtual void SupprimerListeParamGedTypeEtatDetail(System.Collections.Generic.List<System.Guid> listeIdParamGedTypeEtatDetail, Lanlavik.Compta.Common.EnumOrigineParametrage origineParametrage, out Lanlavik.Data.BusinessResult br) 
    {
      // Sends a list of type-état detail identifiers and an origin, following the same sequence as
      // the other Supprimer operations.
      this.BeforeCall("SupprimerListeParamGedTypeEtatDetail");
      try 
      {
        int callRetriesCount = 0;
        while (true) {
          try 
          {
            br = null;
            // The list travels as one argument and is passed on as given, whether empty or null.
            Lanlavik.ServiceModel.SingleChannelCallParameter listeIdParamGedTypeEtatDetailParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeIdParamGedTypeEtatDetail, typeof(System.Collections.Generic.List<System.Guid>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter origineParametrageParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(origineParametrage, typeof(Lanlavik.Compta.Common.EnumOrigineParametrage), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.In);
            Lanlavik.ServiceModel.SingleChannelCallParameter brParam = new Lanlavik.ServiceModel.SingleChannelCallParameter(br, typeof(Lanlavik.Data.BusinessResult), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);

						// List, origin and the Out wrapper, in the order of the method's
						// parameters.
						this.CallMethod(typeof(Lanlavik.Compta.Common.Ged.IParamGedService), "SupprimerListeParamGedTypeEtatDetail", listeIdParamGedTypeEtatDetailParam, origineParametrageParam, brParam);

            br = (Lanlavik.Data.BusinessResult)brParam.Value;
            // Exits the retry loop after the call has succeeded.
            return;
          }
          catch (System.Exception exception) 
          {
            // The counter increments only when OnExceptionCall returns true.
            if (this.OnExceptionCall(exception, callRetriesCount))
              callRetriesCount ++;
            else
              throw;
          }
        }
      }
      finally
      {
        // Runs once, whether the call ended by return or by rethrow.
        this.AfterCall("SupprimerListeParamGedTypeEtatDetail");
      }
    } // SupprimerListeParamGedTypeEtatDetail

  } // Class:IParamGedService_Proxy

} // Namespace:Lanlavik.Compta.Common.Ged
