using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Description de la table thématique IpaSeparateurLigne
    /// </summary>
    public class DescripteurTableIpaSeparateurLigne : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                // Each row holds one line separator for the interface, so an interface may have
                // several.
                return "IpaSeparateurLigne";
            }
        }

        /// <summary>
        /// Id du domaine
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                return new DataColumn("DomaineId", typeof(int));
            }
        }

        /// <summary>
        /// Id de l'interface
        /// </summary>
        public virtual DataColumn IpaInterfaceId
        {
            get
            {
                return new DataColumn("IpaInterfaceId", typeof(Guid));
            }
        }

        /// <summary>
        /// Id de la ligne
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// IDENTIFICATION DE LA STRUCTURE DU FICHIER D IMPORT Separateur
        /// </summary>
        public virtual DataColumn Separateur
        {
            get
            {
                return new DataColumn("Separateur", typeof(string));
            }
        }

        /// <summary>
        /// Retourner la DataColumn pour le DomaineId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneDomaineId()
        {
            return DomaineId;
        }

        /// <summary>
        /// Retourner la DataColumn pour l'IpaInterfaceId
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            return IpaInterfaceId;
        }

        /// <summary>
        /// Donner la liste de tous les champs
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Callers may read columns by position. Keep the key columns first and Separateur
            // last.
            return new List<DataColumn>()
            {
                //Ne pas changer l'ordre
                DomaineId,
                IpaInterfaceId,
                Id,
                Separateur
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The line id is part of the key, so the same separator string may be stored twice
            // under different ids.
            return new List<DataColumn>()
            {
                DomaineId,
                IpaInterfaceId,
                Id
            };
        }
    }
}
