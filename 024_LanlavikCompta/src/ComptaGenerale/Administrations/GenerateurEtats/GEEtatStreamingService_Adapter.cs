/*
 * Implements the IGEEtatStreamingServiceDynamic_ForWCF contract by passing each of its eight
 * operations, unchanged, to the inner service that StandardServiceStubBase exposes as
 * InnerInterface. Every method follows the same sequence. BeforeCall runs with the operation name.
 * A loop then calls the inner service and, on any exception, asks OnExceptionCall whether to try
 * again given the current retry count. AfterCall runs with the same name in a finally block. The
 * argument and the returned object pass through without being read or changed here, so any
 * validation or conversion happens in the inner service or the base class.
 */
using System;
using Lanlavik.Reflection;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.ServiceModel.Runtime;
using Lanlavik.ServiceModel.Runtime.Proxies;

using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
  /// <summary>
  /// Derives from a base parameterised on IGEEtatStreamingService and implements
  /// IGEEtatStreamingServiceDynamic_ForWCF, so callers that hold the second interface reach an
  /// implementation of the first. The methods are virtual, so a subclass can replace the retry
  /// wrapping of any single operation.
  /// </summary>
  public class GEEtatStreamingService_Adapter : StandardServiceStubBase<IGEEtatStreamingService>, IGEEtatStreamingServiceDynamic_ForWCF
  {
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming ChargerParamEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat parametres)
    {
      // Runs once per public call, before the first attempt. Retries inside the loop below do not
      // call it again, so BeforeCall and AfterCall stay paired one to one.
      this.BeforeCall("ChargerParamEtat");
      // Counts the failed attempts that OnExceptionCall agreed to retry. It is a local, so each
      // call starts again at 0 and concurrent calls do not share it.
      var retryCount = 0;
      try
      {
        // Endless loop, left only by the return on success or by the rethrow. If OnExceptionCall
        // keeps returning true while the inner call keeps failing, the method never returns.
        for(;;)
        {
          try
          {            
            // Returning from inside the try leaves the loop directly and still runs the finally
            // block below.
            return base.InnerInterface.ChargerParamEtat(parametres);

          }
          catch(Exception ex)
          {
            // Receives the count before it is incremented. On the first failure it gets 0. If it
            // returns true, retryCount becomes 1 and the inner call runs again; if that call
            // succeeds, its result is returned and AfterCall runs once.
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
            }
            else
            {
              // A bare throw rethrows the caught exception with its original stack trace, so
              // callers see the inner service's failure and not a new one raised here.
              throw;
            }
          }
        }
      }
      finally
      {
        // Runs both on success and on the final rethrow. An exception thrown by AfterCall itself
        // would replace the pending return value or exception.
        this.AfterCall("ChargerParamEtat");
      }
    }
    /// <summary>
    /// Same wrapping as ChargerParamEtat. The same StreamParameters reference is handed over on
    /// every attempt, and nothing here resets whatever a failed attempt consumed from it.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ReponseEnregistrementEtatStreaming EnregistrerParamEtat(Lanlavik.ServiceModel.Streaming.StreamParameters parametres)
    {
      this.BeforeCall("EnregistrerParamEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.EnregistrerParamEtat(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        this.AfterCall("EnregistrerParamEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeEtatFormeStreaming ChargerEtatForme(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementEtatForme parametres)
    {
      this.BeforeCall("ChargerEtatForme");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.ChargerEtatForme(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        this.AfterCall("ChargerEtatForme");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatStreaming ChargerEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementEtat parametres)
    {
      this.BeforeCall("ChargerEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.ChargerEtat(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        this.AfterCall("ChargerEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ListeEtatStreaming ChargerListeEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatQuery parametres)
    {
      this.BeforeCall("ChargerListeEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.ChargerListeEtat(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        this.AfterCall("ChargerListeEtat");
      }
    }
    public virtual Lanlavik.ServiceModel.Streaming.ResponseBase EnregistrerPersonnalisationParamEtat(Lanlavik.ServiceModel.Streaming.StreamParameters parametres)
    {
      this.BeforeCall("EnregistrerPersonnalisationParamEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.EnregistrerPersonnalisationParamEtat(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        this.AfterCall("EnregistrerPersonnalisationParamEtat");
      }
    }
    /// <summary>
    /// Shares its parameter and result types with ChargerParamEtat. Only the inner method called
    /// and the name given to BeforeCall and AfterCall differ.
    /// </summary>
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming DupliquerParamEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat parametres)
    {
      this.BeforeCall("DupliquerParamEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.DupliquerParamEtat(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        this.AfterCall("DupliquerParamEtat");
      }
    }
    public virtual Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamEtatStreaming ChargerParamEtatFormeEtat(Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParametresChargementParamEtat parametres)
    {
      this.BeforeCall("ChargerParamEtatFormeEtat");
      var retryCount = 0;
      try
      {
        for(;;)
        {
          try
          {            
            return base.InnerInterface.ChargerParamEtatFormeEtat(parametres);

          }
          catch(Exception ex)
          {
            if(this.OnExceptionCall(ex, retryCount))
            {
              retryCount++;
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
        // Uses the same literal as BeforeCall above. Both are plain strings, so renaming the
        // method does not update them.
        this.AfterCall("ChargerParamEtatFormeEtat");
      }
    }
  }
}
