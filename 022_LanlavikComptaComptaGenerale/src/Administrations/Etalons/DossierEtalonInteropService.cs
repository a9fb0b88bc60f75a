using Lanlavik.Compta.Common.Interop;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Interface vers le monde natif
    /// </summary>
    public class DossierEtalonInteropService : CONativeObjectBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DossierEtalonInteropService()
            : base("TDossierEtalonInteropService")
        {
        }

        /// <summary>
        /// Met à jour un lien dossier-étalon côté DELPHI
        /// </summary>
        /// <param name="lienDossierEtalon">le lien à mettre à jour</param>
        public void MajLienDossierEtalon(LienDossierEtalonInterop lienDossierEtalon)
        {
            // The native side receives the entity as a SOAP-serialized string, so member names and
            // DataMember order matter to it.
            string valeur = Lanlavik.Runtime.InteropServices.Serialization.SoapFormater.Serialize(lienDossierEtalon);
            base.ExecuteToNativeWorld("MajLienDossierEtalon", valeur);
        }
    }
}
