/*
 * Supplies the documentation text stored under the PathAttributeDocumentation key, read from
 * ApplicationResources on every access; all other behavior comes from StringAttributeView.
 */
using System.Text;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Data;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class PathAttributeView : StringAttributeView
    {
        public string Documentation
        {
            get
            {
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.PathAttributeDocumentation");
            }
        }
    }
}
