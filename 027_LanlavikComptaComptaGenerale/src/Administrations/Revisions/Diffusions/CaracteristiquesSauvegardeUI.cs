using System;
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// Settings of a backup file sent to a destination domain. The domain is kept as a string here,
    /// unlike the integer in DiffusionParametrageUI.
    /// </summary>
    public class CaracteristiquesSauvegardeUI
    {
        /// <summary>
        /// Identifiant de la donnée
        /// </summary>
        [Key]
        public Guid Key { get; set; }
        /// <summary>
        /// Définition du chemin d'acces au fichier.
        /// </summary>
        public string CheminFichier { get; set; }
        /// <summary>
        /// Definition du numéro de domaine destinataire.
        /// </summary>
        public string DomaineDestinataire { get; set; }
        /// <summary>
        /// Définition du nom du fichier.
        /// </summary>
        public string NomFichier { get; set; }
        /// <summary>
        /// Definition de la propriété qui permet de savoir si le domaine de destination souhaite 
        /// conserver la propriété de certains parametrages suivant l'utilisateur.
        /// </summary>
        public bool TransfererProprieteDomaine { get; set; }
        /// <summary>
        /// Définition de la propriété qui permet de savoir si le domaine de destination peut faire 
        /// remonter les datagrid/metrix sur les domnaines supérieurs.
        /// </summary>
        public bool EstRemonteeDomaineAutorise { get; set; }


        /// <summary>
        /// Whether the current domain owns the settings being distributed.
        /// </summary>
        public bool EstProprietaireParametrageADiffuser { get; set; }

        /// <summary>
        /// Domains authorised to receive the settings.
        /// </summary>
        public List<DomaineAutoriseParametrage> ListeDomaineAutorise { get; set; }

    }
}
