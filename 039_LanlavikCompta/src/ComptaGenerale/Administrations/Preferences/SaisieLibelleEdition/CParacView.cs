using System.CodeDom.Compiler;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences.SaisieLibelleEdition
{
    /// <summary>
    /// Représente la vue de l'entité CParac
    /// </summary>
    public class CParacView : EntityViewBase<CParac>
    {

        #region Properties definition

        /// <summary>
        /// Instance propertydescription
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CParac, CParacView> CParacViewInstance = new EntityInstanceProperty<CParac,CParacView>();

        /// <summary>
        /// Code du fichier parametre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, string> CodeProperty = new EntityValueProperty<CParac, CParacView, string>("Code");
    
        /// <summary>
        /// Collaborateur
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, string> CollaProperty = new EntityValueProperty<CParac, CParacView, string>("Colla");
    
        /// <summary>
        /// Site
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, string> SiteProperty = new EntityValueProperty<CParac, CParacView, string>("Site");
    
        /// <summary>
        /// Libelle du fichier parametre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, string> LibProperty = new EntityValueProperty<CParac, CParacView, string>("Lib");
    
        /// <summary>
        /// Champ Va1
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, string> Va1Property = new EntityValueProperty<CParac, CParacView, string>("Va1");
    
        /// <summary>
        /// Champ Va2
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, string> Va2Property = new EntityValueProperty<CParac, CParacView, string>("Va2");
    
        /// <summary>
        /// Champ Vn1
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, int?> Vn1Property = new EntityValueProperty<CParac, CParacView, int?>("Vn1");
    
        /// <summary>
        /// Champ Vn2
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, int?> Vn2Property = new EntityValueProperty<CParac, CParacView, int?>("Vn2");
    
        /// <summary>
        /// Memo pour le CParac
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CParac, CParacView, string> MemoProperty = new EntityValueProperty<CParac, CParacView, string>("Memo");
    
        #endregion

        #region Properties definition

        /// <summary>
        /// Code du fichier parametre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get
            {
                return GetValue(CodeProperty);
            }
            set
            {
                SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Collaborateur
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Colla
        {
            get
            {
                return GetValue(CollaProperty);
            }
            set
            {
                SetValue(CollaProperty, value);
            }
        }

        /// <summary>
        /// Site
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Site
        {
            get
            {
                return GetValue(SiteProperty);
            }
            set
            {
                SetValue(SiteProperty, value);
            }
        }

        /// <summary>
        /// Libelle du fichier parametre
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Lib
        {
            get
            {
                return GetValue(LibProperty);
            }
            set
            {
                SetValue(LibProperty, value);
            }
        }

        /// <summary>
        /// Champ Va1
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Va1
        {
            get
            {
                return GetValue(Va1Property);
            }
            set
            {
                SetValue(Va1Property, value);
            }
        }

        /// <summary>
        /// Champ Va2
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Va2
        {
            get
            {
                return GetValue(Va2Property);
            }
            set
            {
                SetValue(Va2Property, value);
            }
        }

        /// <summary>
        /// Champ Vn1
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Vn1
        {
            get
            {
                return GetValue(Vn1Property);
            }
            set
            {
                SetValue(Vn1Property, value);
            }
        }

        /// <summary>
        /// Champ Vn2
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? Vn2
        {
            get
            {
                return GetValue(Vn2Property);
            }
            set
            {
                SetValue(Vn2Property, value);
            }
        }


        /// <summary>
        /// Memo pour le CParac
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Memo
        {
            get
            {
                return GetValue(MemoProperty);
            }
            set
            {
                SetValue(MemoProperty, value);
            }
        }

        #endregion
    }
}
