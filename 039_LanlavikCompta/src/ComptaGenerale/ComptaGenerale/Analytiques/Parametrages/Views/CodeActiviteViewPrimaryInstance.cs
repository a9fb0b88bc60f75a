using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views
{
    public partial class CodeActiviteView : EntityViewBase<CodeActivite>, ICodeActivite
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CodeActivite, CodeActiviteView> CodeActiviteViewInstance = new EntityInstanceProperty<CodeActivite, CodeActiviteView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeActivite, CodeActiviteView, string> CodeProperty = new EntityValueProperty<CodeActivite, CodeActiviteView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CodeActivite, CodeActiviteView, string> DecoupeProperty = new EntityValueProperty<CodeActivite, CodeActiviteView, string>("Decoupe");

        /// <summary>
        /// Mettre à jour a fusion des codes
        /// </summary>
        public void ReinitialiserCodeFusion()
        {
            // Pour supprimer le message d'erreur sur le champ
            CodeFusion = CodeActiviteRules.AssemblerCodeActivite(this);
        }

        /// <summary>
        /// Test si un code activite est renseigné
        /// </summary>
        /// <param name="codeActivite"></param>
        /// <param name="errorKind"></param>
        /// <param name="msgErreur"></param>
        /// <returns></returns>
        public static BusinessResult ControlerCodeActiviteRenseigne(CodeActiviteView codeActivite,
                                                                    int errorKind,
                                                                    string msgErreur)
        {
            BusinessResult result = new BusinessResult();
            if (String.IsNullOrEmpty(codeActivite.CodeFusion))
            {
                result.AddError(() => codeActivite.CodeFusion, errorKind, msgErreur);
            }
            return result;
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue<string>(CodeProperty); }
            set { SetValue<string>(CodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Decoupe
        {
            get { return GetValue<string>(DecoupeProperty); }
            set { SetValue<string>(DecoupeProperty, value); }
        }
    }
}
