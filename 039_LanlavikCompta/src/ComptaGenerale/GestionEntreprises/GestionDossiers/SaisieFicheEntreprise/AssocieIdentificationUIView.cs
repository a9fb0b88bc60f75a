using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.SaisieFicheEntreprise;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    public class AssocieIdentificationUIView : EntityViewBase<AssocieIdentificationUI>
    {
        private const string GeneratorName = "Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator";
        private const string GeneratorVersion = "12.33.0.0";

        #region Property Descriptors

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityInstanceProperty<AssocieIdentificationUI, AssocieIdentificationUIView> AssocieIdentificationUIViewInstance =
            new EntityInstanceProperty<AssocieIdentificationUI, AssocieIdentificationUIView>();

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, Guid> IdentificationIdProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, Guid>("IdentificationId");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, TypeDenomination> TypeDenominationProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, TypeDenomination>("TypeDenomination");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string> NomProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string>("Nom");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string> PrenomProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string>("Prenom");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, Guid?> TitreProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, Guid?>("Titre");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string> FormeJuridiqueProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string>("FormeJuridique");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string> DenominationProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string>("Denomination");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string> NomCommercialProperty =
            new EntityValueProperty<AssocieIdentificationUI, AssocieIdentificationUIView, string>("NomCommercial");

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public static readonly EntityReferenceProperty<AssocieIdentificationUI, AssocieIdentificationUIView, AssocieAdresseUI, AssocieAdresseUIView> AdresseProperty =
            new EntityReferenceProperty<AssocieIdentificationUI, AssocieIdentificationUIView, AssocieAdresseUI, AssocieAdresseUIView>("Adresse");

        #endregion Property Descriptors

        #region Class Members

        static AssocieIdentificationUIView()
        {
            AssocieIdentificationUIViewInstance.Validating += AssocieIdentificationUIViewInstance_Validating;
            TypeDenominationProperty.Changed += TypeDenominationProperty_Changed;
        }


        private static void TypeDenominationProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<AssocieIdentificationUI, AssocieIdentificationUIView, TypeDenomination> e)
        {
            if (e.CurrentValue == TypeDenomination.Societe)
            {
                e.EntityView.Denomination = e.EntityView.Nom;
            }
            else if(e.OldValue == TypeDenomination.Societe && e.CurrentValue == TypeDenomination.Particulier)
            {
                e.EntityView.Nom = e.EntityView.Denomination;
            }
        }

        private static void AssocieIdentificationUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<AssocieIdentificationUI, AssocieIdentificationUIView> e)
        {
            if (e.EntityView.TypeDenomination == TypeDenomination.Societe)
            {
                if (string.IsNullOrEmpty(e.EntityView.FormeJuridique))
                {
                    e.BusinessResult.AddError(() => e.EntityView.FormeJuridique, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.AssocieFormeJuridiqueErreur");
                }
                if (string.IsNullOrEmpty(e.EntityView.Denomination))
                {
                    e.BusinessResult.AddError(() => e.EntityView.Denomination, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.AssocieDenominationErreur");
                }
            }
            else
            {
                if (string.IsNullOrEmpty(e.EntityView.Nom))
                {
                    e.BusinessResult.AddError(() => e.EntityView.Nom, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.AssociesControl.AssocieNomErreur");
                }
            }
        }

        #endregion Class Members

        #region Properties

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public Guid IdentificationId
        {
            get { return GetValue<Guid>(IdentificationIdProperty); }
            set { SetValue<Guid>(IdentificationIdProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public TypeDenomination TypeDenomination
        {
            get { return GetValue<TypeDenomination>(TypeDenominationProperty); }
            set { SetValue<TypeDenomination>(TypeDenominationProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string Nom
        {
            get { return GetValue<string>(NomProperty); }
            set { SetValue<string>(NomProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string Prenom
        {
            get { return GetValue<string>(PrenomProperty); }
            set { SetValue<string>(PrenomProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public Guid? Titre
        {
            get { return GetValue<Guid?>(TitreProperty); }
            set { SetValue<Guid?>(TitreProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string FormeJuridique
        {
            get { return GetValue<string>(FormeJuridiqueProperty); }
            set { SetValue<string>(FormeJuridiqueProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string Denomination
        {
            get { return GetValue<string>(DenominationProperty); }
            set { SetValue<string>(DenominationProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public string NomCommercial
        {
            get { return GetValue<string>(NomCommercialProperty); }
            set { SetValue<string>(NomCommercialProperty, value); }
        }

        [GeneratedCode(GeneratorName, GeneratorVersion)]
        public AssocieAdresseUIView Adresse
        {
            get { return GetValue<AssocieAdresseUIView>(AdresseProperty); }
        }

        #endregion Properties
    }
}
