using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.ApplicationParametree;

namespace Lanlavik.Compta.ComptaGenerale.Editions.EtatsFinanciers
{
    /// <summary>
    /// Form pour l'impression des états financiers
    /// </summary>
    [UIFormArbreProcess("F98C01A6-BCC9-4B10-8D9B-760DE20ED5A1", "ComptaGenerale.Editions.EtatsFinanciers.ImpressionEtatFinancierForm.FormTitle", "Impression_EtatFinancier", "C64A4AFA-CB9F-4B46-A546-5DA7124EC88B")]
    public partial class ImpressionEtatFinancierForm : UIForm
    {
        public ImpressionEtatFinancierForm()
        {
            // The components must exist before the module is created, because the form hosts what
            // the module drives.
            this.InitializeComponent();
            this.InitializeModule();
        }

        #region Members

        /// <summary>
        /// Initialise le module
        /// </summary>
        private void InitializeModule()
        {
            // The module instance is stored in the base InternalModule, and the typed Module
            // property below casts it back.
            this.InternalModule = UIModuleFactory.CreateModule<ImpressionEtatFinancierModule>();
        }

        /// <summary>
        /// Module representant le UIItem.
        /// </summary>
        public new ImpressionEtatFinancierModule Module
        {
            // The cast holds only because InitializeModule always stores an
            // ImpressionEtatFinancierModule here.
            get { return (ImpressionEtatFinancierModule)this.InternalModule; }
        }

        #endregion Members

    }

    /// <summary>
    /// Module "impression des états financiers" : charger l'etat financier en apportant les criteres d'edition en parametre
    /// </summary>
    public class ImpressionEtatFinancierModule : UIItemModule<CriteresEditionEtatFinancier, CriteresEditionEtatFinancierView>, IEditionModule, IModuleContexteParametre
    {
        static ImpressionEtatFinancierModule()
        {
        }

        /// <summary>
        /// Module des "édition"
        /// </summary>
        public EditionModule EditionModule
        {
            get { return this.InstanceFor<EditionModule>(EditionModule.Description); }
        }

        /// <summary>
        /// NotNotifyEditing keeps criteria changes made in code from being reported as user edits.
        /// </summary>
        public ImpressionEtatFinancierModule() : base(UIModuleBaseOptions.NotNotifyEditing)
        {
            // The edition module is given this module as owner before any criteria are loaded, so
            // InitialiserEditions can run against it later.
            EditionModule.InitializeModuleOwner(this);
        }

