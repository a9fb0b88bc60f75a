using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Descripteur conteneur IPA pour les objets du type Ipa interface
    /// </summary>
    public class DescripteurConteneurIpaInterfaceAide : DescripteurConteneurIpaInterfaceBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DescripteurConteneurIpaInterfaceAide()
        {
            // The container holds a single help table, which is added at construction.
            this.AjouteTable(new DescripteurTableIpaInterfaceAide());

        }

        /// <summary>
        /// Le nom du conteneur
        /// </summary>
        public override string NomConteneur
        {
            get
            {
                // The container name is a fixed string used to identify this container.
                return "ConteneurIpaInterfaceAide";
            }
        }
    }
}
