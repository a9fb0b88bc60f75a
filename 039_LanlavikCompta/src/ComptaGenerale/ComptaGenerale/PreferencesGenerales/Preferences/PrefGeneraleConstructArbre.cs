using System.Collections.Generic;
using System.Windows.Input;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Preferences.Constantes;
using CO = Lanlavik.Compta.ComptaGenerale;
using Lanlavik.Compta.Common;
using Lanlavik.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences
{
    /// <summary>
    /// Classe de construtcion me l'arbre des preferences
    /// </summary>
    public class PrefGeneraleConstructArbre : PrefDossierConstructeurArbreBase
    {
        #region InterfaceGraphiqueConstrucionArbrePref

        /// <summary>
        /// Created on first use by the property below; the context is built with a null argument.
        /// </summary>
        private ObjectContext _contexte;

        private ObjectContext _contexteInstance
        {
            get
            {
                if (_contexte == null)
                {
                    _contexte = new ObjectContext(null);
                }

                return _contexte;
            }
        }

        #endregion

        #region Methodes AbstractConstructeurArbrePref

        /// <summary>
        /// Method permettant de retourner la bonne commande UIFormProxy
        /// </summary>
        /// <param name="rubriqueId">Id de la rubrique sélectionnée dans l'arbre des préférences. 
        /// -1 si le produit n'est pas accessible.</param>
        /// <returns>commande correspondant à la rubrique sélectionné dans l'arbre</returns>
        public override ICommand ObtenirCommande(System.Guid rubriqueId)
        {
            ICommand commandeUiProxy;
            // Every section other than currencies opens the general preferences form.
            if (Equals(rubriqueId, CstIdRubriquesPreference.RubriqueGeneralDevises))
            {
                commandeUiProxy = UIFormProxy<SaisieDeviseDossierFormProxy>.ShowCommand;
            }
            else
            {
                commandeUiProxy = UIFormProxy<PrefGeneraleFormProxy>.ShowCommand;
            }

            return commandeUiProxy;
        }

        /// <summary>
        /// Permet de savoir si l'utilisateur a les droits d'acces
        /// </summary>
        protected override bool EstVisibleInterne
        {
            get
            {
                RightType? droit = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Preferences.PreferencesGenerales);
                // Read-only or missing rights hide the whole tree; only the modification right
                // shows it.
                return droit != null && droit.Value == RightType.Update;
            }
        }

        /// <summary>
        /// Cette méthode permet de filtrer les rubriques des préférences en fonction des droits de l'utilisateur sur les fonctionnalités associées aux rubriques.
        /// </summary>
        /// <param name="listePreferenceRubrique">La liste des préférences issue du déséralisation.</param>
        protected override List<PreferenceRubrique> FiltrerRubriques(List<PreferenceRubrique> listePreferenceRubrique)
        {
            // Works on a copy so the list passed in is not changed.
            List<PreferenceRubrique> result = new List<PreferenceRubrique>();
            result.AddRange(listePreferenceRubrique);

            //#34482 on supprime la préférence pour les dossiers qui n'ont pas la gestion en compte
            if (_contexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise == null
                || !_contexteInstance.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise.Description.InformationsComptables.EstGestionDevise)
            {
                result.RemoveWhere(r => r.Id.IsEqual(CstIdRubriquesPreference.RubriqueGeneralDevises));
            }
            return result;
        }

        #endregion
    }
}
