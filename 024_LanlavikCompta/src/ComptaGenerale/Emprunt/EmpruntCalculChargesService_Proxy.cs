/*
 * Exposes the loan-charge calculation service operations through two classes that each repeat the
 * same call shape for all five methods. The adapter hands each call to the InnerInterface it gets
 * from its base class, passing arguments, out parameters and results through unchanged. The proxy
 * instead packs every argument into a SingleChannelCallParameter with its declared type, and marks
 * the out ones with the Out modifier. It then calls CallMethod with the interface type and the
 * method name, copies the out values back from the wrappers and casts the returned object. In both
 * classes a call runs BeforeCall, then a retry loop whose failed-attempt count and exception go to
 * OnExceptionCall to decide between another attempt and a rethrow, then AfterCall in a finally.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Each method here forwards one IEmpruntCalculChargesService operation to InnerInterface. It
	/// uses the same parameter order and the same return type, so callers get the inner result or
	/// exception directly unless OnExceptionCall asks for another attempt.
	/// </summary>
	public class EmpruntCalculChargesService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase< Lanlavik.Compta.ComptaGenerale.Emprunt.IEmpruntCalculChargesService > , IEmpruntCalculChargesServiceDynamic_ForWCF
	{
		/// <summary>
		/// Passes the ten arguments to the inner call in declaration order and returns its
		/// BusinessResult as is. nombreDecimalesArrondiMontant comes before tailleNumeroCompte
		/// here, and both are short, so a swapped order would still compile.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(global::System.Guid dossierId, global::System.Guid idExercice, global::System.Guid idEtalon1, global::System.Nullable<int> domaineEtalonId, string typeDossier, short nombreDecimalesArrondiMontant, short tailleNumeroCompte, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.DateTime dateDebut, global::System.DateTime dateFin)
		{
			// BeforeCall sits outside the try, so if it throws, the finally never runs and
			// AfterCall is not called for this attempt at the operation.
			BeforeCall ("CalculerChargesNEtReportNPlus1PourCloture");
			try
			{
				// The loop has no exit condition and ends only through the return or a rethrow; i
				// counts failed attempts from 0. For example, a first failure calls
				// OnExceptionCall(ex, 0); if that returns true, the second attempt fails with
				// OnExceptionCall(ex, 1), and returning false there rethrows that second
				// exception.
				for (int i = 0; ; i++)
				{
					try
					{
						// Returning from inside the loop still goes through the outer finally, so
						// AfterCall runs after a successful attempt too.
						return InnerInterface.CalculerChargesNEtReportNPlus1PourCloture(dossierId, idExercice, idEtalon1, domaineEtalonId, typeDossier, nombreDecimalesArrondiMontant, tailleNumeroCompte, prefEmprunt, dateDebut, dateFin);
					}
					catch ( global::System.Exception ex )
					{
						// continue repeats the inner call with the same argument values. The bare
						// throw rethrows the caught exception with its stack trace intact rather
						// than wrapping it.
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				// Runs once per call to the method, not once per attempt, whether it ends by
				// return or by rethrow.
				AfterCall ("CalculerChargesNEtReportNPlus1PourCloture");
			}
		}
		/// <summary>
		/// Forwards the four input lists together with the scalar arguments, and lets the inner
		/// call assign the two out lists directly. A retried attempt assigns them again, so the
		/// caller sees only the values from the attempt that returned.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ObtenirChargesConsultation(global::System.Guid dossierId, short nombreDecimalesArrondiMontant, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.DateTime dateReference, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmprunts, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeCompte, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> empruntCalcules, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement> listeCumulMouvements, out global::System.Collections.Generic.List<string> comptesChargesUtilises, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> listeInfoChargeClotureEmprunt)
		{
			BeforeCall ("ObtenirChargesConsultation");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The out arguments are passed straight through, so no default assignment
						// is needed here: the method either returns after the inner call has
						// assigned them or leaves by throwing.
						return InnerInterface.ObtenirChargesConsultation(dossierId, nombreDecimalesArrondiMontant, prefEmprunt, dateReference, listeEmprunts, listeCompte, empruntCalcules, listeCumulMouvements, out comptesChargesUtilises, out listeInfoChargeClotureEmprunt);
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("ObtenirChargesConsultation");
			}
		}
		/// <summary>
		/// Same forwarding for the edition data. The nullable domaineEtalonId and dateSituation,
		/// the analytique flag and the filter object travel unchanged, and the two out lists come
		/// back from the inner call.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ObtenirDonneeCloturePourEdition(global::System.Guid dossierId, global::System.Guid idExercice, global::System.Guid etalonEmpruntContratId, global::System.Nullable<int> domaineEtalonId, string typeDossier, short nbDecimalesArrondiMontant, short tailleNumeroCompte, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.Nullable<System.DateTime> dateSituation, bool analytique, global::Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtre, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> listeRadicaux, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> listeClotureEmprunt)
		{
			BeforeCall ("ObtenirDonneeCloturePourEdition");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Argument order mirrors the signature exactly, with the two out lists
						// last.
						return InnerInterface.ObtenirDonneeCloturePourEdition(dossierId, idExercice, etalonEmpruntContratId, domaineEtalonId, typeDossier, nbDecimalesArrondiMontant, tailleNumeroCompte, prefEmprunt, dateSituation, analytique, filtre, out listeRadicaux, out listeClotureEmprunt);
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("ObtenirDonneeCloturePourEdition");
			}
		}
		/// <summary>
		/// Returns the typed BusinessResult carrying a list of InfoChargeClotureEmprunt. This
		/// signature places tailleNumeroCompte before nombreDecimalesArrondiMontant, the reverse of
		/// CalculerChargesNEtReportNPlus1PourCloture. It also puts the two out lists before the
		/// last two inputs, listeEnumCateg and stadeRemboursement.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult< global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> > ObtenirChargesPassageEcritures(global::System.Guid dossierId, global::System.Guid idExercice, global::System.Guid etalonEmpruntContratId, global::System.Nullable<int> domaineEtalonId, string typeDossier, short tailleNumeroCompte, short nombreDecimalesArrondiMontant, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.DateTime dateDebutConsultation, global::System.DateTime dateFinConsultation, global::System.DateTime dateDebutCalcul, global::System.DateTime dateFinCalcul, bool simulation, bool analytique, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> empruntsCalcules, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt> listeEnumCateg, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStadeRemboursementEmprunt stadeRemboursement)
		{
			BeforeCall ("ObtenirChargesPassageEcritures");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Both short arguments and both date pairs are positional, so keep this
						// order identical to the signature when editing, because a swap would not
						// be caught by the compiler.
						return InnerInterface.ObtenirChargesPassageEcritures(dossierId, idExercice, etalonEmpruntContratId, domaineEtalonId, typeDossier, tailleNumeroCompte, nombreDecimalesArrondiMontant, prefEmprunt, dateDebutConsultation, dateFinConsultation, dateDebutCalcul, dateFinCalcul, simulation, analytique, out emprunts, out empruntsCalcules, listeEnumCateg, stadeRemboursement);
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("ObtenirChargesPassageEcritures");
			}
		}
		/// <summary>
		/// The bool is the inner call's answer and br is its out BusinessResult, and both are
		/// passed back unchanged.
		/// </summary>
		public virtual bool VerifierPresenceVisaModule(global::System.Guid dossierId, global::System.DateTime dateReference, out global::Lanlavik.Data.BusinessResult br)
		{
			BeforeCall ("VerifierPresenceVisaModule");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// br is assigned by the inner call before the return, which satisfies the
						// out rule without a separate default assignment.
						return InnerInterface.VerifierPresenceVisaModule(dossierId, dateReference, out br);
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("VerifierPresenceVisaModule");
			}
		}
	}
}

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
	/// <summary>
	/// Implements the service interface by sending each call through CallMethod of
	/// SingleChannelProxyBase. Arguments are described by SingleChannelCallParameter wrappers, so
	/// no typed channel appears in this class.
	/// </summary>
	public class IEmpruntCalculChargesService_Proxy : Lanlavik.ServiceModel.Runtime.Proxies.SingleChannelProxyBase , Lanlavik.Compta.ComptaGenerale.Emprunt.IEmpruntCalculChargesService
	{

	#region Constructeurs
		/// <summary>
		/// Hands caller, serviceProvider and clientContext to the base constructor; the proxy keeps
		/// no state of its own.
		/// </summary>
		public IEmpruntCalculChargesService_Proxy(Lanlavik.ServiceModel.SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, Lanlavik.ServiceModel.ClientContextBase clientContext)
			: base (caller, serviceProvider, clientContext)
		{}
		#endregion

		/// <summary>
		/// Ten input-only arguments, so no out handling is needed and the cast result of CallMethod
		/// is returned directly.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult CalculerChargesNEtReportNPlus1PourCloture(global::System.Guid dossierId, global::System.Guid idExercice, global::System.Guid idEtalon1, global::System.Nullable<int> domaineEtalonId, string typeDossier, short nombreDecimalesArrondiMontant, short tailleNumeroCompte, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.DateTime dateDebut, global::System.DateTime dateFin)
		{
			BeforeCall ("CalculerChargesNEtReportNPlus1PourCloture");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The wrappers are built inside the inner try, so each retry creates fresh
						// ones from the same argument values. An exception while building them
						// also goes through OnExceptionCall.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdossierId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dossierId,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pidExercice =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						idExercice,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pidEtalon1 =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						idEtalon1,
						typeof(global::System.Guid)) ;
						// The type is given explicitly as Nullable<int> rather than taken from the
						// value. This keeps the declared type known even when domaineEtalonId has
						// no value.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdomaineEtalonId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						domaineEtalonId,
						typeof(global::System.Nullable<int>)) ;
						// typeof(string) is given explicitly, so a null typeDossier still carries
						// its declared type in the wrapper.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter ptypeDossier =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						typeDossier,
						typeof(string)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pnombreDecimalesArrondiMontant =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						nombreDecimalesArrondiMontant,
						typeof(short)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter ptailleNumeroCompte =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						tailleNumeroCompte,
						typeof(short)) ;
						// The preferences object is wrapped with its own declared type, like every
						// other argument.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pprefEmprunt =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						prefEmprunt,
						typeof(global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateDebut =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateDebut,
						typeof(global::System.DateTime)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateFin =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateFin,
						typeof(global::System.DateTime)) ;
						// The wrapper array must follow the interface's parameter order, since
						// CallMethod receives only the interface type, the method name string and
						// this array. The cast sits inside the try, so a cast failure is handed to
						// OnExceptionCall like a call failure.
						return (global::Lanlavik.Data.BusinessResult)CallMethod (typeof(IEmpruntCalculChargesService), "CalculerChargesNEtReportNPlus1PourCloture" , new Lanlavik.ServiceModel.SingleChannelCallParameter[] { pdossierId, pidExercice, pidEtalon1, pdomaineEtalonId, ptypeDossier, pnombreDecimalesArrondiMontant, ptailleNumeroCompte, pprefEmprunt, pdateDebut, pdateFin }) ;
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("CalculerChargesNEtReportNPlus1PourCloture");
			}
		}
		/// <summary>
		/// Sends eight inputs and receives two out lists through Out-marked wrappers, then returns
		/// the BusinessResult.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ObtenirChargesConsultation(global::System.Guid dossierId, short nombreDecimalesArrondiMontant, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.DateTime dateReference, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> listeEmprunts, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.CompteEmprunt> listeCompte, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> empruntCalcules, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.CumulMouvement> listeCumulMouvements, out global::System.Collections.Generic.List<string> comptesChargesUtilises, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> listeInfoChargeClotureEmprunt)
		{
			BeforeCall ("ObtenirChargesConsultation");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// The out parameters get default (null) before anything reads them,
						// because C# forbids reading an out parameter before it is assigned. The
						// wrappers built below pass these values in.
						comptesChargesUtilises=default(global::System.Collections.Generic.List<string>) ;
						listeInfoChargeClotureEmprunt=default(global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt>) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdossierId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dossierId,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pnombreDecimalesArrondiMontant =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						nombreDecimalesArrondiMontant,
						typeof(short)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pprefEmprunt =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						prefEmprunt,
						typeof(global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateReference =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateReference,
						typeof(global::System.DateTime)) ;
						// Input lists are wrapped with their generic List type so the declared
						// element type accompanies the value.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter plisteEmprunts =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						listeEmprunts,
						typeof(global::System.Collections.Generic.List<Emprunt>)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter plisteCompte =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						listeCompte,
						typeof(global::System.Collections.Generic.List<CompteEmprunt>)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pempruntCalcules =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						empruntCalcules,
						typeof(global::System.Collections.Generic.List<DonneesCalculeesEmpruntConsultationEmprunt>)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter plisteCumulMouvements =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						listeCumulMouvements,
						typeof(global::System.Collections.Generic.List<CumulMouvement>)) ;
						// The Out modifier marks this wrapper as one whose Value is read back
						// after the call; the value placed in it is the null set above.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pcomptesChargesUtilises =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						comptesChargesUtilises,
						typeof(global::System.Collections.Generic.List<string>),
						global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						global::Lanlavik.ServiceModel.SingleChannelCallParameter plisteInfoChargeClotureEmprunt =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						listeInfoChargeClotureEmprunt,
						typeof(global::System.Collections.Generic.List<InfoChargeClotureEmprunt>),
						global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						// The result is held as object until the out values have been copied back,
						// and only then cast and returned.
						object result = CallMethod (typeof(IEmpruntCalculChargesService), "ObtenirChargesConsultation" , new Lanlavik.ServiceModel.SingleChannelCallParameter[] { pdossierId, pnombreDecimalesArrondiMontant, pprefEmprunt, pdateReference, plisteEmprunts, plisteCompte, pempruntCalcules, plisteCumulMouvements, pcomptesChargesUtilises, plisteInfoChargeClotureEmprunt }) ;
						// Out values are taken from the wrappers' Value once CallMethod returns. A
						// null Value casts to a null list, and a Value of another type throws
						// InvalidCastException into the retry handler.
						comptesChargesUtilises = (global::System.Collections.Generic.List<string>)pcomptesChargesUtilises.Value ;
						listeInfoChargeClotureEmprunt = (global::System.Collections.Generic.List<InfoChargeClotureEmprunt>)plisteInfoChargeClotureEmprunt.Value ;
						// Returned only after both out parameters are set, which completes the
						// method's out contract.
						return (global::Lanlavik.Data.BusinessResult)result ;
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("ObtenirChargesConsultation");
			}
		}
		/// <summary>
		/// Sends eleven inputs, including the nullable dateSituation and the filter, and receives
		/// two out lists, listeRadicaux and listeClotureEmprunt.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult ObtenirDonneeCloturePourEdition(global::System.Guid dossierId, global::System.Guid idExercice, global::System.Guid etalonEmpruntContratId, global::System.Nullable<int> domaineEtalonId, string typeDossier, short nbDecimalesArrondiMontant, short tailleNumeroCompte, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.Nullable<System.DateTime> dateSituation, bool analytique, global::Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt filtre, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt> listeRadicaux, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> listeClotureEmprunt)
		{
			BeforeCall ("ObtenirDonneeCloturePourEdition");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Both out lists start as null so they can be placed in their Out wrappers
						// below and so the definite-assignment rule is met.
						listeRadicaux=default(global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.RadicalConsultationEmprunt>) ;
						listeClotureEmprunt=default(global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt>) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdossierId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dossierId,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pidExercice =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						idExercice,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter petalonEmpruntContratId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						etalonEmpruntContratId,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdomaineEtalonId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						domaineEtalonId,
						typeof(global::System.Nullable<int>)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter ptypeDossier =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						typeDossier,
						typeof(string)) ;
						// Wraps nbDecimalesArrondiMontant, which here is named differently from
						// the other methods but is still passed as short.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pnbDecimalesArrondiMontant =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						nbDecimalesArrondiMontant,
						typeof(short)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter ptailleNumeroCompte =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						tailleNumeroCompte,
						typeof(short)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pprefEmprunt =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						prefEmprunt,
						typeof(global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)) ;
						// Declared as Nullable<DateTime>, so a dateSituation without a value is
						// still sent with its declared type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateSituation =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateSituation,
						typeof(global::System.Nullable<DateTime>)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter panalytique =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						analytique,
						typeof(bool)) ;
						// The filter object is wrapped with its declared type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pfiltre =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						filtre,
						typeof(global::Lanlavik.Compta.ComptaGenerale.Emprunt.FiltresConsultationEmprunt)) ;
						// Out wrapper for the radicals list, placed after all inputs as in the
						// signature.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter plisteRadicaux =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						listeRadicaux,
						typeof(global::System.Collections.Generic.List<RadicalConsultationEmprunt>),
						global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						global::Lanlavik.ServiceModel.SingleChannelCallParameter plisteClotureEmprunt =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						listeClotureEmprunt,
						typeof(global::System.Collections.Generic.List<InfoChargeClotureEmprunt>),
						global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						// Thirteen wrappers in signature order, the last two marked Out.
						object result = CallMethod (typeof(IEmpruntCalculChargesService), "ObtenirDonneeCloturePourEdition" , new Lanlavik.ServiceModel.SingleChannelCallParameter[] { pdossierId, pidExercice, petalonEmpruntContratId, pdomaineEtalonId, ptypeDossier, pnbDecimalesArrondiMontant, ptailleNumeroCompte, pprefEmprunt, pdateSituation, panalytique, pfiltre, plisteRadicaux, plisteClotureEmprunt }) ;
						// Copies each out list from its wrapper before returning the result, in
						// the same way as ObtenirChargesConsultation.
						listeRadicaux = (global::System.Collections.Generic.List<RadicalConsultationEmprunt>)plisteRadicaux.Value ;
						listeClotureEmprunt = (global::System.Collections.Generic.List<InfoChargeClotureEmprunt>)plisteClotureEmprunt.Value ;
						return (global::Lanlavik.Data.BusinessResult)result ;
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("ObtenirDonneeCloturePourEdition");
			}
		}
		/// <summary>
		/// Eighteen parameters, with the two out lists in positions fifteen and sixteen, between
		/// analytique and listeEnumCateg. The result is the generic BusinessResult holding a list
		/// of InfoChargeClotureEmprunt.
		/// </summary>
		public virtual global::Lanlavik.Data.BusinessResult< global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.InfoChargeClotureEmprunt> > ObtenirChargesPassageEcritures(global::System.Guid dossierId, global::System.Guid idExercice, global::System.Guid etalonEmpruntContratId, global::System.Nullable<int> domaineEtalonId, string typeDossier, short tailleNumeroCompte, short nombreDecimalesArrondiMontant, global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt prefEmprunt, global::System.DateTime dateDebutConsultation, global::System.DateTime dateFinConsultation, global::System.DateTime dateDebutCalcul, global::System.DateTime dateFinCalcul, bool simulation, bool analytique, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.Emprunt> emprunts, out global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.DonneesCalculeesEmpruntConsultationEmprunt> empruntsCalcules, global::System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Emprunt.EnumCategorieEmprunt> listeEnumCateg, Lanlavik.Compta.ComptaGenerale.Emprunt.EnumStadeRemboursementEmprunt stadeRemboursement)
		{
			BeforeCall ("ObtenirChargesPassageEcritures");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// Both out lists are set to null before being wrapped, as C# requires for
						// reading out parameters.
						emprunts=default(global::System.Collections.Generic.List<Emprunt>) ;
						empruntsCalcules=default(global::System.Collections.Generic.List<DonneesCalculeesEmpruntConsultationEmprunt>) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdossierId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dossierId,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pidExercice =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						idExercice,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter petalonEmpruntContratId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						etalonEmpruntContratId,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdomaineEtalonId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						domaineEtalonId,
						typeof(global::System.Nullable<int>)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter ptypeDossier =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						typeDossier,
						typeof(string)) ;
						// tailleNumeroCompte is wrapped before nombreDecimalesArrondiMontant,
						// matching this method's own parameter order rather than the order used in
						// the first and third operations.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter ptailleNumeroCompte =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						tailleNumeroCompte,
						typeof(short)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pnombreDecimalesArrondiMontant =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						nombreDecimalesArrondiMontant,
						typeof(short)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pprefEmprunt =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						prefEmprunt,
						typeof(global::Lanlavik.Compta.ComptaGenerale.Emprunt.Preferences.CO_PrefEmprunt)) ;
						// Two date pairs follow, the consultation range first and then the
						// calculation range, each wrapped as DateTime.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateDebutConsultation =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateDebutConsultation,
						typeof(global::System.DateTime)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateFinConsultation =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateFinConsultation,
						typeof(global::System.DateTime)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateDebutCalcul =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateDebutCalcul,
						typeof(global::System.DateTime)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateFinCalcul =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateFinCalcul,
						typeof(global::System.DateTime)) ;
						// The simulation and analytique flags are sent as plain bool wrappers.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter psimulation =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						simulation,
						typeof(bool)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter panalytique =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						analytique,
						typeof(bool)) ;
						// The Out wrappers sit in the middle of the list, so the array below must
						// keep them between panalytique and plisteEnumCateg.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pemprunts =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						emprunts,
						typeof(global::System.Collections.Generic.List<Emprunt>),
						global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pempruntsCalcules =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						empruntsCalcules,
						typeof(global::System.Collections.Generic.List<DonneesCalculeesEmpruntConsultationEmprunt>),
						global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						global::Lanlavik.ServiceModel.SingleChannelCallParameter plisteEnumCateg =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						listeEnumCateg,
						typeof(global::System.Collections.Generic.List<EnumCategorieEmprunt>)) ;
						// The enum argument is wrapped with its enum type rather than an
						// underlying integer type.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pstadeRemboursement =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						stadeRemboursement,
						typeof(EnumStadeRemboursementEmprunt)) ;
						// Array order here must match the interface signature exactly, including
						// the out wrappers in positions fifteen and sixteen.
						object result = CallMethod (typeof(IEmpruntCalculChargesService), "ObtenirChargesPassageEcritures" , new Lanlavik.ServiceModel.SingleChannelCallParameter[] { pdossierId, pidExercice, petalonEmpruntContratId, pdomaineEtalonId, ptypeDossier, ptailleNumeroCompte, pnombreDecimalesArrondiMontant, pprefEmprunt, pdateDebutConsultation, pdateFinConsultation, pdateDebutCalcul, pdateFinCalcul, psimulation, panalytique, pemprunts, pempruntsCalcules, plisteEnumCateg, pstadeRemboursement }) ;
						// Out lists are copied from their wrappers before the typed result is
						// returned.
						emprunts = (global::System.Collections.Generic.List<Emprunt>)pemprunts.Value ;
						empruntsCalcules = (global::System.Collections.Generic.List<DonneesCalculeesEmpruntConsultationEmprunt>)pempruntsCalcules.Value ;
						// Casts to the generic BusinessResult form; a result of another type
						// throws inside the try and reaches OnExceptionCall.
						return (global::Lanlavik.Data.BusinessResult<global::System.Collections.Generic.List<InfoChargeClotureEmprunt>>)result ;
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				AfterCall ("ObtenirChargesPassageEcritures");
			}
		}
		/// <summary>
		/// Returns a bool and fills br with a BusinessResult, both obtained from one CallMethod
		/// round trip.
		/// </summary>
		public virtual bool VerifierPresenceVisaModule(global::System.Guid dossierId, global::System.DateTime dateReference, out global::Lanlavik.Data.BusinessResult br)
		{
			BeforeCall ("VerifierPresenceVisaModule");
			try
			{
				for (int i = 0; ; i++)
				{
					try
					{
						// br must be assigned before it can be wrapped, so it starts as null.
						br=default(global::Lanlavik.Data.BusinessResult) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdossierId =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dossierId,
						typeof(global::System.Guid)) ;
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pdateReference =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						dateReference,
						typeof(global::System.DateTime)) ;
						// The Out wrapper carries the null br, and its Value is read back after
						// the call.
						global::Lanlavik.ServiceModel.SingleChannelCallParameter pbr =new global::Lanlavik.ServiceModel.SingleChannelCallParameter(
						br,
						typeof(global::Lanlavik.Data.BusinessResult),
						global::Lanlavik.ServiceModel.SingleChannelCallParameterModifier.Out);
						// The answer comes back as an object holding a bool. Unboxing it throws
						// NullReferenceException if it is null, and InvalidCastException if it is
						// another type, and both go through OnExceptionCall.
						object result = (object)CallMethod (typeof(IEmpruntCalculChargesService), "VerifierPresenceVisaModule" , new Lanlavik.ServiceModel.SingleChannelCallParameter[] { pdossierId, pdateReference, pbr }) ;
						// br is set from its wrapper before the return, so the caller receives the
						// bool and the BusinessResult from the same attempt.
						br = (global::Lanlavik.Data.BusinessResult)pbr.Value ;
						return (bool)result ;
					}
					catch ( global::System.Exception ex )
					{
						if ( OnExceptionCall (ex, i) )
						continue ;
						else
						throw ;
					}
				}
			}
			finally
			{
				// As in every method here, AfterCall closes the BeforeCall bracket once, after all
				// attempts have ended.
				AfterCall ("VerifierPresenceVisaModule");
			}
		}
	}

}
