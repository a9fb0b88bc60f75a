using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;

namespace Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Paramètres communs d'un transfert de mises à jour (envoi ou réception).
    /// </summary>
    public class TransfPSParametreActionMaJ : TransfPSParametreAction
    {
        /// <summary>
        /// Initialise les paramètres, sans type de mise à jour retenu.
        /// </summary>
        public TransfPSParametreActionMaJ()
        {
            TypesMiseAJour = new List<TypeMiseAJour>();
        }

        /// <summary>
        /// Répertoire de l'application.
        /// </summary>
        public string CheminApplicatif { get; set; }

        /// <summary>
        /// Répertoire des dossiers.
        /// </summary>
        public string CheminDossiers { get; set; }

        /// <summary>
        /// Origine des mises à jour ; null lorsqu'elle est déterminée par les préférences du poste.
        /// </summary>
        public DestinationTransfert? SourceTransfert { get; set; }

        /// <summary>
        /// Types de mise à jour à transférer ; vide pour tous.
        /// </summary>
        public List<TypeMiseAJour> TypesMiseAJour { get; set; }
    }
}
