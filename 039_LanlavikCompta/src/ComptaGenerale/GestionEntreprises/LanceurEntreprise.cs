/*
 * Builds the commands that open the client company record and the cooperator entry screen, and
 * runs them when invoked. Each Creer method wraps a private Executed handler in a DelegateCommand
 * tied to the owner type the caller passes in. The company-record handler branches on the
 * application's operating mode. In passive single-post mode it launches the entry through
 * PilotageCalreLixHelper for the current dossier, choosing the entry option from the string
 * parameter. In multi-post mode it shows the entry form in-process. The cooperator handler reads
 * the current company's legal category and opens the cooperator form only when that category is
 * cooperative.
 */
using System.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Rules.Parametres.Tiers;
using Lanlavik.Windows;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.ComponentModel;
using Lanlavik.Windows.Input;
using CategorieJuridiqueRules = Lanlavik.CFGIP.General.Rules.Parametres.Tiers.CategorieJuridiqueRules;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises
{
    /// <summary>
    /// Lance l'app.
    /// </summary>
    public static class LanceurEntreprise
    {
        #region Commandes

        /// <summary>
        /// <para>Permet de recuperer un <see cref="DelegateCommand"/></para>
        /// </summary>
        /// <returns>DelegateCommand</returns>
        /// <remarks>Utilise des DynamicResource et doit etre instancie avec un DataContext de la forme CommandOwner</remarks>
        public static DelegateCommand CreerDelegateCommandFicheEntrepriseClientAssocies(System.Type commandOwnerType)
        {
            // Pairs the named command with the caller's owner type and sends execution to the
            // handler below, which receives whatever parameter the bound control supplies.
            return new DelegateCommand("OuvrirFicheEntrepriseClientAssociesCommand", commandOwnerType,
                OuvrirFicheEntrepriseClientAssociesCommandExecuted);
        }

        private static void OuvrirFicheEntrepriseClientAssociesCommandExecuted(object parameter)
        {
            // Only passive single-post mode and multi-post mode are handled here; under any other
            // mode the command does nothing.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ModeCommunicantMonoPostePassif)
            {
                // A null or non-string parameter falls to the else branch and opens the generic
                // client entry, while a string opens a node-specific entry. For example, passing
                // CstFicheEntrepriseClientNoeudTVA launches SaisieClientsTva, but a string that
                // matches neither constant launches nothing.
                if (parameter != null && parameter is string)
                {
                    var typeNoeud = (string) parameter;

                    // The static Equals compares the two strings by value, so a parameter equal to
                    // the constant matches even when it is a different instance.
                    if (Equals(typeNoeud, CstFicheEntrepriseClientNoeudTVA))
                    {
                        PilotageCalreLixHelper.LancementCalreLix(OptionCalreLix.SaisieClientsTva,
                            EntreeComptaUIContext.DefaultContext.CodeDossier);
                        return;
                    }

                    if (Equals(typeNoeud, CstFicheEntrepriseClientNoeudComptabilite))
                    {
                        PilotageCalreLixHelper.LancementCalreLix(
                            OptionCalreLix.SaisieClientsComptabilite,
                            EntreeComptaUIContext.DefaultContext.CodeDossier);
                        return;
                    }
                }
                else
                {
                    PilotageCalreLixHelper.LancementCalreLix(OptionCalreLix.SaisieClients,
                        EntreeComptaUIContext.DefaultContext.CodeDossier);
                }
            }
            else if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.ModeCommunicantMultiPoste)
            {
                // The raw parameter, whatever its type, is handed to the form proxy unchanged.
                SaisieFicheEntrepriseFormProxy.Instance.Show(parameter);
            }
        }

        /// <summary>
        /// <para>Permet de recuperer un <see cref="DelegateCommand"/></para>
        /// </summary>
        /// <returns>DelegateCommand</returns>
        /// <remarks>Utilise des DynamicResource et doit etre instancie avec un DataContext de la forme CommandOwner</remarks>
        public static DelegateCommand CreerDelegateCommandOuvrirSaisieCooperateur(System.Type commandOwnerType)
        {
            return new DelegateCommand("OuvrirSaisieCooperateurCommand", commandOwnerType,
                OuvrirSaisieCooperateurCommandExecuted);
        }

        private static void OuvrirSaisieCooperateurCommandExecuted(object parameter)
        {
            // Stays false unless every lookup below succeeds and the category is recognised as
            // cooperative, so any missing data ends in the warning.
            bool categorieCooperative = false;

            ObjectContext objectContext = new ObjectContext();

            Entreprise _entreprise =
                objectContext.InstanceFor<ContextDossierCourant>().Entreprise;
            // With no company or no description the code is empty, and the lookup below is
            // skipped.
            string codeCategorie = _entreprise != null && _entreprise.Description != null
                ? _entreprise.Description.CategorieJuridique
                : string.Empty;
            if (!StringHelper.IsNullOrEmpty(codeCategorie))
            {
                ParametresTiersBusinessDataProvider categorieJuridiqueDataProvider = objectContext
                    .InstanceFor<ParametresTiersBusinessDataProvider>();

                // The category is looked up by its INSEE code alone; the rest of the probe object
                // is left at its defaults.
                var brCategorieJuridique = categorieJuridiqueDataProvider.LireCategorieJuridique(
                    new CategorieJuridique { CodeInsee = codeCategorie });
                if (brCategorieJuridique.IsSuccess && brCategorieJuridique.Value != null)
                {
                    // The cooperative test is made on the category's short label, not on its code.
                    categorieCooperative = CategorieJuridiqueRules.DeterminerCategJuridiqueCorrespondCooperative(brCategorieJuridique.Value.LibelleCourt);
                }
            }

            if (categorieCooperative)
            {
                SaisieTiersCOCooperateurFormProxy.Instance.ShowRoleCooperateur();
            }
            else
            {
                // Reached both when the category is not cooperative and when it could not be read
                // at all.
                DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.TiersPartenaires.SaisieTiersCOForm.CooperateurIndisponible"), MessageBoxButton.OK);
            }
        }
        #endregion

        #region Champs

        /// <summary>
        /// Public so callers can pass these exact values as the command parameter to select the TVA
        /// or comptabilite entry.
        /// </summary>
        public static readonly string CstFicheEntrepriseClientNoeudTVA = "NoeudTVA";
        public static readonly string CstFicheEntrepriseClientNoeudComptabilite = "NoeudComptabilite";

        #endregion Champs
    }
}
