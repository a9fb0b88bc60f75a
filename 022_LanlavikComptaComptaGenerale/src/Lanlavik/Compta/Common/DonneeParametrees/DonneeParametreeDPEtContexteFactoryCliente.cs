/*
 * Hands out the service-forwarding provider through its interface, creating a new instance per
 * call.
 */
namespace Lanlavik.Compta.Common.DonneeParametrees
{
    public static class DonneeParametreeDPEtContexteFactoryCliente
    {
        public static IDonneeParametreeDPEtContexte DonneInstanceRecuperateur()
        {
            return new DonneeParametreeDPEtContexteDataProvider();
        }
    }
}
