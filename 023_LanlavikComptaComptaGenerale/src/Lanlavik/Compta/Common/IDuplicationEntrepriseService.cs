using System;
using System.Collections.Generic;
using System.ServiceModel;
using Lanlavik.Compta.Common.Interop.DuplicationEntreprise;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common
{
	/// <summary>
	/// Interface <see cref="IDuplicationEntrepriseService"/>
	/// </summary>
	[ServiceContract]
	[StandardFaults]
	public partial interface IDuplicationEntrepriseService : IServiceBase
	{
		#region Méthodes de service

		/// <summary>
		/// Permet de dupliquer une entreprise sur un autre dossier
		/// </summary>
		/// <param name="idEntrepriseOld">Identifiant de l'entreprise à dupliquer</param>
		/// <param name="idEntrepriseNew">Identifiant de la nouvelle entreprise</param>
		/// <param name="typeDossier">Type du dossier comptable client ou etalon</param>
		/// <param name="listeConversionId">Liste contenant l'ancien et le nouvel identifiant</param>
		/// <param name="br">Résultat de l'opération avec les erreurs ou le nouvel identifiant d'un objet qui viendrait d'être créé</param>
		[OperationContract]
		void DuplicationEntreprise(Guid idEntrepriseOld, Guid idEntrepriseNew, int typeDossier, out List<EntityConversionInterop> listeConversionId, out BusinessResult br);

		#endregion
	}
}
