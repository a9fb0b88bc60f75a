/*
 * Supplies the documentation text for the Pointage attribute from ApplicationResources under a
 * fixed key on every read; the list of allowed values and the editing itself are handled by the
 * attribute and by StringAttributeView.
 */
using System.Text;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Transformer.Paml.Designer.Model;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RechercheEcritures.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Transformer.Paml.Designer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public class PointageAttributeView : StringAttributeView
    {
        public string Documentation
        {
            get
            {
                return ApplicationResources.Instance.GetString("//ApplicationParametree.Administrer.BrameRioSchema.PointageAttributeDocumentation");
            }
        }
    }
}
