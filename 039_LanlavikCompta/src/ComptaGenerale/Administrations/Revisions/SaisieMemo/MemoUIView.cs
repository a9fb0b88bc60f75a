using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.SaisieMemo
{
    /// <summary>
    /// Represente la view model du memo
    /// </summary>
    public class MemoUIView : EntityViewBase<MemoUI>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<MemoUI, MemoUIView> MemoUIViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MemoUI, MemoUIView, Guid> KeyProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<MemoUI, MemoUIView, string> ContenuProperty;

        static MemoUIView()
        {
            MemoUIViewInstance = new EntityInstanceProperty<MemoUI, MemoUIView>();
            KeyProperty = new EntityValueProperty<MemoUI, MemoUIView, Guid>("Key");
            ContenuProperty = new EntityValueProperty<MemoUI, MemoUIView, string>("Contenu");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Key
        {
            get { return GetValue<Guid>(KeyProperty); }
            set { SetValue<Guid>(KeyProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Contenu
        {
            get { return GetValue<string>(ContenuProperty); }
            set { SetValue<string>(ContenuProperty, value); }
        }

        /// <summary>
        /// Blanc constructeur
        /// </summary>
        public MemoUIView() : base() { }
    }
}
