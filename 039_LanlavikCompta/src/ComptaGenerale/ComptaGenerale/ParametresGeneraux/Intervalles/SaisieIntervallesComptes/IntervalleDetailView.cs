namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptes
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

    public class IntervalleDetailView : EntityViewBase<IntervalleDetail>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<IntervalleDetail, IntervalleDetailView> IntervalleDetailViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDetail, IntervalleDetailView, System.Nullable<System.Int16>> OrdreProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDetail, IntervalleDetailView, string> CompteDebutProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<IntervalleDetail, IntervalleDetailView, string> CompteFinProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Int16> Ordre
        {
            get
            {
                return base.GetValue(OrdreProperty);
            }
            set
            {
                base.SetValue(OrdreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteDebut
        {
            get
            {
                return base.GetValue(CompteDebutProperty);
            }
            set
            {
                base.SetValue(CompteDebutProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteFin
        {
            get
            {
                return base.GetValue(CompteFinProperty);
            }
            set
            {
                base.SetValue(CompteFinProperty, value);
            }
        }

        static IntervalleDetailView()
        {
            IntervalleDetailViewInstance = new EntityInstanceProperty<IntervalleDetail, IntervalleDetailView>();
            OrdreProperty = new EntityValueProperty<IntervalleDetail, IntervalleDetailView, System.Nullable<System.Int16>>("Ordre");
            CompteDebutProperty = new EntityValueProperty<IntervalleDetail, IntervalleDetailView, string>("CompteDebut");
            CompteFinProperty = new EntityValueProperty<IntervalleDetail, IntervalleDetailView, string>("CompteFin");
            CompteDebutProperty.MaxLength = 10;
            CompteFinProperty.MaxLength = 10;
            CompteDebutProperty.FilterChar = ComptaRules.CaracteresAutorisesCode;
            CompteDebutProperty.FilterCharMode = FilterCharMode.Authorized;
            CompteDebutProperty.CharacterCasing = CharacterCasing.Upper;
            CompteFinProperty.FilterChar = ComptaRules.CaracteresAutorisesCode;
            CompteFinProperty.FilterCharMode = FilterCharMode.Authorized;
            CompteFinProperty.CharacterCasing = CharacterCasing.Upper;
            CompteDebutProperty.Changed += CompteDebutProperty_Changed;
            CompteDebutProperty.Changing += CompteDebutProperty_Changing;
            CompteFinProperty.Changing += CompteFinProperty_Changing;
            CompteFinProperty.Changed += CompteFinProperty_Changed;
            IntervalleDetailViewInstance.Validating += IntervalleDetailViewInstance_Validating;
        }

        /// <summary>
        /// Gestion de la validation
        /// </summary>
        private static void IntervalleDetailViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<IntervalleDetail, IntervalleDetailView> e)
        {
            #region Contrôle de saisie CompteDebut(GOLD), CompteFin(GOLD)
            if (e.EntityView.CompteDebut.IsNullOrEmpty() || e.EntityView.CompteFin.IsNullOrEmpty())
            {
                BusinessResult businessResult = new BusinessResult();

                businessResult.AddError(() => e.EntityView, BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.CptDebut&CptFinObligatoires");

                e.EntityView.CheckBusinessResult(businessResult);
            }
            #endregion

            #region Vérification Compte debut inférieur au compte fin
            if (!CompteRules.EstCompteDebutInfCompteFin(e.EntityView.CompteDebut, e.EntityView.CompteFin))
            {
                BusinessResult businessResultDebutInferieurFin = new BusinessResult();

                businessResultDebutInferieurFin.AddError(() => e.EntityView, BusinessErrorKindsCompta.Common.CptDebutSuperieurCptFin, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.CptDebutSupCptFin");

                e.EntityView.CheckBusinessResult(businessResultDebutInferieurFin);
            }
            #endregion
        }


        /// <summary>
        /// Quand le compte de fin est modifié (mise au format 10 caractères)
        /// </summary>
        private static void CompteFinProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IntervalleDetail, IntervalleDetailView, string> e)
        {
            //Mise à jour de la longueur du compte fin
            e.EntityView.CompteFin = CompteRules.MettreAJourLongueurCompte(e.EntityView.CompteFin, CaractereCompletionCompte.Fin, 10);
        }

        /// <summary>
        /// Quand le compte de fin est changé
        /// </summary>
        private static void CompteFinProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<IntervalleDetail, IntervalleDetailView, string> e)
        {
            //Vérification que le compte ne contient pas de caractère compte alpha
            e.EntityView.CompteEstNumerique(e.ProposedValue);
        }

        /// <summary>
        /// Quand le compte de debut est modifié (mise au format 10 caractères)
        /// </summary>
        private static void CompteDebutProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<IntervalleDetail, IntervalleDetailView, string> e)
        {
            //Recopie Compte de Début dans Compte de Fin si Compte de fin = null
            if (e.EntityView.CompteFin.IsNullOrEmpty())
                e.EntityView.CompteFin = e.EntityView.CompteDebut;

            //Mise à jour de la longueur du compte debut
            e.EntityView.CompteDebut = CompteRules.MettreAJourLongueurCompte(e.EntityView.CompteDebut, CaractereCompletionCompte.Debut, 10);
        }

        /// <summary>
        /// Quand le compte de debut est changé
        /// </summary>
        private static void CompteDebutProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<IntervalleDetail, IntervalleDetailView, string> e)
        {
            //Vérification que le compte ne contient pas de caractère compte alpha
            e.EntityView.CompteEstNumerique(e.ProposedValue);
        }

        /// <summary>
        /// Vérification que le compte n'est pas alpha-numérique
        /// </summary>
        /// <param name="compte"></param>
        private void CompteEstNumerique(string compte)
        {
            if (!CompteRules.EstCompteNumerique(compte))
            {
                BusinessResult<bool> businessResult = new BusinessResult<bool>();

                businessResult.AddError(() => compte, BusinessErrorKindsCompta.Common.DonneeIncorrecte, "ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles.SaisieIntervallesComptesForm.CptCaracteresNumerique");
                base.CheckBusinessResult(businessResult);
            }
        }

    }

}
