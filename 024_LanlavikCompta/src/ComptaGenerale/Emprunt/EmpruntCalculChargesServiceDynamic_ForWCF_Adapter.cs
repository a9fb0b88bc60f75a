/*
 * Exposes the loan charge-calculation operations of IEmpruntCalculChargesService by forwarding
 * each one, with unchanged arguments, to the InnerInterface that ServiceProxyBase holds for
 * IEmpruntCalculChargesServiceDynamic_ForWCF. Every method uses the same envelope: BeforeCall with
 * its own name, a retry loop around the inner call, and AfterCall with the same name in a finally
 * block. When the inner call throws, OnExceptionCall receives the exception and the number of
 * failures so far and decides whether to retry or rethrow. The adapter adds no fields, so any
 * state it shares lives in the base class.
 */
using Lanlavik.ServiceModel.Runtime.Proxies;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using System.Collections.Generic;
using System;
using Data = Lanlavik.Data;
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
  /// <summary>
  /// The base class supplies InnerInterface and the BeforeCall, AfterCall and OnExceptionCall hooks
  /// that every method here depends on.
  /// </summary>
  public class EmpruntCalculChargesServiceDynamic_ForWCF_Adapter : ServiceProxyBase<IEmpruntCalculChargesServiceDynamic_ForWCF>, IEmpruntCalculChargesService, IServiceBase
  {
    /// <summary>
    /// All four arguments go straight to the base constructor, and nothing else is set up here.
    /// </summary>
    public EmpruntCalculChargesServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, ClientContextBase context, ServiceProvider serviceProvider) : base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
    {
    }

    public virtual global::Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(Guid dossierId, Guid idExercice, Guid idEtalon1, int? domaineEtalonId, string typeDossier, short nombreDecimalesArrondiMontant, short tailleNumeroCompte, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, DateTime dateDebut, DateTime dateFin)
    {
      // BeforeCall sits outside the try, so if it throws, AfterCall is not run for this call.
      base.BeforeCall("CalculerChargesNEtReportNPlus1PourCloture");
      try
      {
        // i counts the failed attempts so far, so the first failure is reported to OnExceptionCall
        // as 0.
        int i = 0;
        // The loop ends only through a successful return or a rethrow, so the number of retries is
        // decided entirely by OnExceptionCall.
        while (true)
        {
          try
          {
            return this.InnerInterface.CalculerChargesNEtReportNPlus1PourCloture(dossierId, idExercice, idEtalon1, domaineEtalonId, typeDossier, nombreDecimalesArrondiMontant, tailleNumeroCompte, prefEmprunt, dateDebut, dateFin);
          }
          catch (Exception ex)
          {
            // As a trace, suppose the first attempt fails and OnExceptionCall(ex, 0) returns true;
            // i becomes 1 and the call is sent again. If that attempt also fails and
            // OnExceptionCall(ex, 1) returns false, the bare throw rethrows the second exception
            // and keeps its original stack trace.
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        // Because AfterCall is in the finally block, it runs exactly once per public call, however
        // many attempts were made and whether the call returned or threw.
        base.AfterCall("CalculerChargesNEtReportNPlus1PourCloture");
      }
    }

    public virtual global::Lanlavik.Data.BusinessResult ObtenirChargesConsultation(Guid dossierId, short nombreDecimalesArrondiMontant, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, DateTime dateReference, List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmprunts, List<CompteEmprunt> listeCompte, List<DonneesCalculeesEmpruntConsultationEmprunt> empruntCalcules, List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement> listeCumulMouvements, out List<string> comptesChargesUtilises, out List<InfoChargeClotureEmprunt> listeInfoChargeClotureEmprunt)
    {
      base.BeforeCall("ObtenirChargesConsultation");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // The out lists are assigned by the inner call. On a retry they are assigned again by
            // the new attempt, and if the exception is rethrown the caller receives no values from
            // them.
            return this.InnerInterface.ObtenirChargesConsultation(dossierId, nombreDecimalesArrondiMontant, prefEmprunt, dateReference, listeEmprunts, listeCompte, empruntCalcules, listeCumulMouvements, out comptesChargesUtilises, out listeInfoChargeClotureEmprunt);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ObtenirChargesConsultation");
      }
    }

    public virtual global::Lanlavik.Data.BusinessResult ObtenirDonneeCloturePourEdition(Guid dossierId, Guid idExercice, Guid etalonEmpruntContratId, int? domaineEtalonId, string typeDossier, short nbDecimalesArrondiMontant, short tailleNumeroCompte, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, DateTime? dateSituation, bool analytique, global::Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtre, out List<RadicalConsultationEmprunt> listeRadicaux, out List<InfoChargeClotureEmprunt> listeClotureEmprunt)
    {
      base.BeforeCall("ObtenirDonneeCloturePourEdition");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // The nullable dateSituation and domaineEtalonId are passed on as they are, so a null
            // value reaches the inner service unchanged.
            return this.InnerInterface.ObtenirDonneeCloturePourEdition(dossierId, idExercice, etalonEmpruntContratId, domaineEtalonId, typeDossier, nbDecimalesArrondiMontant, tailleNumeroCompte, prefEmprunt, dateSituation, analytique, filtre, out listeRadicaux, out listeClotureEmprunt);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ObtenirDonneeCloturePourEdition");
      }
    }

    public virtual global::Lanlavik.Data.BusinessResult<List<InfoChargeClotureEmprunt>> ObtenirChargesPassageEcritures(Guid dossierId, Guid idExercice, Guid etalonEmpruntContratId, int? domaineEtalonId, string typeDossier, short tailleNumeroCompte, short nombreDecimalesArrondiMontant, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, DateTime dateDebutConsultation, DateTime dateFinConsultation, DateTime dateDebutCalcul, DateTime dateFinCalcul, bool simulation, bool analytique, out List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts, out List<DonneesCalculeesEmpruntConsultationEmprunt> empruntsCalcules, List<EnumCategorieEmprunt> listeEnumCateg, global::Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStadeRemboursementEmprunt stadeRemboursement)
    {
      base.BeforeCall("ObtenirChargesPassageEcritures");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // Arguments are passed in the order the inner interface declares them, with
            // tailleNumeroCompte placed before nombreDecimalesArrondiMontant. This differs from
            // the other methods in this class.
            return this.InnerInterface.ObtenirChargesPassageEcritures(dossierId, idExercice, etalonEmpruntContratId, domaineEtalonId, typeDossier, tailleNumeroCompte, nombreDecimalesArrondiMontant, prefEmprunt, dateDebutConsultation, dateFinConsultation, dateDebutCalcul, dateFinCalcul, simulation, analytique, out emprunts, out empruntsCalcules, listeEnumCateg, stadeRemboursement);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        base.AfterCall("ObtenirChargesPassageEcritures");
      }
    }

    public virtual bool VerifierPresenceVisaModule(Guid dossierId, DateTime dateReference, out global::Lanlavik.Data.BusinessResult br)
    {
      base.BeforeCall("VerifierPresenceVisaModule");
      try
      {
        int i = 0;
        while (true)
        {
          try
          {
            // The boolean result and br both come straight from the inner call, and only an
            // exception triggers the retry logic. A false result is returned as it is.
            return this.InnerInterface.VerifierPresenceVisaModule(dossierId, dateReference, out br);
          }
          catch (Exception ex)
          {
            if (this.OnExceptionCall(ex, i))
              ++i;
            else
              throw;
          }
        }
      }
      finally
      {
        // AfterCall runs even when br was never assigned, which happens when the exception is
        // rethrown.
        base.AfterCall("VerifierPresenceVisaModule");
      }
    }
  }
}
