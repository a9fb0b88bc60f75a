/*
 * Client proxy for IMigrationBddService that turns each interface method into a call through a
 * single channel. Every method follows one pattern. It calls BeforeCall with the method name, then
 * enters a loop that wraps each argument in a SingleChannelCallParameter with its declared type.
 * The loop calls CallMethod with typeof(IMigrationBddService), the method's own name and the
 * argument array, and casts any result to the declared return type. An exception from building,
 * calling or casting goes to OnExceptionCall with the number of retries so far, which either
 * grants another pass or lets the exception be rethrown; once BeforeCall has returned, AfterCall
 * with the same name runs last in a finally.
 */
namespace Lanlavik.CFGIP.Common.MigrationBase
{
	using System;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Channels;
	using System.Runtime.Remoting.Proxies;
	using System.Runtime.Remoting.Messaging;
	using System.Runtime.ConstrainedExecution;
	using System.Security;
	using System.Security.Permissions;
	using System.Collections;
	using System.Collections.Generic;
	using System.ServiceModel;
	using Lanlavik.ServiceModel;
	using Lanlavik.ServiceModel.Streaming;
	using Lanlavik.ServiceModel.Description;
	using Lanlavik.Data;
	using Lanlavik.CFGIP.Common;
	using Lanlavik.Progiciel.Data;
	using Lanlavik.Progiciel.Data.Treatment;
	using Lanlavik.ServiceModel.Runtime.Proxies;

	/// <summary>
	/// IMigrationBddService
	/// </summary>
	[ServiceContractExtension]
	public  class IMigrationBddService_Proxy : SingleChannelProxyBase, IMigrationBddService
	{
		/// <summary>
		/// Constructeur du proxy sur un canal unique
		/// </summary>
		public IMigrationBddService_Proxy(SingleChannelCaller caller, Lanlavik.ServiceModel.ServiceProvider serviceProvider, ClientContextBase clientContext)
			: base(caller, serviceProvider, clientContext)
		{
		}

