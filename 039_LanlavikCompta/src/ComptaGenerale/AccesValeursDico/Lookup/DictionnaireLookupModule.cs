using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Reporting;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.AccesValeursDico.Lookup
{
	/// <summary>
	/// class for lookup of a Dictionnaire for user interface
	/// </summary>
	public class DictionnaireLookupModule
		: UICustomLookupModule<DictionnaireLookupModule, Dictionnaire, DictionnaireView, string, DictionnaireFiltre>
	{
		/// <param name="param">InitializeParam : name of the chargement</param>
		protected override void OnInitialize(InitializeTrigger trigger, ref object param)
		{
			// Only defers to the base; the param passed by ref may be replaced there.
			base.OnInitialize(trigger, ref param);
		}

        /// <summary>
        /// return the dictionnaire code
        /// </summary>
        protected override string ViewToText(DictionnaireView view)
        {
            // The displayed text is the Code, the same string KeyToEntity takes, so text typed by
            // the user maps straight back to a key.
            return view.Entity.Code;
        }

        /// <summary>
        /// Codes typed by the user that are not in the cached provider get a placeholder
        /// Dictionnaire, stored here so a repeated code gets the same instance again; entries are
        /// only added, never removed.
        /// </summary>
        List<Dictionnaire> _listeDictionnaireInnexistantsEnBase = new List<Dictionnaire>();
        /// <summary>
        /// need to find dictionnary wish code string
        /// </summary>
        protected override Dictionnaire KeyToEntity(string key)
        {
            // The provider lookup runs twice when the code exists, once to test and once to
            // return.
            if (this.InstanceFor<DictionnaireDataProvider>(FullCachedBusinessDataProviderBase<DictionnaireDataProvider, string, Dictionnaire>.Description).KeyToEntity(key).Value != null)
            {
                return this.InstanceFor<DictionnaireDataProvider>(FullCachedBusinessDataProviderBase<DictionnaireDataProvider, string, Dictionnaire>.Description).KeyToEntity(key).Value;
            }
            else
            {
                //ne pas reMalloquer à chaque fois car il y a un "probleme" avec hachcode et Dictionnaire non mis en base et hachcode
                if (!_listeDictionnaireInnexistantsEnBase.Exists(dico => string.Equals(dico.Code, key)))
                {
                    // Placeholder with only the code set, so the lookup can still display a code
                    // the cache does not know.
                    var dictionnaireFantome = new Dictionnaire() 
                    { 
                        Code = key, 
                        Libelle = string.Empty, 
                        ListeVariables = null, 
                        Structure = null 
                    };
                    // Kept so the next call with the same code returns this instance instead of a
                    // new one; string.Equals makes the match case-sensitive.
                    _listeDictionnaireInnexistantsEnBase.Add(dictionnaireFantome);
                    return dictionnaireFantome;
                }
                //si un précédemment rajouté alors le retourner
                else
                {
                    // Exists just returned true for this code, so First cannot throw here.
                    return _listeDictionnaireInnexistantsEnBase.First(dico => string.Equals(dico.Code, key));
                }
            }
        }


        /// <summary>
        /// Load the dictionnaire list
        /// </summary>
        /// <returns>returns Dictionnaire list</returns>
        protected override IEnumerable<Dictionnaire> LoadEntities()
		{
            // An empty result is created first so the provider's status and messages are merged
            // into it, rather than using the provider result directly.
            BusinessResult<IEnumerable<Dictionnaire>> resultat = new BusinessResult<IEnumerable<Dictionnaire>>();
            BusinessResult<IEnumerable<Dictionnaire>> listeResultat = this.InstanceFor<DictionnaireDataProvider>(FullCachedBusinessDataProviderBase<DictionnaireDataProvider, string, Dictionnaire>.Description).GetEntities();
            resultat.Merge(listeResultat);

            // Failure is handled below; nothing is filtered unless the load succeeded.
            if (resultat.IsSuccess)
            {
                //s'il y'a un filtre
                if (this.Params.Entity != null)
                {

                    // With a filter and a null provider value, resultat.Value is never set and the
                    // method returns its default.
                    if (listeResultat.Value != null)
                    {
                        // With a filter present, only the dictionaries kept by
                        // DictionnaireRules.DonnerListeFiltree are shown.
                        resultat.Value = DictionnaireRules.DonnerListeFiltree(listeResultat.Value, this.Params.Entity);
                    }
                }
                else
                {
                    resultat.Value = listeResultat.Value;
                }
            }
            else
            {
                // Reports the failed result to the user before returning null, so the caller gets
                // no list instead of a partial one.
                this.CheckBusinessResult(resultat);
                return null;
            }
            return resultat.Value;
		}


	}
}
