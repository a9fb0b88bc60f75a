using System;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Entité de type ParamEcranInfo, bloc RTF ASP
    /// </summary>
    public class ParamEcranInfoView : EntityViewBase<ParamEcranInfo>
    {
        public static readonly ViewValueProperty<ParamEcranInfoView, byte[]> FichierLogoProperty = new ViewValueProperty<ParamEcranInfoView, byte[]>("FichierLogo");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamEcranInfo, ParamEcranInfoView> ParamEcranInfoViewInstance = new EntityInstanceProperty<ParamEcranInfo, ParamEcranInfoView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranInfo, ParamEcranInfoView, System.Nullable<System.Guid>> LogoIdProperty = new EntityValueProperty<ParamEcranInfo, ParamEcranInfoView, System.Nullable<System.Guid>>("LogoId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranInfo, ParamEcranInfoView, string> ZoneInformationProperty = new EntityValueProperty<ParamEcranInfo, ParamEcranInfoView, string>("ZoneInformation");

        static ParamEcranInfoView()
        {
            ParamEcranInfoViewInstance.Initialized += ParamEcranInfoViewInstance_Initialized;
            LogoIdProperty.Changed += LogoIdProperty_Changed;
        }

        private static void ParamEcranInfoViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamEcranInfo, ParamEcranInfoView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;
            e.EntityView.ChargerFichierLogo();
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ParamEcranInfoView()
        {
        }

        /// <summary>
        /// Lorsque le logo change, il faut recharger le fichier
        /// </summary>
        private static void LogoIdProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamEcranInfo, ParamEcranInfoView, System.Nullable<System.Guid>> e)
        {
            e.EntityView.ChargerFichierLogo();
        }

        /// <summary>
        /// Charge le fichier de l'image à l'aide du DP ParamLogo 
        /// Le fichier correspond à celui référencé par l'id de l'instance ParamLogo
        /// </summary>
        private void ChargerFichierLogo()
        { 
            if (!GuidHelper.IsNullOrEmpty(LogoId))
            {
                var _dataProvider = Module.InstanceFor(ParamLogoDataProvider.DataProviderDescription);

                var _result = _dataProvider.ObtenirParamLogo(LogoId.Value, null);
                if (CheckBusinessResult(_result))
                {
                    if (_result.Value != null)
                {
                    FichierLogo = _result.Value.Contenu != null ? _result.Value.Contenu.FichierLogo : null;
                    }
                }
            }
            else
            {
                FichierLogo = null;
            }

           
        }

        
        public byte[] FichierLogo
        {
            get { return GetValue(FichierLogoProperty); }
            set { SetValue(FichierLogoProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> LogoId
        {
            get { return GetValue(LogoIdProperty); }
            set { SetValue(LogoIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ZoneInformation
        {
            get { return GetValue(ZoneInformationProperty); }
            set { SetValue(ZoneInformationProperty, value); }
        }
    }
}
