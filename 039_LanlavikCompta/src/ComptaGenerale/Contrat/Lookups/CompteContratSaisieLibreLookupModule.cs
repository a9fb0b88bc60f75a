using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using System;
using System.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
	/// <summary>
	/// Module pour les recherches effectuées sur les comptes contrats sans code. LOV
	/// Ces LOV ne verront que le numéro des comptes contrat.
	/// Les comptes contrats ne seront pas ajoutés dans la table des comptes contrats via cette LOV.
	/// </summary>
	public class CompteContratSaisieLibreLookupModule : CompteContratLookupModuleBase<CompteContratSaisieLibreLookupModule, String>
	{
		/// <summary>
		/// Contient le compte saisi librement.
		/// </summary>
		private CompteContrat _compteSaisieLibre;
		public CompteContrat CompteSaisieLibre
		{
			get
			{
				return _compteSaisieLibre;
			}
			private set
			{
				_compteSaisieLibre = value;
			}
		}

		static CompteContratSaisieLibreLookupModule()
		{
			ItemsProperty.Created += ItemsProperty_Created;
		}

		public CompteContratSaisieLibreLookupModule()
		{
		}


        /// <summary>
        /// Déclenché à la création de la liste des comptes contrats pour la Lov
        /// Elle permet de s'assurer que les comptes contrats seront triés par numéro dans la liste déroulante.
        /// </summary>        
        private static void ItemsProperty_Created(object sender, ListPropertyEventArgs<EntityViewBase<CompteContrat>> e)
        {
            if (e.ListView != null)
            {
                e.ListView.SortDescriptions.Add(new SortDescription("CaracteristiqueCompteContrat.Compte", ListSortDirection.Ascending));
            }
        }

		protected override CompteContrat KeyToEntity(String key)
		{
			if(CompteSaisieLibre != null && string.Equals(CompteSaisieLibre.CaracteristiqueCompteContrat.Compte, key))
			{
				return CompteSaisieLibre;
			}

			BusinessResult businessResult;

			var entity = DataProvider.KeyToEntity(key, out businessResult);
			ThrowBusinessResult(businessResult);
			if(entity == null)
			{
				entity = new CompteContrat();
				entity.CaracteristiqueCompteContrat = new CaracteristiqueCompteContrat();
				entity.CaracteristiqueCompteContrat.Compte = key;
			}
			return entity;
		}

		protected override string EntityToKey(CompteContrat entity)
		{
			if(entity != null)
			{
				return entity.CaracteristiqueCompteContrat.Compte;
			}
			return null;
		}
		
		protected override CompteContrat UnknownValueToNewEntity(string text)
		{
			if(Params != null && Params.Entity != null && !String.IsNullOrEmpty(text))
			{
				if (Params.Entity.GererCreationCompteContrat)
				{
					return GererCreationCompteContratSiBesoin(text);
				}
				if (Params.Entity.AccepterCompteInexistant)
				{
					if(CompteSaisieLibre == null)
					{
						CompteSaisieLibre = new CompteContrat();
					}
					CompteSaisieLibre.CaracteristiqueCompteContrat = new CaracteristiqueCompteContrat();
                    if (Params.Entity.AutoCompleterSaisieEnSortie)
					{
                        short tailleCompte = this.InstanceFor<ContextDossierCourant>().TailleNumeroCompte;
                        CompteSaisieLibre.CaracteristiqueCompteContrat.Compte = text.PadRight(tailleCompte,Params.Entity.CaractereAutoCompletion);						
					}
					else
					{
						CompteSaisieLibre.CaracteristiqueCompteContrat.Compte = text;

					}
					return CompteSaisieLibre;
				}
			}
			return null;
			
		}
	}
}
