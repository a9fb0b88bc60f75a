using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
    public class CompteTiersAssocieView : EntityViewBase<CompteTiersAssocie>
    {
        // Les objets statics 'PropertyDescription' donnent les informations sur chacune des propriété de l'entité :
        //  type, nullabilté, taille maximum, champs obligatoirs, etc.
        public static readonly ViewBase<CompteTiersAssocie>.ViewValueProperty<CompteTiersAssocieView, string> SiretProperty;

        static CompteTiersAssocieView()
        {
            SiretProperty = new ViewBase<CompteTiersAssocie>.ViewValueProperty<CompteTiersAssocieView, string>("Siret");
            CompteTiersAssocieViewInstance = new EntityInstanceProperty<CompteTiersAssocie, CompteTiersAssocieView>();
            IdProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid>("Id");
            DossierIdProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid>("DossierId");
            CompteIdProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid>("CompteId");
            ExerciceIdProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid>("ExerciceId");
            DenominationProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string>("Denomination");
            SirenProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string>("Siren");
            CommuneProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string>("Commune");
            CodePostalProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string>("CodePostal");
            TvaIntraCommunautaireProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string>("TvaIntraCommunautaire");
            NumeroInterneClassementProperty = new EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string>("NumeroInterneClassement");
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).MaxLength = SiretRules.SiretTailleMax;
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SirenProperty).MaxLength = CompteTiersAssocieRules.SirenTailleMax;
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)CodePostalProperty).MaxLength = CompteTiersAssocieRules.CodePostalTailleMax;
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)CommuneProperty).MaxLength = CompteTiersAssocieRules.CommuneTailleMax;
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)DenominationProperty).MaxLength = CompteTiersAssocieRules.DenominationTailleMax;
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)TvaIntraCommunautaireProperty).MaxLength = CompteTiersAssocieRules.TvaIntraCommunautaireTailleMax;
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).FixedInteger = true;
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).FixedInteger = true;
            ((UpdatablePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string>>(SiretProperty_Changing);
            ((UpdatablePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SirenProperty).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string>>(SirenProperty_Changing);
            ((UpdatablePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).Changed += new EventHandler<UpdatablePropertyChangedEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string>>(SiretProperty_Changed);
            ((UpdatablePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)CodePostalProperty).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string>>(CodePostalProperty_Changing);
            ((UpdatablePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)CommuneProperty).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string>>(CommuneProperty_Changing);
            ((UpdatablePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)DenominationProperty).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string>>(DenominationProperty_Changing);
            ((UpdatablePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)TvaIntraCommunautaireProperty).Changing += new EventHandler<UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string>>(TvaIntraCommunautaireProperty_Changing);
            CompteTiersAssocieViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<CompteTiersAssocie, CompteTiersAssocieView>>(CompteTiersAssocieViewInstance_SetDefaultValues);
            CompteTiersAssocieViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<CompteTiersAssocie, CompteTiersAssocieView>>(CompteTiersAssocieViewInstance_Validating);
            CompteTiersAssocieViewInstance.Initialized += new EventHandler<EntityInstancePropertyInitializedEventArgs<CompteTiersAssocie, CompteTiersAssocieView>>(CompteTiersAssocieViewInstance_Initialized);
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteTiersAssocie, CompteTiersAssocieView> CompteTiersAssocieViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid> DossierIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid> CompteIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, Guid> ExerciceIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string> DenominationProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string> SirenProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string> CommuneProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string> CodePostalProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string> TvaIntraCommunautaireProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteTiersAssocie, CompteTiersAssocieView, string> NumeroInterneClassementProperty;

        public string Siret
        {
            get
            {
                return GetValue(SiretProperty);
            }
            set
            {
                SetValue(SiretProperty, value);
            }
        }

        private static void SiretProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string> e)
        {
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).ClearViolations(e.EntityView);
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SirenProperty).ClearViolations(e.EntityView);
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)TvaIntraCommunautaireProperty).ClearViolations(e.EntityView);
            e.BusinessResult.Merge(SiretRules.VerifierSiret(e.ProposedValue));

            if (e.BusinessResult.IsSuccess && !string.IsNullOrEmpty(e.ProposedValue))
            {
                IEnumerable<string> siretViews = from o in (e.EntityView.ParentView as SaisieCompteTiersAssocieUIView).ListeCompteTiersAssocie
                                                 where !string.IsNullOrEmpty(o.Siret)
                                                 where !o.Id.Equals(e.EntityView.Id)
                                                 select o.Siret;
                e.BusinessResult.Merge(CompteTiersAssocieRules.VerifierSiretUnicite(e.ProposedValue, siretViews));
            }
        }

        private static void SirenProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string> e)
        {
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).ClearViolations(e.EntityView);
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SirenProperty).ClearViolations(e.EntityView);
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)TvaIntraCommunautaireProperty).ClearViolations(e.EntityView);
            e.BusinessResult.Merge(CompteTiersAssocieRules.VerifierCoherenceSiretSiren(e.ProposedValue, e.EntityView.Siret));
        }

        private static void TvaIntraCommunautaireProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string> e)
        {
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SiretProperty).ClearViolations(e.EntityView);
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)SirenProperty).ClearViolations(e.EntityView);
            ((ValuePropertyDescriptor<CompteTiersAssocie, CompteTiersAssocieView, string>)TvaIntraCommunautaireProperty).ClearViolations(e.EntityView);
            e.BusinessResult.Merge(CompteTiersAssocieRules.VerifierTvaIntraCommunautaire(e.ProposedValue));
        }

        private static void DenominationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string> e)
        {
            e.BusinessResult.Merge(CompteTiersAssocieRules.VerifierDenomination(e.ProposedValue));
        }

        private static void CommuneProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string> e)
        {
            e.BusinessResult.Merge(CompteTiersAssocieRules.VerifierCommune(e.ProposedValue));
        }

        private static void CodePostalProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string> e)
        {
            e.BusinessResult.Merge(CompteTiersAssocieRules.VerifierCodePostal(e.ProposedValue));
        }

        private static void SiretProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<CompteTiersAssocie, CompteTiersAssocieView, string> e)
        {
            e.EntityView.BeginEdit();
            CompteTiersAssocie compteTiersAssocie = CompteTiersAssocieRules.ValoriserCompteTiersAssocieAvecSiret(e.CurrentValue, null);
            if (!string.IsNullOrEmpty(e.CurrentValue))
            {
                e.EntityView.Siren = compteTiersAssocie.Siren;
            }
            e.EntityView.NumeroInterneClassement = compteTiersAssocie.NumeroInterneClassement;
        }

        private static void CompteTiersAssocieViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<CompteTiersAssocie, CompteTiersAssocieView> e)
        {
            Lanlavik.Data.BusinessResult businessResult = CompteTiersAssocieRules.VerifierConstruireSiret((e.EntityView as CompteTiersAssocieView).UpdatingEntity);
            if (!businessResult.IsSuccess)
            {
                foreach (Lanlavik.Data.Internal.BusinessViolation businessViolation in businessResult.AllViolations())
                {
                    e.BusinessResult.AddError(() => e.EntityView.Siret, businessViolation.ErrorKind, businessViolation.Message);
                }
            }

            businessResult = CompteTiersAssocieRules.VerifierSiren(e.EntityView.Siren);
            if (!businessResult.IsSuccess)
            {
                foreach (Lanlavik.Data.Internal.BusinessViolation businessViolation in businessResult.AllViolations())
                {
                    e.BusinessResult.AddError(() => e.EntityView.Siren, businessViolation.ErrorKind, businessViolation.Message);
                }
            }

            e.BusinessResult.Merge(VerifierSiretOuSirenOuTvaIntraObligatoire(e.EntityView));
        }

        private static Lanlavik.Data.BusinessResult VerifierSiretOuSirenOuTvaIntraObligatoire(CompteTiersAssocieView compteTiersAssocieView)
        {
            Lanlavik.Data.BusinessResult businessResult = CompteTiersAssocieRules.VerifierSiretOuSirenOuTvaIntraObligatoire(compteTiersAssocieView.UpdatingEntity);
            if (!businessResult.IsSuccess)
            {
                foreach (Lanlavik.Data.Internal.BusinessViolation businessViolation in businessResult.AllViolations())
                {
                    businessResult.AddError(() => compteTiersAssocieView.Siren, businessViolation.ErrorKind, businessViolation.Message);
                    businessResult.AddError(() => compteTiersAssocieView.Siret, businessViolation.ErrorKind, businessViolation.Message);
                    businessResult.AddError(() => compteTiersAssocieView.TvaIntraCommunautaire, businessViolation.ErrorKind, businessViolation.Message);
                }
            }

            return businessResult;
        }

        private static void CompteTiersAssocieViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<CompteTiersAssocie, CompteTiersAssocieView> e)
        {
            CompteView compte = (e.EntityView.Module as SaisieParametragePCModule).CurrentItem.SaisieCompte.Compte;
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.DossierId = compte.DossierId;
            e.NewEntity.ExerciceId = compte.ExerciceId;
            e.NewEntity.CompteId = compte.Id;

            e.IsRecordable = true;
        }

        private static void CompteTiersAssocieViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<CompteTiersAssocie, CompteTiersAssocieView> e)
        {
            Lanlavik.Data.BusinessResult<string> businessResultSiret = CompteTiersAssocieRules.VerifierConstruireSiret(e.EntityView.Entity);
            e.EntityView.Siret = businessResultSiret.Value;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }
            set
            {
                SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get
            {
                return GetValue(DossierIdProperty);
            }
            set
            {
                SetValue(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid CompteId
        {
            get
            {
                return GetValue(CompteIdProperty);
            }
            set
            {
                SetValue(CompteIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get
            {
                return GetValue(ExerciceIdProperty);
            }
            set
            {
                SetValue(ExerciceIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Denomination
        {
            get
            {
                return GetValue(DenominationProperty);
            }
            set
            {
                SetValue(DenominationProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Siren
        {
            get
            {
                return GetValue(SirenProperty);
            }
            set
            {
                SetValue(SirenProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Commune
        {
            get
            {
                return GetValue(CommuneProperty);
            }
            set
            {
                SetValue(CommuneProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodePostal
        {
            get
            {
                return GetValue(CodePostalProperty);
            }
            set
            {
                SetValue(CodePostalProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TvaIntraCommunautaire
        {
            get
            {
                return GetValue(TvaIntraCommunautaireProperty);
            }
            set
            {
                SetValue(TvaIntraCommunautaireProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroInterneClassement
        {
            get
            {
                return GetValue(NumeroInterneClassementProperty);
            }
            set
            {
                SetValue(NumeroInterneClassementProperty, value);
            }
        }
    }
}
