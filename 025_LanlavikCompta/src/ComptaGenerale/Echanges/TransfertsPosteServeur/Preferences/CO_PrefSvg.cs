/*
 * Holds a workstation's save preferences as pairs: a value, then a plain bool that says whether
 * the value is imposed. CO_PrefTransfPS.UpdatePrefSvg reads most of these pairs into the transfer
 * preferences. The three SortieAppli pairs have no counterpart there and are not read by it.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences
{
    /// <summary>
    /// Préférences de sauvegarde d'un poste ; l'indicateur Est...Obligatoire qui suit chaque
    /// préférence dit si la valeur est imposée.
    /// </summary>
    public class CO_PrefSvg
    {
        /// <summary>
        /// Nullable, so true, false and "not given" stay distinct, while each Est...Obligatoire
        /// flag is a plain bool that defaults to false.
        /// </summary>
        public bool? SvgSortieAppli { get; set; }

        public bool EstSvgSortieAppliObligatoire { get; set; }

        public bool? ProposerSvgSortieAppli { get; set; }

        public bool EstProposerSvgSortieAppliObligatoire { get; set; }

        public string RepertoireSvgSortieAppli { get; set; }

        public bool EstRepertoireSvgSortieAppliObligatoire { get; set; }

        /// <summary>
        /// Only three properties here carry a PrefSauvegarde identifier (SvgDossiers,
        /// SvgRepertoireLocal, SvgSousRepertoire). The others are linked to no identifier by this
        /// class.
        /// </summary>
        [PrefSauvegarde(EnumIdentifiant = PrefSauvegarde.TypeDossier)]
        public List<TypeDossier> SvgDossiers { get; set; }

        public bool EstSvgDossiersObligatoire { get; set; }

        public bool? SvgDocumentsAssocies { get; set; }

        public bool EstSvgDocumentsAssociesObligatoire { get; set; }

        public bool? SvgAvantClotureDossier { get; set; }

        public bool EstSvgAvantClotureDossierObligatoire { get; set; }

        public bool? SvgAvantReceptionEchgPrest { get; set; }

        public bool EstSvgAvantReceptionEchgPrestObligatoire { get; set; }

        public bool? SvgDossiersModifiesDepuisDerniere { get; set; }

        public bool EstSvgDossiersModifiesDepuisDerniereObligatoire { get; set; }

        [PrefSauvegarde(EnumIdentifiant = PrefSauvegarde.EmplacementSvgLocal)]
        public string SvgRepertoireLocal { get; set; }

        public bool EstSvgRepertoireLocalObligatoire { get; set; }

        [PrefSauvegarde(EnumIdentifiant = PrefSauvegarde.TypeSousRepertoire)]
        public TypeSousRepertoire? SvgSousRepertoire { get; set; }

        public bool EstSvgSousRepertoireObligatoire { get; set; }

        public string DestinatairesRapportBatch { get; set; }

        public bool EstDestinatairesRapportBatchObligatoire { get; set; }
    }
}
