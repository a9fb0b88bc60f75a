using Lanlavik.Compta.Common.ApplicationParametree.Preferences;

namespace Lanlavik.Compta.Common.Entities.Common.ApplicationParametree.Preferences
{
    /// <summary>
    /// Comptabilité Générale - Paramétrage de l'application paramétrée
    /// </summary>
    public class CO_PrefApplicationParametree
    {
        #region Propriétés

        /// <summary>
        /// Est-ce que BELLATRO Profi est utilisé ?
        /// </summary>
        [ParametrageApplicationParametreePrefAttribute(EnumIdentifiant = TypeParametrageApplicationParametree.UtiliseBrameRio)]
        public bool? UtiliseBrameRio { get; set; }

        /// <summary>
        /// Est ce que BrameRio doit être obligatoirement utilisé.
        /// </summary>
        public bool EstUtiliseBrameRioObligatoire { get; set; }

        /// <summary>
        /// Est-ce que la surcharge du paramétrage des lignes est possible
        /// </summary>
        [ParametrageApplicationParametreePrefAttribute(EnumIdentifiant = TypeParametrageApplicationParametree.SurchargeDossierPossible)]
        public bool? SurchargeDossierPossible { get; set; }

        /// <summary>
        /// Est ce que la surcharge du paramétrage des lignes doit être obligatoirement possible.
        /// </summary>
        public bool EstSurchargeDossierPossibleObligatoire { get; set; }
        #endregion
    }
}
