using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.ServiceModel;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.GestionEntreprises
{
	/// <summary>
	/// Interface <see cref="IDPEntrepriseService"/> : dossier permanent des entreprises.
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public interface IDPEntrepriseService : IServiceBase
	{
		/// <summary>
		/// Charge le dossier permanent de l'entreprise.
		/// </summary>
		/// <param name="idEntreprise">Identifiant de l'entreprise</param>
		[OperationContract]
		BusinessResult<DPEntreprise> ChargerEntreprise(Guid idEntreprise);

		/// <summary>
		/// Charge le dossier permanent de l'entreprise pour les exercices donnés.
		/// </summary>
		/// <param name="idEntreprise">Identifiant de l'entreprise</param>
		/// <param name="exerciceComptaIds">Identifiants des exercices comptables</param>
		[OperationContract]
		BusinessResult<DPEntreprise> ChargerEntrepriseExercices(Guid idEntreprise, List<Guid> exerciceComptaIds);

		/// <summary>
		/// Charge les informations juridiques de l'entreprise pour les exercices donnés.
		/// </summary>
		/// <param name="idEntreprise">Identifiant de l'entreprise</param>
		/// <param name="exerciceComptaIds">Identifiants des exercices comptables</param>
		[OperationContract]
		BusinessResult<DPJuridique> ChargerJuridiqueEntrepriseExercices(Guid idEntreprise, List<Guid> exerciceComptaIds);

		/// <summary>
		/// Met à jour les variables NGUID du dossier.
		/// </summary>
		/// <param name="dossier">Dossier</param>
		[OperationContract]
		BusinessResult MettreAJourVariablesNGUID(Dossier dossier);
	}
}
