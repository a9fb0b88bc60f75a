using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Descripteur conteneur IPA pour les objets du type Fichier prétraitement
    /// </summary>
    public class DescripteurConteneurIpaFichierPreTraitement : DescripteurConteneurIpaInterfaceBase
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public DescripteurConteneurIpaFichierPreTraitement()
        {
            // The container holds a single pre-processing table, which is added at construction.
            this.AjouteTable(new DescripteurTableIpaFichierPreTraitement());

        }


        /// <summary>
        /// Le nom ddu conteneur
        /// </summary>
        public override string NomConteneur
        {
            get
            {
                // The container name is a fixed string used to identify this container.
                return "ConteneurIpaFichierPreTraitement";
            }
        }
    }
}
