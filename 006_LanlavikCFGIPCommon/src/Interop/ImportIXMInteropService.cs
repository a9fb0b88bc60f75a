using System;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.CFGIP.Common.Interop 
{
	/// <summary>
	/// Service appelable via le framework Interop depuis le monde Natif de l'application CFGIP (via 'InteropObjectServices')
	/// </summary>
	public class ImportIXMInteropService
		: NativeObjectBase
	{
		/// <summary>
		/// Méthode chargée dans la CallFromNativeWorld, afin de traiter les méthodes appelées depuis la face nativeworld
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
		{
			BusinessResult businessResult = new BusinessResult();
			try
			{
				var retourTraitementIxm = new ImportDonneesXMLInteropEntity();
				var importArgs = new ImportDonneesXMLInteropArgsEntity();
				// Empty arguments leave importArgs at its defaults, so CheminFichiers is whatever
				// the new entity holds.
				if (!string.IsNullOrEmpty(e.Arguments))
				{
					SoapFormater.DeserializeString(e.Arguments, out importArgs);
				}

				// Any other command falls through, leaving e.Result unset while still returning an
				// empty BusinessResult.
				if (e.Command == "TraitementImportFichiersIXM")
				{
					var retour = ImportateurIxm.IntegrerFichiersIxm(importArgs.CheminFichiers);
					businessResult.Merge(retour);
					retourTraitementIxm.Retour = retour.Value;
					e.Result = SoapFormater.Serialize(retourTraitementIxm);
				}
			}
			catch (Exception exception)
			{
				// Every exception is recorded under the SQL execution error kind and rethrown, so
				// the native caller still sees the failure.
				businessResult.AddError(BusinessErrorKinds.DatabaseRef.SqlExecutionError, exception.Message);
				throw;
			}
			finally
			{
				// Runs on success and on failure, so the native side always receives the
				// accumulated errors.
				e.BusinessResult = businessResult;
			}
		}
	}
}
