/*
 * Supplies the documentation text for the NbLignesMax numeric attribute by reading a fixed
 * ApplicationResources key on every access; editing behavior is inherited from
 * DoubleAttributeView.
 */
using System.Text;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Data;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class NbLignesMaxAttributeView : DoubleAttributeView
    {
        public string Documentation
        {
            get
            {
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.NbLignesMaxAttributeDocumentation");
            }
        }
    }
}
