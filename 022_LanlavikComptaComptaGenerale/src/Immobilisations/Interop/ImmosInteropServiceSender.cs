/*
 * Sends fixed-asset commands to the native receiver named in the constructor and turns its string
 * replies into business results. Every method passes a command name and one string parameter to
 * ExecuteToNativeWorld. That parameter is null, an integer code written with the invariant
 * culture, a date, or an object serialised by SoapFormater. Errors returned through the out result
 * are merged into the method's result. The boolean queries read the reply only when that merge
 * leaves a success. The class declares no fields besides its command-name constants.
 */
using System;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Periodes.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Immobilisations.Interop
{
	public class ImmosInteropServiceSender : CONativeObjectBase
	{
		private const string CST_COMMAND_EXISTE_IMMO_DOSSIER = "ExisteImmoDossier";
		private const string CST_COMMAND_EXISTE_IMMO_EXERCICE = "ExisteImmoExercice";
		private const string CST_COMMAND_CONTROLER_ACQUISITION_IMMO = "ControlerAcquisitionImmo";
		private const string CST_COMMAND_CONTROLER_CESSION_IMMO= "ControlerCessionImmo";
		private const string CST_COMMAND_CONTROLER_AMORTISSEMENT_IMMO = "ControlerAmortissementImmo";
		private const string CST_COMMAND_RECALCULER_AMORTISSEMENT_IMMO = "ReclaculerAmortissementImmo";
		private const string CST_COMMAND_SUPPRIMERIMMOBILISATIONS = "SupprimerImmobilisations";
		private const string CST_COMMAND_SUPPRIMER_IMMOBILISATIONS_DOSSIER = "SupprimerImmobilisationsDossier";
		private const string CST_COMMAND_EXISTE_AMT_EXERCICE = "ExisteAmortissementSurExo";

		/// <summary>
		/// The base constructor receives the name of the native receiver that handles every command
		/// this instance sends.
		/// </summary>
		public ImmosInteropServiceSender() : base("TImmobilisationInteropServiceReceiver")
		{
		}

		public BusinessResult<bool> ExisteImmoDossier()
		{
			var businessResult = new BusinessResult<bool>();
			
			var br = new BusinessResult();
			var resultat = ExecuteToNativeWorld(CST_COMMAND_EXISTE_IMMO_DOSSIER, null, out br);
			businessResult.Merge(br);

			if (businessResult.IsSuccess)
			{
				// Only the exact reply "1" means true: "0", an empty string or null all give
				// false. On failure Value stays at its default, false, so callers must check
				// IsSuccess before trusting it.
				businessResult.Value = resultat == "1";
			}

			return businessResult;
		}

		public BusinessResult<bool> ExisteImmoExercice(int codeExercice)
		{
			var businessResult = new BusinessResult<bool>();

			var br = new BusinessResult();
			// The exercise code is written with the invariant culture, so the native side receives
			// the same text whatever the regional settings; for example, 12 becomes "12".
			var resultat = ExecuteToNativeWorld(CST_COMMAND_EXISTE_IMMO_EXERCICE, codeExercice.ToString(System.Globalization.CultureInfo.InvariantCulture), out br);
			businessResult.Merge(br);

			if (businessResult.IsSuccess)
			{
				businessResult.Value = resultat == "1";
			}

			return businessResult;
		}
		
		public BusinessResult<bool> ExisteAmtExercice(int codeExercice)
		{
			var businessResult = new BusinessResult<bool>();

			var br = new BusinessResult();
			var resultat = ExecuteToNativeWorld(CST_COMMAND_EXISTE_AMT_EXERCICE, codeExercice.ToString(System.Globalization.CultureInfo.InvariantCulture), out br);
			businessResult.Merge(br);

			if (businessResult.IsSuccess)
			{
				// Same rule as the other queries: a reply of "1" gives true, and Value is set only
				// after a successful merge.
				businessResult.Value = resultat == "1";
			}

			return businessResult;
		}

		///<inheritdoc cref="ExercicesInterSenderReceiver.ControlerAcquisitionImmobilisations"/>
		public BusinessResult<bool> ControlerAcquisionImmo(int codeExercice, DateTime dateDebut, DateTime dateFin)
		{
			var businessResult = new BusinessResult<bool>();

			// The exercise code and its proposed new start and end dates travel together in one
			// object. SoapFormater serialises that object into the single string parameter the
			// command accepts.
			ExercicesInteropModificationExercice infos = new ExercicesInteropModificationExercice
			{
				CodeExo = codeExercice,
				DateDebutNew = dateDebut,
				DateFinNew = dateFin
			};

			string paramSerialize = SoapFormater.Serialize(infos);

			var br = new BusinessResult();
			var resultat = ExecuteToNativeWorld(CST_COMMAND_CONTROLER_ACQUISITION_IMMO, paramSerialize, out br);
			businessResult.Merge(br);

			if (businessResult.IsSuccess)
			{
				businessResult.Value = resultat == "1";
			}

			return businessResult;
		}

		///<inheritdoc cref="ExercicesInterSenderReceiver.VerificationCestionInterne"/>
		public BusinessResult<bool> ControlerCessionImmo(DateTime dateFinDernierExercice)
		{
			var businessResult = new BusinessResult<bool>();
			
			var br = new BusinessResult();
			// Unlike the integer codes, this date is formatted with the current culture. Its text
			// therefore depends on the regional settings of the sending machine.
			var resultat = ExecuteToNativeWorld(CST_COMMAND_CONTROLER_CESSION_IMMO, dateFinDernierExercice.ToString(System.Globalization.CultureInfo.CurrentCulture),out br);
			businessResult.Merge(br);

			if (businessResult.IsSuccess)
			{
				businessResult.Value = resultat == "1";
			}

			return businessResult;
		}

		public BusinessResult<bool> ControlerAmortissementImmo(DateTime dateDebutPeriodeTransition, DateTime dateFinPeriodeTransition)
		{
			var businessResult = new BusinessResult<bool>();
			
			// The transition period bounds are packed into the same object type that
			// SupprimerImmobilisations sends under a different command.
			ExerciceInteropPeriodeTransition infos = new ExerciceInteropPeriodeTransition
			{
				DateDebut = dateDebutPeriodeTransition,
				DateFin = dateFinPeriodeTransition
			};

			string paramSerialize = SoapFormater.Serialize(infos);

			var br = new BusinessResult();
			var resultat = ExecuteToNativeWorld(CST_COMMAND_CONTROLER_AMORTISSEMENT_IMMO, paramSerialize, out br);
			businessResult.Merge(br);

			if (businessResult.IsSuccess)
			{
				businessResult.Value = resultat == "1";
			}

			return businessResult;
		}

		public BusinessResult ReclaculerAmortissementImmo(int codeExercice)
		{
			// No reply text is read here; the out result from ExecuteToNativeWorld is returned
			// directly as the method's result.
			ExecuteToNativeWorld(CST_COMMAND_RECALCULER_AMORTISSEMENT_IMMO, codeExercice.ToString(System.Globalization.CultureInfo.InvariantCulture), out var businessResult);
			return businessResult;
		}

		///<inheritdoc cref="ExercicesInterSenderReceiver.SupprimerImmobilisations"/>
		public BusinessResult SupprimerImmobilisations(DateTime dateDebutPeriodeTransition, DateTime dateFinPeriodeTransition)
		{
			BusinessResult globalResult = new BusinessResult();

			ExerciceInteropPeriodeTransition infos = new ExerciceInteropPeriodeTransition
			{
				DateDebut = dateDebutPeriodeTransition,
				DateFin = dateFinPeriodeTransition
			};

			string paramSerialize = SoapFormater.Serialize(infos);

			var br = new BusinessResult();
			// The reply string is ignored; only errors reported through br reach the caller.
			ExecuteToNativeWorld(CST_COMMAND_SUPPRIMERIMMOBILISATIONS, paramSerialize, out br);

			globalResult.Merge(br);

			return globalResult;
		}

		public BusinessResult SupprimerImmobilisationsDossier()
		{
			BusinessResult globalResult = new BusinessResult();

			var br = new BusinessResult();
			// A null parameter is sent, as in ExisteImmoDossier, because this command takes no
			// argument.
			ExecuteToNativeWorld(CST_COMMAND_SUPPRIMER_IMMOBILISATIONS_DOSSIER, null, out br);

			globalResult.Merge(br);

			return globalResult;
		}
	}
}
