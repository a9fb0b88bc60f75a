/*
 * Lookup over Etat entities whose key is text of the form Code;TypeEtat;PerimetreId. EtatToString
 * builds it from an entity, and StringToKey turns it back into an EntityKey that
 * EtatApplicationQueryDataProvider resolves. The list is loaded with the filter in Params.Entity.
 */
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.CFGIP.General;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Transverses;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Listes
{
    public class PrefEtatLookupModule : UICustomLookupModule<PrefEtatLookupModule, Etat, EtatView, string, EtatQuery>
    {
        protected override string ViewToText(EtatView view)
        {
            return view.Entity.Code;
        }

        protected override Etat KeyToEntity(string key)
        {
            // The filtered list is loaded before the key is resolved, and null is returned when
            // CheckBusinessResult rejects that load.
            BusinessResult<IEnumerable<Etat>> result = InstanceFor<EtatApplicationQueryDataProvider>().GetEntities(this.Params.Entity);
            if (CheckBusinessResult(result))
            {
                return InstanceFor<EtatApplicationQueryDataProvider>().KeyToEntity(StringToKey(key));
            }
            return null;

        }

        protected override string EntityToKey(Etat entity)
        {
            return EtatToString(entity);
        }

        protected override IEnumerable<Etat> LoadEntities()
        {
            BusinessResult<IEnumerable<Etat>> result = InstanceFor<EtatApplicationQueryDataProvider>().GetEntities(this.Params.Entity);
            if (result.IsSuccess)
            {
                return result.Value;
            }
            CheckBusinessResult(result);
            return null;
        }

        private static string EtatToString(Etat etat)
        {
            // For example, Code "BAL" with a TypeEtat value and a perimeter Guid gives "BAL;",
            // then the value's ToString text, then ";" and the Guid in its default hyphenated
            // form, which Guid.TryParse reads back.
            return etat.Code + ";" + etat.TypeEtat.ToString() + ";" + etat.PerimetreId.ToString();
        }

        private static EntityKey StringToKey(string strEtat)
        {
            string[] arrEtat = strEtat.Split(';');
            EntityKey key = new EntityKey(typeof(Etat));
            Guid tmpPerimetre;
            // A string that does not split into exactly three parts, such as one whose Code
            // contains ';', or whose third part is not a Guid, yields a key with no values.
            if (arrEtat.Length == 3 && Guid.TryParse(arrEtat[2], out tmpPerimetre))
            {
                key.AddValue("Code", arrEtat[0]);
                // The middle part is turned back into a TypeEtat value by
                // TypeEtatRules.DonnerValeurEnumTypeEtat.
                key.AddValue("TypeEtat", TypeEtatRules.DonnerValeurEnumTypeEtat(arrEtat[1]));
                key.AddValue("PerimetreId", tmpPerimetre);
            }

            return key;
        }
    }
}
