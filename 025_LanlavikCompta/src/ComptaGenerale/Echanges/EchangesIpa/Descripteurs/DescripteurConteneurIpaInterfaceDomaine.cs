using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Descripteur conteneur IPA pour les objets du type domaine
    /// </summary>
    public class DescripteurConteneurIpaInterfaceDomaine : DescripteurConteneurIpaInterfaceBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DescripteurConteneurIpaInterfaceDomaine()
        {
            // The container holds exactly one table, which is added at construction.
            this.AjouteTable(new DescripteurTableIpaInterfaceDomaine());

        }

        /// <summary>
        /// Le nom du conteneur
        /// </summary>
        public override string NomConteneur
        {
            get
            {
                // The container name is a fixed string used to identify this container.
                return "ConteneurIpaInterfaceDomaine";
            }
        }
    }
}
