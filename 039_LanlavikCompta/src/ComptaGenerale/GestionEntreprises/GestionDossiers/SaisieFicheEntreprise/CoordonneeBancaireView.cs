using System;
using System.CodeDom.Compiler;
using System.Windows.Controls;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv;
using Lanlavik.Data;
using Lanlavik.CFGIP.General.Rules.Production.Reglements.SEPA;
using Lanlavik.CFGIP.General.Tiers.UIRules;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.ServiceModel;
using System.Windows;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class CoordonneeBancaireView : CompteBancaireView<CoordonneeBancaire>
    {
        private const string caracteresChiffresLettres = @"0123456789abcdefghijklmnopqrstuvwxyz";
        private const string caracteresChiffres = @"0123456789";
        private static State CleRibDejaDemandee = new State("CleRibDejaDemandee");

        #region Propriétés

        #region EstActive

        public static readonly ViewValueProperty<CoordonneeBancaireView, bool> EstActiveProperty = new ViewValueProperty<CoordonneeBancaireView, bool>("EstActive", true, ViewPropertyOptions.None);

        public bool EstActive
        {
            get { return GetValue(EstActiveProperty); }
            set { SetValue(EstActiveProperty, value); }
        }
        #endregion

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur de classe
        /// </summary>
        public CoordonneeBancaireView()
        {
            // Initialisation de la longueur des champs
            CodeBanqueProperty.MaxLength = 5;
            CodeGuichetProperty.MaxLength = 5;
            NumeroCompteProperty.MaxLength = 11;
            CleRibProperty.MaxLength = 2;
            DomiciliationProperty.MaxLength = 30;
            IbanProperty.MaxLength = 34;
            CodeBicProperty.MaxLength = 11;
            TitulaireProperty.MaxLength = 30;

            // Initialisation des majuscules et minuscules
            CodeBanqueProperty.CharacterCasing = CharacterCasing.Upper;
            CodeGuichetProperty.CharacterCasing = CharacterCasing.Upper;
            NumeroCompteProperty.CharacterCasing = CharacterCasing.Upper;
            CleRibProperty.CharacterCasing = CharacterCasing.Upper;
            DomiciliationProperty.CharacterCasing = CharacterCasing.Upper;
            IbanProperty.CharacterCasing = CharacterCasing.Upper;
            CodeBicProperty.CharacterCasing = CharacterCasing.Upper;

            // Initialisation des filtres de saisie
            CodeBanqueProperty.FilterChar = caracteresChiffres;
            CodeGuichetProperty.FilterChar = caracteresChiffres;
            NumeroCompteProperty.FilterChar = caracteresChiffresLettres;
            CleRibProperty.FilterChar = caracteresChiffres;
            IbanProperty.FilterChar = caracteresChiffresLettres;
            CodeBicProperty.FilterChar = caracteresChiffresLettres;

            // Enregistrement des evenements
            CodeBanqueProperty.Changed += CodeBanqueProperty_Changed;
            CodeGuichetProperty.Changed += CodeGuichetProperty_Changed;
            NumeroCompteProperty.Changed += NumeroCompteProperty_Changed;
            CleRibProperty.Changed += CleRibProperty_Changed;
            IbanProperty.Changed += IbanProperty_Changed;
            EstActiveProperty.Changed += EstActiveProperty_Changed;

            // Enregistrement des évènements de lookup
            CompteLookupModule.LookupEvents[CompteComptableIdProperty].Initialize += LookupCompteComptable_Initialize;

            CoordonneeBancaireViewInstance.SetDefaultValues += CoordonneeBancaireViewInstance_SetDefaultValues;
            CoordonneeBancaireViewInstance.Initialized += CoordonneeBancaireViewInstance_Initialized;
            CoordonneeBancaireViewInstance.PreviewEdit += CoordonneeBancaireViewInstance_PreviewEdit;
            CoordonneeBancaireViewInstance.PreviewDelete += CoordonneeBancaireViewInstance_PreviewDelete;
            CoordonneeBancaireViewInstance.Validating += CoordonneeBancaireViewInstance_Validating;

		}

        #endregion

        #region Evènements
        /// <summary>
        /// On modifie le valeur de DateDesactivation en fonction d'EstActive
        /// </summary>
        private void EstActiveProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CoordonneeBancaire, CoordonneeBancaireView, bool> e)
        {
            if(e.CurrentValue)
            {
                e.EntityView.DateDesactivation = null;
            }
            else 
            {
                e.EntityView.DateDesactivation = DateTime.Now;
            }
        }
        /// <summary>
        /// Evenement déclenche lors de l' initialisation de la propriété 'CoordonneeBancaireViewInstance'
        /// </summary>
        /// <param name="sender">le provider instance</param>
        /// <param name="e">Parametres de l'evenement</param>
        private void CoordonneeBancaireViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
            {
                return;
            }
            e.EntityView.EstActive = !e.EntityView.DateDesactivation.HasValue;
        }

        private void IbanProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CoordonneeBancaire, CompteBancaireView<CoordonneeBancaire>, string> e)
        {
            if (!String.IsNullOrEmpty(e.CurrentValue) && e.CurrentValue.Contains("-"))
            {
                e.EntityView.Iban = PrelevementSEPARules.NetoyageIBAN(e.CurrentValue);
            }

            if (!String.IsNullOrEmpty(e.EntityView.Iban) && e.EntityView.Iban.Length >= 2 && string.Equals(e.EntityView.Iban.Substring(0, 2), "FR", StringComparison.OrdinalIgnoreCase))
            {
                if (e.EntityView.Iban.Length >= 27)
                {
                    CodeBanque = e.EntityView.Iban.Substring(4, 5);
                    CodeGuichet = e.EntityView.Iban.Substring(9, 5);
                    NumeroCompte = e.EntityView.Iban.Substring(14, 11);
                    CleRib = e.EntityView.Iban.Substring(25, 2);
                }

                if (e.EntityView.Iban.Length >= 2 && !string.IsNullOrWhiteSpace(NumeroCompte) && NumeroCompte.Replace(".", "").Replace("_", "").Replace(" ", "").Length < 11)
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.TailleNumCompteIncorrecte"));
                }
            }

            // On verifie la cle rib uniquement pour les francais
            if (string.IsNullOrWhiteSpace(e.EntityView.Iban) || (e.EntityView.Iban.Length >= 2 && string.Compare(e.EntityView.Iban.Substring(0, 2), "FR", StringComparison.CurrentCulture) == 0))
            {
                string cleRIB = CompteBancaireUIRules.CalculerCleRIB(CodeBanque, CodeGuichet, NumeroCompte);

                if (!string.IsNullOrWhiteSpace(cleRIB) && string.Compare(cleRIB, CleRib, StringComparison.CurrentCulture) != 0 && !this.Module.States.IsActive(CleRibDejaDemandee)
                    && DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CleRibIncorrecte", CleRib, cleRIB), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    e.EntityView.CleRib = cleRIB;
                }
            }

            //Générer le code BIC en fonction des critères
            CheckBusinessResult(GenererCodeBIC());
        }

        private void CodeBanqueProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CoordonneeBancaire, CompteBancaireView<CoordonneeBancaire>, string> e)
        {
            // fct non transactionnelle
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                Iban = CompteBancaireUIRules.GenererIBAN(UpdatingEntity);
            }
        }

        private void CodeGuichetProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CoordonneeBancaire, CompteBancaireView<CoordonneeBancaire>, string> e)
        {
            // fct non transactionnelle
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                Iban = CompteBancaireUIRules.GenererIBAN(UpdatingEntity);
            }
        }

        private void CleRibProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CoordonneeBancaire, CompteBancaireView<CoordonneeBancaire>, string> e)
        {
            //Test ajouté pour avoir le mm processus fonctionnel
            if (!String.IsNullOrEmpty(e.EntityView.CleRib))
            {
                // On verifie la cle rib uniquement pour les francais
                if (string.IsNullOrWhiteSpace(Iban) || (Iban.Length >= 2 && string.Compare(Iban.Substring(0, 2), "FR", StringComparison.CurrentCulture) == 0))
                {
                    string cleRIB = CompteBancaireUIRules.CalculerCleRIB(CodeBanque, CodeGuichet, NumeroCompte);
                    if (!string.IsNullOrWhiteSpace(cleRIB) && string.Compare(cleRIB, e.CurrentValue, StringComparison.CurrentCulture) != 0)
                    {
                        Module.States.Include(CleRibDejaDemandee);
                        if (DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CleRibIncorrecte", e.CurrentValue, cleRIB), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            e.EntityView.CleRib = cleRIB;
                        }
                    }
                }
                try
                {
                    Iban = CompteBancaireUIRules.GenererIBAN(UpdatingEntity);
                }
                finally
                {
                    if (Module.States.IsActive(CleRibDejaDemandee))
                    {
                        Module.States.Exclude(CleRibDejaDemandee);
                    }
                }
            }
        }

        private void NumeroCompteProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CoordonneeBancaire, CompteBancaireView<CoordonneeBancaire>, string> e)
        {
            // fct non transactionnelle
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI)
            {
                Iban = CompteBancaireUIRules.GenererIBAN(UpdatingEntity);
            }
        }

        private void CoordonneeBancaireViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            // RIB
            if (e.EntityView.RIBPossedeValeur)
            {
                ValiderCodeBanque(e);
                ValiderCodeGuichet(e);
                ValiderNumeroCompte(e);
                ValiderCleRib(e);
            }

            // IBAN
            if (e.EntityView.IbanBicPossedeValeur)
            {
                ValiderIBAN(e);
                ValiderCodeBic(e);
            }
        }

        private static void ValiderCodeBanque(EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (String.IsNullOrWhiteSpace(e.EntityView.CodeBanque))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CodeBanqueProperty.Name].Violations.Add(COBusinessErrorKinds.DonneeObligatoire, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurCoordonneeBancaireEtablissementObligatoire");
            }
        }

        private static void ValiderCodeGuichet(EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (String.IsNullOrWhiteSpace(e.EntityView.CodeGuichet))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CodeGuichetProperty.Name].Violations.Add(COBusinessErrorKinds.DonneeObligatoire, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurCoordonneeBancaireGuichetObligatoire");
            }
        }

        private static void ValiderNumeroCompte(EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (String.IsNullOrWhiteSpace(e.EntityView.NumeroCompte))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[NumeroCompteProperty.Name].Violations.Add(COBusinessErrorKinds.DonneeObligatoire, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurCoordonneeBancaireCompteObligatoire");
            }
        }

        private static void ValiderCleRib(EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (String.IsNullOrWhiteSpace(e.EntityView.CleRib))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CleRibProperty.Name].Violations.Add(COBusinessErrorKinds.DonneeObligatoire, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurCoordonneeBancaireCleRibVide");
            }
        }

        private static void ValiderIBAN(EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (String.IsNullOrWhiteSpace(e.EntityView.Iban))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[IbanProperty.Name].Violations.Add(COBusinessErrorKinds.DonneeObligatoire, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurCoordonneeBancaireIbanObligatoire");
            }
            else
            {
                BusinessResult brIban = new BusinessResult();
                PrelevementSEPARules.ValidationIBAN(PrelevementSEPARules.NetoyageIBAN(e.EntityView.Iban), brIban);
                if (brIban.HasViolations(BusinessViolationLevel.Error))
                {
                    foreach (var item in brIban.Violations)
                        e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[IbanProperty.Name].Violations.Add(COBusinessErrorKinds.DonneeObligatoire, BusinessViolationLevel.Error, item.Message);
                }

                brIban.Violations.Clear();
                e.EntityView.CheckBusinessResult(brIban);
            }
        }

        private static void ValiderCodeBic(EntityInstancePropertyValidatingEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (String.IsNullOrWhiteSpace(e.EntityView.CodeBic))
            {
                e.BusinessResult.EntitiesRef[e.EntityView.Entity].PropertiesRef[CodeBicProperty.Name].Violations.Add(COBusinessErrorKinds.DonneeObligatoire, BusinessViolationLevel.Error, "ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.ErreurCoordonneeBancaireBicObligatoire");
            }
        }
        
        private void CoordonneeBancaireViewInstance_PreviewEdit(object sender, EntityInstancePropertyBaseEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            if (!e.EntityView.IsModified)
            {
                BusinessResult<bool> resultat = ServiceProviderHelper<ICompteService>.Instance.EstCompteBancaireUtilise(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.Id);
                if (e.EntityView.CheckBusinessResult(resultat) && resultat.Value)
                {
                    DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CompteBancaireUtilise"));
                }
            }
        }

        private void CoordonneeBancaireViewInstance_PreviewDelete(object sender, EntityInstancePropertyBaseEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            BusinessResult<bool> resultat = ServiceProviderHelper<ICompteService>.Instance.EstCompteBancaireUtilise(EntreeComptaUIContext.DefaultContext.DossierId, e.EntityView.Id);

            if (CheckBusinessResult(resultat) && resultat.Value)
            {
                e.Handled = true;
                if (DialogBox.Warning(ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntrepriseError.CompteBancaireUtiliseSuppr"), MessageBoxButton.OKCancel) == MessageBoxResult.OK)
                {
                    if (!IsEditing)
                        BeginEdit();

                    EstActive = false;
                }
            }
        }

        // Evenement déclenche lors de la création d'une nouvelle entité
        private void CoordonneeBancaireViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CoordonneeBancaire, CoordonneeBancaireView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            ((CompteBancaire)e.NewEntity).ListeAutorisations = new List<ReferenceUniqueMandat>();
        }

        // Evenement déclenche lors de l' initialisation du filtre sur le Compte comptable
        private void LookupCompteComptable_Initialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.Filtres.FiltreCompte.ExerciceId = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerDernierExercice(EntreeComptaUIContext.DefaultContext.DossierId).Value.Id;

            e.Params.Filtres.ListeIntervalleComptes = new List<Int16>();
            e.Params.Filtres.ListeIntervalleComptes.Add(Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.IntervalleRules.CodeInterv_27_ComptesDeBanque);
            e.Params.EstFiltreNonBloquant = true;

        }
        #endregion


        #region Méthodes privées pour la validation

        /// <summary>
        /// Méthode permettant vérifier si la vue possède une valeur sur le RIB
        /// </summary>
        /// <returns>Retourne true si la vue contient une valeur sur le RIB </returns>
        public bool RIBPossedeValeur
        {
            get
            {
                 return (!String.IsNullOrEmpty(CodeBanque) || !String.IsNullOrEmpty(CodeGuichet) || !String.IsNullOrEmpty(NumeroCompte) || !String.IsNullOrEmpty(CleRib)
                    );
            }
        }

        /// <summary>
        /// Méthode permettant vérifier si la vue possède une valeur sur l'IBAN ou le code BIC
        /// </summary>
        /// <returns>Retourne true si la vue contient une valeur sur l'IBAN ou le code BIC</returns>
        public bool IbanBicPossedeValeur
        {
            get
            {
                return (!String.IsNullOrEmpty(Iban) ||  !String.IsNullOrEmpty(CodeBic)
                    );
            }
        }
        #endregion

        /// <summary>
        /// Générer le code BIC en fonction des critères
        /// </summary>
        private BusinessResult GenererCodeBIC()
        {
            BusinessResult businessRsl = new BusinessResult();
            if (!string.IsNullOrWhiteSpace(CodeBanque) && !string.IsNullOrWhiteSpace(CodeGuichet) && !string.IsNullOrWhiteSpace(NumeroCompte) && !string.IsNullOrWhiteSpace(CleRib))
            {
                BusinessResult<string> brRsl = ServiceProviderHelper<ICompteBancaireService>.Instance.DonnerCodeBic(CodeBanque, CodeGuichet);
                // Affecter à la propriété CodeBIC le code BIC généré
                CodeBic = brRsl.Value;
                businessRsl.Merge(brRsl);
            }
            return businessRsl;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? CompteComptableId
        {
            get { return GetValue(CompteComptableIdProperty); }
            set { SetValue(CompteComptableIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CoordonneeBancaire, CoordonneeBancaireView> CoordonneeBancaireViewInstance = new EntityInstanceProperty<CoordonneeBancaire, CoordonneeBancaireView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CoordonneeBancaire, CoordonneeBancaireView, Guid?> CompteComptableIdProperty = new EntityValueProperty<CoordonneeBancaire, CoordonneeBancaireView, Guid?>("CompteComptableId");

    }
}
