/*
 * Answers string commands sent from the native UI layer about rights and licences: whether rights
 * management is on, whether a user is linked to the application, which functionalities are active,
 * rights to single features, a tax-simulator preference, whether two modules are active, and
 * licence volumes. CallFromNativeWorld compares the command name without regard to case and sends
 * it to a private helper, which asks shared services, FunctionManagerHelper, DroitsRules or data
 * providers. Results go back as text in e.Result: "True"/"False" from bool.ToString, "1"/"0" from
 * the helpers, a SOAP-serialized container, or an invariant-culture number. On failure
 * e.BusinessResult is set and e.Result is left unset.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.CFGIP.General.Parametres.Droits;
using Lanlavik.Windows;
using System.ServiceModel;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.Compta.ComptaGenerale.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Progiciel.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits.Interop
{
    public class GestionDesDroitsServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Created on first read of Context and then reused by the preference and module lookups of
        /// this instance.
        /// </summary>
        private IObjectProvider _context;
        /// <summary>Contexte permettant de récupérer des instances des data provider</summary>
        protected IObjectProvider Context
        {
            get
            {
                if (_context == null)
                {
                    // Built the first time Context is read, so the receiver opens no context until
                    // a command needs a data provider.
                    _context = new ObjectContext(null);
                }
                return _context;
            }
        }

        #region Contrat d'exécution

        /// <summary>
        /// A command that matches no branch leaves both e.Result and e.BusinessResult untouched.
        /// </summary>
        protected override void CallFromNativeWorld(object sender, CallBackEventArgs e)
        {
            if (string.Equals(e.Command, "GestionDesDroitsEstActivee", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br;
                bool resultat = Lanlavik.ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance.GestionDesDroitsActivee(Lanlavik.CFGIP.Common.Application.Tortalia, out br);
                // The out result is checked before the bool is used, so on failure only the error
                // goes back and Result stays unset.
                if (br.IsSuccess == false)
                {
                    e.BusinessResult = br;
                    return;
                }
                e.Result = resultat.ToString();
            }
            else if (string.Equals(e.Command, "UtilisateurEstUtilisateurTortalia", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult br;
                // The whole argument string is used as the user identifier, with no parsing.
                string identifiantUtilisateur = e.Arguments;
                bool resultat = Lanlavik.ServiceModel.ServiceProviderHelper<IParametresDroitsService>.Instance.UtilisateurEstLieApplication(identifiantUtilisateur, Lanlavik.CFGIP.Common.Application.Tortalia, out br);
                if (br.IsSuccess == false)
                {
                    e.BusinessResult = br;
                    return;
                }
                e.Result = resultat.ToString();
            }
            else if (string.Equals(e.Command, "RecupererListeEtatActivationFonctionnalite", StringComparison.OrdinalIgnoreCase))
            {
                // The Items list is created here because the recursive helper adds to it directly.
                EtatActivationFonctionnaliteInteropCollectionContainer listeFonctionnaliteInterop = new EtatActivationFonctionnaliteInteropCollectionContainer();
                listeFonctionnaliteInterop.Items = new List<EtatActivationFonctionnaliteInterop>();
                BusinessResult br;
                List<Fonctionnalite> listeFonctionnalite = ManagerDroitsCompta.DonneArbreFonctionnalitesComplete(out br);
                if (br.IsSuccess == false)
                {
                    e.BusinessResult = br;
                    return;
                }
                BusinessResult br2;
                List<Fonctionnalite> listeFonctionnaliteActives = ManagerDroitsCompta.DonneListeFonctionnalitesAyantDroit(out br2);
                // The second result is merged into the first, so either failure stops the command
                // and a success returns the messages of both calls.
                br.Merge(br2);
                if (br.IsSuccess == false)
                {
                    e.BusinessResult = br;
                    return;
                }
                // Each top-level node is added, then the recursion adds its whole subtree before
                // the next sibling. Parents therefore come before their descendants: root A with
                // children B and C gives A, B, C. A node is marked active when a node with the
                // same Code, compared ordinally, is in the active list.
                foreach (Fonctionnalite item in listeFonctionnalite)
                {
                    Fonctionnalite fonctionnaliteActive = listeFonctionnaliteActives.Find(d => string.Equals(d.Code, item.Code));
                    EtatActivationFonctionnaliteInterop temp = new EtatActivationFonctionnaliteInterop() { Code = item.Code, Active = fonctionnaliteActive != null };
                    listeFonctionnaliteInterop.Items.Add(temp);
                    CompleteListeEtatActivationFonctionnaliteInterop(item.Fonctionnalites, listeFonctionnaliteActives, listeFonctionnaliteInterop);
                }
                // The merged result is returned together with the payload, so messages from a
                // successful call still reach the caller.
                e.BusinessResult = br;
                e.Result = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(listeFonctionnaliteInterop);
            }
            else if (string.Equals(e.Command, "ObtenirDroitSaisieStockAppro", StringComparison.OrdinalIgnoreCase))
            {
                e.Result = ObtenirDroitSaisieStockAppro();
            }
            else if (string.Equals(e.Command, "ObtenirDroitParametrageStockAppro", StringComparison.OrdinalIgnoreCase))
            {
                e.Result = ObtenirDroitParametrageStockAppro();
            }
            else if (string.Equals(e.Command, "ObtenirDroitFonctionnalite", StringComparison.OrdinalIgnoreCase))
            {
                e.Result = ObtenirDroitFonctionnalite(e.Arguments);
            }
            else if (string.Equals(e.Command, "ObtenirPreferenceSimulateurFiscal", StringComparison.OrdinalIgnoreCase))
            {
                e.Result = ObtenirPreferenceSimulateurFiscal();
            }
            else if (string.Equals(e.Command, "ObtenirModuleGenActif", StringComparison.OrdinalIgnoreCase))
            {
                // The module flags go back as "1" or "0", not as the "True"/"False" of the first
                // two commands.
                e.Result = EstModuleGenActif() ? "1" : "0";
            }
            else if (string.Equals(e.Command, "ObtenirModuleGedActif", StringComparison.OrdinalIgnoreCase))
            {
                e.Result = EstModuleGedActif() ? "1" : "0";
            }
            else if (string.Equals(e.Command, "EstLimiteVolumeAtteinte", StringComparison.OrdinalIgnoreCase))
            {
                BusinessResult<bool> brEstLimiteAtteinte = EstLimiteVolumeAtteinte(e.Arguments);
                e.BusinessResult = brEstLimiteAtteinte;
                // Result is filled only on success, so the caller must check BusinessResult before
                // reading it.
                if (brEstLimiteAtteinte.IsSuccess)
                {
                    e.Result = brEstLimiteAtteinte.Value ? "1" : "0";
                }
            }
            else if (string.Equals(e.Command, "LireVolumeParCode", StringComparison.OrdinalIgnoreCase))
            {
                var volume = LireVolumeParCode(e.Arguments);
                // Invariant culture keeps the decimal point fixed: a volume of 2.5 is sent as
                // "2.5" and never as "2,5".
                e.Result = volume.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Fonction permettant de lire le volume de l'entité metier
        /// </summary>
        /// <param name="codeVolume">Code du volume lié à l'entité metier</param>
        /// <returns>Volume correspondant au code</returns>
        private static double LireVolumeParCode(string codeVolume)
        {
            // Reads the volume for the code from the volumes of the licence installed in the
            // current client context.
            return DroitsRules.LireVolumeParCode(codeVolume, ClientContext.Current.InstalledLicence.Volumes);
        }

        /// <summary>
        /// Fonction permettant de savoir si un des volumes est atteint
        /// </summary>
        /// <param name="codeVolume">Code du volume lié à l'entité metier</param>
        /// <returns>Résultat d'exécution et True si un des volumes est atteint, False sinon</returns>
        private static BusinessResult<bool> EstLimiteVolumeAtteinte(string codeVolume)
        {
            BusinessResult<bool> brResult = new BusinessResult<bool>();

            // Only this exact, case-sensitive code is handled; any other code returns the result
            // object as built, with no service call.
            if (codeVolume == "ENTREPRISES")
            {
                BusinessResult<bool> brEstLimiteEntrepriseAtteinte = EstLimiteVolumeEntreprisesAtteint(codeVolume);
                brResult.Merge(brEstLimiteEntrepriseAtteinte);
                // Value is copied only when the merged result succeeded, so a failed count never
                // yields a boolean.
                if (brResult.IsSuccess)
                {
                    brResult.Value = brEstLimiteEntrepriseAtteinte.Value;
                }
            }

            return brResult;
        }

        /// <summary>
        /// Fonction permettant de savoir si le volume d'entreprise est atteint
        /// </summary>
        /// <param name="codeVolume">Code du volume pour les entreprises</param>
        /// <returns>Résultat d'exécution et True si le volum d'entreprise est atteint, False sinon</returns>
        private static BusinessResult<bool> EstLimiteVolumeEntreprisesAtteint(string codeVolume)
        {
            BusinessResult<bool> brResult = new BusinessResult<bool>();
            // The licence maximum is read from the same installed-licence volumes that
            // LireVolumeParCode uses.
            double nbEntrepriseMax = DroitsRules.LireVolumeParCode(codeVolume, ClientContext.Current.InstalledLicence.Volumes);
            // When the licence volume reads as zero, the dossier count is never fetched.
            if (nbEntrepriseMax != 0)
            {
                BusinessResult<int> brNbDossierTrouveDB = Lanlavik.ServiceModel.ServiceProviderHelper<IDossierService>.Instance.LireNbDossier();
                brResult.Merge(brNbDossierTrouveDB);
                if (brResult.IsSuccess)
                {
                    // The limit counts as reached when the number of dossiers is equal to or above
                    // the maximum: with a maximum of 5, 5 dossiers give true and 4 give false.
                    brResult.Value = brNbDossierTrouveDB.Value >= nbEntrepriseMax;
                }
            }

            return brResult;
        }

        /// <summary>
        /// Méthode récursive permettant de transformer une liste de <see cref="Fonctionnalite" /> en
        /// liste de <see cref="EtatActivationFonctionnaliteInterop" />.
        /// </summary>
        /// <param name="listeFonctionnalite">Liste de <see cref="Fonctionnalite" />.</param>
        /// <param name="listeFonctionnaliteActives">Liste des fonctionnalités actives</param>
        /// <param name="listeInterop">Liste de retour des <see cref="EtatActivationFonctionnaliteInterop" />.</param>
        private void CompleteListeEtatActivationFonctionnaliteInterop(System.Collections.Generic.List<Fonctionnalite> listeFonctionnalite, List<Fonctionnalite> listeFonctionnaliteActives, EtatActivationFonctionnaliteInteropCollectionContainer listeInterop)
        {
            // Each node's Fonctionnalites list must be non-null, as foreach throws on null. The
            // walk appends to the shared container in depth-first order.
            foreach (Fonctionnalite child in listeFonctionnalite)
            {
                Fonctionnalite fonctionnaliteActive = listeFonctionnaliteActives.Find(d => string.Equals(d.Code, child.Code));
                EtatActivationFonctionnaliteInterop temp = new EtatActivationFonctionnaliteInterop() { Code = child.Code, Active = fonctionnaliteActive != null };
                listeInterop.Items.Add(temp);
                CompleteListeEtatActivationFonctionnaliteInterop(child.Fonctionnalites, listeFonctionnaliteActives, listeInterop);
            }
        }

        private static string ObtenirDroitSaisieStockAppro()
        {
            // Pour pouvoir utiliser la fonctionnalite de saisie des stocks et approvisionnements, 
            // il faut avoir le droit de consulter le grand livre analytique, 
            // ainsi que d'utiliser la fonctionnalite de saisie des stocks et approvisionnements.
            int result = 0;

            // A null right type and RightType.None both count as no right.
            RightType? functionRightType = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Modules.Analytique.ConsultationGLAnalytique);
            if (functionRightType.HasValue && functionRightType != RightType.None)
            {
                // The second right is looked up only after the first is granted, so both must be
                // present for "1".
                functionRightType = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Modules.Stocks.SaisieStockAppro);
                if (functionRightType.HasValue && functionRightType != RightType.None)
                {
                    result = 1;
                }
            }
            return result.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string ObtenirDroitParametrageStockAppro()
        {
            // Pour pouvoir afficher le menu de parametrage des stocks et approvisionnements, 
            // il faut avoir le droit à la fonctionnalité composite "Parametrage du module stocks"
            int result = 0;

            // A single composite right decides the answer: any value other than null or None gives
            // "1".
            RightType? functionRightType = FunctionManagerHelper.GetFunctionRightType(IdentifiantsFonctionnalites.Composites.ParametrageStockAppro);
            if (functionRightType.HasValue && functionRightType != RightType.None)
            {
                result = 1;
            }
            return result.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private static string ObtenirDroitFonctionnalite(string fonctionnalite)
        {
            int result = 0;

            string idFonctionnalite;
            // The key is compared with case, and only one value is known. Any other key maps to an
            // empty id and returns "0" without a rights lookup.
            switch (fonctionnalite)
            {
                case "isacotis":
                    idFonctionnalite = IdentifiantsFonctionnalites.Liens.Isacotis;
                    break;
                default:
                    idFonctionnalite = "";
                    break;
            }

            if (!string.IsNullOrEmpty(idFonctionnalite))
            {
                RightType? functionRightType = FunctionManagerHelper.GetFunctionRightType(idFonctionnalite);
                if (functionRightType.HasValue && functionRightType != RightType.None)
                {
                    result = 1;
                }
            }

            return result.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private string ObtenirPreferenceSimulateurFiscal()
        {
            int result = 0;

            string categorieRevenu = "";
            BusinessResult<Entreprise> brEntreprise = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IEntrepriseService>.Instance.LireEntreprise(EntreeComptaUIContext.DefaultContext.IdEntreprise);
            // If the company cannot be read, the category stays empty. That is not one of the
            // three excluded codes, so the preferences are still checked.
            if (brEntreprise.IsSuccess
                && brEntreprise.Value != null)
            {
                categorieRevenu = brEntreprise.Value.Description.CategorieRevenu;
            }
            // Companies in these three income categories always get "0", whatever the stored
            // preference says.
            if (categorieRevenu != "ASSOC"
                && categorieRevenu != "BNC"
                && categorieRevenu != "RFONC")
            {
                
                PrefGeneraleDataProvider dataProvider = Context.InstanceFor<PrefGeneraleDataProvider>(PrefGeneraleDataProvider.Description);

                // Preferences are loaded for the dossier of the default UI context, while the
                // company was read from the same context's company id.
                BusinessResult<CO_PrefGenerale> brPreferenceGenerale = dataProvider.ChargerSynthese(EntreeComptaUIContext.DefaultContext.DossierId);

                if (brPreferenceGenerale.IsSuccess)
                {
                    // An unset preference counts like false and gives "0"; only an explicit true
                    // gives "1".
                    if (brPreferenceGenerale.Value.SimulateurFiscal.HasValue)
                    {
                        if (brPreferenceGenerale.Value.SimulateurFiscal.Value)
                        {
                            result = 1;
                        }
                    }
                }
            }

            return result.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        //Method to get the activation of the module Gen from dataprovider of droits 
        private bool EstModuleGenActif()
        {
            // The droits data provider comes from the lazily created Context.
            DroitsComptaDataProvider droitsDataProvider = Context.InstanceFor<DroitsComptaDataProvider>(DroitsComptaDataProvider.DefaultDescription);
            // Returns the Value of the provider's result as it is; CallFromNativeWorld turns it
            // into "1" or "0".
            return droitsDataProvider.EstModuleGenActif().Value;
        }

        //Method to get the activation of the module Ged from dataprovider of droits 
        private bool EstModuleGedActif()
        {
            DroitsComptaDataProvider droitsDataProvider = Context.InstanceFor<DroitsComptaDataProvider>(DroitsComptaDataProvider.DefaultDescription);
            // Same lookup as EstModuleGenActif, for the other module flag on the same provider.
            return droitsDataProvider.EstModuleGedActif().Value;
        }

        #endregion
    }
}
