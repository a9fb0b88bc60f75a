using System.ServiceModel;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
	/// <summary> 
	/// Interface du service ImportDossierLongTreatmentService
	/// </summary>
	[ServiceContract()]
	[StandardFaults()]
	public interface IImportDossierLongTreatmentService : IServiceBase
	{
		/// <summary>
		/// Méthode permettant la génération des écritures
		/// </summary>
		/// <param name="paramImportsDossiers">Paramètre de type <see cref="ParamCollaboratif" /></param>
        /// <returns>BusinessResult retourne une liste des erreurs</returns>
        [OperationContract()]
		BusinessResult<ImportEcrituresRetourV1> GenererEcritureComptable(ParamCollaboratif paramImportsDossiers);

		/// <summary>
		/// Méthode permettant la supression des écritures suivant un import
		/// </summary>
		/// <param name="ecritureSuppressionParam">Paramètre de type <see cref="SuppressionEcrituresParamV1" /></param>
        /// <returns>BusinessResult retourne une liste des erreurs</returns>
        [OperationContract()]
		BusinessResult<SuppressionEcrituresRetourV1> SupprimerEcrituresSuivantImport(SuppressionEcrituresParamV1 ecritureSuppressionParam);

		/// <summary>
		/// Méthode de création des comptes dans le plan comptable
		/// </summary>
		/// <param name="paramImportsDossiers">Paramètre de type <see cref="ParamCollaboratif" /></param>
		[OperationContract()]
		BusinessResult<TreatmentReport> CreerComptesPlanComptable(ParamCollaboratif paramImportsDossiers);
	}
}
