/*
 * Backs a lookup of SectionGed entries keyed by their code string, fetching them through the
 * section data provider that InstanceFor resolves. Loading and key resolution hand a
 * BusinessResult to ThrowBusinessResult. A key with no stored match becomes a new entity carrying
 * that code and an empty label, and so does typed text the lookup does not know. Each entry
 * displays as its code.
 */
using System.Collections.Generic;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.Common.Ged.Lookups
{
	public class SectionGedLookupModule : UICustomLookupModule<SectionGedLookupModule, SectionGed, string>
	{
		private Lanlavik.Compta.Common.Ged.DataProviders.SectionGedDataProvider DataProvider
		{
			get { return InstanceFor<Lanlavik.Compta.Common.Ged.DataProviders.SectionGedDataProvider>(Lanlavik.Compta.Common.Ged.DataProviders.SectionGedDataProvider.Description); }
		}

		protected override IEnumerable<SectionGed> LoadEntities()
		{
			BusinessResult result;
			var entities = DataProvider.GetEntities(out result);

			// A null result counts as success. Only a result whose IsSuccess is false is passed
			// on, and null is returned if ThrowBusinessResult comes back.
			if (result != null && !result.IsSuccess)
			{
				ThrowBusinessResult(result);
				return null;
			}

			return entities;
		}

		protected override string ViewToText(EntityViewBase<SectionGed> view)
		{
			return view.Entity.Code;
		}

		private SectionGed NewEntity(string code)
		{
			return new SectionGed()
			{
				Code = code,
				Libelle = string.Empty
			};
		}

		protected override SectionGed KeyToEntity(string key)
		{
			BusinessResult result;
			var entity = DataProvider.KeyToEntity(key, out result);
			ThrowBusinessResult(result);

			// With no stored match the key still resolves, for example key "A1" gives Code "A1"
			// and an empty Libelle.
			if (entity == null)
			{
				entity = NewEntity(key);
			}

			return entity;
		}

		protected override SectionGed UnknownValueToNewEntity(string text)
		{
			return NewEntity(text);
		}
	}
}
