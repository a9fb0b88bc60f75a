using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Description de la table thématique IpaInterfaceAide
    /// </summary>
    public class DescripteurTableIpaInterfaceAide : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            // This table holds a single attached file per interface, stored as raw bytes together
            // with its name.
            get
            {
                return "IpaInterfaceAide";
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
        /// Flux du fichier
        /// </summary>
        public virtual DataColumn Flux
        {
            get
            {
                // The byte[] column holds the whole file content in memory. Its size is limited
                // only by what the caller puts in.
                return new DataColumn("Flux", typeof(byte[]));
            }
        }

        /// <summary>
        /// Nom du fichier
        /// </summary>
        public virtual DataColumn NomFichier
        {
            get
            {
                return new DataColumn("NomFichier", typeof(string));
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
            // reading.
            return new List<DataColumn>
            {
                //Ne pas changer l'ordre
                DomaineId,
                IpaInterfaceId,
                Flux,
                NomFichier
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key has no line id, so each domain and interface pair can hold at most one help
            // file.
            return new List<DataColumn>
            {
                DomaineId,
                IpaInterfaceId
            };
        }
    }

    /// <summary>
    /// Description de la table thématique IpaFichierPreTraitement
    /// </summary>
    public class DescripteurTableIpaFichierPreTraitement : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                // This table has the same layout as IpaInterfaceAide but is registered under its
                // own name. Keep the two in step if a column is added to one of them.
                return "IpaFichierPreTraitement";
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
        /// Flux du fichier
        /// </summary>
        public virtual DataColumn Flux
        {
            get
            {
                return new DataColumn("Flux", typeof(byte[]));
            }
        }

        /// <summary>
        /// Nom du fichier
        /// </summary>
        public virtual DataColumn NomFichier
        {
            get
            {
                return new DataColumn("NomFichier", typeof(string));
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
            // The column order here matches IpaInterfaceAide. Unlike the other lists, this one
            // carries no order warning, but callers may still read it by position.
            return new List<DataColumn>
            {
                DomaineId,
                IpaInterfaceId,
                Flux,
                NomFichier
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key has no line id, so each interface can hold at most one pre-processing file
            // per domain.
            return new List<DataColumn>
            {
                DomaineId,
                IpaInterfaceId
            };
        }
    }

    /// <summary>
    /// Description de la table thématique IpaInterfaceDomaine
    /// </summary>
    public class DescripteurTableIpaInterfaceDomaine : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                return "IpaInterfaceDomaine";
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
        /// Id du domaine de l'interface
        /// </summary>
        public virtual DataColumn IpaInterfaceDomaineId
        {
            get
            {
                // This is a second integer domain id. It sits beside DomaineId and names the
                // domain the interface is attached to.
                return new DataColumn("IpaInterfaceDomaineId", typeof(int));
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
        /// Est actif
        /// </summary>
        public virtual DataColumn EstActif
        {
            get
            {
                return new DataColumn("EstActif", typeof(bool));
            }
        }

        /// <summary>
        /// Retourner la DataColumn pour le domaine de l'interface
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneDomaineId()
        {
            // This override returns IpaInterfaceDomaineId rather than DomaineId. Code that filters
            // by domain through this method therefore matches the interface's target domain, not
            // the row's own domain.
            return IpaInterfaceDomaineId;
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
            // Both domain columns appear in the field list. Only IpaInterfaceDomaineId is reported
            // as the domain column.
            return new List<DataColumn>
            {
                DomaineId,
                IpaInterfaceDomaineId,
                IpaInterfaceId,
                EstActif
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The key includes both domain ids. The same interface can therefore be linked to
            // several target domains within one domain.
            return new List<DataColumn>
            {
                DomaineId,
                IpaInterfaceDomaineId,
                IpaInterfaceId
            };
        }
    }
}
