/*
 * Supplies the editor documentation text for the currency code attribute by reading a fixed key
 * from ApplicationResources each time the property is read; all other behavior comes from
 * StringAttributeView.
 */
using System.Text;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Data;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class CodeDeviseAttributeView : StringAttributeView
    {
        public string Documentation
        {
            get
            {
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.CodeDeviseAttributeDocumentation");
            }
        }
    }
}
