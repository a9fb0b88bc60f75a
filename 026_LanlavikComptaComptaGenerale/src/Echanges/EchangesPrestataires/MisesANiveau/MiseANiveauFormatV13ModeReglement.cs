/*
 * Converts the payment-mode rows of an exchange container in format 13.10 into payment-mode
 * entities, then removes the source table. For each row, the code resolves a perimeter from the
 * row's perimeter type, either a domain or the file's company. It looks for an existing payment
 * mode with the same code on that perimeter, retrying on a second perimeter when the first finds
 * nothing. It then either keeps the found identifiers or creates a new one, fills the remaining
 * fields from the row, and adds the entity to the container with a flag that marks it as new.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Reglements;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.Common.Echanges.Commun;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// gère mise à niveau du format 13.10 : Mode réglement
    /// </summary>
    public class MiseANiveauFormatV13ModeReglement : MiseANiveauFormatV13EchangePrestBase
    {
        #region constructeur

        /// <summary>
        ///  Constructeur
        /// </summary>
        /// <param name="fournisseur"></param>
        /// <param name="definition"></param>
        public MiseANiveauFormatV13ModeReglement(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition) : base(fournisseur, definition)
        {
        }

        #endregion

        #region methodes

        /// <summary>
        /// Met à niveau le conteneur 13.10
        /// </summary>
        /// <param name="conteneur"></param>
        /// <returns></returns>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // The conversion must run first, because it reads the rows of the exchange table that
            // the next line drops.
            BusinessResult resultat = ConteneurModeReglementVersEntiteModeReglement(conteneur);
            // The table is dropped even when the conversion result holds errors.
            conteneur.DropTable(new EchangeModeReglement().NomTable);
            return resultat;
        }

        /// <summary>
        /// Returns an empty successful result when the container is null. Errors from every
        /// provider call are merged into one result, and the loop goes on after a failing row.
        /// </summary>
        private BusinessResult ConteneurModeReglementVersEntiteModeReglement(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();
            if (conteneur != null)
            {
                ModeReglementCO modeReglementCOCourant;
                EchangeModeReglement modeReglement = new EchangeModeReglement();
                BusinessResult<Tuple<Guid, Guid>> estModeReglementAModifierResultat = new BusinessResult<Tuple<Guid, Guid>>();
                // Lit le périmétre du dossier
                BusinessResult<Perimetre> perimetreDossierResultat = Fournisseur.LirePerimetreDossier(Definition.DomaineId, Definition.DossierId);
                resultat.Merge(perimetreDossierResultat);
                // Rows are converted only if the file has an identifier and its perimeter could be
                // read. Otherwise no entity is added, but the table is still dropped by the
                // caller.
                if (!Definition.DossierId.IsNullOrEmpty() && resultat.IsSuccess && perimetreDossierResultat.Value != null)
                {
                    // The existing payment modes are read once and shared by the matching of every
                    // row. A null list is replaced by an empty one further down.
                    BusinessResult<List<ModeReglementCO>> listeModeReglementResultat = Fournisseur.DonnerListeModeReglement(Definition.DossierId, Definition.EstVersionPrestataire);
                    resultat.Merge(listeModeReglementResultat);                    
                    foreach (IDataTransferContainerRow ligneModeReglement in conteneur[modeReglement.NomTable])
                    {
                        modeReglementCOCourant = new ModeReglementCO() { DossierId = Definition.DossierId };
                        // The perimeter type is stored as a short in the row and converted to the
                        // enum here.
                        TypePerimetre typePerimetreLigne = Data.EnumHelper.GetValueOfEnum<TypePerimetre>(ligneModeReglement.Field<short>(modeReglement.TypePerimetre.ColumnName));
                        if (typePerimetreLigne == TypePerimetre.Domaine)
                        {
                            BusinessResult<Perimetre> perimetreDomaineResultat = Fournisseur.LirePerimetreDomaine(ligneModeReglement.Field<int>(modeReglement.CodeDomaine.ColumnName));
                            resultat.Merge(perimetreDomaineResultat);
                            // If the domain perimeter cannot be read, PerimetreId stays unset, and
                            // the existence check below is skipped.
                            if (perimetreDomaineResultat.IsSuccessAndNotNull)
                            {
                                modeReglementCOCourant.PerimetreId = perimetreDomaineResultat.Value.Id;
                            }
                        }
                        else if (typePerimetreLigne == TypePerimetre.Entreprise)
                        {
                            modeReglementCOCourant.PerimetreId = perimetreDossierResultat.Value.Id;
                        }


                        //vérifier si la ligne me correspond à une ligne existante ou à une nouvelle ligne
                        if (!modeReglementCOCourant.PerimetreId.IsNullOrEmpty())
                        {
                            // EstModeReglementAModifier may overwrite PerimetreId on
                            // modeReglementCOCourant while it retries the lookup. The lines below
                            // then set the final perimeter.
                            estModeReglementAModifierResultat = EstModeReglementAModifier(modeReglementCOCourant,
                                ligneModeReglement.Field<string>(modeReglement.CodeModeReglement.ColumnName),
                                ligneModeReglement.Field<int>(modeReglement.CodeDomaine.ColumnName),
                                listeModeReglementResultat.Value ?? new List<ModeReglementCO>(),
                                typePerimetreLigne,
                                perimetreDossierResultat.Value.Id);
                            resultat.Merge(estModeReglementAModifierResultat); 
                            // Both identifiers are non-empty only when a match was found. The row
                            // then keeps the existing Id and the perimeter where it was found,
                            // which can differ from the one first computed.
                            if(estModeReglementAModifierResultat.IsSuccessAndNotNull && 
                               !estModeReglementAModifierResultat.Value.Item1.IsNullOrEmpty() && 
                               !estModeReglementAModifierResultat.Value.Item2.IsNullOrEmpty())
                            {
                                modeReglementCOCourant.Id = estModeReglementAModifierResultat.Value.Item1;
                                modeReglementCOCourant.PerimetreId = estModeReglementAModifierResultat.Value.Item2;
                            }
                        }
                        // Nouveau mode de règlement s'il n'existe pas
                        if (estModeReglementAModifierResultat.IsSuccessAndNotNull && estModeReglementAModifierResultat.Value.Item1.IsNullOrEmpty())
                        {
                            modeReglementCOCourant.Id = Guid.NewGuid();
                            modeReglementCOCourant.PerimetreId = perimetreDossierResultat.Value.Id;
                        }        

                        CompleterModeReglementCourant(modeReglementCOCourant, modeReglement, ligneModeReglement);

                        // The last argument is true exactly when a new Id was generated above, and
                        // false when an existing payment mode was matched.
                        conteneur.AddRow(modeReglement.NomEntite, modeReglementCOCourant,
                            estModeReglementAModifierResultat.IsSuccessAndNotNull && estModeReglementAModifierResultat.Value.Item1.IsNullOrEmpty());
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Returns the (Id, PerimetreId) pair of the existing payment mode, or two empty Guids.
        /// First it looks on the perimeter already set on modeReglementCOCourant. On a miss, it
        /// retries on one other perimeter, chosen by the version and the row type. Example: outside
        /// the provider version, an Entreprise row with code "chq" is not found on the file
        /// perimeter. The perimeter P of the row's domain is then read, and an entry "CHQ" on P
        /// gives back its Id and P.
        /// </summary>
        private BusinessResult<Tuple<Guid, Guid>> EstModeReglementAModifier(ModeReglementCO modeReglementCOCourant, string modeReglementCode,
            int modeReglementDomaine, List<ModeReglementCO> listeModeReglement, TypePerimetre typePerimetre, Guid perimetreDossier)
        {
            BusinessResult<Tuple<Guid, Guid>> resultat = new BusinessResult<Tuple<Guid, Guid>>() { Value = ExisteModeReglement(modeReglementCOCourant, modeReglementCode, listeModeReglement) };

            if (resultat.Value.Item1.IsNullOrEmpty() || resultat.Value.Item2.IsNullOrEmpty())
            {
                // In the provider version, a Domaine row is also searched on the file's perimeter.
                if (Definition.EstVersionPrestataire && typePerimetre == TypePerimetre.Domaine)
                {
                    modeReglementCOCourant.PerimetreId = perimetreDossier;
                    resultat.Value = ExisteModeReglement(modeReglementCOCourant, modeReglementCode, listeModeReglement);
                }
                else if (!Definition.EstVersionPrestataire && typePerimetre == TypePerimetre.Entreprise)
                {
                    // Récupère le périmètre Id
                    BusinessResult<Perimetre> perimetreDomaineResultat = Fournisseur.LirePerimetreDomaine(modeReglementDomaine);
                    // A failure to read the domain perimeter is merged here, so the caller sees
                    // IsSuccessAndNotNull as false and creates nothing for the row.
                    resultat.Merge(perimetreDomaineResultat);
                    if (perimetreDomaineResultat.IsSuccess && perimetreDomaineResultat.Value != null)
                    {
                        modeReglementCOCourant.PerimetreId = perimetreDomaineResultat.Value.Id;
                        resultat.Value = ExisteModeReglement(modeReglementCOCourant, modeReglementCode, listeModeReglement);
                    }
                }
            }
            return resultat;
        }

        /// <summary>
        /// A linear scan that returns the first entry whose code matches without regard to case and
        /// whose perimeter equals the current one. It returns (Guid.Empty, Guid.Empty) when there
        /// is no match or the list is empty.
        /// </summary>
        private static Tuple<Guid, Guid> ExisteModeReglement(ModeReglementCO modeReglementCOCourant, string modeReglementCode, List<ModeReglementCO> listeModeReglement)
        {
            Tuple<Guid, Guid> id = new Tuple<Guid, Guid>(Guid.Empty, Guid.Empty);
            foreach (ModeReglementCO currentModeReglementCO in listeModeReglement)
            {
                if (string.Equals(currentModeReglementCO.Code, modeReglementCode, StringComparison.OrdinalIgnoreCase)
                    && currentModeReglementCO.PerimetreId.IsEqual(modeReglementCOCourant.PerimetreId))
                {
                    id = Tuple.Create(currentModeReglementCO.Id, currentModeReglementCO.PerimetreId);
                    break;
                }
            }
            return id;
        }

        //Completer le mode règlement courant après vérification si existant ou pas
        private void CompleterModeReglementCourant(ModeReglementCO modeReglementCOCourant, EchangeModeReglement echangeModeReglement,
            IDataTransferContainerRow ligneModeReglement)
        {
            // Looks up the account by its number in the row, using the configured account-number
            // size. DossierId.Value is set from Definition.DossierId, which the caller has already
            // checked.
            BusinessResult<Guid?> compteIdResultat = Fournisseur.DonnerCompteId(modeReglementCOCourant.DossierId.Value,
                                                                    ligneModeReglement.Field<string>(echangeModeReglement.Compte.ColumnName), (int)Definition.TailleNumeroCompte);
            // When no account is found, CompteId is left as it was and no error is merged.
            if (compteIdResultat.IsSuccess && !compteIdResultat.Value.IsNullOrEmpty())
            {
                modeReglementCOCourant.CompteId = compteIdResultat.Value;
            }


            // These fields come from the row as they are, overwriting any values of a matched
            // existing payment mode.
            modeReglementCOCourant.EstActif = ligneModeReglement.Field<bool>(echangeModeReglement.EstActif.ColumnName);
            modeReglementCOCourant.TypeReglement = Data.EnumHelper.GetValueOfEnum<TypeReglement>(ligneModeReglement.Field<short>(echangeModeReglement.TypeReglement.ColumnName));
            // The code is upper-cased with the invariant culture, which agrees with the
            // case-insensitive matching in ExisteModeReglement.
            modeReglementCOCourant.Code = ligneModeReglement.Field<string>(echangeModeReglement.CodeModeReglement.ColumnName).ToUpper(CultureInfo.InvariantCulture);
            modeReglementCOCourant.Libelle = ligneModeReglement.Field<string>(echangeModeReglement.Libelle.ColumnName);
        }

        #endregion
    }
}
