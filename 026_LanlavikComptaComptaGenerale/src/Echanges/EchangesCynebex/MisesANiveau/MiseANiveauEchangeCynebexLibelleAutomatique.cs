namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.MisesANiveau
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesCynebex.Parametrages;
    using Lanlavik.Compta.Common.Echanges.Commun;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;

    /// <summary>
    /// MiseANiveauEchangeCynebexLibelleAutomatique.
    /// </summary>
    public class MiseANiveauEchangeCynebexLibelleAutomatique : MiseANiveauEchangeCynebexBase
    {
        private readonly EchangeCynebexLibelleAuto _echangeCynebexLibelleAuto;
        private readonly EchangeLibelleAutomatique _echangeLibelleAuto;

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauEchangeCynebexLibelleAutomatique"/>.
        /// </summary>
        /// <param name="fournisseur">Fournisseur de données d'Echange Cynebex. <see cref="IFournisseurDonneesEchangeCynebex"/>.</param>
        /// <param name="definition">Definition d'Echange Cynebex. <see cref="DefinitionEchangeCynebex"/>.</param>
        public MiseANiveauEchangeCynebexLibelleAutomatique(IFournisseurDonneesEchangeCynebex fournisseur, DefinitionEchangeCynebex definition)
            : base(fournisseur, definition)
        {
            _echangeCynebexLibelleAuto = new EchangeCynebexLibelleAuto();
            _echangeLibelleAuto = new EchangeLibelleAutomatique();
        }

        /// <inheritdoc />
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            BusinessResult result = ConteneurLibelleAutoVersEntiteLibelleAuto(conteneur);

            // The exchange table is cleared even when loading or conversion failed, so its rows
            // cannot be reprocessed from this container afterwards. The conversion must run first
            // because it reads these rows.
            conteneur.ClearTable(_echangeCynebexLibelleAuto.NomTable);

            return result;
        }

        private BusinessResult ConteneurLibelleAutoVersEntiteLibelleAuto(IDataTransferContainer conteneur)
        {
            BusinessResult result = new BusinessResult();

            // Chargement de la liste des libellés automatiques
            BusinessResult<List<LibelleAutomatique>> resultChargerLslibelles = Fournisseur.ChargerListeLibelleAutomatique(Definition.DossierId);
            result.Merge(resultChargerLslibelles);

            // Mise à niveau d'un libellé automatique
            if (resultChargerLslibelles.IsSuccess && resultChargerLslibelles.Value != null)
            {
                List<LibelleAutomatique> listeLibellesACreer = new List<LibelleAutomatique>();
                List<LibelleAutomatique> listeLibellesAModifier = new List<LibelleAutomatique>();
                List<Guid> listeLibAutoIdExistants = new List<Guid>();
                LibelleAutomatique libelleAutoExistant;

                foreach (IDataTransferContainerRow ligneLibAuto in conteneur[_echangeCynebexLibelleAuto.NomTable])
                {
                    // The Guid constructor throws on a null or badly formed identifier, so a
                    // malformed row aborts the whole upgrade. HasValue is always true afterwards.
                    Guid? libAutoId = new Guid(ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.Identifiant.InfosChamp.ColumnName));

                    if (libAutoId.HasValue)
                    {
                        // Rows whose identifier is already known locally are only collected here.
                        // Their update is delegated to AlimenterListeLibelleModifie, which reloads
                        // the labels and applies the "already completed" check.
                        libelleAutoExistant = resultChargerLslibelles.Value.FirstOrDefault(l => GuidHelper.IsEqual(l.Id, libAutoId.Value));

                        if (libelleAutoExistant != null)
                        {
                            listeLibAutoIdExistants.Add(libelleAutoExistant.Id);
                        }
                        else
                        {
                            listeLibellesACreer.Add(CreerLibelleAutomatique(ligneLibAuto, libAutoId.Value));
                        }
                    }
                }

                if (listeLibAutoIdExistants.HasElement())
                {
                    // Updates use the list from DonnerListeLibelleAutomatique, not the one from
                    // ChargerListeLibelleAutomatique used for matching. The objects that get
                    // modified therefore come from that second load.
                    BusinessResult<List<LibelleAutomatique>> resultAlimenterLibelleModifie = AlimenterListeLibelleModifie(conteneur, listeLibAutoIdExistants);
                    result.Merge(resultAlimenterLibelleModifie);

                    // A failed reload is merged into the result, and then no existing label is
                    // updated. New labels are still written.
                    if (resultAlimenterLibelleModifie.IsSuccess && !resultAlimenterLibelleModifie.Value.IsNullOrEmpty())
                    {
                        listeLibellesAModifier.AddRange(resultAlimenterLibelleModifie.Value);
                    }
                }

                // Enregistrer les échanges libellés automatiques dans le conteneur
                if (listeLibellesACreer.HasElement() || listeLibellesAModifier.HasElement())
                {
                    // One row holds two lists: labels to create, then labels to modify. Anything
                    // reading NomEntite depends on this order. No row is added when both lists are
                    // empty.
                    conteneur.AddRow(_echangeLibelleAuto.NomEntite, new object[] { listeLibellesACreer, listeLibellesAModifier });
                }
            }

            return result;
        }

        /// <summary> Ajoute à la liste des libellés automatiques à modifier les libellés automatiques issus de l'échange.</summary>
        /// <param name="conteneur">Conteneur.</param>
        /// <param name="listeLibAutoId">Liste de libelles id.</param>
        /// <returns>Résultat de la liste des libellés.</returns>
        private BusinessResult<List<LibelleAutomatique>> AlimenterListeLibelleModifie(IDataTransferContainer conteneur, List<Guid> listeLibAutoId)
        {
            BusinessResult<List<LibelleAutomatique>> result = new BusinessResult<List<LibelleAutomatique>>
            {
                Value = new List<LibelleAutomatique>()
            };

            // Chargement de la liste des libellés automatiques
            BusinessResult<List<LibelleAutomatique>> resultChargerLslibelles = Fournisseur.DonnerListeLibelleAutomatique(Definition.DossierId);
            result.Merge(resultChargerLslibelles);

            // Mise à niveau des libellés automatiques
            if (resultChargerLslibelles.IsSuccess && resultChargerLslibelles.Value != null)
            {
                Guid? libAutoId;
                LibelleAutomatique libelleAutoExistant = null;

                // Every row of the table is scanned again and filtered by the known identifiers.
                // If an identifier appears twice, the same existing object is modified twice and
                // added to the result twice.
                foreach (IDataTransferContainerRow ligneLibAuto in conteneur[_echangeCynebexLibelleAuto.NomTable])
                {
                    libAutoId = new Guid(ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.Identifiant.InfosChamp.ColumnName));

                    if (libAutoId.HasValue && listeLibAutoId.Contains(libAutoId.Value))
                    {
                        libelleAutoExistant = resultChargerLslibelles.Value.FirstOrDefault(l => GuidHelper.IsEqual(l.Id, libAutoId.Value));

                        if (libelleAutoExistant != null && !EstLibelleNonModifiable(ligneLibAuto, libelleAutoExistant))
                        {
                            ModifierLibelleAutomatique(ligneLibAuto, libelleAutoExistant);
                            result.Value.Add(libelleAutoExistant);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>Indique si le libelle ne doit pas être modifié. En effet le libellé automatique de Lanlavik est déjà "complété" par le label concaténé. Il faut donc maintenant qu'on essaye de retrouver dans le libelle chacun des composants cela afin de ne pas concaténer deux fois. </summary>
        /// <param name="ligneLibAuto">La ligne cynebex dans la quelle il y a la valeur du libellé envoyé</param>
        /// <param name="libelleAutoExistant">Le libellé qui doit être mis à jour</param>
        /// <returns>Bool: Vrai si le libellé ne doit pas être modifié</returns>
        private bool EstLibelleNonModifiable(IDataTransferContainerRow ligneLibAuto, LibelleAutomatique libelleAutoExistant)
        {
            bool result = false;
            string libellePiece = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.LibellePiece.InfosChamp.ColumnName);
            string libelleReconnaisance = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.LibelleMouvementOuPiece.InfosChamp.ColumnName);
            string codeCptTresorerie = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.CptLieTresorerie.InfosChamp.ColumnName);
            string codeCptAutresJournaux = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.CptLieAutresJournaux.InfosChamp.ColumnName);
            // Threshold for the "already completed" check: a stored label is only treated as
            // completed when it is longer than 30 characters, so short stored labels are always
            // overwritten by the incoming values.
            int libelleMaxLenght = 30;

            // Si le libéllé qui arrive est par exemple "3 - Client EXEMPLE SA 1REE" et que le libellé existant est "3 - Client EXEMPLE SA 1REE - Facture 1234" alors il ne faut pas mêttre à jour le libellé
            if (!string.IsNullOrWhiteSpace(libelleAutoExistant.LibellePiece) && libelleAutoExistant.LibellePiece.Length > libelleMaxLenght && !string.IsNullOrEmpty(libellePiece) && libelleAutoExistant.LibellePiece.StartsWith(libellePiece, StringComparison.CurrentCultureIgnoreCase))
            {
                // The other label must also match as a prefix, and both linked account codes must
                // be equal ignoring case. Two null codes compare as equal, and a null code against
                // a non-null code does not.
                result = !string.IsNullOrEmpty(libelleReconnaisance) 
                    && libelleAutoExistant.LibelleReconnaissance != null
                    && libelleAutoExistant.LibelleReconnaissance.StartsWith(libelleReconnaisance, StringComparison.CurrentCultureIgnoreCase)
                    && string.Compare(libelleAutoExistant.CodeCptTresorerie, codeCptTresorerie, StringComparison.OrdinalIgnoreCase) == 0
                    && string.Compare(libelleAutoExistant.CodeCptAutresJournaux, codeCptAutresJournaux, StringComparison.OrdinalIgnoreCase) == 0;
            }

            // Si le libéllé qui arrive est par exemple "Facture 1234" et le libellé existant est "3 - Client EXEMPLE SA 1REE - Facture 1234" alors il ne faut pas mêttre à jour le libellé
            if (!result && !string.IsNullOrWhiteSpace(libelleAutoExistant.LibelleReconnaissance) && libelleAutoExistant.LibelleReconnaissance.Length > libelleMaxLenght && !string.IsNullOrEmpty(libelleReconnaisance) && libelleAutoExistant.LibelleReconnaissance.StartsWith(libelleReconnaisance, StringComparison.CurrentCultureIgnoreCase))
            {
                result = !string.IsNullOrEmpty(libellePiece) 
                    && libelleAutoExistant.LibellePiece != null
                    && libelleAutoExistant.LibellePiece.StartsWith(libellePiece, StringComparison.CurrentCultureIgnoreCase)
                    && string.Compare(libelleAutoExistant.CodeCptTresorerie, codeCptTresorerie, StringComparison.OrdinalIgnoreCase) == 0
                    && string.Compare(libelleAutoExistant.CodeCptAutresJournaux, codeCptAutresJournaux, StringComparison.OrdinalIgnoreCase) == 0;
            }

            return result;
        }

        /// <summary>Crée un libelle automatique depuis les informations du conteneur.</summary>
        /// <param name="ligneLibAuto">Ligne libellé automatique.</param>
        /// <param name="libAutoId">Id du libelle automatique.</param>
        /// <returns>Retour un libellé automatique.</returns>
        private LibelleAutomatique CreerLibelleAutomatique(IDataTransferContainerRow ligneLibAuto, Guid libAutoId)
        {
            // A new label starts with an empty complementary list and the Complet type before the
            // row values are applied.
            LibelleAutomatique libelleAuto = new LibelleAutomatique
            {
                LibellesComplementaires = new List<LibelleComplementaire>(),
                Id = libAutoId,
                DossierId = Definition.DossierId,
                TypeLibelle = TypeLibelleAuto.Complet
            };

            ModifierLibelleAutomatique(ligneLibAuto, libelleAuto);

            return libelleAuto;
        }

        /// <summary>
        /// Montant/ sens de saisie: Mettre à jour les montants mini et maxi puis renseigner le libellé automatique à partir des données du conteneur.
        /// </summary>
        /// <param name="ligneLibAuto">Donnée du conteneur id-net de la table LibelleAuto.</param>
        /// <param name="libelleAuto">Libellé automatique.</param>
        private void ModifierLibelleAutomatique(IDataTransferContainerRow ligneLibAuto, LibelleAutomatique libelleAuto)
        {
            MajMontantSensSaisieLibelleAuto(ligneLibAuto, libelleAuto);

            RenseignerLibelleAutomatique(ligneLibAuto, libelleAuto);
        }

        private void MajMontantSensSaisieLibelleAuto(IDataTransferContainerRow ligneLibAuto, LibelleAutomatique libelleAuto)
        {
            decimal? montantDebit = ligneLibAuto.Field<decimal?>(_echangeCynebexLibelleAuto.MontantDebit.InfosChamp.ColumnName);
            decimal? montantCredit = ligneLibAuto.Field<decimal?>(_echangeCynebexLibelleAuto.MontantCredit.InfosChamp.ColumnName);

            // The amount sets both the minimum and the maximum, so the entry matches an exact
            // amount. For example, a debit of 120.50 with no credit gives Mini = Maxi = 120.50 and
            // sets the direction to Debiteur.
            if (montantDebit.HasValue && !montantCredit.HasValue)
            {
                libelleAuto.MontantMini = montantDebit;
                libelleAuto.MontantMaxi = montantDebit;
                libelleAuto.SensSaisie = TypeSoldeLibAuto.Debiteur;
            }
            else if (montantCredit.HasValue && !montantDebit.HasValue)
            {
                libelleAuto.MontantMini = montantCredit;
                libelleAuto.MontantMaxi = montantCredit;
                libelleAuto.SensSaisie = TypeSoldeLibAuto.Crediteur;
            }
        }

        private void RenseignerLibelleAutomatique(IDataTransferContainerRow ligneLibAuto, LibelleAutomatique libelleAuto)
        {
            libelleAuto.LibellePiece = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.LibellePiece.InfosChamp.ColumnName);

            // A missing piece label is replaced by a localized placeholder text, so LibellePiece
            // is never empty after this step.
            if (string.IsNullOrEmpty(libelleAuto.LibellePiece))
            {
                libelleAuto.LibellePiece = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Common.EchangePrestataire.LibelleReconnaissanceADefinir", CultureInfo.CurrentCulture);
            }

            libelleAuto.CodeCptTresorerie = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.CptLieTresorerie.InfosChamp.ColumnName);
            libelleAuto.CodeCptAutresJournaux = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.CptLieAutresJournaux.InfosChamp.ColumnName);
            libelleAuto.LibelleMouvement = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.LibelleMouvement.InfosChamp.ColumnName);

            libelleAuto.LibelleReconnaissance = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.LibelleMouvementOuPiece.InfosChamp.ColumnName);
            libelleAuto.NumeroMouvement = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.NoMouvement.InfosChamp.ColumnName);
            libelleAuto.NumeroOperation = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.Numero.InfosChamp.ColumnName);
            // CodeCompteEngagement is filled from the same column as CodeCptTresorerie.
            libelleAuto.CodeCompteEngagement = ligneLibAuto.Field<string>(_echangeCynebexLibelleAuto.CptLieTresorerie.InfosChamp.ColumnName);

            libelleAuto.EstLibelleSaisie = true;
            // The label counts as a recognition criterion only if a recognition label or an
            // operation number is present. Otherwise the order number is cleared as well.
            if (!string.IsNullOrEmpty(libelleAuto.LibelleReconnaissance) || !string.IsNullOrEmpty(libelleAuto.NumeroOperation))
            {
                libelleAuto.EstCritereReconnaissance = true;
            }
            else
            {
                libelleAuto.EstCritereReconnaissance = false;
                libelleAuto.NoOrdre = null;
            }
        }
    }
}
