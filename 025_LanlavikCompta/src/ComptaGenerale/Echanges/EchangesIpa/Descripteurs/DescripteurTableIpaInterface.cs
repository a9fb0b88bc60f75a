using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System;
using System.Collections.Generic;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesIpa.Descripteurs
{
    /// <summary>
    /// Description des colonnes de la table thématique IPAINTERFACE
    /// </summary>
    public class DescripteurTableIpaInterface : DescriptionTableIpaInterface
    {
        /// <summary>
        /// Nom de la table
        /// </summary>
        public override string Nom
        {
            get
            {
                return "IpaInterface";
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
        /// Id unique
        /// </summary>
        public virtual DataColumn Id
        {
            get
            {
                return new DataColumn("Id", typeof(Guid));
            }
        }
        /// <summary>
        /// IDENTIFICATION DE LA STRUCTURE DU FICHIER D IMPORT ID Id
        /// </summary>
        public virtual DataColumn IpaStructureFichierId
        {
            get
            {
                // The ids of the structure, balance, character set and interface types are Int16
                // here. Values read from storage must fit in that range.
                return new DataColumn("IpaStructureFichierId", typeof(Int16));
            }
        }
        /// <summary>
        /// Id du périmètre
        /// </summary>
        public virtual DataColumn PerimetreId
        {
            get
            {
                return new DataColumn("PerimetreId", typeof(Guid));
            }
        }
        /// <summary>
        /// Ipa type balance id
        /// </summary>
        public virtual DataColumn IpaTypeBalanceId
        {
            get
            {
                return new DataColumn("IpaTypeBalanceId", typeof(Int16));
            }
        }
        /// <summary>
        /// Ipa type jeu caractere id
        /// </summary>
        public virtual DataColumn IpaTypeJeuCaractereId
        {
            get
            {
                return new DataColumn("IpaTypeJeuCaractereId", typeof(Int16));
            }
        }
        /// <summary>
        /// Ipa type interface id
        /// </summary>
        public virtual DataColumn IpaTypeInterfaceId
        {
            get
            {
                return new DataColumn("IpaTypeInterfaceId", typeof(Int16));
            }
        }
        /// <summary>
        /// Libelle
        /// </summary>
        public virtual DataColumn Libelle
        {
            get
            {
                return new DataColumn("Libelle", typeof(string));
            }
        }
        /// <summary>
        /// Editeur
        /// </summary>
        public virtual DataColumn Editeur
        {
            get
            {
                return new DataColumn("Editeur", typeof(string));
            }
        }
        /// <summary>
        /// Est creer jnl
        /// </summary>
        public virtual DataColumn EstCreerJnl
        {
            get
            {
                return new DataColumn("EstCreerJnl", typeof(bool));
            }
        }
        /// <summary>
        /// Est creer jnl modifiable
        /// </summary>
        public virtual DataColumn EstCreerJnlModifiable
        {
            get
            {
                return new DataColumn("EstCreerJnlModifiable", typeof(bool));
            }
        }
        /// <summary>
        /// Est ecri verrouillee
        /// </summary>
        public virtual DataColumn EstEcriVerrouillee
        {
            get
            {
                return new DataColumn("EstEcriVerrouillee", typeof(bool));
            }
        }
        /// <summary>
        /// Est lib cpt fichier prio sur etalon
        /// </summary>
        public virtual DataColumn EstLibCptFichierPrioSurEtalon
        {
            get
            {
                return new DataColumn("EstLibCptFichierPrioSurEtalon", typeof(bool));
            }
        }
        /// <summary>
        /// Est presse papier
        /// </summary>
        public virtual DataColumn EstPressePapier
        {
            get
            {
                return new DataColumn("EstPressePapier", typeof(bool));
            }
        }
        /// <summary>
        /// Est suppr ecri
        /// </summary>
        public virtual DataColumn EstSupprEcri
        {
            get
            {
                return new DataColumn("EstSupprEcri", typeof(bool));
            }
        }
        /// <summary>
        /// Est suppr ligne montants nuls
        /// </summary>
        public virtual DataColumn EstSupprLigneMontantsNuls
        {
            get
            {
                return new DataColumn("EstSupprLigneMontantsNuls", typeof(bool));
            }
        }
        /// <summary>
        /// Est typage colonne en execution
        /// </summary>
        public virtual DataColumn EstTypageColonneEnExecution
        {
            get
            {
                return new DataColumn("EstTypageColonneEnExecution", typeof(bool));
            }
        }
        /// <summary>
        /// Est valide
        /// </summary>
        public virtual DataColumn EstValide
        {
            get
            {
                return new DataColumn("EstValide", typeof(bool));
            }
        }
        /// <summary>
        /// Est cpt contrepartie jnl
        /// </summary>
        public virtual DataColumn EstCptContrepartieJnl
        {
            get
            {
                return new DataColumn("EstCptContrepartieJnl", typeof(bool));
            }
        }
        /// <summary>
        /// Logiciel
        /// </summary>
        public virtual DataColumn Logiciel
        {
            get
            {
                return new DataColumn("Logiciel", typeof(string));
            }
        }
        /// <summary>
        /// Mot de passe
        /// </summary>
        public virtual DataColumn MotDePasse
        {
            get
            {
                // The password is stored in a plain string column and sent along with the other
                // interface fields.
                return new DataColumn("MotDePasse", typeof(string));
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
        /// No ligne debut
        /// </summary>
        public virtual DataColumn NoLigneDebut
        {
            get
            {
                // NoLigneDebut and NoLigneFin are int bounds on which file lines are read. Their
                // order is not checked here.
                return new DataColumn("NoLigneDebut", typeof(int));
            }
        }
        /// <summary>
        /// No ligne fin
        /// </summary>
        public virtual DataColumn NoLigneFin
        {
            get
            {
                return new DataColumn("NoLigneFin", typeof(int));
            }
        }
        /// <summary>
        /// Version
        /// </summary>
        public virtual DataColumn Version
        {
            get
            {
                return new DataColumn("Version", typeof(string));
            }
        }
        /// <summary>
        /// Nom du fichier de l'interface
        /// </summary>
        public virtual DataColumn NomFichier
        {
            get
            {
                return new DataColumn("NomFichier", typeof(string));
            }
        }
        /// <summary>
        /// Est affectation codes tva
        /// </summary>
        public virtual DataColumn EstAffectationCodesTVA
        {
            get
            {
                return new DataColumn("EstAffectationCodesTVA", typeof(bool));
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
        /// Retourner la DataColumn pour l'Id
        /// </summary>
        /// <returns></returns>
        public override DataColumn DonnerColonneIpaInterfaceId()
        {
            // On the master table the row id itself serves as the interface id. The detail tables
            // instead point to it through their IpaInterfaceId column.
            return Id;
        }

        /// <summary>
        /// Retourner le nom du champ pour le PerimetreId
        /// </summary>
        /// <returns></returns>
        public override string DonnerNomChampPerimetreId()
        {
            // Only the master table reports a perimeter field. The detail tables return null from
            // the base class and are not filtered by perimeter.
            return PerimetreId.ColumnName;
        }

        /// <summary>
        /// Donner la liste de tous les champs
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChamp()
        {
            // Callers may read columns by position. Add new fields at the end to keep the existing
            // positions.
            return new List<DataColumn>()
            {
                //Ne pas changer l'ordre
                DomaineId,
                Id,
                IpaStructureFichierId,
                PerimetreId,
                IpaTypeBalanceId,
                IpaTypeJeuCaractereId,
                IpaTypeInterfaceId,
                Libelle,
                Editeur,
                EstCreerJnl,
                EstCreerJnlModifiable,
                EstEcriVerrouillee,
                EstLibCptFichierPrioSurEtalon,
                EstPressePapier,
                EstSupprEcri,
                EstSupprLigneMontantsNuls,
                EstTypageColonneEnExecution,
                EstValide,
                EstCptContrepartieJnl,
                Logiciel,
                MotDePasse,
                CptContrepartie,
                NoLigneDebut,
                NoLigneFin,
                Version,
                NomFichier,
                EstAffectationCodesTVA
            };
        }

        /// <summary>
        /// Donner la liste des champs de clé primaire
        /// </summary>
        /// <returns></returns>
        public override List<DataColumn> DonnerListeChampClePrimaire()
        {
            // The master key is domain plus Guid id, and the details join on it through their
            // IpaInterfaceId column.
            return new List<DataColumn>()
            {
                DomaineId,
                Id
            };
        }
    }
}
