#if CLIENT
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
	/// <summary>
	/// Gestionnaire de module UI pour le module  PamlDesigner
	/// </summary>
	public class PamlDesignerModuleManager : UIModuleManager
	{
		protected override void NeedAdapterTypes(GetAdapterTypesEventArgs e)
		{
			base.NeedAdapterTypes(e);

			if (e == null)
			{
				return;
			}

			foreach (var pair in PamlDesignerModule.AdapterPairTypesToRegister)
			{
			    e.AdaptedAdapterPairTypes.Add(pair.Key, pair.Value);
			}
		}
	}
}
#endif
