/*
 * Supplies dictionary variables to a UI lookup, backed by the variable query data provider.
 * LoadEntities fetches the list through DonnerVariableFiltree, filtered by Params.Entity.
 * KeyToEntity resolves single codes and falls back to placeholder variables held in a module-level
 * list. Titre picks a resource string based on Params.EstSelectionVariable and the first requested
 * dictionary code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;


namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Lookup
{
	/// <summary>
	/// class for lookup of a variable for user interface
	/// </summary>
	public class VariableDicoLookupModule
		: UICustomLookupModule<VariableDicoLookupModule, Variable, VariableView, string, VariableDicoFiltre, VariableDicoFiltreView>
	{
        #region Fields

        /// <summary>
        /// Holds one placeholder Variable per code that the provider did not resolve. It lives as
        /// long as the module, so each repeated lookup of the same code returns the same instance.
        /// </summary>
        List<Variable> _listeVariablesInnexistantesEnBase = new List<Variable>();

        #endregion

        #region Properties

        /// <summary>
        /// DependOn makes bindings re-read the title whenever Params.EstSelectionVariable changes.
        /// </summary>
        [DependOn("Params.EstSelectionVariable")]
        public string Titre
        {
            get 
            {
                string titre;
                // A null EstSelectionVariable counts as false. When it is true and the code list
                // exists, the first dictionary code is formatted into the title; an empty list
                // passes null to GetString.
                if (Params.EstSelectionVariable.GetValueOrDefault() && Params.ListeCodeDictionnaire != null)
                {
                   titre = Lanlavik.ApplicationResources.Instance.GetString(@"ComptaGenerale.AccesValeursDico.Liste.ListeVariableSelectionVariable", Params.ListeCodeDictionnaire.FirstOrDefault());
                }
                else
                {
                    titre = Lanlavik.ApplicationResources.Instance.GetString(@"ComptaGenerale.AccesValeursDico.Liste.ListeVariable");
                }
                return titre;
            }
        }

        #endregion


        protected override string ViewToText(VariableView view)
        {
            return view.Entity.Code;
        }




        /// <summary>
        /// Load variable str with a code string
        /// </summary>
        /// <returns>Returns Variable</returns>
        protected override Variable KeyToEntity(string key)
        {
            // The provider is queried twice for the same key, once to test for null and once to
            // return the entity.
            if (this.InstanceFor<VariableDicoQueryDataProvider>(QueryBusinessDataProviderBase<VariableDicoQueryDataProvider, string, Variable, VariableDicoFiltreQuery>.Description).KeyToEntity(key) !=  null)
            {
                return this.InstanceFor<VariableDicoQueryDataProvider>(QueryBusinessDataProviderBase<VariableDicoQueryDataProvider, string, Variable, VariableDicoFiltreQuery>.Description).KeyToEntity(key);
            }
            else
            {
                // The codes are compared ordinally and case-sensitively. For example, a first
                // unknown key "X1" creates a placeholder with an empty CodeDico, and a second "X1"
                // returns that same object.
                if (!_listeVariablesInnexistantesEnBase.Exists(v=> string.Equals(v.Code, key)))
                {
                    var variableFantome = new Variable()
                    {
                        Code = key,
                        CodeDico = string.Empty,
                        ListeValeurs = null,
                        Structure = null
                    };
                    _listeVariablesInnexistantesEnBase.Add(variableFantome);
                    return variableFantome;
                }
                else
                {
                    return _listeVariablesInnexistantesEnBase.First(dico => string.Equals(dico.Code, key)) ;
                }

            }
        }

        /// <summary>
        /// Load the variable list
        /// </summary>
        /// <returns>returns variable list</returns>
        protected override IEnumerable<Variable> LoadEntities()
		{
            BusinessResult<IEnumerable<Variable>> resultat = this.InstanceFor<VariableDicoQueryDataProvider>(QueryBusinessDataProviderBase<VariableDicoQueryDataProvider, string, Variable, VariableDicoFiltreQuery>.Description).DonnerVariableFiltree(this.Params.Entity);
            if (resultat.IsSuccess)
	        {
                return resultat.Value;
	        }
            else
	        {
                // The failure is reported through CheckBusinessResult, and null is returned
                // instead of a list.
                this.CheckBusinessResult(resultat);
                return null;
	        }	

		}
	
	}
}
