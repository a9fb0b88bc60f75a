using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.ConsultationDossierControle
{
    public class ProgTrvPerioBrancheReponseView : EntityViewBase<ProgTrvPerioBrancheReponse>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView> ProgTrvPerioBrancheReponseViewInstance = new EntityInstanceProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView>();
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<int>> DomaineIdProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<int>>("DomaineId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Guid> DossierIdProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Guid>("DossierId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Guid> PeriodeIdProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Guid>("PeriodeId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Guid> BrancheIdProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Guid>("BrancheId");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>> ValeurConditionAffichageProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>>("ValeurConditionAffichage");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>> ValeurConditionVisaAutoProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>>("ValeurConditionVisaAuto");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>> ValeurConditionVisaManuelProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>>("ValeurConditionVisaManuel");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>> PossedeDocumentAssocieProperty = new EntityValueProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, System.Nullable<bool>>("PossedeDocumentAssocie");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, string> ListeDocumentsProperty = new EntityListPrimitiveProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, string>("ListeDocuments");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView> ListeCommentaireProperty = new EntityListProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, ProgTrvPerioBrancheCommentaire, ProgTrvPerioBrancheCommentaireView>("ListeCommentaire");
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView> ListeVisaProperty = new EntityListProperty<ProgTrvPerioBrancheReponse, ProgTrvPerioBrancheReponseView, ProgTrvPerioBrancheVisa, ProgTrvPerioBrancheVisaView>("ListeVisa");


        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DomaineId
        {
            get
            {
                return GetValue<System.Nullable<int>>(DomaineIdProperty);
            }
            set
            {
                SetValue<System.Nullable<int>>(DomaineIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get
            {
                return GetValue<System.Guid>(DossierIdProperty);
            }
            set
            {
                SetValue<System.Guid>(DossierIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid PeriodeId
        {
            get
            {
                return GetValue<System.Guid>(PeriodeIdProperty);
            }
            set
            {
                SetValue<System.Guid>(PeriodeIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid BrancheId
        {
            get
            {
                return GetValue<System.Guid>(BrancheIdProperty);
            }
            set
            {
                SetValue<System.Guid>(BrancheIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ValeurConditionAffichage
        {
            get
            {
                return GetValue<System.Nullable<bool>>(ValeurConditionAffichageProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(ValeurConditionAffichageProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ValeurConditionVisaAuto
        {
            get
            {
                return GetValue<System.Nullable<bool>>(ValeurConditionVisaAutoProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(ValeurConditionVisaAutoProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> ValeurConditionVisaManuel
        {
            get
            {
                return GetValue<System.Nullable<bool>>(ValeurConditionVisaManuelProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(ValeurConditionVisaManuelProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> PossedeDocumentAssocie
        {
            get
            {
                return GetValue<System.Nullable<bool>>(PossedeDocumentAssocieProperty);
            }
            set
            {
                SetValue<System.Nullable<bool>>(PossedeDocumentAssocieProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeDocuments
        {
            get
            {
                return GetValue<IList<string>>(ListeDocumentsProperty);
            }
            set
            {
                SetValue<IList<string>>(ListeDocumentsProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ProgTrvPerioBrancheCommentaireView> ListeCommentaire
        {
            get
            {
                return GetValue<ListView<ProgTrvPerioBrancheCommentaireView>>(ListeCommentaireProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ProgTrvPerioBrancheVisaView> ListeVisa
        {
            get
            {
                return GetValue<ListView<ProgTrvPerioBrancheVisaView>>(ListeVisaProperty);
            }
        }
    }
}
