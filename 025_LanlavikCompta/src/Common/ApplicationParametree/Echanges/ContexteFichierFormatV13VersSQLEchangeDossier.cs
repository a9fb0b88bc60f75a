using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.ApplicationParametree.Echanges
{
    /// <summary>
    /// Contexte de la réception d'un échange de dossier au format V13
    /// </summary>
    [DataContract, Serializable]
    public class ContexteFichierFormatV13VersSQLEchangeDossier : DataTransferContextBase<FournisseurFichierDonneesEchange, FournisseurSQLDonneesEchange, DefinitionEchangeFichierVersSQL>
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="source">Le support fichier (archive au format V13).</param>
        /// <param name="destination">Le support SQL.</param>
        /// <param name="definition">La définition de la remontée.</param>
        public ContexteFichierFormatV13VersSQLEchangeDossier(FournisseurFichierDonneesEchange source, FournisseurSQLDonneesEchange destination, DefinitionEchangeFichierVersSQL definition)
            : base(source, destination, definition)
        {
        }

        /// <summary>
        /// Le contexte est utilisable quand il a une définition.
        /// </summary>
        protected override bool CheckContext()
        {
            return Definition != null;
        }
    }
}
