using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Soldes;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
	/// <summary>
	/// Fournisseur des balances des fonctions comptables du poste client : les balances sont lues auprès du service
	/// d'extraction des soldes.
	/// </summary>
	public class FournisseurExtractionComptableClient : FournisseurExtractionComptableBase
	{
		/// <inheritdoc />
		public override BusinessResult<List<ExtractionBalance>> ChargerBalancePourCalculSolde(FiltreSoldeCompte filtre, Guid dossierId, bool estExportComptesAuxiliaires, EnumTypeOuClasseJournal? typeOuClasseJournal)
		{
			return ServiceProviderHelper<IExtractionSoldesService>.Instance.ChargerBalancePourCalculSolde(filtre, dossierId, estExportComptesAuxiliaires, typeOuClasseJournal);
		}
	}
}
