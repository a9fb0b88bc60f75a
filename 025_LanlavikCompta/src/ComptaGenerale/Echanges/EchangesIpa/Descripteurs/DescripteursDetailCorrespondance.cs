using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Description des colonnes de la table thématique IPACORRESPONDANCECPTAUXILIAIRE
    /// </summary>
    public class DescripteurTableIpaCorrespondanceCptAuxiliaire : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                return "IpaCorrespondanceCptAuxiliaire";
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
        /// No d ordre
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get
            {
                // NoOrdre is an int that orders the mapping rules within one interface. It is not
                // part of the key, so duplicates are not prevented here.
                return new DataColumn("NoOrdre", typeof(int));
            }
        }
        /// <summary>
        /// Cpt centralisateur
        /// </summary>
        public virtual DataColumn CptCentralisateur
        {
            get
            {
                return new DataColumn("CptCentralisateur", typeof(string));
            }
        }
        /// <summary>
        /// Est troncature fin
        /// </summary>
        public virtual DataColumn EstTroncatureFin
        {
            get
            {
                // This flag chooses whether truncation is applied at the end of the account. Its
                // exact meaning depends on the code that applies the masks.
                return new DataColumn("EstTroncatureFin", typeof(bool));
            }
        }
        /// <summary>
        /// Lib cpt entree
        /// </summary>
        public virtual DataColumn LibCptEntree
        {
            get
            {
                return new DataColumn("LibCptEntree", typeof(string));
            }
        }
        /// <summary>
        /// Lib cpt sortie
        /// </summary>
        public virtual DataColumn LibCptSortie
        {
            get
            {
                return new DataColumn("LibCptSortie", typeof(string));
            }
        }
        /// <summary>
        /// Masque cpt entree
        /// </summary>
        public virtual DataColumn MasqueCptEntree
        {
            get
            {
                // The input and output masks work as a pair: an input account matching the input
                // mask is rewritten using the output mask.
                return new DataColumn("MasqueCptEntree", typeof(string));
            }
        }
        /// <summary>
        /// Masque cpt sortie
        /// </summary>
        public virtual DataColumn MasqueCptSortie
        {
            get
            {
                return new DataColumn("MasqueCptSortie", typeof(string));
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
            // Callers may read columns by position. Keep the ten columns in this order, with the
            // key columns first.
            return new List<DataColumn>()
            {
                //Ne pas changer l'ordre
                DomaineId,
                IpaInterfaceId,
                Id,
                NoOrdre,
                CptCentralisateur,
                EstTroncatureFin,
                LibCptEntree,
                LibCptSortie,
                MasqueCptEntree,
                MasqueCptSortie
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // Rows are keyed by their Guid id, so NoOrdre and the masks can repeat within one
            // interface.
            return new List<DataColumn>()
            {
                DomaineId,
                IpaInterfaceId,
                Id
            };
        }
    }

    /// <summary>
    /// Description des colonnes de la table thématique IPACORRESPONDANCEJNL
    /// </summary>
    public class DescripteurTableIpaCorrespondanceJnl : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                return "IpaCorrespondanceJnl";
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
        /// Rupture4id
        /// </summary>
        public virtual DataColumn Rupture4Id
        {
            get
            {
                // Rupture4Id is listed before Rupture1Id to Rupture3Id, both here and in the field
                // list. Keep that order, since it is the one callers expect.
                return new DataColumn("Rupture4Id", typeof(Int16));
            }
        }
        /// <summary>
        /// Rupture1id
        /// </summary>
        public virtual DataColumn Rupture1Id
        {
            get
            {
                return new DataColumn("Rupture1Id", typeof(Int16));
            }
        }
        /// <summary>
        /// Rupture2id
        /// </summary>
        public virtual DataColumn Rupture2Id
        {
            get
            {
                return new DataColumn("Rupture2Id", typeof(Int16));
            }
        }
        /// <summary>
        /// Rupture3id
        /// </summary>
        public virtual DataColumn Rupture3Id
        {
            get
            {
                return new DataColumn("Rupture3Id", typeof(Int16));
            }
        }

        /// <summary>
        /// No d ordre
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get
            {
                // NoOrdre orders the journal mapping rules. It is not part of the key, so
                // duplicate values are allowed here.
                return new DataColumn("NoOrdre", typeof(int));
            }
        }
        /// <summary>
        /// Cpt contrepartie
        /// </summary>
        public virtual DataColumn CptContrepartie
        {
            get
            {
                return new DataColumn("CptContrepartie", typeof(string));
            }
        }
        /// <summary>
        /// Est jnl exclu
        /// </summary>
        public virtual DataColumn EstJnlExclu
        {
            get
            {
                // When this flag is set, the journal matched by the input mask is excluded. The
                // output mask and the offset account then have no effect for that rule.
                return new DataColumn("EstJnlExclu", typeof(bool));
            }
        }
        /// <summary>
        /// Masque jnl entree
        /// </summary>
        public virtual DataColumn MasqueJnlEntree
        {
            get
            {
                return new DataColumn("MasqueJnlEntree", typeof(string));
            }
        }
        /// <summary>
        /// Masque jnl sortie
        /// </summary>
        public virtual DataColumn MasqueJnlSortie
        {
            get
            {
                return new DataColumn("MasqueJnlSortie", typeof(string));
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
            // Callers may read columns by position. Do not move Rupture4Id back into numeric
            // order.
            return new List<DataColumn>()
            {
                //Ne pas changer l'ordre
                DomaineId,
                IpaInterfaceId,
                Id,
                Rupture4Id,
                Rupture1Id,
                Rupture2Id,
                Rupture3Id,
                NoOrdre,
                CptContrepartie,
                EstJnlExclu,
                MasqueJnlEntree,
                MasqueJnlSortie
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // Only domain, interface and line id form the key. The break ids and masks can repeat.
            return new List<DataColumn>()
            {
                DomaineId,
                IpaInterfaceId,
                Id
            };
        }
    }

    /// <summary>
    /// Description des colonnes de la table thématique IPACORRESPONDANCETVA
    /// </summary>
    public class DescripteurTableIpaCorrespondanceTVA : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                return "IpaCorrespondanceTVA";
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
        /// No d ordre
        /// </summary>
        public virtual DataColumn NoOrdre
        {
            get
            {
                // NoOrdre orders the VAT mapping rules. It is not part of the key, so duplicate
                // values are allowed here.
                return new DataColumn("NoOrdre", typeof(int));
            }
        }
        /// <summary>
        /// Masque tvaentree
        /// </summary>
        public virtual DataColumn MasqueTVAEntree
        {
            get
            {
                return new DataColumn("MasqueTVAEntree", typeof(string));
            }
        }
        /// <summary>
        /// Masque tvasortie
        /// </summary>
        public virtual DataColumn MasqueTVASortie
        {
            get
            {
                return new DataColumn("MasqueTVASortie", typeof(string));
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
            // Callers may read columns by position. Keep the key columns first, then order, then
            // the input and output masks.
            return new List<DataColumn>()
            {
                //Ne pas changer l'ordre
                DomaineId,
                IpaInterfaceId,
                Id,
                NoOrdre,
                MasqueTVAEntree,
                MasqueTVASortie
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            return new List<DataColumn>()
            {
                DomaineId,
                IpaInterfaceId,
                Id
            };
        }
    }
}
