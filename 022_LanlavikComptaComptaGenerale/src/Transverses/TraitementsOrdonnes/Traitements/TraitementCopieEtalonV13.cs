namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Data;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using IO = System.IO;

    /// <summary>
    /// Définit le traitement de copie des étalons donnés par la V13
    /// </summary>
    public class TraitementCopieEtalonV13 : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneBase>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe TraitementCopieEtalonV13.
        /// </summary>
        /// <param name="definition">Définition du traitement concerné.</param>
        /// <param name="notifiable">Notifiable.</param>
        /// <param name="comportementEnCasErreur">Le comportement à appliquer en cas d'erreur.</param>
        /// <param name="donneesPartagees">Données partagées entre les traitements.</param>
        public TraitementCopieEtalonV13(DefinitionTraitementOrdonneBase definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur, DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees, "*.svg")
        {
        }

        /// <summary>
        /// Obtient le message associé à la copie des fichiers
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementCopieEtalonV13");
            }
        }

        /// <summary>
        /// Initialise la liste des répertoires sur lesquels agit le traitement.
        /// </summary>
        protected override void InitialiserListeRepertoiresCibles()
        {
            this.AjouterRepertoire(ApplicationHelper.ProgramPath + "\\EtalonsV13\\", true);
        }

        /// <summary>
        /// Indique si le traitement doit être execute
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                return base.NeedExecute && this.PossedeFichiersATraiter;
            }
        }

        /// <summary>
        /// Exécuteur de traitement interne.
        /// </summary>
        /// <returns>Exécution de traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult executionResult = new BusinessResult();

            executionResult.Merge(CopierEtalons13());

            return executionResult;
        }

        /// <summary>
        /// Copie les etalons V13 dans leur répetoire final d'exécution
        /// </summary>
        /// <returns>Résultat d'éxecution de copie d'étalon.</returns>
        protected BusinessResult CopierEtalons13()
        {
            BusinessResult executionResult = new BusinessResult();

            if (this.PossedeFichiersATraiter)
            {
                try
                {
                    string contrainte = ApplicationHelper.CheminRepertoireMaj;

                    foreach (var fichier in this.FichiersATraiter)
                    {
                        string nomFichier = IO.Path.GetFileName(fichier);

                        IO.File.Move(fichier, contrainte + nomFichier);
                    }

                    // On supprime le répertoire s'il est vide
                    var fichiersRestants = new List<string>();
                    fichiersRestants.AddRange(IO.Directory.GetFiles(this.ListeRepertoiresCibles[0], "*.*", IO.SearchOption.TopDirectoryOnly));
                    if (!fichiersRestants.HasElement())
                    {
                        IO.Directory.Delete(this.ListeRepertoiresCibles[0]);
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    executionResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.EtalonsV13", ex.Message);
                }
                catch (IOException ex)
                {
                    executionResult.AddError(COBusinessErrorKinds.ErreurInattendue, "ComptaGenerale.Administrations.Etalons.DossierEtalonErreurs.EtalonsV13", ex.Message);
                }
            }

            return executionResult;
        }
    }
}
