using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Runtime.CompilerServices;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement
{
    /// <summary>
    /// Vue de l'entité FiltreConsultationTVAEncaisUI
    /// </summary>
    
    public class FiltreConsultationTVAEncaisUIView : EntityViewBase<FiltreConsultationTVAEncaisUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        static FiltreConsultationTVAEncaisUIView()
        {
            FiltreConsultationTVAEncaisUIViewInstance = new EntityInstanceProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView>();
            TvaIdAutresProperty = new EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Guid>>("TvaIdAutres");
            TvaIdClientsProperty = new EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Guid>>("TvaIdClients");
            TvaIdFournisseursProperty = new EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Guid>>("TvaIdFournisseurs");
            TvaTauxAutresProperty = new EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Decimal>>("TvaTauxAutres");
            TvaTauxClientsProperty = new EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Decimal>>("TvaTauxClients");
            TvaTauxFournisseursProperty = new EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Decimal>>("TvaTauxFournisseurs");
        }
        /// <summary>
        /// Description de propriété pour l'instance de l'entité FiltreConsultationTVAEncaisUI
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView> FiltreConsultationTVAEncaisUIViewInstance;
        /// <summary>
        /// TvaIdAutres
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Guid>> TvaIdAutresProperty;
        /// <summary>
        /// TvaIdClients
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Guid>> TvaIdClientsProperty;
        /// <summary>
        /// TvaIdFournisseurs
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Guid>> TvaIdFournisseursProperty;
        /// <summary>
        /// TvaTauxAutres
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Decimal>> TvaTauxAutresProperty;
        /// <summary>
        /// TvaTauxClients
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Decimal>> TvaTauxClientsProperty;
        /// <summary>
        /// TvaTauxFournisseurs
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<FiltreConsultationTVAEncaisUI, FiltreConsultationTVAEncaisUIView, global::System.Nullable<global::System.Decimal>> TvaTauxFournisseursProperty;
        /// <summary>
        /// TvaIdAutres
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> TvaIdAutres
        {
            get
            {
                return GetValue(TvaIdAutresProperty);
            }
            set
            {
                SetValue(TvaIdAutresProperty, value);
            }
        }
        /// <summary>
        /// TvaIdClients
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> TvaIdClients
        {
            get
            {
                return GetValue(TvaIdClientsProperty);
            }
            set
            {
                SetValue(TvaIdClientsProperty, value);
            }
        }
        /// <summary>
        /// TvaIdFournisseurs
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Guid> TvaIdFournisseurs
        {
            get
            {
                return GetValue(TvaIdFournisseursProperty);
            }
            set
            {
                SetValue(TvaIdFournisseursProperty, value);
            }
        }
        /// <summary>
        /// TvaTauxAutres
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Decimal> TvaTauxAutres
        {
            get
            {
                return GetValue(TvaTauxAutresProperty);
            }
            set
            {
                SetValue(TvaTauxAutresProperty, value);
            }
        }
        /// <summary>
        /// TvaTauxClients
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Decimal> TvaTauxClients
        {
            get
            {
                return GetValue(TvaTauxClientsProperty);
            }
            set
            {
                SetValue(TvaTauxClientsProperty, value);
            }
        }
        /// <summary>
        /// TvaTauxFournisseurs
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<global::System.Decimal> TvaTauxFournisseurs
        {
            get
            {
                return GetValue(TvaTauxFournisseursProperty);
            }
            set
            {
                SetValue(TvaTauxFournisseursProperty, value);
            }
        }

    }

}
