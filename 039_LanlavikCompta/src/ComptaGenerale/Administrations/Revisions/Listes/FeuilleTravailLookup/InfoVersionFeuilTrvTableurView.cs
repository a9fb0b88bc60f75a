using System.CodeDom.Compiler;
using System.Collections.Generic;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Listes.FeuilleTravailLookup
{
    public class InfoVersionFeuilTrvTableurView : Lanlavik.Windows.Data.EntityViewBase<InfoVersionFeuilTrvTableur>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView> InfoVersionFeuilTrvTableurViewInstance =
            new EntityInstanceProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, bool?> EstProtegeProperty =
            new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, bool?>("EstProtege");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, bool?> EstAutoriseAjoutLigneProperty =
            new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, bool?>("EstAutoriseAjoutLigne");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, bool?> EstAutoriseAjoutFeuilleProperty =
            new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, bool?>("EstAutoriseAjoutFeuille");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]> TableurProperty =
            new EntityValueProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, byte[]>("Tableur");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, string> ListeDicoProperty =
            new EntityListPrimitiveProperty<InfoVersionFeuilTrvTableur, InfoVersionFeuilTrvTableurView, string>("ListeDico");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstProtege
        {
            get { return base.GetValue<bool?>(EstProtegeProperty); }
            set { base.SetValue<bool?>(EstProtegeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAutoriseAjoutLigne
        {
            get { return base.GetValue<bool?>(EstAutoriseAjoutLigneProperty); }
            set { base.SetValue<bool?>(EstAutoriseAjoutLigneProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAutoriseAjoutFeuille
        {
            get { return base.GetValue<bool?>(EstAutoriseAjoutFeuilleProperty); }
            set { base.SetValue<bool?>(EstAutoriseAjoutFeuilleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public byte[] Tableur
        {
            get { return base.GetValue<byte[]>(TableurProperty); }
            set { base.SetValue<byte[]>(TableurProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<string> ListeDico
        {
            get { return base.GetValue<IList<string>>(ListeDicoProperty); }
            set { base.SetValue<IList<string>>(ListeDicoProperty, value); }
        }
    }
}
