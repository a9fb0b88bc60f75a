using Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
    /// <summary>
    /// Module pour les recherches dans les lov de compte contrat avec insertion des comptes contrats uniquement.
    /// Des codes contrats contrats pourront y être ajoutés pendant l'utilisation de la LOV.
    /// </summary>
    public class CompteContratLookupModule : CompteContratLookupModuleBase<CompteContratLookupModule, Guid>
    {		
        public CompteContratLookupModule()
        {
        }

		protected override CompteContrat KeyToEntity(Guid key)
		{
			if(this.CompteErreur != null && key.Equals(CompteErreur.Id))
			{
				return this.CompteErreur;
				
			}

			BusinessResult businessResult;

			var entity = DataProvider.KeyToEntity(key, out businessResult);
			ThrowBusinessResult(businessResult);
			return entity;
		}

		protected override CompteContrat UnknownValueToNewEntity(string text)
		{
			return GererCreationCompteContratSiBesoin(text);
		}	
	}
}
