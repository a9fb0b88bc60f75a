/*
 * Forwards each operation of the e-invoicing service contract to an inner implementation, wrapping
 * every call in one pattern built on the stub base class. Each method first reports its own name
 * to BeforeCall. It then calls the member of the same name on InnerInterface, passing its
 * arguments unchanged, and reports the name again to AfterCall in a finally block. When the inner
 * call throws, OnExceptionCall receives the exception and the count of earlier failures, and its
 * answer decides whether the call is retried or the exception propagates. ObtenirCustomerId
 * returns its result directly, while every other method returns a task, which limits what the
 * retry loop can catch for those methods.
 */
namespace Lanlavik.EInvoicing.Contracts.Cecurity
{
  /// <summary>
  /// Classe représentant la couche d'accès au service EInvoicing.Contracts.IEInvoicingApiService
  /// <para>Cette classe devrait être utilisée plutôt que le Proxy initial dans le cas où le service serait un service orienté asynchrone, <see cref="Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService"/></para>
  /// </summary>
  public class EInvoicingApiService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiService>
    , Lanlavik.EInvoicing.Contracts.Cecurity.IEInvoicingApiServiceDynamic_ForWCF
  {
    #region Méthodes liées au proxy dynamique pour WCF (méthodes asynchones)

    #region IEInvoicingApiService_ObtenirCustomerId

    /// <returns>Lanlavik.Data.BusinessResult&lt;System.Guid&gt;</returns>
    public virtual Lanlavik.Data.BusinessResult<System.Guid> ObtenirCustomerId(System.String siretEntreprise )
    {
      // The name passed here is the same literal later given to AfterCall, so both hooks see a
      // matching pair. BeforeCall sits outside the try, so if it throws, AfterCall is not reached.
      BeforeCall("ObtenirCustomerId");
      try
      {
        // num counts the failures already seen during this call: 0 on the first attempt, 1 after
        // one retried failure, and so on. OnExceptionCall receives it with each exception.
        int num = 0;
        // The loop ends only when the inner call returns normally or when a refused exception is
        // rethrown.
        while (true)
        {
          try
          {
            // This member returns a BusinessResult directly rather than a task, so any exception
            // from the whole inner operation reaches the catch below and can be retried.
            return InnerInterface.ObtenirCustomerId(siretEntreprise);
          }
          catch (System.Exception ex)
          {
            // Example: if OnExceptionCall returns true for num 0 and 1 and false for num 2, the
            // inner method runs three times and the third exception is rethrown. The bare throw
            // keeps that exception's original stack trace.
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        // Runs once per public call, whatever the number of attempts, after a success and after a
        // rethrown exception alike.
        AfterCall("ObtenirCustomerId");
      }
    }
    #endregion

    #region IEInvoicingApiService_ExisteCustomerCecurity

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;System.Guid&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<System.Guid>> ExisteCustomerCecurity(System.String siretEntreprise )
    {
      // From this method on, each wrapper returns a task, so the hooks and the retry loop cover
      // only the synchronous work of obtaining that task.
      BeforeCall("ExisteCustomerCecurity");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // An exception that faults the returned task after this point never reaches the catch
            // below. It is not retried here and surfaces to whoever awaits the task.
            return InnerInterface.ExisteCustomerCecurity(siretEntreprise);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        // This finally block runs as soon as the task object is handed back, which can be before
        // the inner operation has completed.
        AfterCall("ExisteCustomerCecurity");
      }
    }
    #endregion

    #region IEInvoicingApiService_ObtenirIdResellerPourCustomer

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;System.Guid&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<System.Guid>> ObtenirIdResellerPourCustomer(System.String clientId )
    {
      // clientId is a string and is forwarded without conversion or validation, unlike the Guid
      // identifiers taken by several other methods.
      BeforeCall("ObtenirIdResellerPourCustomer");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            return InnerInterface.ObtenirIdResellerPourCustomer(clientId);
          }
          catch (System.Exception ex)
          {
            // The counter lives only for this invocation, so each new call to the method starts
            // again at 0, however many retries earlier calls made.
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("ObtenirIdResellerPourCustomer");
      }
    }
    #endregion

    #region IEInvoicingApiService_ObtenirUserParEmail

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.User.GetUserDto>> ObtenirUserParEmail(System.String email, System.String codeUtilisateur )
    {
      BeforeCall("ObtenirUserParEmail");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // Both strings are forwarded in the same order on every attempt, and nothing here
            // checks them for null or empty values.
            return InnerInterface.ObtenirUserParEmail(email, codeUtilisateur);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("ObtenirUserParEmail");
      }
    }
    #endregion

