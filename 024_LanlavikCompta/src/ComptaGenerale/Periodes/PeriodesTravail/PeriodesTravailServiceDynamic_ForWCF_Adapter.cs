/*
 * Exposes IPeriodesTravailService by forwarding each of its five operations to an inner
 * IPeriodesTravailServiceDynamic_ForWCF object supplied by ServiceProxyBase. Every method has the
 * same shape. It calls BeforeCall with the method name, then loops: the inner result is returned
 * on success, and on an exception OnExceptionCall decides whether to try again. AfterCall runs in
 * a finally block. Arguments and results pass through unchanged, and the retry counter is local to
 * each call, so no retry state is shared between calls.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
	public class PeriodesTravailServiceDynamic_ForWCF_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.ServiceProxyBase<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.IPeriodesTravailServiceDynamic_ForWCF>, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.IPeriodesTravailService
	{
		/// <summary>
		/// Hands the endpoint name, configuration file, client context and provider straight to
		/// ServiceProxyBase; this class keeps no fields of its own.
		/// </summary>
		public PeriodesTravailServiceDynamic_ForWCF_Adapter(string endpointConfigurationName, string wcfFileConfig, Lanlavik.ServiceModel.ClientContextBase context, Lanlavik.ServiceModel.ServiceProvider serviceProvider) : 
				base(endpointConfigurationName, wcfFileConfig, context, serviceProvider)
		{
		}
		
		public virtual Lanlavik.Data.BusinessResult EnregistrerPeriodesTravail(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail> listePeriodeTravail)
		{
			base.BeforeCall("EnregistrerPeriodesTravail");
			// Counts the failures that have already been granted a retry: 0 on the first attempt,
			// 1 after one approved retry, and so on.
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.EnregistrerPeriodesTravail(listePeriodeTravail);
					}
					catch (System.Exception _ex)
					{
						// A true answer repeats the same inner call with the same arguments. A
						// false answer rethrows with a bare throw, so the original stack trace
						// survives. The loop has no limit of its own, so after a run of failures
						// only OnExceptionCall ends it.
						if (base.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				// Runs exactly once per public call: after success, or after the final rethrow,
				// however many retries came between. It is skipped only if BeforeCall itself
				// throws, because that call sits outside the try.
				base.AfterCall("EnregistrerPeriodesTravail");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail>> ChargerListePeriodeTravail(System.Guid dossierId)
		{
			base.BeforeCall("ChargerListePeriodeTravail");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerListePeriodeTravail(dossierId);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerListePeriodeTravail");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult MajPeriodesSuiteExerciceParDefaut(int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceParDefaut)
		{
			base.BeforeCall("MajPeriodesSuiteExerciceParDefaut");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.MajPeriodesSuiteExerciceParDefaut(domaineId, dossierId, exerciceParDefaut);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("MajPeriodesSuiteExerciceParDefaut");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail> ChargerPeriodeTravail(System.Guid idDossier, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail typePeriodeTravail)
		{
			base.BeforeCall("ChargerPeriodeTravail");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.ChargerPeriodeTravail(idDossier, typePeriodeTravail);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("ChargerPeriodeTravail");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult MajPeriodesSuiteHarmonisation(int domaineId, System.Guid dossierId, System.Nullable<System.DateTime> dateFinSpecifique)
		{
			base.BeforeCall("MajPeriodesSuiteHarmonisation");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return base.InnerInterface.MajPeriodesSuiteHarmonisation(domaineId, dossierId, dateFinSpecifique);
					}
					catch (System.Exception _ex)
					{
						if (base.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				base.AfterCall("MajPeriodesSuiteHarmonisation");
			}
		}
	}
}
