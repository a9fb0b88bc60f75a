#if CLIENT
using System;
using System.Linq;
using System.Collections.ObjectModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;

namespace Lanlavik.Windows.Transformer.Paml.Designer
{
    /// <summary>
    /// <para>FR : Représentation de l'attribut Setting dans le designer Paml</para>
    /// <para>EN : Attribute Setting for Paml designer representation</para>
    /// </summary>
    public class SettingAttributeView : SettingAttributeView<SettingAttribute> { }

    /// <summary>
    /// <para>FR : Représentation de l'attribut Setting dans le designer Paml</para>
    /// <para>EN : Attribute Setting for Paml designer representation</para>
    /// </summary>
    public class SettingAttributeView<TEntity> : SingleValueAttributeView<TEntity, string> where TEntity : SettingAttribute
    {
        public override Collection<string> AutorizedValues
        {
            get
            {
                var currentElement = ((PamlDesignerModule)Module).CurrentElement;
                if (currentElement != null)
                {
                    var inputSettings = (IElementBaseView)currentElement.FindAll(ElementBase.ROOTELEMENTID, "InputSettings").FirstOrDefault();
                    if (inputSettings != null)
                    {
                        var autorizedValuesCollection = new Collection<string>();
                        //On récupère les ids des inputSetting(setting fourni par le composant générateur de la sortie)
                        foreach (var inputSettingId in inputSettings.VisualChildren.Select(inputSetting => ((StringAttributeView)((IElementBaseView)inputSetting).GetAttributeByName("Id")).Value))
                        {
                            autorizedValuesCollection.Add("{"+inputSettingId+"}");
                        }
                        return autorizedValuesCollection;
                    }
                }
                return null;
            }
        }
    }
}
#endif
