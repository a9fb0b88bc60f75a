/*
 * A dialog form whose link button, after a support-code prompt, replaces the trust key shared
 * between the current dossier and the platform; every dialog button just closes the form. It first
 * loads the dossier's platform parameters for the current domain and dossier id. In platform
 * operating mode it refuses, with a warning, an enterprise dossier whose transfer state is not
 * Aucun. It then generates one new key. If a key is already stored, the link is updated through
 * the accessor using the old key. If everything succeeded so far, the service records the new key.
 * All results are merged and shown together at the end.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme;
using Lanlavik.Compta.Plateforme.Accesseurs.Administrations;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Progiciel.Windows.Controls;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
    /// <summary>
	/// Interaction logic for ModifierIdentificationPlateformeForm.xaml
	/// </summary>
	public partial class ModifierIdentificationPlateformeForm : UIForm
    {
        public ModifierIdentificationPlateformeForm()
        {
            InitializeComponent();

            DialogButtonClick += new DialogHostButtonClickEventHandler(ModifierIdentificationPlateformeForm_DialogButtonClick);
        }

        /// <summary>
        /// OK and every other button only close the form; no data is saved from here.
        /// </summary>
        void ModifierIdentificationPlateformeForm_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
        {
            Close();
        }

        private void ModifierLien_Click(object sender, RoutedEventArgs e)
        {
            //SAV
            if (SavCodeForm.AskSavCode())
            {
                // Nothing below runs unless AskSavCode returned true.
                var resultat = ServiceProviderHelper<IDossierService>.Instance.ChargerParamDossierPlateforme(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId);

                // A failed load or a null value skips every update, but the result is still shown
                // at the end.
                if (resultat.IsSuccess && resultat.Value != null)
                {
                    var objContext = new ObjectContext();

                    if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Plateforme)
                    {
                        //Chargement du dossier entreprise courant
                        var dossierCourant = objContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant;
                        if (dossierCourant.EstEntreprise && dossierCourant.DossierEntreprise.EtatDossierTransfPS != TypeDossierTransfert.Aucun)
                        {
                            DialogBox.Warning("ComptaGenerale.Utilitaires.ModifierIdentificationPlateformeForm.ErreurIncoherenceEtatDossier");
                            // This return also skips the final ShowViolations, so the warning is
                            // the only message.
                            return;
                        }
                    }

                    // One key is generated and used by both the accessor and the service update,
                    // so both sides get the same value.
                    var nvleCleConfiance = DossierRules.CreerCleConfiance();


                    //On met a jour la cle de confiance
                    if (!String.IsNullOrEmpty(resultat.Value.CleConfiance))
                    {
                        // This update runs only when a key is already stored; with a null or empty
                        // key, only the service update below runs.
                        var accesseurDossier = new DossierAccesseur(FabriqueContexteAccesseur.ObtenirContexteAccesseur());

                        var dossierAMettreAJour = new DossierPlateforme()
                        {
                            CodeDossier = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeDossier,
                            DomaineId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
                            CleConfiance = resultat.Value.CleConfiance,
                            TypeDossier = (objContext.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).EstDossierEtalon ? Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier.EtalonPropriete : Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations.TypeDossier.Dossier)
                        };

                        // The object is built with the old key. That key is set aside before being
                        // overwritten, so MettreAJourLien gets the new key in the object and the
                        // old one as a separate argument.
                        var tempCleConfiance = dossierAMettreAJour.CleConfiance;
                        dossierAMettreAJour.CleConfiance = nvleCleConfiance;

                        resultat.Merge(accesseurDossier.MettreAJourLien(dossierAMettreAJour, tempCleConfiance));

                    }

                    // Si tout c'est bien passé on met a jour la plate-forme 
                    if (resultat.IsSuccess)
                    {
                        // Runs only if the load and any link update both succeeded, so the service
                        // never records a key the link update rejected.
                        resultat.Merge(ServiceProviderHelper<IDossierService>.Instance.MettreAJourCleConfiance(UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, nvleCleConfiance, false));
                    }
                }
                // Shows the merged outcome of the load and every update, whether they succeeded or
                // failed.
                UIBusinessResultHelper.ShowViolations(resultat, false);
            }
        }
    }
}