    #region IEInvoicingApiService_ObtenirSubscriptionPourCustomer

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionDto[]&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionDto[]>> ObtenirSubscriptionPourCustomer(System.Guid customerId, System.String siret )
    {
      BeforeCall("ObtenirSubscriptionPourCustomer");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // customerId and siret are passed as received. The array inside the result comes
            // straight from the inner implementation, with no filtering or copying here.
            return InnerInterface.ObtenirSubscriptionPourCustomer(customerId, siret);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("ObtenirSubscriptionPourCustomer");
      }
    }
    #endregion

    #region IEInvoicingApiService_CreerCustomerCecurity

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;System.Guid&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerCustomerCecurity(System.String siretEntreprise, System.Guid resellerId, System.String nomEntreprise )
    {
      BeforeCall("CreerCustomerCecurity");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // Each retry sends the same three arguments again, so a retried creation is a new
            // request to the inner implementation rather than a resumption of the failed one.
            return InnerInterface.CreerCustomerCecurity(siretEntreprise, resellerId, nomEntreprise);
          }
          catch (System.Exception ex)
          {
            // OnExceptionCall alone decides whether a creation request is sent again, and this
            // wrapper applies no separate rule for calls that create data.
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("CreerCustomerCecurity");
      }
    }
    #endregion

    #region IEInvoicingApiService_CreerUserPourCustomer

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;System.Guid&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerUserPourCustomer(System.Guid customerId, Lanlavik.Progiciel.Data.Domain.User user )
    {
      BeforeCall("CreerUserPourCustomer");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // The user argument is passed as received. This wrapper neither copies nor inspects
            // it.
            return InnerInterface.CreerUserPourCustomer(customerId, user);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("CreerUserPourCustomer");
      }
    }
    #endregion

    #region IEInvoicingApiService_CreerSubscriptionPourCustomer

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;System.Guid&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<System.Guid>> CreerSubscriptionPourCustomer(System.Guid customerId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ParametreCreationSubscription parametreCreationSubscription )
    {
      BeforeCall("CreerSubscriptionPourCustomer");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // The creation parameters object is forwarded as is on every attempt.
            return InnerInterface.CreerSubscriptionPourCustomer(customerId, parametreCreationSubscription);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("CreerSubscriptionPourCustomer");
      }
    }
    #endregion

    #region IEInvoicingApiService_AjouterUtilisateurSurAbonnement

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult> AjouterUtilisateurSurAbonnement(System.Guid subscriptionId, System.Guid userId, System.String invoiceType )
    {
      BeforeCall("AjouterUtilisateurSurAbonnement");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // invoiceType is a free string forwarded unchanged. This wrapper and the one below
            // differ only in which inner member they call.
            return InnerInterface.AjouterUtilisateurSurAbonnement(subscriptionId, userId, invoiceType);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("AjouterUtilisateurSurAbonnement");
      }
    }
    #endregion

    #region IEInvoicingApiService_AjouterUtilisateurSurAbonnementAvecRoleAdministrateur

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult> AjouterUtilisateurSurAbonnementAvecRoleAdministrateur(System.Guid subscriptionId, System.Guid userId, System.String invoiceType )
    {
      BeforeCall("AjouterUtilisateurSurAbonnementAvecRoleAdministrateur");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // Same argument list as AjouterUtilisateurSurAbonnement, with the call routed to the
            // administrator-role variant of the inner member.
            return InnerInterface.AjouterUtilisateurSurAbonnementAvecRoleAdministrateur(subscriptionId, userId, invoiceType);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("AjouterUtilisateurSurAbonnementAvecRoleAdministrateur");
      }
    }
    #endregion

    #region IEInvoicingApiService_ActiverUtilisateurs

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult> ActiverUtilisateurs(System.Collections.Generic.List<System.Guid> users)
    {
      BeforeCall("ActiverUtilisateurs");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // The same list instance is handed to every attempt, and this wrapper neither copies
            // it nor checks it for null or emptiness.
            return InnerInterface.ActiverUtilisateurs(users);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("ActiverUtilisateurs");
      }
    }
    #endregion

    #region IEInvoicingApiService_AjouterModifierInformationChorusPro

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult> AjouterModifierInformationChorusPro(System.Guid subscriptionId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.ConnecteurChorusPro connecteurChorusPro )
    {
      BeforeCall("AjouterModifierInformationChorusPro");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // The connector object is passed through unchanged, and whether it adds or updates
            // data is decided by the inner implementation, not here.
            return InnerInterface.AjouterModifierInformationChorusPro(subscriptionId, connecteurChorusPro);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("AjouterModifierInformationChorusPro");
      }
    }
    #endregion

    #region IEInvoicingApiService_ModifierSupprimerAccountingProviderSurAbonnement

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult> ModifierSupprimerAccountingProviderSurAbonnement(System.Guid subscriptionId, Lanlavik.EInvoicing.Entities.Cecurity.Subscription.AccountingProvider accountingProvider)
    {
      BeforeCall("ModifierSupprimerAccountingProviderSurAbonnement");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // The accounting provider object is forwarded as received. Any distinction between
            // modifying and removing is left to the inner implementation.
            return InnerInterface.ModifierSupprimerAccountingProviderSurAbonnement(subscriptionId, accountingProvider);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("ModifierSupprimerAccountingProviderSurAbonnement");
      }
    }

    #endregion

    #region IEInvoicingApiService_ChargerUtilisateursSurAbonnement

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&lt;Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto[]&gt;&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult<Lanlavik.EInvoicing.Entities.Cecurity.Subscription.GetSubscriptionUsersDto[]>> ChargerUtilisateursSurAbonnement(System.String subscriptionId, System.String typeAbonnement)
    {
      BeforeCall("ChargerUtilisateursSurAbonnement");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // Unlike several other methods, subscriptionId arrives here as a string and is
            // forwarded without being parsed to a Guid.
            return InnerInterface.ChargerUtilisateursSurAbonnement(subscriptionId, typeAbonnement);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        AfterCall("ChargerUtilisateursSurAbonnement");
      }
    }
    #endregion

    #region IEInvoicingApiService_DetacherUtilisateurAbonnement

    /// <returns>System.Threading.Tasks.Task&lt;Lanlavik.Data.BusinessResult&gt;</returns>
    public virtual System.Threading.Tasks.Task<Lanlavik.Data.BusinessResult> DetacherUtilisateurAbonnement(System.String subscriptionId, System.String userId )
    {
      BeforeCall("DetacherUtilisateurAbonnement");
      try
      {
        int num = 0;
        while (true)
        {
          try
          {
            // Both identifiers are strings here too, so a malformed value is only detected, if at
            // all, by the inner implementation.
            return InnerInterface.DetacherUtilisateurAbonnement(subscriptionId, userId);
          }
          catch (System.Exception ex)
          {
            if (OnExceptionCall(ex, num))
              ++num;
            else
              throw;
          }
        }
      }
      finally
      {
        // As in every other wrapper, this closing hook runs once, whether the last attempt
        // returned a task or its exception was rethrown.
        AfterCall("DetacherUtilisateurAbonnement");
      }
    }
    #endregion


    #endregion

  }
}
