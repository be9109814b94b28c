/*
 * Describes a record of two whole-number fields (mesReferencia, anoReferencia) and three decimal
 * fields (TotalReceita, repasseAM, repasseNacioal), and a provider that serves them. The item and
 * the provider share the static CreateItemFields, so both always build the same field set. The
 * provider has no unique key, so its filter expression is built from an empty field set.
 */
using System.Collections.Generic;
using COMPONENTS.Data;
namespace PROJETO.DataProviders
{
	public class galvorix_VV_SOMA_RECEITAOPERACIONALItem: GeneralDataProviderItem
	{
		private string DataBaseName;
		
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Created on first access from the database name stored by the constructor, then
				// reused.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}
		
		/// <summary>
		/// Passes AllFields true, so the empty name array is ignored and all five fields are
		/// created.
		/// </summary>
		public galvorix_VV_SOMA_RECEITAOPERACIONALItem(string DataBaseName): this(DataBaseName, true, new string[]{}) {}

		public galvorix_VV_SOMA_RECEITAOPERACIONALItem(string DataBaseName, params string[] FieldNames): this(DataBaseName, false, FieldNames) {}

		private galvorix_VV_SOMA_RECEITAOPERACIONALItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
		    this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> lFields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "mesReferencia")) lFields.Add("mesReferencia", new LongField("mesReferencia", "", null, true));
			if (AllFields || Contains(FieldNames, "anoReferencia")) lFields.Add("anoReferencia", new LongField("anoReferencia", "", null, true));
			if (AllFields || Contains(FieldNames, "TotalReceita")) lFields.Add("TotalReceita", new DecimalField("TotalReceita", "", null, true));
			if (AllFields || Contains(FieldNames, "repasseAM")) lFields.Add("repasseAM", new DecimalField("repasseAM", "", null, true));
			if (AllFields || Contains(FieldNames, "repasseNacioal")) lFields.Add("repasseNacioal", new DecimalField("repasseNacioal", "", null, true));
			// For a subset, the result is rebuilt from FieldNames alone. A name outside the five
			// throws KeyNotFoundException at lFields[fn]. A repeated name throws ArgumentException
			// when it is added twice.
			if (!AllFields)
			{
				Dictionary<string, FieldBase> lNewFields = new Dictionary<string, FieldBase>();
				foreach (string fn in FieldNames)
				{
					lNewFields.Add(fn, lFields[fn]);
				}
				lFields = lNewFields;
			}
			
			return lFields;
		}

		public override void Validate(GeneralDataProvider provider)
		{
		}
	}

	public class galvorix_VV_SOMA_RECEITAOPERACIONALDataProvider : GeneralDataProvider
	{
		public FieldBase this[string ColumnName] { get { return Item[ColumnName]; } }

		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return galvorix_VV_SOMA_RECEITAOPERACIONALItem.CreateItemFields(true);
		}
		
		public galvorix_VV_SOMA_RECEITAOPERACIONALDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name): base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {}

		public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so an empty array is passed and no key fields reach
			// GetFilterExpression.
			return GetFilterExpression(galvorix_VV_SOMA_RECEITAOPERACIONALItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}
		
		public override string[] GetUniqueKeyFields()
		{
			return null;
		}
	}
}