        /// <summary>
        /// Initialiser le contexte de paramétrage pour le module automatique d'un bilan ou compte de résultat
        /// </summary>
        /// <param name="contexteParametre">Le paramétrage permet obligatoirement de fournir le type de l'état et éventuellement les critères. Format automatique</param>
        public void InitialiserContexteParametre(ContexteParametre contexteParametre)
        {
            // This starts as a non-null "unspecified" value, so the HasValue test below is always
            // true unless the parameter string sets typeEtat to null.
            TypeEtat? typeEtat = TypeEtat.TypeEtatNonSpecifie;

            // les critères personnalises a surcharger
            FiltresEditionUI criteresEditionUI = new FiltresEditionUI();

            // Domain, file and period N come from the calling context, and the parameter string
            // can only add the state type and the consistency flag.
            ContextePourFormuleOuValeur contexte = contexteParametre.UtiliserValeurs.Contexte;

            // Les criteres généraux par défaut
            criteresEditionUI.DomaineId = contexte.DomaineId;
            criteresEditionUI.DossierId = contexte.DossierId;
            criteresEditionUI.DateDebutN = contexte.DateDebutPeriode;
            criteresEditionUI.DateFinN = contexte.DateFinPeriode;

            // les criteres par défaut
            criteresEditionUI.ChargerEtatCtrlCoherence = null;

            // Gestion des périodes N-1 et N-2
            var periodeNMoinsUn = contexte.ContexteEdition.ContexteComptaMetier.PeriodesNonRequetees.FirstOrDefault(per => string.Equals(per.TypePeriode, "P-1"));
            // The N-1 column is selected only when the context holds a period typed exactly "P-1",
            // with a case-sensitive match, and its dates are copied only in that case.
            criteresEditionUI.EstNMoinsUnSelectionne = (periodeNMoinsUn != null);
            if (criteresEditionUI.EstNMoinsUnSelectionne)
            {
                criteresEditionUI.DateDebutNMoinsUn = periodeNMoinsUn.DateDebutCalcul;
                criteresEditionUI.DateFinNMoinsUn = periodeNMoinsUn.DateFinCalcul;
            }
            // N-2 follows the same rule with "P-2", and is independent of N-1, so N-2 can be
            // selected without N-1.
            var periodeNMoinsDeux = contexte.ContexteEdition.ContexteComptaMetier.PeriodesNonRequetees.FirstOrDefault(per => string.Equals(per.TypePeriode, "P-2"));
            criteresEditionUI.EstNMoinsDeuxSelectionne = (periodeNMoinsDeux != null);
            if (criteresEditionUI.EstNMoinsDeuxSelectionne)
            {
                criteresEditionUI.DateDebutNMoinsDeux = periodeNMoinsDeux.DateDebutCalcul;
                criteresEditionUI.DateFinNMoinsDeux = periodeNMoinsDeux.DateFinCalcul;
            }

            // Class Ecriture (fi ou cg)
            if (contexte.ContexteEdition.ContexteComptaMetier.TypeEcriture.Equals("fi"))
            {
                // Only the exact value "fi" selects fiscal entries; any other value, including
                // another casing, falls back to accounting entries.
                criteresEditionUI.ClasseEcriture = ClasseEcritureEtat.EcritureFiscale;
            }
            else
            {
                criteresEditionUI.ClasseEcriture = ClasseEcritureEtat.EcritureComptable;
            }
            // Gestion des critères sisis dans la zone de parametrage de l'action auto
            criteresEditionUI.ChargerEtatCtrlCoherence = GestionCriteresSaisisDansZoneParametrage(contexteParametre.ZoneParametrage, ref typeEtat);

            // Si le type etat est connu, on lance directement l'édition des critères indiqués
            if (typeEtat.HasValue)
            {
                // The final true argument starts the print at once with these criteria, with no
                // criteria screen in between.
                this.EditionModule.InitialiserEditions(typeEtat.GetValueOrDefault(), null, criteresEditionUI, contexteParametre.UtiliserValeurs, true);
            }
            else
            {
                // Message d'administration / Le lancement automatique est donc impossible
                throw new ArgumentException(ApplicationResources.Instance.GetString("ComptaGenerale.Editions.EtatsFinanciers.ImpressionEtatFinancierForm.ErreurCriteresParametrage"));
            }
        }

        /// <summary>
        /// Permet de gerer les criteres transmis en parametre dans la zone de parametrage de l'action auto
        /// </summary>
        /// <param name="zoneParametrage">Utiliser pour initialiser les critères</param>
        /// <param name="typeEtat">Le type de l'état indique dans la zone parametrage</param>
        /// <returns>Le critère ChargerEtatCtrlCoherence</returns>
        private bool? GestionCriteresSaisisDansZoneParametrage(string zoneParametrage, ref TypeEtat? typeEtat)
        {
            // An empty string leaves typeEtat unchanged and returns null, so the state type keeps
            // its unspecified default.
            if (string.IsNullOrEmpty(zoneParametrage))
            {
                return null;
            }

            bool? ChargerEtatCtrlCoherence = null;
            // Format: "key=value;key=value". Keys are case-insensitive; values are not trimmed.
            // Example: "TypeEtat=X; Ctrl=1" yields the type X and true.
            foreach (var parametre in zoneParametrage.Split(';'))
            {
                string[] valeur = parametre.Trim().Split('=');
                // Entries without exactly one '=' are skipped, including empty entries from a
                // trailing ';' and values that contain '='.
                if (valeur.Length == 2)
                {
                    // Type de l'état
                    if (valeur[0].Equals(ChaineParametresRules.CleParametreTypeEtat, StringComparison.OrdinalIgnoreCase))
                    {
                        // A repeated key keeps its last value.
                        typeEtat = TypeEtatRules.DonnerValeurEnumTypeEtat(valeur[1]);
                    }
                    // Avec ou sans contrôle de cohérence comptable
                    else if (valeur[0].Equals(ChaineParametresRules.CleParametreEtatCtrlCoherence, StringComparison.OrdinalIgnoreCase))
                    {
                        // Only "0" or "1" changes the flag; any other value keeps the previous
                        // one.
                        if (valeur[1].Equals("0"))
                        {
                            ChargerEtatCtrlCoherence = false;
                        }
                        else if (valeur[1].Equals("1"))
                        {
                            ChargerEtatCtrlCoherence = true;
                        }
                    }
                }
            }

            return ChargerEtatCtrlCoherence;
        }
    }
}
