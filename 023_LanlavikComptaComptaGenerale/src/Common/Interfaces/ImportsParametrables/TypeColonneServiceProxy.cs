/*
 * Binds ITypeColonneService for parametrable imports; construction is forwarded to the generic
 * base helper unchanged.
 */
using System.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interfaces.ImportsParametrables
{
    public class TypeColonneServiceProxy : ServiceModel.ServiceProviderHelper<ITypeColonneService>
    {
        public TypeColonneServiceProxy() : base()
        {
        }
    }
}
