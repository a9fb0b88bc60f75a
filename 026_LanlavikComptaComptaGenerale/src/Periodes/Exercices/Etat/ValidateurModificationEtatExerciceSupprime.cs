/*
 * Decides whether an exercise may change state after a deletion treatment. The deletion validator
 * must pass, then the report identified by the injected id and type must load, then it must have
 * succeeded and belong to this folder and exercise. The steps stop at the first failure, with
 * messages merged into the returned result.
 */
namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Etat
{
	using System;
	using System.Linq;
	using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
	using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
	using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices.Suppression;
	using Lanlavik.Data;
	using Lanlavik.Progiciel.Data.Treatment;
	using TreatmentState = Lanlavik.Progiciel.Data.Treatment.TreatmentState;

	public class ValidateurModificationEtatExerciceSupprime : IValidateurModificationEtatExercice
	{
		private readonly IGestionnaireRapportTraitementModificationEtatExercice _gestionnaireRapport;
		private readonly IValidateurSuppressionExercice _validateurSuppressionExo;
		private readonly Guid _rapportId;
		private readonly EnumTreatmentType _typeTraitement;
		/// <summary>
		/// Id of the report information whose Comment holds the folder code, start date and end
		/// date separated by semicolons.
		/// </summary>
		private const string IdentifiantInfosExercice = "InfosExo";

		public BusinessResult<bool> ControlerModificationEtatExercice(Dossier dossier, Exercice exercice)
		{
			var result = new BusinessResult<bool>();

			result.Merge(_validateurSuppressionExo.ValiderSuppressionExercice(exercice));

			if(result.IsSuccess == false)
			{
				return result;
			}

			var resultRapport = _gestionnaireRapport.ChargerRapportTraitement(_rapportId, _typeTraitement);

			result.Merge(resultRapport);

			if(resultRapport.IsSuccessAndNotNull == false)
			{
				return result;
			}

			// Value is false when the report failed or was written for another folder or exercise.
			result.Value = EstRapportExerciceCourantOk(dossier, exercice, resultRapport.Value);

			return result;
		}

		private bool EstRapportExerciceCourantOk(Dossier dossier, Exercice exercice, TreatmentReport rapport)
		{
			return rapport.TreatmentState.Equals(TreatmentState.Success) && EstRapportLieExercice(dossier, exercice, rapport);
		}

		/// <summary>
		/// Needs exactly three parts. Dates are compared as ToString() text, so they match only
		/// when the report wrote them with the same format and culture.
		/// </summary>
		private bool EstRapportLieExercice(Dossier dossier, Exercice exercice, TreatmentReport rapport)
		{
			var estLieExercice = false;

			if(rapport.TreatmentReportInformations.IsNotNullOrEmpty())
			{
				var infosExercice = rapport.TreatmentReportInformations.FirstOrDefault(info => info.Id.Equals(IdentifiantInfosExercice));

				if(infosExercice != null)
				{
					var infosExerciceSplit = infosExercice.Comment.Split(';');

					if(infosExerciceSplit.Length == 3)
					{
						estLieExercice = infosExerciceSplit[0].Equals(dossier.Code) && (infosExerciceSplit[1].Equals(exercice.DtDeb.ToString()) && infosExerciceSplit[2].Equals(exercice.DtFin.ToString()));
					}
				}
			}

			return estLieExercice;
		}

		public ValidateurModificationEtatExerciceSupprime(IGestionnaireRapportTraitementModificationEtatExercice gestionnaireRapport, IValidateurSuppressionExercice validateurSuppressionExercice, Guid rapportId, EnumTreatmentType typeTraitement)
		{
			this._rapportId = rapportId;
			this._typeTraitement = typeTraitement;
			this._gestionnaireRapport = gestionnaireRapport;
			_validateurSuppressionExo = validateurSuppressionExercice;
		}
	}
}
