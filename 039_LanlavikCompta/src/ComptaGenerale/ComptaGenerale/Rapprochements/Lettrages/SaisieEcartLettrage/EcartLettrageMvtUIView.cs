using System;
using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Rights;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Rights;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrage
{
    #region Views 

    public class EcartLettrageMvtUIView : EntityViewBase<EcartLettrageMvtUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView> EcartLettrageMvtUIViewInstance =
            new EntityInstanceProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView>();

        /// <summary>Descripteur de la propriété CompteCode de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string> CompteCodeProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string>("CompteCode");

        /// <summary>Descripteur de la propriété CompteId de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Guid> CompteIdProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Guid>("CompteId");

        /// <summary>Descripteur de la propriété Credit de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?> CreditProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?>("Credit");

        /// <summary>Descripteur de la propriété CreditDevise de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?> CreditDeviseProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?>("CreditDevise");

        /// <summary>Descripteur de la propriété Debit de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?> DebitProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?>("Debit");

        /// <summary>Descripteur de la propriété DebitDevise de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?> DebitDeviseProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?>("DebitDevise");

        /// <summary>Descripteur de la propriété DeviseId de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string> DeviseIdProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string>("DeviseId");

        /// <summary>Descripteur de la propriété IndexMvt de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Int16?> IndexMvtProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Int16?>("IndexMvt");

        /// <summary>Descripteur de la propriété Key de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Guid> KeyProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Guid>("Key");

        /// <summary>Descripteur de la propriété LibelleMvt de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string> LibelleMvtProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string>("LibelleMvt");

        /// <summary>Descripteur de la propriété NumeroFacture de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string> NumeroFactureProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, string>("NumeroFacture");

        /// <summary>Descripteur de la propriété TauxChange de l'entité EcartLettrageMvtUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?> TauxChangeProperty =
            new EntityValueProperty<EcartLettrageMvtUI, EcartLettrageMvtUIView, System.Decimal?>("TauxChange");
        
        static EcartLettrageMvtUIView()
        {
            ComptaViewHelper.Montant.ParametrerPropertyMontant(CreditProperty);
            ComptaViewHelper.Montant.ParametrerPropertyMontant(DebitProperty);
        }

        public EcartLettrageMvtUIView()
        {
            (CompteLookupModule.LookupEvents[CompteIdProperty]).Initialize += new System.EventHandler<InitializeLookupModuleEventArgs<CompteLookupParams>>(EcartLettrageMvtUIView_LookupCompteIdInitialize);
        }

        void EcartLettrageMvtUIView_LookupCompteIdInitialize(object sender, InitializeLookupModuleEventArgs<CompteLookupParams> e)
        {
            e.Params.Filtres = new FiltreVisuelCompte();
            e.Params.Filtres.FiltreCompte = new FiltreCompte();
            e.Params.Filtres.FiltreCompte.DossierId = EntreeComptaUIContext.DefaultContext.DossierId;
            if ((this.Module as ISaisieEcartLettrageModule).ExerciceId != null)
                e.Params.Filtres.FiltreCompte.ExerciceId = (this.Module as ISaisieEcartLettrageModule).ExerciceId.Value;

            e.Params.RechercherSuivantSiInexistant = true;
        }

        [DependOn("IndexMvt")]
        public RightType DroitCptMvtEcart
        {
            get { return ((this.IndexMvt == 1).ReadOnlyToRightType()); }
        }

        [DependOn("CompteId")]
        public string LibelleCompte
        {
            get {
                if((this.Module as ISaisieEcartLettrageModule).ExerciceId != null)
                {
                    BusinessResult<Compte> businessResult = Module
                        .InstanceFor<CompteDataProvider>(CompteDataProvider.Description)
                        .ChargerCompteParId((this.Module as ISaisieEcartLettrageModule).DossierId, (this.Module as ISaisieEcartLettrageModule).ExerciceId.Value, this.CompteId);
                    if (this.CheckBusinessResult(businessResult) && businessResult.Value != null)
                        return businessResult.Value.CompteInfosExercice.Libelle;
                    else
                        return null;
                }
                else
                {
                    return null;
                }
            }
        }

        #region Propriétés pour EcartLettrageMvtUI


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteCode
        {
            get { return base.GetValue<string>(CompteCodeProperty);}
            set { base.SetValue<string>(CompteCodeProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId
        {
            get { return base.GetValue<System.Guid>(CompteIdProperty);}
            set { base.SetValue<System.Guid>(CompteIdProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? Credit
        {
            get { return base.GetValue<Decimal?>(CreditProperty);}
            set { base.SetValue<Decimal?>(CreditProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? CreditDevise
        {
            get { return base.GetValue<Decimal?>(CreditDeviseProperty);}
            set { base.SetValue<Decimal?>(CreditDeviseProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? Debit
        {
            get { return base.GetValue<Decimal?>(DebitProperty);}
            set { base.SetValue<Decimal?>(DebitProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? DebitDevise
        {
            get { return base.GetValue<Decimal?>(DebitDeviseProperty);}
            set { base.SetValue<Decimal?>(DebitDeviseProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeviseId
        {
            get { return base.GetValue<string>(DeviseIdProperty);}
            set { base.SetValue<string>(DeviseIdProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Int16? IndexMvt
        {
            get { return base.GetValue<System.Int16?>(IndexMvtProperty);}
            set { base.SetValue<System.Int16?>(IndexMvtProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get { return base.GetValue<System.Guid>(KeyProperty);}
            set { base.SetValue<System.Guid>(KeyProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string LibelleMvt
        {
            get { return base.GetValue<string>(LibelleMvtProperty);}
            set { base.SetValue<string>(LibelleMvtProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroFacture
        {
            get { return base.GetValue<string>(NumeroFactureProperty);}
            set { base.SetValue<string>(NumeroFactureProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Decimal? TauxChange
        {
            get { return base.GetValue<Decimal?>(TauxChangeProperty);}
            set { base.SetValue<Decimal?>(TauxChangeProperty, value);}
        }
        #endregion 
    }

    #endregion 
}
