using System;
using System.Collections.Generic;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    /// <summary>
    /// Options for the address-book picker: which entries start ticked, what may be seen and how
    /// copies are sent.
    /// </summary>
    public class ParamsSaisieCarnetAdresses
    {
        /// <summary>
        /// List des idTiers à précocher
        /// </summary>
        public List<Guid> IdsTiers { get; set; }

        /// <summary>
        /// List des idCollaborateurs à précocher
        /// </summary>
        public List<Guid> IdsCollaborateurs { get; set; }

        /// <summary>
        /// Liste des interlocuteurs à associer au mail
        /// </summary>
        public List<InterlocuteurCarnetAdresses> ListeInterlocuteur { get; set; }

        /// <summary>
        /// Collaborateur de l'entrée du CA:utilisé pour la présélection du valeur par défaut de l'interlocuteur cfgip
        /// </summary>
        public Guid CollaborateurEntree { get; set; }

        /// <summary>
        /// Conteneur du carnet d'adresse
        /// </summary>
        public ConteneurCarnetAdresses ConteneurCarnetAdresses { get; set; }

        /// <summary>
        /// Détermine si copie cachée ou visible
        /// </summary>
        public bool CopieVisible { get; set; }

        /// <summary>
        /// Droit de voir les Collaborateurs cochés
        /// </summary>
        public bool VoirCollaCoche { get; set; }

        /// <summary>
        /// Droit de voir les Clients cochés
        /// </summary>
        public bool VoirClientCoche { get; set; }

        /// <summary>
        /// Droit de voir tous les tiers
        /// </summary>
        public bool VoirTousTiers { get; set; }
    }
}
