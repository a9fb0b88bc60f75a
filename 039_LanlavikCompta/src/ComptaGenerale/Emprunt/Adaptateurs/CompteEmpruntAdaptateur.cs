/*
 * Converts loan account settings between the screen model CompteEmpruntSaisieVisuel and four
 * business shapes: dossier accounts, dossier radicals, etalon radicals and standard radicals. It
 * also routes load, save and delete requests to the matching service. Each loader calls a service,
 * clears a cache when the service raises its out flag, and maps each business object to a visual
 * whose Niveau and NiveauCompte record which shape it came from. Saving and deleting go through
 * the two Global entry points, which switch on those same two values to pick a private handler, so
 * a visual must keep the markers it received at load time. Account numbers are shortened to the
 * dossier's configured length only on the way to the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Emprunt.DataProviders;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieCompteEmprunt;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    /// <summary>
    /// Adaptateur compte d'emprunt visuel <-> metier
    /// </summary>
    public static class CompteEmpruntAdaptateur
    {
        #region Valorisation

        /// <summary>
        /// Valoriser un <see cref="CompteEmprunt"/> à partir d'un <see cref="CompteEmpruntSaisieVisuel"/>.
        /// </summary>
        /// <param name="compteEmpruntVisuel">Le <see cref="CompteEmpruntSaisieVisuel"/> à adapter.</param>
        /// <returns>Le <see cref="CompteEmprunt"/> valorisé.</returns>
        private static CompteEmprunt ValoriserCompteEmpruntMetierAPartirCompteEmpruntVisuel(
            CompteEmpruntSaisieVisuel compteEmpruntVisuel)
        {
            // Fields are copied one by one from the visual. DossierId and IdDomaine are not set
            // here; EnregistrerCompteEmprunt fills them after this method returns.
            CompteEmprunt compteEmpruntMetier = new CompteEmprunt();
            // The twelve account numbers are copied exactly as the visual holds them.
            // TronquerNumeroCompte is applied only in the business-to-visual direction, so no
            // truncation happens or is undone on this side.
            compteEmpruntMetier.CompteAttente = compteEmpruntVisuel.CompteAttente;
            compteEmpruntMetier.CompteBanque = compteEmpruntVisuel.CompteBanque;
            compteEmpruntMetier.CompteCapital = compteEmpruntVisuel.CompteCapital;
            compteEmpruntMetier.CompteChgeAPAssurance = compteEmpruntVisuel.CompteChgeAPAssurance;
            compteEmpruntMetier.CompteChgeAPFrais = compteEmpruntVisuel.CompteChgeAPFrais;
            compteEmpruntMetier.CompteChgeAPInteret = compteEmpruntVisuel.CompteChgeAPInteret;
            compteEmpruntMetier.CompteChgeAssurance = compteEmpruntVisuel.CompteChgeAssurance;
            compteEmpruntMetier.CompteChgeCAAssurance = compteEmpruntVisuel.CompteChgeCAAssurance;
            compteEmpruntMetier.CompteChgeCAFrais = compteEmpruntVisuel.CompteChgeCAFrais;
            compteEmpruntMetier.CompteChgeCAInteret = compteEmpruntVisuel.CompteChgeCAInteret;
            compteEmpruntMetier.CompteChgeFrais = compteEmpruntVisuel.CompteChgeFrais;
            compteEmpruntMetier.CompteChgeInteret = compteEmpruntVisuel.CompteChgeInteret;
            // Id is the only identifier taken from the visual, and it is what the service receives
            // to locate the record.
            compteEmpruntMetier.Id = compteEmpruntVisuel.Id;
            // Whether the freshly constructed object already has a characteristic sub-object
            // depends on its constructor. Creating one when it is null lets the five assignments
            // below run without a null dereference.
            if (compteEmpruntMetier.CaracteristiqueCompteEmprunt == null)
            {
                compteEmpruntMetier.CaracteristiqueCompteEmprunt = new CaracteristiqueCompteEmprunt();
            }
            // CategorieEmprunt, GenerationEcriture and ModeRemboursementEmprunt are assigned
            // without .Value at this level. A null on the visual therefore passes through as null
            // instead of throwing, unlike in the dossier radical mapping.
            compteEmpruntMetier.CaracteristiqueCompteEmprunt.CategorieEmprunt = compteEmpruntVisuel.CategorieEmprunt;
            // The visual's generic Code becomes the account number Compte here. At the radical
            // levels the same field is stored as Radical.
            compteEmpruntMetier.CaracteristiqueCompteEmprunt.Compte = compteEmpruntVisuel.Code;
            compteEmpruntMetier.CaracteristiqueCompteEmprunt.GenerationEcriture = compteEmpruntVisuel.GenerationEcriture;
            compteEmpruntMetier.CaracteristiqueCompteEmprunt.Libelle = compteEmpruntVisuel.Libelle;
            compteEmpruntMetier.CaracteristiqueCompteEmprunt.ModeRemboursementEmprunt =
                compteEmpruntVisuel.ModeRemboursementEmprunt;
            compteEmpruntMetier.AnalytiqueCompteEmprunt = compteEmpruntVisuel.AnalytiqueCompteEmprunt;
            return compteEmpruntMetier;
        }

        /// <summary>
        /// Valoriser un <see cref="RadicalEmprunt"/> à partir d'un <see cref="CompteEmpruntSaisieVisuel"/>.
        /// </summary>
        /// <param name="compteEmpruntVisuel">Le <see cref="CompteEmpruntSaisieVisuel"/> à adapter.</param>
        /// <returns>Le <see cref="RadicalEmprunt"/> valorisé.</returns>
        private static RadicalEmprunt ValoriserRadicalEmpruntMetierAPartirCompteEmpruntVisuel(
            CompteEmpruntSaisieVisuel compteEmpruntVisuel)
        {
            // Mirrors the dossier-account mapping field for field, but targets the radical type
            // and its CaracteristiqueRadicalEmprunt sub-object.
            RadicalEmprunt radicalEmpruntMetier = new RadicalEmprunt();
            radicalEmpruntMetier.CompteAttente = compteEmpruntVisuel.CompteAttente;
            radicalEmpruntMetier.CompteBanque = compteEmpruntVisuel.CompteBanque;
            radicalEmpruntMetier.CompteCapital = compteEmpruntVisuel.CompteCapital;
            radicalEmpruntMetier.CompteChgeAPAssurance = compteEmpruntVisuel.CompteChgeAPAssurance;
            radicalEmpruntMetier.CompteChgeAPFrais = compteEmpruntVisuel.CompteChgeAPFrais;
            radicalEmpruntMetier.CompteChgeAPInteret = compteEmpruntVisuel.CompteChgeAPInteret;
            radicalEmpruntMetier.CompteChgeAssurance = compteEmpruntVisuel.CompteChgeAssurance;
            radicalEmpruntMetier.CompteChgeCAAssurance = compteEmpruntVisuel.CompteChgeCAAssurance;
            radicalEmpruntMetier.CompteChgeCAFrais = compteEmpruntVisuel.CompteChgeCAFrais;
            radicalEmpruntMetier.CompteChgeCAInteret = compteEmpruntVisuel.CompteChgeCAInteret;
            radicalEmpruntMetier.CompteChgeFrais = compteEmpruntVisuel.CompteChgeFrais;
            radicalEmpruntMetier.CompteChgeInteret = compteEmpruntVisuel.CompteChgeInteret;
            radicalEmpruntMetier.Id = compteEmpruntVisuel.Id;
            // Same guard as for the account characteristic: a sub-object provided by the
            // constructor is reused, otherwise one is created before it is filled.
            if (radicalEmpruntMetier.CaracteristiqueRadicalEmprunt == null)
            {
                radicalEmpruntMetier.CaracteristiqueRadicalEmprunt = new CaracteristiqueRadicalEmprunt();
            }
            // Here the three option values are read through .Value, so the visual must have
            // CategorieEmprunt, GenerationEcriture and ModeRemboursementEmprunt set. If any of
            // them is null, InvalidOperationException is thrown before the service is ever called.
            radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.CategorieEmprunt =
                compteEmpruntVisuel.CategorieEmprunt.Value;
            // Code is stored as Radical rather than as an account number.
            radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.Radical = compteEmpruntVisuel.Code;
            radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.GenerationEcriture =
                compteEmpruntVisuel.GenerationEcriture.Value;
            radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.Libelle = compteEmpruntVisuel.Libelle;
            radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.ModeRemboursementEmprunt =
                compteEmpruntVisuel.ModeRemboursementEmprunt.Value;
            // The visual has a single analytic property for every level; at this level it feeds
            // AnalytiqueRadicalEmprunt.
            radicalEmpruntMetier.AnalytiqueRadicalEmprunt = compteEmpruntVisuel.AnalytiqueCompteEmprunt;
            return radicalEmpruntMetier;
        }

        /// <summary>
        /// Valoriser un <see cref="RadicalEmpruntEtalon"/> à partir d'un <see cref="CompteEmpruntSaisieVisuel"/>.
        /// </summary>
        /// <param name="compteEmpruntVisuel">Le <see cref="CompteEmpruntSaisieVisuel"/> à adapter.</param>
        /// <returns>Le <see cref="RadicalEmpruntEtalon"/> valorisé.</returns>
        private static RadicalEmpruntEtalon ValoriserRadicalEmpruntEtalonMetierAPartirCompteEmpruntVisuel(
            CompteEmpruntSaisieVisuel compteEmpruntVisuel)
        {
            // Etalon variant of the same mapping. The account numbers and Id are copied unchanged,
            // as for the other shapes.
            RadicalEmpruntEtalon radicalEmpruntEtalonMetier = new RadicalEmpruntEtalon();
            radicalEmpruntEtalonMetier.CompteAttente = compteEmpruntVisuel.CompteAttente;
            radicalEmpruntEtalonMetier.CompteBanque = compteEmpruntVisuel.CompteBanque;
            radicalEmpruntEtalonMetier.CompteCapital = compteEmpruntVisuel.CompteCapital;
            radicalEmpruntEtalonMetier.CompteChgeAPAssurance = compteEmpruntVisuel.CompteChgeAPAssurance;
            radicalEmpruntEtalonMetier.CompteChgeAPFrais = compteEmpruntVisuel.CompteChgeAPFrais;
            radicalEmpruntEtalonMetier.CompteChgeAPInteret = compteEmpruntVisuel.CompteChgeAPInteret;
            radicalEmpruntEtalonMetier.CompteChgeAssurance = compteEmpruntVisuel.CompteChgeAssurance;
            radicalEmpruntEtalonMetier.CompteChgeCAAssurance = compteEmpruntVisuel.CompteChgeCAAssurance;
            radicalEmpruntEtalonMetier.CompteChgeCAFrais = compteEmpruntVisuel.CompteChgeCAFrais;
            radicalEmpruntEtalonMetier.CompteChgeCAInteret = compteEmpruntVisuel.CompteChgeCAInteret;
            radicalEmpruntEtalonMetier.CompteChgeFrais = compteEmpruntVisuel.CompteChgeFrais;
            radicalEmpruntEtalonMetier.CompteChgeInteret = compteEmpruntVisuel.CompteChgeInteret;
            radicalEmpruntEtalonMetier.Id = compteEmpruntVisuel.Id;
            // Same constructor-dependent guard, so the characteristic assignments that follow
            // always have a target.
            if (radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon == null)
            {
                radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon =
                    new CaracteristiqueRadicalEmpruntEtalon();
            }
            // Category, entry generation and repayment mode are taken without .Value, so, as for
            // dossier accounts, nulls on the visual are passed through rather than rejected.
            radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.CategorieEmprunt =
                compteEmpruntVisuel.CategorieEmprunt;
            // Code becomes Radical, as for dossier radicals.
            radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.Radical = compteEmpruntVisuel.Code;
            radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.GenerationEcriture =
                compteEmpruntVisuel.GenerationEcriture;
            radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.Libelle = compteEmpruntVisuel.Libelle;
            radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.ModeRemboursementEmprunt =
                compteEmpruntVisuel.ModeRemboursementEmprunt;
            // Analytic settings end up in AnalytiqueRadicalEmpruntEtalon.
            radicalEmpruntEtalonMetier.AnalytiqueRadicalEmpruntEtalon =
                compteEmpruntVisuel.AnalytiqueCompteEmprunt;
            return radicalEmpruntEtalonMetier;
        }

        /// <summary>
        /// Valoriser un <see cref="RadicalEmpruntStandard"/> à partir d'un <see cref="CompteEmpruntSaisieVisuel"/>.
        /// </summary>
        /// <param name="compteEmpruntVisuel">Le <see cref="CompteEmpruntSaisieVisuel"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>Le <see cref="RadicalEmpruntStandard"/> valorisé.</returns>
        private static RadicalEmpruntStandard ValoriserRadicalEmpruntStandardMetierAPartirCompteEmpruntVisuel(
            CompteEmpruntSaisieVisuel compteEmpruntVisuel,
            IObjectProvider contexte)
        {
            // Standard radicals are flat: there is no characteristic sub-object and no category,
            // entry-generation, repayment-mode or analytic data, so those visual values are
            // dropped. TypeDossierCode is not on the visual; it is read from the current dossier
            // exposed by contexte. No domain id or dossier id is set.
            return new RadicalEmpruntStandard
            {
                CompteAttente = compteEmpruntVisuel.CompteAttente,
                CompteBanque = compteEmpruntVisuel.CompteBanque,
                CompteCapital = compteEmpruntVisuel.CompteCapital,
                CompteChgeAPAssurance = compteEmpruntVisuel.CompteChgeAPAssurance,
                CompteChgeAPFrais = compteEmpruntVisuel.CompteChgeAPFrais,
                CompteChgeAPInteret = compteEmpruntVisuel.CompteChgeAPInteret,
                CompteChgeAssurance = compteEmpruntVisuel.CompteChgeAssurance,
                CompteChgeCAAssurance = compteEmpruntVisuel.CompteChgeCAAssurance,
                CompteChgeCAFrais = compteEmpruntVisuel.CompteChgeCAFrais,
                CompteChgeCAInteret = compteEmpruntVisuel.CompteChgeCAInteret,
                CompteChgeFrais = compteEmpruntVisuel.CompteChgeFrais,
                CompteChgeInteret = compteEmpruntVisuel.CompteChgeInteret,
                Id = compteEmpruntVisuel.Id,
                Radical = compteEmpruntVisuel.Code,
                Libelle = compteEmpruntVisuel.Libelle,
                TypeDossierCode = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                    .TypeDossier
            };
        }

        /// <summary>
        /// Valoriser un <see cref="CompteEmpruntSaisieVisuel"/> à partir d'un <see cref="CompteEmprunt"/>.
        /// </summary>
        /// <param name="compteEmpruntMetier">Le <see cref="CompteEmprunt"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>Le <see cref="CompteEmpruntSaisieVisuel"/> valorisé.</returns>
        private static CompteEmpruntSaisieVisuel ValoriserCompteEmpruntVisuelAPartirCompteEmpruntMetier(
            CompteEmprunt compteEmpruntMetier,
            IObjectProvider contexte)
        {
            // Each account number passes through TronquerNumeroCompte, so purely numeric numbers
            // longer than the dossier's TailleNumeroCompte reach the screen cut to that length.
            // The pair Niveau = NiveauCompteEmprunt and NiveauCompte = Dossier is what the Global
            // save and delete methods later read to send this visual back to the dossier-account
            // handlers. CaracteristiqueCompteEmprunt is read without a null check, so a business
            // object that lacks it throws NullReferenceException.
            return new CompteEmpruntSaisieVisuel
            {
                CompteAttente = TronquerNumeroCompte(compteEmpruntMetier.CompteAttente, contexte),
                CompteBanque = TronquerNumeroCompte(compteEmpruntMetier.CompteBanque, contexte),
                CompteCapital = TronquerNumeroCompte(compteEmpruntMetier.CompteCapital, contexte),
                CompteChgeAPAssurance = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeAPAssurance, contexte),
                CompteChgeAPFrais = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeAPFrais, contexte),
                CompteChgeAPInteret = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeAPInteret, contexte),
                CompteChgeAssurance = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeAssurance, contexte),
                CompteChgeCAAssurance = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeCAAssurance, contexte),
                CompteChgeCAFrais = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeCAFrais, contexte),
                CompteChgeCAInteret = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeCAInteret, contexte),
                CompteChgeFrais = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeFrais, contexte),
                CompteChgeInteret = TronquerNumeroCompte(compteEmpruntMetier.CompteChgeInteret, contexte),
                Id = compteEmpruntMetier.Id,
                Niveau = EnumNiveauCompte.NiveauCompteEmprunt,
                NiveauCompte = EnumProvenance.Dossier,
                CategorieEmprunt = compteEmpruntMetier.CaracteristiqueCompteEmprunt.CategorieEmprunt,
                Code = compteEmpruntMetier.CaracteristiqueCompteEmprunt.Compte,
                GenerationEcriture = compteEmpruntMetier.CaracteristiqueCompteEmprunt.GenerationEcriture,
                Libelle = compteEmpruntMetier.CaracteristiqueCompteEmprunt.Libelle,
                ModeRemboursementEmprunt = compteEmpruntMetier.CaracteristiqueCompteEmprunt.ModeRemboursementEmprunt,
                AnalytiqueCompteEmprunt = compteEmpruntMetier.AnalytiqueCompteEmprunt
            };
        }

        /// <summary>
        /// Valoriser des <see cref="CompteEmpruntSaisieVisuel"/> à partir d'une liste de <see cref="CompteEmprunt"/>.
        /// </summary>
        /// <param name="comptesEmpruntMetier">La liste de <see cref="CompteEmprunt"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>La liste valorisée de <see cref="CompteEmpruntSaisieVisuel"/>.</returns>
        private static List<CompteEmpruntSaisieVisuel> ValoriserComptesEmpruntVisuelAPartirComptesEmpruntMetier(
            List<CompteEmprunt> comptesEmpruntMetier,
            IObjectProvider contexte)
        {
            // A fresh list is returned in every case. Callers get an empty list, never null, when
            // the input is null or holds only null entries.
            List<CompteEmpruntSaisieVisuel> comptesEmpruntVisuel = new List<CompteEmpruntSaisieVisuel>();
            if (comptesEmpruntMetier != null)
            {
                // Null entries are skipped. The others produce one visual each, in input order.
                foreach (CompteEmprunt compteEmpruntMetier in comptesEmpruntMetier.Where(c => c != null))
                {
                    comptesEmpruntVisuel.Add(ValoriserCompteEmpruntVisuelAPartirCompteEmpruntMetier(
                                                 compteEmpruntMetier, contexte));
                }
            }
            return comptesEmpruntVisuel;
        }

        /// <summary>
        /// Valoriser un <see cref="CompteEmpruntSaisieVisuel"/> à partir d'un <see cref="RadicalEmprunt"/>.
        /// </summary>
        /// <param name="radicalEmpruntMetier">Le <see cref="RadicalEmprunt"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>Le <see cref="CompteEmpruntSaisieVisuel"/> valorisé.</returns>
        private static CompteEmpruntSaisieVisuel ValoriserCompteEmpruntVisuelAPartirRadicalEmpruntMetier(
            RadicalEmprunt radicalEmpruntMetier,
            IObjectProvider contexte)
        {
            // Dossier radicals are tagged NiveauRadicalEmprunt with provenance Dossier, which
            // routes saves to EnregistrerRadicalEmpruntDossier and deletions to
            // SupprimerRadicalEmpruntDossier. Account numbers are truncated as for accounts.
            // CaracteristiqueRadicalEmprunt must be non-null, since it is read without a check.
            return new CompteEmpruntSaisieVisuel
            {
                CompteAttente = TronquerNumeroCompte(radicalEmpruntMetier.CompteAttente, contexte),
                CompteBanque = TronquerNumeroCompte(radicalEmpruntMetier.CompteBanque, contexte),
                CompteCapital = TronquerNumeroCompte(radicalEmpruntMetier.CompteCapital, contexte),
                CompteChgeAPAssurance = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAPAssurance, contexte),
                CompteChgeAPFrais = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAPFrais, contexte),
                CompteChgeAPInteret = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAPInteret, contexte),
                CompteChgeAssurance = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAssurance, contexte),
                CompteChgeCAAssurance = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeCAAssurance, contexte),
                CompteChgeCAFrais = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeCAFrais, contexte),
                CompteChgeCAInteret = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeCAInteret, contexte),
                CompteChgeFrais = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeFrais, contexte),
                CompteChgeInteret = TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeInteret, contexte),
                Id = radicalEmpruntMetier.Id,
                Niveau = EnumNiveauCompte.NiveauRadicalEmprunt,
                NiveauCompte = EnumProvenance.Dossier,
                CategorieEmprunt = radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.CategorieEmprunt,
                Code = radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.Radical,
                GenerationEcriture = radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.GenerationEcriture,
                Libelle = radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.Libelle,
                ModeRemboursementEmprunt =
                    radicalEmpruntMetier.CaracteristiqueRadicalEmprunt.ModeRemboursementEmprunt,
                AnalytiqueCompteEmprunt = radicalEmpruntMetier.AnalytiqueRadicalEmprunt
            };
        }

        /// <summary>
        /// Valoriser des <see cref="CompteEmpruntSaisieVisuel"/> à partir d'une liste de <see cref="RadicalEmprunt"/>.
        /// </summary>
        /// <param name="radicauxEmpruntMetier">La liste de <see cref="RadicalEmprunt"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>La liste valorisée de <see cref="CompteEmpruntSaisieVisuel"/>.</returns>
        private static List<CompteEmpruntSaisieVisuel> ValoriserComptesEmpruntVisuelAPartirRadicauxEmpruntMetier(
            List<RadicalEmprunt> radicauxEmpruntMetier,
            IObjectProvider contexte)
        {
            // Same null handling as the account list: a null list gives an empty result, and null
            // radicals are left out.
            List<CompteEmpruntSaisieVisuel> comptesEmpruntVisuel = new List<CompteEmpruntSaisieVisuel>();
            if (radicauxEmpruntMetier != null)
            {
                foreach (RadicalEmprunt radicalEmpruntMetier in
                    radicauxEmpruntMetier.Where(r => r != null))
                {
                    // Each surviving radical becomes one visual, in input order.
                    comptesEmpruntVisuel.Add(ValoriserCompteEmpruntVisuelAPartirRadicalEmpruntMetier(
                                                 radicalEmpruntMetier, contexte));
                }
            }
            return comptesEmpruntVisuel;
        }

        /// <summary>
        /// Valoriser un <see cref="CompteEmpruntSaisieVisuel"/> à partir d'un <see cref="RadicalEmpruntEtalon"/>.
        /// </summary>
        /// <param name="radicalEmpruntEtalonMetier">Le <see cref="RadicalEmpruntEtalon"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>Le <see cref="CompteEmpruntSaisieVisuel"/> valorisé.</returns>
        private static CompteEmpruntSaisieVisuel ValoriserCompteEmpruntVisuelAPartirRadicalEmpruntEtalonMetier(
            RadicalEmpruntEtalon radicalEmpruntEtalonMetier,
            IObjectProvider contexte)
        {
            // Etalon radicals share the radical level but carry provenance Etalon. That provenance
            // sends them to the etalon service on save or delete instead of the dossier one, so
            // this tag must not be changed on screen. CaracteristiqueRadicalEmpruntEtalon is read
            // without a null check.
            return new CompteEmpruntSaisieVisuel
            {
                CompteAttente = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteAttente, contexte),
                CompteBanque = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteBanque, contexte),
                CompteCapital = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteCapital, contexte),
                CompteChgeAPAssurance =
                    TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeAPAssurance, contexte),
                CompteChgeAPFrais = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeAPFrais, contexte),
                CompteChgeAPInteret = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeAPInteret, contexte),
                CompteChgeAssurance = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeAssurance, contexte),
                CompteChgeCAAssurance =
                    TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeCAAssurance, contexte),
                CompteChgeCAFrais = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeCAFrais, contexte),
                CompteChgeCAInteret = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeCAInteret, contexte),
                CompteChgeFrais = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeFrais, contexte),
                CompteChgeInteret = TronquerNumeroCompte(radicalEmpruntEtalonMetier.CompteChgeInteret, contexte),
                Id = radicalEmpruntEtalonMetier.Id,
                Niveau = EnumNiveauCompte.NiveauRadicalEmprunt,
                NiveauCompte = EnumProvenance.Etalon,
                CategorieEmprunt = radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.CategorieEmprunt,
                Code = radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.Radical,
                GenerationEcriture =
                    radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.GenerationEcriture,
                Libelle = radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.Libelle,
                ModeRemboursementEmprunt =
                    radicalEmpruntEtalonMetier.CaracteristiqueRadicalEmpruntEtalon.ModeRemboursementEmprunt,
                AnalytiqueCompteEmprunt = radicalEmpruntEtalonMetier.AnalytiqueRadicalEmpruntEtalon
            };
        }

        /// <summary>
        /// Valoriser des <see cref="CompteEmpruntSaisieVisuel"/> à partir d'une liste de <see cref="RadicalEmpruntEtalon"/>.
        /// </summary>
        /// <param name="radicauxEmpruntEtalonMetier">La liste de <see cref="RadicalEmpruntEtalon"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>La liste valorisée de <see cref="CompteEmpruntSaisieVisuel"/>.</returns>
        private static List<CompteEmpruntSaisieVisuel> ValoriserComptesEmpruntVisuelAPartirRadicauxEmpruntEtalonMetier(
            List<RadicalEmpruntEtalon> radicauxEmpruntEtalonMetier,
            IObjectProvider contexte)
        {
            // A null list yields an empty list, and null radicals are skipped.
            List<CompteEmpruntSaisieVisuel> comptesEmpruntVisuel = new List<CompteEmpruntSaisieVisuel>();
            if (radicauxEmpruntEtalonMetier != null)
            {
                // The Where filter keeps the input order of the non-null radicals.
                foreach (RadicalEmpruntEtalon radicalEmpruntEtalonMetier in radicauxEmpruntEtalonMetier.Where(
                             r => r != null))
                {
                    comptesEmpruntVisuel.Add(
                        ValoriserCompteEmpruntVisuelAPartirRadicalEmpruntEtalonMetier(radicalEmpruntEtalonMetier,
                                                                                      contexte));
                }
            }
            return comptesEmpruntVisuel;
        }

        /// <summary>
        /// Valoriser un <see cref="CompteEmpruntSaisieVisuel"/> à partir d'un <see cref="RadicalEmpruntStandard"/>.
        /// </summary>
        /// <param name="radicalEmpruntStandardMetier">Le <see cref="RadicalEmpruntStandard"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>Le <see cref="CompteEmpruntSaisieVisuel"/> valorisé.</returns>
        private static CompteEmpruntSaisieVisuel ValoriserCompteEmpruntVisuelAPartirRadicalEmpruntStandardMetier(
            RadicalEmpruntStandard radicalEmpruntStandardMetier,
            IObjectProvider contexte)
        {
            // Standard radicals hold no category, repayment mode or analytic data, so the visual
            // gets fixed values: AnuiteConstante, entry generation on, Postpaye repayment and a
            // new empty analytic list. Provenance Lanlavik routes this visual to the
            // standard-radical handlers. These four values are never read back, because
            // ValoriserRadicalEmpruntStandardMetierAPartirCompteEmpruntVisuel ignores them, so
            // edits to them are not saved at this level.
            return new CompteEmpruntSaisieVisuel
            {
                CompteAttente = TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteAttente, contexte),
                CompteBanque = TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteBanque, contexte),
                CompteCapital = TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteCapital, contexte),
                CompteChgeAPAssurance =
                    TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeAPAssurance, contexte),
                CompteChgeAPFrais = TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeAPFrais, contexte),
                CompteChgeAPInteret =
                    TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeAPInteret, contexte),
                CompteChgeAssurance =
                    TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeAssurance, contexte),
                CompteChgeCAAssurance =
                    TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeCAAssurance, contexte),
                CompteChgeCAFrais = TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeCAFrais, contexte),
                CompteChgeCAInteret =
                    TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeCAInteret, contexte),
                CompteChgeFrais = TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeFrais, contexte),
                CompteChgeInteret = TronquerNumeroCompte(radicalEmpruntStandardMetier.CompteChgeInteret, contexte),
                Id = radicalEmpruntStandardMetier.Id,
                Niveau = EnumNiveauCompte.NiveauRadicalEmprunt,
                NiveauCompte = EnumProvenance.Lanlavik,
                Code = radicalEmpruntStandardMetier.Radical,
                Libelle = radicalEmpruntStandardMetier.Libelle,
                CategorieEmprunt = EnumCategorieEmprunt.AnuiteConstante,
                GenerationEcriture = true,
                ModeRemboursementEmprunt = EnumModeRemboursementEmprunt.Postpaye,
                AnalytiqueCompteEmprunt = new List<ParamSaisieAffectation>()
            };
        }

        /// <summary>
        /// Valoriser des <see cref="CompteEmpruntSaisieVisuel"/> à partir d'une liste de <see cref="RadicalEmpruntStandard"/>.
        /// </summary>
        /// <param name="radicauxEmpruntStandardMetier">La liste de <see cref="RadicalEmpruntStandard"/> à adapter.</param>
        /// <param name="contexte">Le contexte</param>
        /// <returns>La liste valorisée de <see cref="CompteEmpruntSaisieVisuel"/>.</returns>
        private static List<CompteEmpruntSaisieVisuel>
            ValoriserComptesEmpruntVisuelAPartirRadicauxEmpruntStandardsMetier(
                List<RadicalEmpruntStandard> radicauxEmpruntStandardMetier,
                IObjectProvider contexte)
        {
            // A null list yields an empty list, and null radicals are skipped.
            List<CompteEmpruntSaisieVisuel> comptesEmpruntVisuel = new List<CompteEmpruntSaisieVisuel>();
            if (radicauxEmpruntStandardMetier != null)
            {
                foreach (RadicalEmpruntStandard radicalEmpruntStandardMetier in
                    radicauxEmpruntStandardMetier.Where(r => r != null))
                {
                    // Each non-null standard radical gives one visual with the fixed defaults set
                    // above.
                    comptesEmpruntVisuel.Add(
                        ValoriserCompteEmpruntVisuelAPartirRadicalEmpruntStandardMetier(
                            radicalEmpruntStandardMetier,
                            contexte));
                }
            }
            return comptesEmpruntVisuel;
        }

        #endregion

        #region Comptes d'emprunt

        /// <summary>
        /// Charge la liste des comptes d'emprunt du dossier.
        /// </summary>
        /// <param name="contexte">Le contexte de l'application.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>La liste des comptes d'emprunt.</returns>
        public static List<CompteEmpruntSaisieVisuel> ChargerListeCompteEmprunt(
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // Out flag filled by the service. When it is true, the account cache is invalidated
            // below.
            bool resSuppressionComptesMauvaisTypeDossier;
            // The service receives the CompteEmprunt criterion, the dossier id from the default
            // EntreeComptaUIContext and the current dossier type from contexte. The list, the flag
            // and br all come back from this one call.
            List<CompteEmprunt> listeComptesEmpruntMetier =
                ServiceProviderHelper<ICompteEmpruntService>.Instance
                                                            .ChargerListeCompteEmpruntEtSupprimerComptesMauvaisTypeDossier(
                                                                 EnumCriteresEtendueCompteEmprunt.CompteEmprunt,
                                                                 UIContextBase<EntreeComptaUIContext>
                                                                     .DefaultContext.DossierId,
                                                                 contexte.InstanceFor<ContextDossierCourant>(
                                                                                                                        ContextDossierCourant
                                                                                                                           .Description)
                                                                                                                    .
                                                                                                                    TypeDossier,
                                                                 out resSuppressionComptesMauvaisTypeDossier,
                                                                 out br);
            // When BusinessResultHelperCompta.HasViolations reports violations, the result is null
            // rather than an empty list. Callers can therefore tell a failure (null, details in
            // br) from a dossier with no accounts (empty list).
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }
            // The cache is invalidated only when the service set the flag; otherwise the cached
            // data is left as it is.
            if (resSuppressionComptesMauvaisTypeDossier)
            {
                CompteEmpruntDataProvider.InvaliderCache();
            }
            // Mapping truncates the account numbers for display and tags each visual as a dossier
            // account.
            return ValoriserComptesEmpruntVisuelAPartirComptesEmpruntMetier(listeComptesEmpruntMetier, contexte);
        }

        /// <summary>
        /// Enregistrer un compte d'emprunt à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à enregistrer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel EnregistrerCompteEmprunt(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // The business object is built fresh from the visual, then completed with the domain
            // and dossier identifiers the mapping does not set.
            CompteEmprunt compteEmpruntMetier =
                ValoriserCompteEmpruntMetierAPartirCompteEmpruntVisuel(compteEmprunt);
            // The domain comes from the client session, not from the visual.
            compteEmpruntMetier.IdDomaine = ClientContext.Current.DomainId;
            // DossierId is not copied by the mapping, so it holds whatever a new CompteEmprunt
            // starts with. When that is Guid.Empty, the current dossier from the default
            // EntreeComptaUIContext is used.
            if (compteEmpruntMetier.DossierId.Equals(Guid.Empty))
            {
                compteEmpruntMetier.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            }
            // br from the service becomes this method's out value unchanged; nothing here inspects
            // it.
            ServiceProviderHelper<ICompteEmpruntService>.Instance.EnregistrerCompteEmprunt(
                    compteEmpruntMetier,
                    EnumCriteresEtendueCompteEmprunt.CompteEmprunt,
                    out br);
            // The caller's visual is returned as given, and the business object built above is
            // discarded.
            return compteEmprunt;
        }

        /// <summary>
        /// Supprimer un compte d'emprunt à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à supprimer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel SupprimerCompteEmprunt(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Deletion reads only the visual's Id plus the current dossier id; no other visual
            // field matters.
            ServiceProviderHelper<ICompteEmpruntService>.Instance.SupprimerCompteEmprunt(
                    compteEmprunt.Id,
                    UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                    out br);
            return compteEmprunt;
        }

        #endregion

        #region Radicals d'emprunts d'établissement

        /// <summary>
        /// Charge la liste des <see cref="CompteEmpruntSaisieVisuel"/> en rapport avec les radicaux d'emprunt d'établissement.
        /// </summary>
        /// <param name="contexte">Le contexte de l'application.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>La liste des <see cref="CompteEmpruntSaisieVisuel"/>.</returns>
        public static List<CompteEmpruntSaisieVisuel> ChargerListeRadicalEmpruntEtalon(
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // guidDomaine and idDomaine together select whose etalon radicals are requested from
            // the service.
            Guid guidDomaine;
            int? idDomaine;
            // When the open dossier is itself an etalon, its own id is used and no domain is
            // passed. Otherwise the current dossier's IdEtalonEmpruntContrat and
            // DomaineEtalonEmpruntContrat are used.
            if (contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                        .EstDossierEtalon)
            {
                guidDomaine = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                                      .DossierCourant.Id;
                // Null is passed explicitly so that, in the etalon case, the service gets no
                // domain filter value.
                idDomaine = null;
            }
            else
            {
                // A null IdEtalonEmpruntContrat falls back to default(Guid), and the service is
                // called with it all the same.
                guidDomaine = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                                      .IdEtalonEmpruntContrat ??
                              default;
                // Passed to the service without any check.
                idDomaine = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                                    .DomaineEtalonEmpruntContrat;
            }
            // EnteteTeleenregistrement is the criterion requested. The out flag reports removals,
            // as in the other loaders.
            List<RadicalEmpruntEtalon> listeDossierMetier =
                ServiceProviderHelper<IRadicalEmpruntEtalonService>.Instance
                                                                  .ChargerListeRadicalEmpruntEtalonAvecSuppressionRadicauxMauvaisTypeDossier(
                                                                       EnumCriteresEtendueRadicalEmpruntEtalon
                                                                           .EnteteTeleenregistrement,
                                                                       idDomaine,
                                                                       guidDomaine,
                                                                       out bool suppressionComptesMauvaisTypeDossier,
                                                                       out br);
            // This loader tests br.IsSuccess where the dossier loaders use HasViolations. On
            // failure it returns null, with the reasons left in br. br is dereferenced directly,
            // so a null br from the service would throw here.
            if (br.IsSuccess)
            {
                // The cache is cleared only when the service reports that it removed entries.
                if (suppressionComptesMauvaisTypeDossier)
                {
                    CacheHelper.ClearAllCache(RadicalEmpruntDossierDataProvider
                                                 .RadicalEmpruntDossierCacheDescription);
                }
                // Mapping tags each visual with provenance Etalon and truncates its account
                // numbers.
                return ValoriserComptesEmpruntVisuelAPartirRadicauxEmpruntEtalonMetier(
                    listeDossierMetier,
                    contexte);
            }
            return null;
        }

        /// <summary>
        /// Enregistrer un radical d'emprunt d'établissement à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à enregistrer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel EnregistrerRadicalEmpruntEtalon(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Completed as for dossier accounts, except that the domain goes into DomaineId rather
            // than IdDomaine.
            RadicalEmpruntEtalon radicalEmpruntEtalonMetier =
                ValoriserRadicalEmpruntEtalonMetierAPartirCompteEmpruntVisuel(compteEmprunt);
            radicalEmpruntEtalonMetier.DomaineId = ClientContext.Current.DomainId;
            // DossierId starts as the new object's default, and Guid.Empty is replaced by the
            // current dossier id.
            if (radicalEmpruntEtalonMetier.DossierId.Equals(Guid.Empty))
            {
                radicalEmpruntEtalonMetier.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            }
            // Saved with the EnteteTeleenregistrement criterion, the same one the loader uses.
            ServiceProviderHelper<IRadicalEmpruntEtalonService>.Instance.EnregistrerRadicalEmpruntEtalon(
                radicalEmpruntEtalonMetier,
                EnumCriteresEtendueRadicalEmpruntEtalon
                    .EnteteTeleenregistrement,
                out br);
            // Cleared after the call regardless of what br holds, so a failed save also drops the
            // etalon radical cache.
            CacheHelper.ClearAllCache(RadicalEmpruntEtalonDataProvider
                                         .RadicalEmpruntEtalonCacheDescription);
            return compteEmprunt;
        }

        /// <summary>
        /// Supprimer un radical d'emprunt d'établissement à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à supprimer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel SupprimerRadicalEmpruntEtalon(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Deleted by Id within the current dossier.
            ServiceProviderHelper<IRadicalEmpruntEtalonService>.Instance.SupprimerRadicalEmpruntEtalon(
                compteEmprunt.Id,
                UIContextBase<EntreeComptaUIContext>
                    .DefaultContext.DossierId,
                out br);
            // The etalon cache is cleared whatever the outcome of the deletion.
            CacheHelper.ClearAllCache(RadicalEmpruntEtalonDataProvider
                                         .RadicalEmpruntEtalonCacheDescription);
            return compteEmprunt;
        }

        #endregion

        #region Radicals d'emprunts de dossier

        /// <summary>
        /// Charge la liste des <see cref="CompteEmpruntSaisieVisuel"/> en rapport avec les radicaux d'emprunt de dossier.
        /// </summary>
        /// <param name="contexte">Le contexte de l'application.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>La liste des <see cref="CompteEmpruntSaisieVisuel"/>.</returns>
        public static List<CompteEmpruntSaisieVisuel> ChargerListeRadicalEmpruntDossier(
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // Dossier radicals are loaded with the Parametre criterion, a null domain, the current
            // dossier id and its type. The out flag again reports removals.
            List<RadicalEmprunt> listeDossierMetier =
                ServiceProviderHelper<IRadicalEmpruntService>.Instance
                                                             .ChargerListeRadicalEmpruntAvecSuppressionRadicauxMauvaisTypeDossier(
                                                                  EnumCriteresEtendueRadicalEmprunt.Parametre,
                                                                  null,
                                                                  UIContextBase<EntreeComptaUIContext>.DefaultContext
                                                                                                      .DossierId,
                                                                  contexte.InstanceFor<ContextDossierCourant>(
                                                                                                                         ContextDossierCourant
                                                                                                                            .Description)
                                                                                                                     .
                                                                                                                     TypeDossier,
                                                                  out bool suppressionComptesMauvaisTypeDossier,
                                                                  out br);
            // Violations give a null result, as in ChargerListeCompteEmprunt, while an empty
            // dossier gives an empty list.
            if (BusinessResultHelperCompta.HasViolations(br))
            {
                return null;
            }
            // When the flag is set, the dossier radical cache is cleared before mapping.
            if (suppressionComptesMauvaisTypeDossier)
            {
                CacheHelper.ClearAllCache(RadicalEmpruntDossierDataProvider
                                             .RadicalEmpruntDossierCacheDescription);
            }
            // Visuals come back tagged as radical level with provenance Dossier.
            return ValoriserComptesEmpruntVisuelAPartirRadicauxEmpruntMetier(listeDossierMetier, contexte);
        }

        /// <summary>
        /// Enregistrer un radical d'emprunt de dossier à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à enregistrer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel EnregistrerRadicalEmpruntDossier(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Completed like a dossier account: the domain comes from the session, and the dossier
            // id comes from the default UI context when the new object has none.
            RadicalEmprunt radicalEmpruntMetier =
                ValoriserRadicalEmpruntMetierAPartirCompteEmpruntVisuel(compteEmprunt);
            radicalEmpruntMetier.IdDomaine = ClientContext.Current.DomainId;
            // The mapping never sets DossierId, so this branch decides it whenever the default is
            // Guid.Empty.
            if (radicalEmpruntMetier.DossierId.Equals(Guid.Empty))
            {
                radicalEmpruntMetier.DossierId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId;
            }
            ServiceProviderHelper<IRadicalEmpruntService>.Instance.EnregistrerRadicalEmprunt(
                radicalEmpruntMetier,
                EnumCriteresEtendueRadicalEmprunt.Parametre,
                out br);
            // The dossier radical cache is cleared after each save attempt, regardless of br.
            CacheHelper.ClearAllCache(RadicalEmpruntDossierDataProvider
                                         .RadicalEmpruntDossierCacheDescription);
            return compteEmprunt;
        }

        /// <summary>
        /// Supprimer un radical d'emprunt de dossier à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à supprimer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel SupprimerRadicalEmpruntDossier(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Deletion by Id within the current dossier, followed by the same unconditional cache
            // clear.
            ServiceProviderHelper<IRadicalEmpruntService>.Instance.SupprimerRadicalEmprunt(
                compteEmprunt.Id,
                UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                out br);
            CacheHelper.ClearAllCache(RadicalEmpruntDossierDataProvider
                                         .RadicalEmpruntDossierCacheDescription);
            return compteEmprunt;
        }

        #endregion

        #region Radicals d'emprunts standards

        /// <summary>
        /// Charge la liste des <see cref="CompteEmpruntSaisieVisuel"/> en rapport avec les radicaux d'emprunt standard.
        /// </summary>
        /// <param name="contexte">Le contexte de l'application.</param>
        /// <param name="dictionnaireComptesStandard">
        /// Dictionnaire contenant des comptes d'emprunt standard sous forme de dictionnaire associant
        /// le numéro de compte à son libellé.
        /// </param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>La liste de <see cref="CompteEmpruntSaisieVisuel"/> et un dictionnaire de comptes standard.</returns>
        public static List<CompteEmpruntSaisieVisuel> ChargerListeRadicalEmpruntStandard(
            IObjectProvider contexte,
            out Dictionary<string, string> dictionnaireComptesStandard,
            out BusinessResult br)
        {
            // The out dictionary is created first, so it is non-null even when loading goes wrong.
            dictionnaireComptesStandard = new Dictionary<string, string>();
            // Standard radicals depend only on the current dossier type; no dossier id or domain
            // id is sent.
            List<RadicalEmpruntStandard> listeStandardMetier =
                ServiceProviderHelper<IRadicalEmpruntStandardService>.Instance.ChargerListeRadicalEmpruntStandard(
                    contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                    out br);
            // br is not consulted before this loop, and a null list from the service throws
            // NullReferenceException at this foreach.
            foreach (RadicalEmpruntStandard radicalEmpruntMetier in listeStandardMetier)
            {
                // For every radical, each of its twelve account numbers is truncated like the
                // numbers shown on screen and recorded with its label, and the first label seen
                // for a number wins. Example with TailleNumeroCompte 6: one radical gives
                // CompteBanque "51210000" labelled "Banque" and a later one gives "51210099"
                // labelled "Autre". Both truncate to "512100", so the dictionary keeps "512100"
                // mapped to "Banque". Null or empty numbers and labels add nothing.
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                                                   TronquerNumeroCompte(radicalEmpruntMetier.CompteAttente,
                                                                        contexte),
                                                   radicalEmpruntMetier.LibelleCompteAttente);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                                                   TronquerNumeroCompte(radicalEmpruntMetier.CompteBanque, contexte),
                                                   radicalEmpruntMetier.LibelleCompteBanque);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                                                   TronquerNumeroCompte(radicalEmpruntMetier.CompteCapital,
                                                                        contexte),
                                                   radicalEmpruntMetier.LibelleCompteCapital);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                                                   TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAPAssurance,
                                                        contexte),
                                                   radicalEmpruntMetier.LibelleCompteChgeAPAssurance);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                                                   TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAPFrais,
                                                                        contexte),
                                                   radicalEmpruntMetier.LibelleCompteChgeAPFrais);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                                                   TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAPInteret,
                                                        contexte),
                                                   radicalEmpruntMetier.LibelleCompteChgeAPInteret);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                    TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeAssurance, contexte),
                    radicalEmpruntMetier.LibelleCompteChgeAssurance);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                    TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeCAAssurance, contexte),
                    radicalEmpruntMetier.LibelleCompteChgeCAAssurance);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                                                   TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeCAFrais,
                                                                        contexte),
                                                   radicalEmpruntMetier.LibelleCompteChgeCAFrais);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                    TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeCAInteret, contexte),
                    radicalEmpruntMetier.LibelleCompteChgeCAInteret);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                    TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeFrais, contexte),
                    radicalEmpruntMetier.LibelleCompteChgeFrais);
                RemplirDictionnaireComptesStandard(ref dictionnaireComptesStandard,
                    TronquerNumeroCompte(radicalEmpruntMetier.CompteChgeInteret, contexte),
                    radicalEmpruntMetier.LibelleCompteChgeInteret);
            }
            // The visuals are built from the same list with the same contexte, so the dictionary
            // keys match the truncated numbers those visuals show.
            return ValoriserComptesEmpruntVisuelAPartirRadicauxEmpruntStandardsMetier(listeStandardMetier,
                                                                                      contexte);
        }

        /// <summary>
        /// Enregistrer un radical d'emprunt standard à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à enregistrer.</param>
        /// <param name="contexte">Le contexte de l'application.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel EnregistrerRadicalEmpruntStandard(
            CompteEmpruntSaisieVisuel compteEmprunt,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // Unlike the other save paths, no domain id or dossier id is added. The dossier type
            // comes from contexte inside the mapping.
            RadicalEmpruntStandard radicalEmpruntStandardMetier =
                ValoriserRadicalEmpruntStandardMetierAPartirCompteEmpruntVisuel(compteEmprunt, contexte);
            // br from the service is returned as is; it is not inspected here.
            ServiceProviderHelper<IRadicalEmpruntStandardService>.Instance.EnregistrerRadicalEmpruntStandard(
                radicalEmpruntStandardMetier,
                out br);
            // The standard radical cache is cleared unconditionally after the save.
            CacheHelper.ClearAllCache(RadicalEmpruntStandardDataProvider
                                         .RadicalEmpruntStandardCacheDescription);
            return compteEmprunt;
        }

        /// <summary>
        /// Supprimer un radical d'emprunt standard à partir d'un compte visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte d'emprunt visuel à supprimer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte d'emprunt visuel transmis.</returns>
        private static CompteEmpruntSaisieVisuel SupprimerRadicalEmpruntStandard(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Standard radicals are deleted by Id alone, with no dossier id.
            ServiceProviderHelper<IRadicalEmpruntStandardService>.Instance.SupprimerRadicalEmpruntStandard(
                compteEmprunt.Id,
                out br);
            // The standard cache is cleared regardless of br.
            CacheHelper.ClearAllCache(RadicalEmpruntStandardDataProvider
                                         .RadicalEmpruntStandardCacheDescription);
            return compteEmprunt;
        }

        #endregion

        #region Enregistrement & suppression d'un compte plan d'emprunt

        /// <summary>
        /// Méthode permettant d'enregistrer un compte plan d'emprunt de n'importe quel niveau (compte, radical dossier/etalon/standard)
        /// à partir de son adaptateur visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte plan d'emprunt à enregistrer.</param>
        /// <param name="contexte">Le contexte de l'application.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte plan d'emprunt transmis, ou null s'il est absent.</returns>
        public static CompteEmpruntSaisieVisuel EnregistrerCompteEmpruntGlobal(
            CompteEmpruntSaisieVisuel compteEmprunt,
            IObjectProvider contexte,
            out BusinessResult br)
        {
            // A null visual yields a new BusinessResult with nothing added to it and a null
            // result, and no service is called.
            if (compteEmprunt == null)
            {
                br = new BusinessResult();
                return null;
            }
            // Niveau picks the account level or the radical level. For radicals, NiveauCompte then
            // picks the service. These are the values set by the load mappings, so a visual keeps
            // its route as long as they are unchanged. Example: a visual built by
            // ValoriserCompteEmpruntVisuelAPartirRadicalEmpruntEtalonMetier has
            // NiveauRadicalEmprunt and Etalon, so it goes to EnregistrerRadicalEmpruntEtalon.
            switch (compteEmprunt.Niveau)
            {
                case EnumNiveauCompte.NiveauCompteEmprunt:
                    // The handlers' return values are ignored; each one returns the visual it was
                    // given.
                    EnregistrerCompteEmprunt(compteEmprunt, out br);
                    break;
                case EnumNiveauCompte.NiveauRadicalEmprunt:
                    switch (compteEmprunt.NiveauCompte)
                    {
                        // Lanlavik provenance marks standard radicals. This is the only save
                        // handler that takes contexte, which it needs to read the dossier type.
                        case EnumProvenance.Lanlavik:
                            EnregistrerRadicalEmpruntStandard(compteEmprunt, contexte, out br);
                            break;
                        case EnumProvenance.Etalon:
                            EnregistrerRadicalEmpruntEtalon(compteEmprunt, out br);
                            break;
                        case EnumProvenance.Dossier:
                            EnregistrerRadicalEmpruntDossier(compteEmprunt, out br);
                            break;
                        // Any other provenance value adds a ProvenanceInconnue error to a new br,
                        // and nothing is saved.
                        default:
                        {
                            br = new BusinessResult();
                            br.Violations.Add(BusinessErrorKindsCompta.Emprunts.ProvenanceInconnue,
                                              BusinessViolationLevel.Error,
                                              EmpruntsErrorsCodes.ProvenanceInconnue);
                            break;
                        }
                    }
                    break;
                // Any other level adds a NiveauInconnu error. Every branch assigns br, as the out
                // parameter requires.
                default:
                {
                    br = new BusinessResult();
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.NiveauInconnu,
                                      BusinessViolationLevel.Error,
                                      EmpruntsErrorsCodes.NiveauInconnu);
                    break;
                }
            }
            // The input visual is returned whatever happened, so success or failure must be read
            // from br.
            return compteEmprunt;
        }

        /// <summary>
        /// Méthode permettant de supprimer un compte plan d'emprunt de n'importe quel niveau (compte, radical dossier/etalon/standard)
        /// à partir de son adaptateur visuel.
        /// </summary>
        /// <param name="compteEmprunt">Le compte plan d'emprunt à supprimer.</param>
        /// <param name="br">Remonte les erreurs survenues lors du traitement.</param>
        /// <returns>Le compte plan d'emprunt transmis.</returns>
        public static CompteEmpruntSaisieVisuel SupprimerCompteEmpruntGlobal(
            CompteEmpruntSaisieVisuel compteEmprunt,
            out BusinessResult br)
        {
            // Unlike the save entry point, there is no null check: a null visual throws
            // NullReferenceException here. Routing uses the same Niveau and NiveauCompte pairs as
            // the save.
            switch (compteEmprunt.Niveau)
            {
                case EnumNiveauCompte.NiveauCompteEmprunt:
                    SupprimerCompteEmprunt(compteEmprunt, out br);
                    break;
                case EnumNiveauCompte.NiveauRadicalEmprunt:
                    switch (compteEmprunt.NiveauCompte)
                    {
                        // Standard radicals are deleted without contexte or a dossier id.
                        case EnumProvenance.Lanlavik:
                            SupprimerRadicalEmpruntStandard(compteEmprunt, out br);
                            break;
                        case EnumProvenance.Etalon:
                            SupprimerRadicalEmpruntEtalon(compteEmprunt, out br);
                            break;
                        case EnumProvenance.Dossier:
                            SupprimerRadicalEmpruntDossier(compteEmprunt, out br);
                            break;
                        // An unknown provenance or level puts an error in a new br, and nothing is
                        // deleted.
                        default:
                        {
                            br = new BusinessResult();
                            br.Violations.Add(BusinessErrorKindsCompta.Emprunts.ProvenanceInconnue,
                                              BusinessViolationLevel.Error,
                                              EmpruntsErrorsCodes.ProvenanceInconnue);
                            break;
                        }
                    }
                    break;
                default:
                {
                    br = new BusinessResult();
                    br.Violations.Add(BusinessErrorKindsCompta.Emprunts.NiveauInconnu,
                                      BusinessViolationLevel.Error,
                                      EmpruntsErrorsCodes.NiveauInconnu);
                    break;
                }
            }
            // Returns the visual passed in, regardless of the outcome.
            return compteEmprunt;
        }

        #endregion

        #region Utils

        /// <summary>
        /// Adds a number-to-label pair only when both values are non-empty and the number is not
        /// already a key. The first radical to name an account therefore fixes its label, and later
        /// duplicates are ignored instead of making Dictionary.Add throw.
        /// </summary>
        private static void RemplirDictionnaireComptesStandard(
            ref Dictionary<string, string> dictionnaireComptesStandards,
            string numeroCompte,
            string libelleCompte)
        {
            // The check also keeps null out of ContainsKey, which throws ArgumentNullException for
            // a null key.
            if (string.IsNullOrEmpty(numeroCompte) || string.IsNullOrEmpty(libelleCompte))
            {
                return;
            }
            // Keys are compared as exact, case-sensitive strings by the default string comparer.
            // Truncated numbers that differ only in their cut-off digits collide here.
            if (!dictionnaireComptesStandards.ContainsKey(numeroCompte))
            {
                dictionnaireComptesStandards.Add(numeroCompte, libelleCompte);
            }
        }

        /// <summary>
        /// Méthode permettant de tronquer un numéro de compte.
        /// </summary>
        /// <param name="numeroCompte">Le numéro de compte à tronquer.</param>
        /// <param name="contexte">Le contexte.</param>
        /// <returns>Le numéro du compte tronqué.</returns>
        private static string TronquerNumeroCompte(
            string numeroCompte,
            IObjectProvider contexte)
        {
            // The parse only decides whether the number is purely numeric, and its value is
            // discarded. Non-numeric text such as "401ABC" and the empty string throw
            // FormatException and are returned unchanged, without truncation.
            try
            {
                // Convert.ToInt64 returns 0 for a null string instead of throwing, so null
                // continues past this point. A numeric string beyond the Int64 range, such as
                // twenty nines, throws OverflowException, which is not caught and leaves this
                // method.
                Convert.ToInt64(numeroCompte, System.Globalization.CultureInfo.CurrentCulture);
            }
            catch (FormatException)
            {
                return numeroCompte;
            }

            // Null reaches this check and is returned as null.
            if (!String.IsNullOrEmpty(numeroCompte))
            {
                // The maximum length comes from the current dossier and is read again on every
                // call.
                int tailleCompte = contexte.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description)
                                          .TailleNumeroCompte;
                // Example: with TailleNumeroCompte 6, "40110000" (8 characters) becomes "401100",
                // while "4011" is returned as it is. Int64 parsing accepts surrounding spaces and
                // a sign, so a string such as " 4011" is cut by character count, spaces included.
                if (numeroCompte.Length > tailleCompte)
                {
                    return numeroCompte.Substring(0, tailleCompte);
                }
            }
            return numeroCompte;
        }

        #endregion
    }
}
