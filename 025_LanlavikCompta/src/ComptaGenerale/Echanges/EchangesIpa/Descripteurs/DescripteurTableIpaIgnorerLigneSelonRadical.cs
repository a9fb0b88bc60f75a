using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Description des colonnes de la table thématique IPAIGNORERLIGNESELONRADICAL
    /// </summary>
    public class DescripteurTableIpaIgnorerLigneSelonRadical : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            // The table name is returned as a fixed literal. Other code may match it against the
            // stored table name, so renaming it breaks that link.
            get
            {
                return "IpaIgnorerLigneSelonRadical";
            }
        }

        /// <summary>
        /// Id du domaine
        /// </summary>
        public virtual DataColumn DomaineId
        {
            get
            {
                // Each call builds a new DataColumn, so two reads never return the same instance.
                // This lets the column be added to more than one DataTable, since a DataColumn can
                // belong to only one table.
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
        /// Radical exclu
        /// </summary>
        public virtual DataColumn Radical
        {
            get
            {
                return new DataColumn("Radical", typeof(string));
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
            // Callers may read columns by position, so the order here must stay in step with that
            // reading. The key columns come first, then the excluded root.
            return new List<DataColumn>()
            {
                //Ne pas changer l'ordre
                DomaineId,
                IpaInterfaceId,
                Id,
                Radical
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // A row is identified by domain, interface and line id together. This means the same
            // root can appear twice under one interface if the ids differ.
            return new List<DataColumn>()
            {
                DomaineId,
                IpaInterfaceId,
                Id
            };
        }
    }
}
