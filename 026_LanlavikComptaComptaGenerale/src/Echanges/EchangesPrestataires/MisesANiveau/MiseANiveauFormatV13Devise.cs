using Lanlavik.CFGIP.General.Production.Devises;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;
using System;
using System.Linq;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Mise a niveau du format d'échange prestatires V13 "Devise"
    /// </summary>
    public class MiseANiveauFormatV13Devise : MiseANiveauFormatV13EchangePrestBase
    {
        #region Constructor

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="fournisseur">fournisseur de données</param>
        /// <param name="definition">définition de l'entité de type EchangePrestTypeEntiteDevise</param>
        public MiseANiveauFormatV13Devise(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition) { }

        #endregion

        #region Private methods

        /// <summary>
        /// permet de mettre a jour le conteneur en remplaçant la table DEVISE par l'entité DEVISE
        /// </summary>
        /// <param name="conteneur">Le conteneur</param>
        /// <returns>le businessResult</returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = ConteneurDeviseVersEntiteDevise(conteneur);
            // The table is dropped only after the conversion, because the conversion reads its
            // rows from this table.
            conteneur.DropTable(new EchangeDevise().NomTable);
            return resultat;
        }

        /// <summary>
        /// Méthode permettant de convertir les devises du conteneur en entité DEVISE
        /// </summary>
        /// <param name="conteneur">le conteneur de données à migrer</param>
        /// <returns>Le résultat de l'opération</returns>
        private BusinessResult ConteneurDeviseVersEntiteDevise(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // With a null container, an empty result is returned.
            if (conteneur != null)
            {
                // Without a company id, no record is added and the result stays empty, but the
                // caller still drops the currency table.
                if (Definition.EntrepriseId.HasValue)
                {
                    DeviseEntreprise deviseEntrepriseCourante;
                    EchangeDevise devise = new EchangeDevise();

                    //Récupération de toutes les devises d'entreprises en base de données.
                    BusinessResult<System.Collections.Generic.List<DeviseEntreprise>> returnLireToutesDeviseEntreprise = Fournisseur.LireToutesDeviseEntreprise(Definition.EntrepriseId.Value);
                    //Fusion du résultat
                    resultat.Merge(returnLireToutesDeviseEntreprise);

                    //Si la liste renvoyée par la méthode est non vide et la devise actuelle n'est pas trouvée, el'a signifie que la devise actuelle sera crée. sinon ce sera une modification.
                    bool IsCreation; ;
                    DeviseEntreprise deviseEntrepriseDejaExistante;

                    foreach (IDataTransferContainerRow FileDevise in conteneur[devise.NomTable])
                    {
                        //Création d'un nouvel objet devise entreprise.
                        deviseEntrepriseCourante = new DeviseEntreprise();
                        // The currency code from the file becomes the record id, and that id is
                        // what the match against existing records uses.
                        deviseEntrepriseCourante.Id = FileDevise.Field<string>(devise.CodeDevise.ColumnName);
                        //on vérifie si une devise est déjà présente pour savoir si c'est une création ou une modification
                        if (!(returnLireToutesDeviseEntreprise.Value.IsNullOrEmpty()))
                        {
                            // The existing record is matched on the currency code with a
                            // case-sensitive comparison, so "eur" and "EUR" are treated as two
                            // different currencies.
                            deviseEntrepriseDejaExistante = returnLireToutesDeviseEntreprise.Value.FirstOrDefault(d => string.Equals(d.Id, deviseEntrepriseCourante.Id));
                        }
                        else
                        {
                            deviseEntrepriseDejaExistante = null;
                        }
                        // If the read returned no list, or an empty one, every currency in the
                        // file is treated as new.
                        IsCreation = deviseEntrepriseDejaExistante == null;
                        deviseEntrepriseCourante.EntrepriseTiersId = Definition.EntrepriseId.Value;
                        deviseEntrepriseCourante.ArrondiPU = FileDevise.Field<decimal>(devise.ArrondiPU.ColumnName);
                        deviseEntrepriseCourante.PrecisionPu = FileDevise.Field<int>(devise.PrecisionPU.ColumnName);
                        deviseEntrepriseCourante.Symbole = FileDevise.Field<string>(devise.Symbole.ColumnName);

                        //on n'ajoute la ligne que s'il s'agit d'une création ou alors une modification de l'arrondis PU, précision Pu ou bien symbole, les autres zones sont soit non gérées sur les prestas, soit non modifiables.
                        if (IsCreation || EstDeviseModifiee( deviseEntrepriseDejaExistante, deviseEntrepriseCourante) )
                        {
                            // Each added row holds the company currency record and a flag that is
                            // true when the record is new and false when it updates an existing
                            // one.
                            conteneur.AddRow(devise.NomEntite, new object[] { deviseEntrepriseCourante, IsCreation });
                        }
                    }
                }
            }
            return resultat;
        }


        /// <summary>
        /// Permet de vérifier si au moins une propriété de la devise a été modifiée
        /// </summary>
        /// <param name="deviseEnBase">la devise en base</param>
        /// <param name="deviseFichier">la devise du fichier</param>
        /// <returns>Renvoi vrai au moins si une des propriété n'est pas identique entre la devise en base et la devise issue du fichier</returns>
        private static bool EstDeviseModifiee(DeviseEntreprise deviseEnBase, DeviseEntreprise deviseFichier)
        {
            //On peut modifier que le symbole, l'arrondi PU et Précision PU
            if (decimal.Compare(deviseEnBase.ArrondiPU, deviseFichier.ArrondiPU) == 0)
            {
                if (deviseEnBase.PrecisionPu.CompareTo(deviseFichier.PrecisionPu) == 0)
                {
                    // Rounding and precision are equal here, so the symbol decides. Case is
                    // ignored, so "€" against "€" or "usd" against "USD" counts as unchanged.
                    return !string.Equals(deviseEnBase.Symbole, deviseFichier.Symbole, StringComparison.OrdinalIgnoreCase);
                }
            }

            // A difference in rounding or precision is enough to count as a change, whatever the
            // symbol is.
            return true;
        }

        #endregion

    }
}
