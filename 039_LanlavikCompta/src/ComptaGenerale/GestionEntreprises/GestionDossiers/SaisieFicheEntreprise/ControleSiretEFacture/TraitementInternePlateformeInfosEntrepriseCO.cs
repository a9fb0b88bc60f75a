using Lanlavik.Data;
using Lanlavik.EInvoicing.UI;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise.ControleSiretEFacture
{
    /// <summary>
    /// Permet d'exécuter du traitement métier (CO) pour modifier les informations de l'entreprise à ajouter à la demande de création
    /// de compte sur la plateforme externe.
    /// Implémentation de l'interface <see cref="Lanlavik.EInvoicing.UI.ITraitementInternePlateformeInfosEntreprise"/>
    /// </summary>
    public class TraitementInternePlateformeInfosEntrepriseCO : ITraitementInternePlateformeInfosEntreprise
    {
        private readonly SaisieFicheEntrepriseModule _module;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraitementInternePlateformeInfosEntrepriseCO"/> class.
        /// </summary>
        /// <param name="module">Le module de gestion des entreprises.</param>
        public TraitementInternePlateformeInfosEntrepriseCO(SaisieFicheEntrepriseModule module)
        {
            _module = module;
        }

        /// <summary>
        /// Executer le traitement avant la création du compte sur la plateforme.
        /// </summary>
        /// <returns>Le résultat métier.</returns>
        public BusinessResult<bool> ExecuterAvantCreationCompteEFacture()
        {
            //Afficher la fenêtre de saisie du SIRET.
            BusinessResult<bool> resultat = new BusinessResult<bool>();
            // The dialog is seeded with the SIRET already held for the platform, so the user
            // confirms it or corrects it rather than typing it from scratch.
            SiretEntrepriseEFactureParams siretEntrepriseEFactureParams = new SiretEntrepriseEFactureParams
            {
                Siret = _module.CurrentEntity.PlateformeInfosEntreprise.Siret
            };
            SaisieSiretEntrepriseEFactureFormProxy.Instance.ShowDialog(siretEntrepriseEFactureParams);
            // The dialog decides whether creation goes on. When it returns false, nothing below
            // runs, nothing is saved, and the caller gets false.
            resultat.Value = siretEntrepriseEFactureParams.ContinuerCreationCompte;

            if (resultat.Value)
            {
                //Mettre à jour les informations de l'entreprise à ajouter à la demande de création de compte sur la plateforme.
                if (!_module.CurrentItem.IsEditing)
                {
                    _module.CurrentItem.Immatriculation.BeginEdit();
                    _module.CurrentItem.PlateformeInfosEntreprise.BeginEdit();
                }
                // The same SIRET is written both to the registration data and to the platform
                // data, so the two stay in step.
                _module.CurrentItem.Immatriculation.Siret = siretEntrepriseEFactureParams.Siret;
                _module.CurrentItem.PlateformeInfosEntreprise.Siret= siretEntrepriseEFactureParams.Siret;
                // Because of the short-circuit, the save runs only if validation passes. Either
                // failure makes the result false.
                resultat.Value = _module.CurrentItem.Validate(System.Globalization.CultureInfo.CurrentCulture) && _module.Manager.SaveExecutedDefault(this);
            }
            return resultat;
        }
    }
}
