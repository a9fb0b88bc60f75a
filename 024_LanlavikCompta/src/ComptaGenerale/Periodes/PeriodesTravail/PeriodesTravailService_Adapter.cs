/*
 * Implements IPeriodesTravailServiceDynamic_ForWCF by forwarding to an IPeriodesTravailService
 * held by StandardServiceStubBase. This is the reverse of the direction taken by
 * PeriodesTravailServiceDynamic_ForWCF_Adapter, with the same five operations and signatures. Each
 * method brackets the forwarded call with BeforeCall and AfterCall and retries it for as long as
 * OnExceptionCall approves. Nothing is transformed on the way: arguments go in and BusinessResult
 * values come back as they are.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail
{
	/// <summary>
	/// Declares no constructor, so it only has the default one, and StandardServiceStubBase must be
	/// constructible without arguments; the inner service object is reached through the base.
	/// </summary>
	public class PeriodesTravailService_Adapter : Lanlavik.ServiceModel.Runtime.Proxies.StandardServiceStubBase<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.IPeriodesTravailService>, Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.IPeriodesTravailServiceDynamic_ForWCF
	{
		public virtual Lanlavik.Data.BusinessResult EnregistrerPeriodesTravail(System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail> listePeriodeTravail)
		{
			this.BeforeCall("EnregistrerPeriodesTravail");
			// Starts at 0 for each call, so retries of one call never affect the count seen by
			// another.
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						// An inner exception lands in the catch below; a successful return leaves
						// the loop and still triggers the finally block.
						return this.InnerInterface.EnregistrerPeriodesTravail(listePeriodeTravail);
					}
					catch (System.Exception _ex)
					{
						// Each failure is offered to OnExceptionCall with the current attempt
						// count. Approval bumps the count and loops back to the inner call;
						// refusal rethrows the original exception unchanged.
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				// Reports the same method name that BeforeCall received once the call ends,
				// whether by result or by exception.
				this.AfterCall("EnregistrerPeriodesTravail");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<System.Collections.Generic.List<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail>> ChargerListePeriodeTravail(System.Guid dossierId)
		{
			this.BeforeCall("ChargerListePeriodeTravail");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerListePeriodeTravail(dossierId);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerListePeriodeTravail");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult MajPeriodesSuiteExerciceParDefaut(int domaineId, System.Guid dossierId, Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Exercice exerciceParDefaut)
		{
			this.BeforeCall("MajPeriodesSuiteExerciceParDefaut");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.MajPeriodesSuiteExerciceParDefaut(domaineId, dossierId, exerciceParDefaut);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("MajPeriodesSuiteExerciceParDefaut");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult<Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail.PeriodeTravail> ChargerPeriodeTravail(System.Guid idDossier, Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations.TypePeriodeTravail typePeriodeTravail)
		{
			this.BeforeCall("ChargerPeriodeTravail");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.ChargerPeriodeTravail(idDossier, typePeriodeTravail);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("ChargerPeriodeTravail");
			}
		}
		
		public virtual Lanlavik.Data.BusinessResult MajPeriodesSuiteHarmonisation(int domaineId, System.Guid dossierId, System.Nullable<System.DateTime> dateFinSpecifique)
		{
			this.BeforeCall("MajPeriodesSuiteHarmonisation");
			int _compteur = 0;
			try
			{
				while (true)
				{
					try
					{
						return this.InnerInterface.MajPeriodesSuiteHarmonisation(domaineId, dossierId, dateFinSpecifique);
					}
					catch (System.Exception _ex)
					{
						if (this.OnExceptionCall(_ex, _compteur))
							_compteur += 1;
						else
							throw;
					}
				}
			}
			finally
			{
				this.AfterCall("MajPeriodesSuiteHarmonisation");
			}
		}
	}
}
