/*
 * Eleven service operations pass through two wrappers, and every operation uses the same call
 * envelope. BeforeCall is called with the operation name, then a loop attempts the call. Each
 * exception goes to OnExceptionCall with the number of retries already made, and the loop repeats
 * while that returns true. AfterCall runs in a finally block. The adapter forwards each call
 * straight to InnerInterface. The proxy instead packs each argument, with its declared type, into
 * a SingleChannelCallParameter, dispatches through CallMethod by interface type and operation
 * name, and casts the untyped result back to the declared return type.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
 using System;
    using Lanlavik.Data;
    using System.Collections.Generic;

    /// <summary>
    /// Implements ITransfertsPosteServeurServiceDynamic_ForWCF over the InnerInterface that
    /// StandardServiceStubBase provides. Each method adds only the retry envelope and passes its
    /// arguments through as they are, so this class checks no argument and builds no result itself.
    /// </summary>
    public class TransfertsPosteServeurService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<ITransfertsPosteServeurService>, ITransfertsPosteServeurServiceDynamic_ForWCF
    {
  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ChargerListeServeurTransfert()
    {
 // Called once per invocation, before the first attempt, and not again on retries; AfterCall in
 // the finally block is its counterpart.
 BeforeCall("ChargerListeServeurTransfert");
 try
 {
  // Counts the failed attempts already retried: the first failure reaches OnExceptionCall with 0,
  // the second with 1, the third with 2.
  int retryCount = 0;
  // The loop has no bound of its own; it ends only when an attempt returns or when OnExceptionCall
  // returns false for an exception.
  while (true)
  {
   try
   {
    // Returning from inside the loop still runs the outer finally, so AfterCall fires on success
    // as well as on failure.
    return InnerInterface.ChargerListeServeurTransfert();
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    // Reached only when the filter returned true. Because the check is an exception filter, a
    // false result lets the original exception leave the method untouched, without entering this
    // block, and the finally still runs.
    retryCount += 1;
   }
  }
 }
 finally
 {
  // Runs exactly once per invocation, whether the call returned or an exception escaped, with the
  // same name literal that was passed to BeforeCall.
  AfterCall("ChargerListeServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ChargerListeServeurTransfertParModeTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeTransfertAgence modeTransfert)
    {
 BeforeCall("ChargerListeServeurTransfertParModeTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // The enum value is forwarded as it is; this layer does not check that it is a defined
    // ModeTransfertAgence member.
    return InnerInterface.ChargerListeServeurTransfertParModeTransfert(modeTransfert);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerListeServeurTransfertParModeTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<ServeurTransfert> ChargerParametrageServeurTransfert(String nomServeur)
    {
 BeforeCall("ChargerParametrageServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // nomServeur reaches the inner call unchanged, so a null or empty name is left for the inner
    // service to handle.
    return InnerInterface.ChargerParametrageServeurTransfert(nomServeur);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerParametrageServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<String>> EnregistrerListeServeurTransfert(System.Collections.Generic.IEnumerable<ServeurTransfert> listeServeurAjoutes, System.Collections.Generic.IEnumerable<ServeurTransfert> listeServeurModifies, System.Collections.Generic.IEnumerable<String> listeServeurSupprimes)
    {
 BeforeCall("EnregistrerListeServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // The three collections go to the inner call as the same references, in signature order. They
    // are not enumerated here, so a null argument also reaches the inner service.
    return InnerInterface.EnregistrerListeServeurTransfert(listeServeurAjoutes, listeServeurModifies, listeServeurSupprimes);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerListeServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<Boolean> ModifierServeurTransfert(ServeurTransfert serveurTransfert)
    {
 BeforeCall("ModifierServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // Unlike the save operations that return a non-generic BusinessResult, this one returns a
    // BusinessResult<Boolean>, passed back unchanged.
    return InnerInterface.ModifierServeurTransfert(serveurTransfert);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ModifierServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult EnregistrerCaracteristiquesServeurTransfert(ServeurTransfert serveur)
    {
 BeforeCall("EnregistrerCaracteristiquesServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    return InnerInterface.EnregistrerCaracteristiquesServeurTransfert(serveur);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerCaracteristiquesServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LienSiteServeur>> ChargerListeLienSiteServeur()
    {
 BeforeCall("ChargerListeLienSiteServeur");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    return InnerInterface.ChargerListeLienSiteServeur();
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerListeLienSiteServeur");
 }
 }

  public virtual Lanlavik.Data.BusinessResult EnregistrerListeLienSiteServeur(System.Collections.Generic.IEnumerable<LienSiteServeur> liensSiteServeur)
    {
 BeforeCall("EnregistrerListeLienSiteServeur");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // The links collection is forwarded by reference without being read here.
    return InnerInterface.EnregistrerListeLienSiteServeur(liensSiteServeur);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerListeLienSiteServeur");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<TransfPSParam> ChargerParamTransfPS(String nomPoste)
    {
 BeforeCall("ChargerParamTransfPS");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    return InnerInterface.ChargerParamTransfPS(nomPoste);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerParamTransfPS");
 }
 }

  public virtual Lanlavik.Data.BusinessResult EnregistrerParamTransfPS(TransfPSParam parametres)
    {
 BeforeCall("EnregistrerParamTransfPS");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    return InnerInterface.EnregistrerParamTransfPS(parametres);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerParamTransfPS");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<TransPSParamCollaboratif> ChargerParamCollaboratif()
    {
 BeforeCall("ChargerParamCollaboratif");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // This operation takes no argument, so only the retry envelope surrounds the call.
    return InnerInterface.ChargerParamCollaboratif();
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerParamCollaboratif");
 }
 }
 }

 /// <summary>
 /// Implements ITransfertsPosteServeurService over the SingleChannelCaller that
 /// SingleChannelProxyBase holds. Instead of calling a typed inner object, each method describes
 /// its call as an interface type, a method name and a list of typed parameters, and hands these to
 /// CallMethod.
 /// </summary>
 public class ITransfertsPosteServeurService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase, ITransfertsPosteServeurService
 {
         /// <summary>
         /// Passes the caller, service provider and client context straight to the base class; the
         /// proxy keeps no state of its own.
         /// </summary>
         public ITransfertsPosteServeurService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext) :
                 base(caller, serviceProvider, clientContext)
         {
         }
  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ChargerListeServeurTransfert()
    {
 BeforeCall("ChargerListeServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // CallMethod returns an untyped result that is cast back to the declared return type. A result
    // of another type would throw InvalidCastException inside the try, so OnExceptionCall would be
    // offered it like any other exception.
    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>>)CallMethod(typeof(ITransfertsPosteServeurService), "ChargerListeServeurTransfert");
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerListeServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>> ChargerListeServeurTransfertParModeTransfert(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeTransfertAgence modeTransfert)
    {
 BeforeCall("ChargerListeServeurTransfertParModeTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // The argument is wrapped with its parameter type given explicitly, so the type is known even
    // when the value is null, and with modifier None. The wrapper is rebuilt on every attempt of
    // the loop.
    var modeTransfertParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(modeTransfert, typeof(Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations.ModeTransfertAgence), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // The name literal and the parameter order follow the interface method; renaming or reordering
    // that method means updating them here as well.
    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<ServeurTransfert>>)CallMethod(typeof(ITransfertsPosteServeurService), "ChargerListeServeurTransfertParModeTransfert", modeTransfertParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerListeServeurTransfertParModeTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<ServeurTransfert> ChargerParametrageServeurTransfert(String nomServeur)
    {
 BeforeCall("ChargerParametrageServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    var nomServeurParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomServeur, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // The cast targets BusinessResult<ServeurTransfert>, the single-item result, unlike the list
    // results of the two operations above.
    return (Lanlavik.Data.BusinessResult<ServeurTransfert>)CallMethod(typeof(ITransfertsPosteServeurService), "ChargerParametrageServeurTransfert", nomServeurParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerParametrageServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<String>> EnregistrerListeServeurTransfert(System.Collections.Generic.IEnumerable<ServeurTransfert> listeServeurAjoutes, System.Collections.Generic.IEnumerable<ServeurTransfert> listeServeurModifies, System.Collections.Generic.IEnumerable<String> listeServeurSupprimes)
    {
 BeforeCall("EnregistrerListeServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // The declared type IEnumerable<ServeurTransfert> is passed, not the runtime type, so a List
    // or an array argument is described the same way.
    var listeServeurAjoutesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeServeurAjoutes, typeof(System.Collections.Generic.IEnumerable<ServeurTransfert>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    var listeServeurModifiesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeServeurModifies, typeof(System.Collections.Generic.IEnumerable<ServeurTransfert>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // Unlike the two lists above, the third collection holds String values and is typed
    // accordingly.
    var listeServeurSupprimesParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(listeServeurSupprimes, typeof(System.Collections.Generic.IEnumerable<String>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // Parameters reach CallMethod in signature order: listeServeurAjoutes, listeServeurModifies,
    // then listeServeurSupprimes. Swapping two of the same declared type would not be caught by
    // their types.
    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<String>>)CallMethod(typeof(ITransfertsPosteServeurService), "EnregistrerListeServeurTransfert", listeServeurAjoutesParameter, listeServeurModifiesParameter, listeServeurSupprimesParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerListeServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<Boolean> ModifierServeurTransfert(ServeurTransfert serveurTransfert)
    {
 BeforeCall("ModifierServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    var serveurTransfertParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(serveurTransfert, typeof(ServeurTransfert), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // The Boolean payload stays inside the BusinessResult; this proxy does not inspect it.
    return (Lanlavik.Data.BusinessResult<Boolean>)CallMethod(typeof(ITransfertsPosteServeurService), "ModifierServeurTransfert", serveurTransfertParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ModifierServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult EnregistrerCaracteristiquesServeurTransfert(ServeurTransfert serveur)
    {
 BeforeCall("EnregistrerCaracteristiquesServeurTransfert");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    var serveurParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(serveur, typeof(ServeurTransfert), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // The cast is to the non-generic BusinessResult, matching this operation's return type in the
    // interface.
    return (Lanlavik.Data.BusinessResult)CallMethod(typeof(ITransfertsPosteServeurService), "EnregistrerCaracteristiquesServeurTransfert", serveurParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerCaracteristiquesServeurTransfert");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LienSiteServeur>> ChargerListeLienSiteServeur()
    {
 BeforeCall("ChargerListeLienSiteServeur");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // Operations without arguments call CallMethod with only the interface type and the name.
    return (Lanlavik.Data.BusinessResult<System.Collections.Generic.List<LienSiteServeur>>)CallMethod(typeof(ITransfertsPosteServeurService), "ChargerListeLienSiteServeur");
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerListeLienSiteServeur");
 }
 }

  public virtual Lanlavik.Data.BusinessResult EnregistrerListeLienSiteServeur(System.Collections.Generic.IEnumerable<LienSiteServeur> liensSiteServeur)
    {
 BeforeCall("EnregistrerListeLienSiteServeur");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // The collection reference is wrapped as it is; nothing here enumerates it, so it is read only
    // by whatever CallMethod does with it.
    var liensSiteServeurParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(liensSiteServeur, typeof(System.Collections.Generic.IEnumerable<LienSiteServeur>), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    return (Lanlavik.Data.BusinessResult)CallMethod(typeof(ITransfertsPosteServeurService), "EnregistrerListeLienSiteServeur", liensSiteServeurParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerListeLienSiteServeur");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<TransfPSParam> ChargerParamTransfPS(String nomPoste)
    {
 BeforeCall("ChargerParamTransfPS");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    var nomPosteParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(nomPoste, typeof(String), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // nomPoste is the only argument; its String type is carried explicitly in the wrapper built
    // just above.
    return (Lanlavik.Data.BusinessResult<TransfPSParam>)CallMethod(typeof(ITransfertsPosteServeurService), "ChargerParamTransfPS", nomPosteParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerParamTransfPS");
 }
 }

  public virtual Lanlavik.Data.BusinessResult EnregistrerParamTransfPS(TransfPSParam parametres)
    {
 BeforeCall("EnregistrerParamTransfPS");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    var parametresParameter = new Lanlavik.ServiceModel.SingleChannelCallParameter(parametres, typeof(TransfPSParam), Lanlavik.ServiceModel.SingleChannelCallParameterModifier.None);
    // As with the other save operations, only the non-generic BusinessResult comes back.
    return (Lanlavik.Data.BusinessResult)CallMethod(typeof(ITransfertsPosteServeurService), "EnregistrerParamTransfPS", parametresParameter);
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("EnregistrerParamTransfPS");
 }
 }

  public virtual Lanlavik.Data.BusinessResult<TransPSParamCollaboratif> ChargerParamCollaboratif()
    {
 BeforeCall("ChargerParamCollaboratif");
 try
 {
  int retryCount = 0;
  while (true)
  {
   try
   {
    // The same literal names the operation for BeforeCall, CallMethod and AfterCall, so all three
    // change together if the operation is renamed.
    return (Lanlavik.Data.BusinessResult<TransPSParamCollaboratif>)CallMethod(typeof(ITransfertsPosteServeurService), "ChargerParamCollaboratif");
   }
   catch (System.Exception ex) when (OnExceptionCall(ex, retryCount))
   {
    retryCount += 1;
   }
  }
 }
 finally
 {
  AfterCall("ChargerParamCollaboratif");
 }
 }

 }

}
