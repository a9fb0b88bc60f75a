using Lanlavik.Windows.Controls;
using System.CodeDom.Compiler;

using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale;
namespace Lanlavik.Compta.ComptaGenerale.Editions.SaisieCriteresEdition;

public class SaisieCriteresEditionUIView : EntityViewBase<SaisieCriteresEditionUI>
{
    public static readonly EntityReferenceProperty<SaisieCriteresEditionUI, SaisieCriteresEditionUIView, CriteresEditionBase, IViewBase<CriteresEditionBase>> CriteresProperty = new EntityReferenceProperty<SaisieCriteresEditionUI, SaisieCriteresEditionUIView, CriteresEditionBase, IViewBase<CriteresEditionBase>>("Criteres");

    public IViewBase<CriteresEditionBase> Criteres => GetValue(CriteresProperty);
    
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityInstanceProperty<SaisieCriteresEditionUI, SaisieCriteresEditionUIView> SaisieCriteresEditionUIViewInstance = new ();
    
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public static readonly EntityValueProperty<SaisieCriteresEditionUI, SaisieCriteresEditionUIView, Lanlavik.Compta.ComptaGenerale.Editions.ModeFonctionnementFenetreCriteres> ModeProperty = new EntityValueProperty<SaisieCriteresEditionUI, SaisieCriteresEditionUIView, Lanlavik.Compta.ComptaGenerale.Editions.ModeFonctionnementFenetreCriteres>(nameof(Mode));
    
    [GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public Lanlavik.Compta.ComptaGenerale.Editions.ModeFonctionnementFenetreCriteres Mode {
        get { return GetValue(ModeProperty); }
        set { SetValue(ModeProperty, value); }
    }

    public SaisieCriteresEditionUIView()
    {
    }
}
