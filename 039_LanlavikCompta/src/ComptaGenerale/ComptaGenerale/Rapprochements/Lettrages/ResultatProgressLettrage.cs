using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.Technique;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Objet de résultat du WaitControllerAsync
    /// </summary>
    public class ResultatProgressLettrage
    {
        /// <summary>
        /// Représente la liste des comptes interrompus
        /// </summary>
        public List<Compte> ListeCompteInterrompu { get; set; }

        /// <summary>
        /// Represente les informations à renvoyer pour la confirmation de reprise
        /// </summary>
        public ParamProgressLettrage ConfirmationContexteReprise { get; set; }

        /// <summary>
        /// Représente le lettrage trouvé
        /// </summary>
        public Lettrage LerttrageTrouve { get; set; }

        /// <summary>
        /// Représente le statut de fin du traitement
        /// </summary>
        public ArretTraitementLettrage? StatutFinTraitement { get; set; }
    }
}
