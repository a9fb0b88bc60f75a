using System.CodeDom.Compiler;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.SaisieEcartLettrage
{
    #region Views 

    public class EcartLettrageUIView : EntityViewBase<EcartLettrageUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<EcartLettrageUI, EcartLettrageUIView> EcartLettrageUIViewInstance =
            new EntityInstanceProperty<EcartLettrageUI, EcartLettrageUIView>();

        /// <summary>Descripteur de la propriété TypeEcartLettrage de l'entité EcartLettrageUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageUI, EcartLettrageUIView, TypeEcartLettrage> TypeEcartLettrageProperty =
            new EntityValueProperty<EcartLettrageUI, EcartLettrageUIView, TypeEcartLettrage>("TypeEcartLettrage");

        /// <summary>Descripteur de la propriété Key de l'entité EcartLettrageUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<EcartLettrageUI, EcartLettrageUIView, System.Guid> KeyProperty =
            new EntityValueProperty<EcartLettrageUI, EcartLettrageUIView, System.Guid>("Key");

        /// <summary>Descripteur de la propriété ListeEcartLettrageEcritureUI de l'entité EcartLettrageUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EcartLettrageUI, EcartLettrageUIView, EcartLettrageEcritureUI, EcartLettrageEcritureUIView> ListeEcartLettrageEcritureUIProperty =
            new EntityListProperty<EcartLettrageUI, EcartLettrageUIView, EcartLettrageEcritureUI, EcartLettrageEcritureUIView>("ListeEcartLettrageEcritureUI");

        /// <summary>Descripteur de la propriété ListeEcartLettrageMvtUI de l'entité EcartLettrageUI</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<EcartLettrageUI, EcartLettrageUIView, EcartLettrageMvtUI, EcartLettrageMvtUIView> ListeEcartLettrageMvtUIProperty =
            new EntityListProperty<EcartLettrageUI, EcartLettrageUIView, EcartLettrageMvtUI, EcartLettrageMvtUIView>("ListeEcartLettrageMvtUI");

        static EcartLettrageUIView()
        {
            EcartLettrageUIViewInstance.Initialized += new System.EventHandler<EntityInstancePropertyInitializedEventArgs<EcartLettrageUI, EcartLettrageUIView>>(EcartLettrageEcritureUIViewInstance_Initialized);
        }

        public EcartLettrageUIView()
        {
        }

        private static void EcartLettrageEcritureUIViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<EcartLettrageUI, EcartLettrageUIView> e)
        { 
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
                return;

            var entity = new EcartLettrageUI();
            entity.Key = System.Guid.NewGuid();
            entity.ListeEcartLettrageEcritureUI = new System.Collections.Generic.List<EcartLettrageEcritureUI>();
            entity.ListeEcartLettrageMvtUI = new System.Collections.Generic.List<EcartLettrageMvtUI>();
        }
    #region Propriétés pour EcartLettrageUI


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TypeEcartLettrage TypeEcartLettrage
        {
            get { return base.GetValue<TypeEcartLettrage>(TypeEcartLettrageProperty);}
            set { base.SetValue<TypeEcartLettrage>(TypeEcartLettrageProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Key
        {
            get { return base.GetValue<System.Guid>(KeyProperty);}
            set { base.SetValue<System.Guid>(KeyProperty, value);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<EcartLettrageEcritureUIView> ListeEcartLettrageEcritureUI
        {
            get { return base.GetValue<ListView<EcartLettrageEcritureUIView>>(ListeEcartLettrageEcritureUIProperty);}
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<EcartLettrageMvtUIView> ListeEcartLettrageMvtUI
        {
            get { return base.GetValue<ListView<EcartLettrageMvtUIView>>(ListeEcartLettrageMvtUIProperty);}
        }
    #endregion 
    }

    #endregion 
}
