using System;
using Lanlavik.Data;

namespace Lanlavik.CFGIP.Common.MigrationBase
{
    /// <summary>
    /// Permet de connaître l'action qu'il faut appliquer sur la base de données lors du processus.
    /// </summary>
    [Flags]
    public enum ActionBaseMigration
    {
        /// <summary>
        /// Aucune action à appliquer sur la base de données.
        /// </summary>
        [EnumValueDescription("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Aucune")]
        Aucune = 1,

        /// <summary>
        /// Convertir la base de données.
        /// </summary>
        [EnumValueDescription("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.Convertir")]
        Convertir,

        /// <summary>
        /// Ne plus convertir la base de données (cas où elle a déjà été convertie).
        /// </summary>
        [EnumValueDescription("CFGIP.Common.MigrationBase.SaisieMigrationDeBasesForm.DejaConvertie")]
        DejaConvertie = 4,

        /// <summary>
        /// Licencier la base de données (une seule base à la fois).
        /// </summary>
        ALicencer = 8,

        /// <summary>
        /// Créer le domaine de la base de données.
        /// </summary>
        Creer = 16,

        /// <summary>
        /// Supprimer la base de données.
        /// </summary>
        Supprimer = 32,

        /// <summary>
        /// Aucune base retenue (saisie abandonnée ou sans base à créer).
        /// </summary>
        NonRetenu = 64,

        /// <summary>
        /// Ouvrir le dossier de la base au démarrage.
        /// </summary>
        OuvrirDossierDemarrage = 128,

        /// <summary>
        /// Action proposée par défaut pour une base non convertie.
        /// </summary>
        Radical = 256,

        /// <summary>
        /// Action proposée par défaut pour une base déjà convertie, avec son paramétrage.
        /// </summary>
        RadicalAvecParam = 512
    }
}