		/// <summary>
		/// ExecuteMigration
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult ExecuteMigration(SchemaMigrationBdd schemaMigrationBdd)
		{
			// BeforeCall is outside the try, so an exception from it skips AfterCall; everything
			// after it, retries included, is covered by the finally.
			BeforeCall("ExecuteMigration");
			try
			{
				// tryCount counts the failed attempts of this call only: it is 0 on the first
				// failure, 1 after one granted retry, and so on.
				int tryCount = 0;
				while (true)
				{
					try
					{
						// The wrapper records typeof(SchemaMigrationBdd) rather than the
						// argument's runtime type, so the declared type is known even when the
						// argument is null.
						SingleChannelCallParameter schemaMigrationBdd_parameter = new SingleChannelCallParameter(schemaMigrationBdd, typeof(SchemaMigrationBdd), SingleChannelCallParameterModifier.None);

						// The cast is inside the inner try, so a result of another type raises
						// InvalidCastException and is handled by OnExceptionCall like a channel
						// failure.
						return ((Lanlavik.Data.BusinessResult)CallMethod(typeof(IMigrationBddService), "ExecuteMigration", new SingleChannelCallParameter[] { 
						schemaMigrationBdd_parameter}));
					}
					catch (Exception t_ex)
					{
						// True repeats the whole attempt, wrappers included, with tryCount raised
						// by one; false rethrows and keeps the original stack trace.
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ExecuteMigration");
			}
		}

		/// <summary>
		/// ExecutePrePostTraitements
		/// </summary>
		public virtual void ExecutePrePostTraitements(PrePostTraitements typeTraitements, IEnumerable<string> radicauxApplications, Guid idRapportTraitement)
		{
			BeforeCall("ExecutePrePostTraitements");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// The enum value is boxed and tagged with typeof(PrePostTraitements); the
						// array order below follows the method's parameter order.
						SingleChannelCallParameter typeTraitements_parameter = new SingleChannelCallParameter(typeTraitements, typeof(PrePostTraitements), SingleChannelCallParameterModifier.None);
						// The sequence is tagged as IEnumerable<string>, whatever collection the
						// caller passed.
						SingleChannelCallParameter radicauxApplications_parameter = new SingleChannelCallParameter(radicauxApplications, typeof(IEnumerable<string>), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter idRapportTraitement_parameter = new SingleChannelCallParameter(idRapportTraitement, typeof(Guid), SingleChannelCallParameterModifier.None);
						// CallMethod's return value is discarded because the method is void;
						// reaching return means the call went through without an exception.
						CallMethod(typeof(IMigrationBddService), "ExecutePrePostTraitements", new SingleChannelCallParameter[] { 
						typeTraitements_parameter, 
						radicauxApplications_parameter, 
						idRapportTraitement_parameter});

						return;
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ExecutePrePostTraitements");
			}
		}

		/// <summary>
		/// VerifieCompatibilite
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> VerifieCompatibilite(List<SchemaMigrationBdd> listeSchemaMigrationBdd)
		{
			// As in every method here, the name string given to BeforeCall matches the operation
			// name sent to CallMethod.
			BeforeCall("VerifieCompatibilite");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// The list is tagged as List<SchemaMigrationBdd>; a null list is passed to
						// the wrapper like any other value.
						SingleChannelCallParameter listeSchemaMigrationBdd_parameter = new SingleChannelCallParameter(listeSchemaMigrationBdd, typeof(List<SchemaMigrationBdd>), SingleChannelCallParameterModifier.None);

						// The result is cast to BusinessResult<bool>; a null result passes the
						// cast and reaches the caller as null.
						return ((Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(IMigrationBddService), "VerifieCompatibilite", new SingleChannelCallParameter[] { 
						listeSchemaMigrationBdd_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("VerifieCompatibilite");
			}
		}

		/// <summary>
		/// DonneVersionSchemas
		/// </summary>
		public virtual Dictionary<string, Version> DonneVersionSchemas(string dataBaseName)
		{
			BeforeCall("DonneVersionSchemas");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// A null database name still carries typeof(string), since a null value
						// has no runtime type to read.
						SingleChannelCallParameter dataBaseName_parameter = new SingleChannelCallParameter(dataBaseName, typeof(string), SingleChannelCallParameterModifier.None);

						// The dictionary is the object CallMethod returned, cast to
						// Dictionary<string, Version>.
						return ((Dictionary<string, Version>)CallMethod(typeof(IMigrationBddService), "DonneVersionSchemas", new SingleChannelCallParameter[] { 
						dataBaseName_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DonneVersionSchemas");
			}
		}

		/// <summary>
		/// DonneVersionAttendueOutils
		/// </summary>
		public virtual Version DonneVersionAttendueOutils()
		{
			BeforeCall("DonneVersionAttendueOutils");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						// With no arguments, an empty array is passed; Version is a class, so a
						// null result casts without error.
						return ((Version)CallMethod(typeof(IMigrationBddService), "DonneVersionAttendueOutils", new SingleChannelCallParameter[] { }));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DonneVersionAttendueOutils");
			}
		}

		/// <summary>
		/// DonneEtatMigration
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<TreatmentState> DonneEtatMigration(Guid idTraitement)
		{
			BeforeCall("DonneEtatMigration");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// The Guid is boxed into the wrapper along with typeof(Guid).
						SingleChannelCallParameter idTraitement_parameter = new SingleChannelCallParameter(idTraitement, typeof(Guid), SingleChannelCallParameterModifier.None);

						return ((Lanlavik.Data.BusinessResult<TreatmentState>)CallMethod(typeof(IMigrationBddService), "DonneEtatMigration", new SingleChannelCallParameter[] { 
						idTraitement_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DonneEtatMigration");
			}
		}

		/// <summary>
		/// GetErreurMigrationNOLOCK
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<bool> GetErreurMigrationNOLOCK(string nomSchema)
		{
			BeforeCall("GetErreurMigrationNOLOCK");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter nomSchema_parameter = new SingleChannelCallParameter(nomSchema, typeof(string), SingleChannelCallParameterModifier.None);

						// Same single-argument path as DonneVersionSchemas, with the result cast
						// to BusinessResult<bool> inside the retry scope.
						return ((Lanlavik.Data.BusinessResult<bool>)CallMethod(typeof(IMigrationBddService), "GetErreurMigrationNOLOCK", new SingleChannelCallParameter[] { 
						nomSchema_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("GetErreurMigrationNOLOCK");
			}
		}

		/// <summary>
		/// SetErreurMigration
		/// </summary>
		public virtual void SetErreurMigration(string nomSchema, bool erreurMigration)
		{
			BeforeCall("SetErreurMigration");
			try
			{
				// Each SetErreurMigration call starts a fresh tryCount at zero, so retries granted
				// to earlier calls do not count against it.
				int tryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter nomSchema_parameter = new SingleChannelCallParameter(nomSchema, typeof(string), SingleChannelCallParameterModifier.None);
						// The flag is boxed with typeof(bool); both wrappers are built before
						// CallMethod, so a retry resends the same pair.
						SingleChannelCallParameter erreurMigration_parameter = new SingleChannelCallParameter(erreurMigration, typeof(bool), SingleChannelCallParameterModifier.None);
						// Parameters go into the array as schema name then flag, matching the
						// method's parameter order.
						CallMethod(typeof(IMigrationBddService), "SetErreurMigration", new SingleChannelCallParameter[] { 
						nomSchema_parameter, 
						erreurMigration_parameter});

						return;
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("SetErreurMigration");
			}
		}

		/// <summary>
		/// ResetSetErreurMigration
		/// </summary>
		public virtual void ResetSetErreurMigration()
		{
			BeforeCall("ResetSetErreurMigration");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// An empty argument array is still passed, since the operation takes no
						// parameters.
						CallMethod(typeof(IMigrationBddService), "ResetSetErreurMigration", new SingleChannelCallParameter[] { });

						return;
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ResetSetErreurMigration");
			}
		}

		/// <summary>
		/// ChangeRCSIMode
		/// </summary>
		public virtual void ChangeRCSIMode(string modeRCSI, string nomBaseLogique)
		{
			BeforeCall("ChangeRCSIMode");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// Both values are plain strings tagged typeof(string); the mode comes
						// first and the logical base name second in the array.
						SingleChannelCallParameter modeRCSI_parameter = new SingleChannelCallParameter(modeRCSI, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nomBaseLogique_parameter = new SingleChannelCallParameter(nomBaseLogique, typeof(string), SingleChannelCallParameterModifier.None);
						CallMethod(typeof(IMigrationBddService), "ChangeRCSIMode", new SingleChannelCallParameter[] { 
						modeRCSI_parameter, 
						nomBaseLogique_parameter});

						return;
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChangeRCSIMode");
			}
		}

		/// <summary>
		/// ChangeLockEscalationMode
		/// </summary>
		public virtual void ChangeLockEscalationMode(string modeLockEscalation, string nomBaseLogique)
		{
			BeforeCall("ChangeLockEscalationMode");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// Same two-string layout as ChangeRCSIMode: the mode value first, the
						// logical base name second.
						SingleChannelCallParameter modeLockEscalation_parameter = new SingleChannelCallParameter(modeLockEscalation, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nomBaseLogique_parameter = new SingleChannelCallParameter(nomBaseLogique, typeof(string), SingleChannelCallParameterModifier.None);
						CallMethod(typeof(IMigrationBddService), "ChangeLockEscalationMode", new SingleChannelCallParameter[] { 
						modeLockEscalation_parameter, 
						nomBaseLogique_parameter});

						return;
					}
					catch (Exception t_ex)
					{
						// If the second of two attempts fails and OnExceptionCall then returns
						// false, the second exception, not the first, is rethrown.
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("ChangeLockEscalationMode");
			}
		}

		/// <summary>
		/// DonneVersionActuelleSchema
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Version> DonneVersionActuelleSchema(string nomBaseLogiqueSql, string nomSchema)
		{
			BeforeCall("DonneVersionActuelleSchema");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter nomBaseLogiqueSql_parameter = new SingleChannelCallParameter(nomBaseLogiqueSql, typeof(string), SingleChannelCallParameterModifier.None);
						SingleChannelCallParameter nomSchema_parameter = new SingleChannelCallParameter(nomSchema, typeof(string), SingleChannelCallParameterModifier.None);

						// Both wrappers go into the array in parameter order, base name then
						// schema name; the result is cast to BusinessResult<Version>.
						return ((Lanlavik.Data.BusinessResult<Version>)CallMethod(typeof(IMigrationBddService), "DonneVersionActuelleSchema", new SingleChannelCallParameter[] { 
						nomBaseLogiqueSql_parameter, 
						nomSchema_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DonneVersionActuelleSchema");
			}
		}

		/// <summary>
		/// DonneVersionActuelleSchemaNOLOCK
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<Version> DonneVersionActuelleSchemaNOLOCK(string nomSchema)
		{
			// The NOLOCK variant has its own BeforeCall and AfterCall name, so it is framed
			// separately from DonneVersionActuelleSchema.
			BeforeCall("DonneVersionActuelleSchemaNOLOCK");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter nomSchema_parameter = new SingleChannelCallParameter(nomSchema, typeof(string), SingleChannelCallParameterModifier.None);

						// Takes only the schema name, unlike DonneVersionActuelleSchema, which
						// also sends the logical base name.
						return ((Lanlavik.Data.BusinessResult<Version>)CallMethod(typeof(IMigrationBddService), "DonneVersionActuelleSchemaNOLOCK", new SingleChannelCallParameter[] { 
						nomSchema_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("DonneVersionActuelleSchemaNOLOCK");
			}
		}

		/// <summary>
		/// PrepareMigration
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult PrepareMigration(string nomBaseLogique)
		{
			BeforeCall("PrepareMigration");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						SingleChannelCallParameter nomBaseLogique_parameter = new SingleChannelCallParameter(nomBaseLogique, typeof(string), SingleChannelCallParameterModifier.None);

						// The non-generic BusinessResult is returned as cast; none of its fields
						// is inspected here.
						return ((Lanlavik.Data.BusinessResult)CallMethod(typeof(IMigrationBddService), "PrepareMigration", new SingleChannelCallParameter[] { 
						nomBaseLogique_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("PrepareMigration");
			}
		}

		/// <summary>
		/// AlimenteLibelleBases
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult<List<BaseMigration>> AlimenteLibelleBases(List<BaseMigration> listeBases)
		{
			BeforeCall("AlimenteLibelleBases");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{
						// The whole list is wrapped as one parameter typed List<BaseMigration>.
						SingleChannelCallParameter listeBases_parameter = new SingleChannelCallParameter(listeBases, typeof(List<BaseMigration>), SingleChannelCallParameterModifier.None);

						// The cast expects BusinessResult<List<BaseMigration>>; any other result
						// type fails the cast and enters the retry decision.
						return ((Lanlavik.Data.BusinessResult<List<BaseMigration>>)CallMethod(typeof(IMigrationBddService), "AlimenteLibelleBases", new SingleChannelCallParameter[] { 
						listeBases_parameter}));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("AlimenteLibelleBases");
			}
		}

		/// <summary>
		/// EstContexteComptaGIGC
		/// </summary>
		public virtual bool EstContexteComptaGIGC()
		{
			BeforeCall("EstContexteComptaGIGC");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						// Casting to bool unboxes the result, so a null result throws
						// NullReferenceException, which OnExceptionCall then handles like any
						// other failure.
						return ((bool)CallMethod(typeof(IMigrationBddService), "EstContexteComptaGIGC", new SingleChannelCallParameter[] { }));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				AfterCall("EstContexteComptaGIGC");
			}
		}

		/// <summary>
		/// CheckConstraintsNotTrusted
		/// </summary>
		public virtual Lanlavik.Data.BusinessResult CheckConstraintsNotTrusted()
		{
			BeforeCall("CheckConstraintsNotTrusted");
			try
			{
				int tryCount = 0;
				while (true)
				{
					try
					{

						// No arguments are sent; the BusinessResult is returned to the caller as
						// cast.
						return ((Lanlavik.Data.BusinessResult)CallMethod(typeof(IMigrationBddService), "CheckConstraintsNotTrusted", new SingleChannelCallParameter[] { }));
					}
					catch (Exception t_ex)
					{
						if(OnExceptionCall(t_ex, tryCount))
							++tryCount;
						else
							throw;
					}
				}
			}
			finally
			{
				// AfterCall runs here after a return, a rethrow or any number of retries.
				AfterCall("CheckConstraintsNotTrusted");
			}
		}

	}

} // LANLAVIK.CFGIP.Common.MigrationBase
