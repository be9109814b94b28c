/*
 * Holds one TB_PLANO_CONTA row as typed fields: four text fields and two boolean ones. The row has
 * either every column or a chosen subset. The static CreateItemFields builds the same field sets
 * for the provider, and the DAO for the item's database is resolved lazily.
 */
using System.Collections.Generic;

using COMPONENTS.Data;
using COMPONENTS;
using PROJETO;

namespace PROJETO.DataProviders
{
	public class belravel_TB_PLANO_CONTAItem : GeneralDataProviderItem
	{
		private string DataBaseName;

		private DataAccessObject _Dao;
		/// <summary>
		/// Resolved on first read from DataBaseName and cached for later reads.
		/// </summary>
		public DataAccessObject Dao
		{
			get
			{
				if (_Dao == null)
					_Dao = Utility.GetDAO(DataBaseName);
				
				return _Dao;
			}
		}
		
		
		public belravel_TB_PLANO_CONTAItem(string DataBaseName)
			: this(DataBaseName, true)
		{
		}
		/// <summary>
		/// Builds an item holding only the named columns.
		/// </summary>
		public belravel_TB_PLANO_CONTAItem(string DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames)
		{
		}
		
		private belravel_TB_PLANO_CONTAItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			
			Fields = CreateItemFields(AllFields, FieldNames);
			
		}
		
		/// <summary>
		/// Creates the fields for every requested known column. When AllFields is false it rebuilds
		/// the dictionary from FieldNames alone. A name that is not one of the six columns throws
		/// KeyNotFoundException, and a repeated name throws ArgumentException. For example,
		/// ("Reduz", "codigo") yields just those two fields.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string,FieldBase> tempFields = new Dictionary<string,FieldBase>();

			if (AllFields || Contains(FieldNames, "codigo"))
			tempFields.Add("codigo", new TextField("codigo", ""));
			if (AllFields || Contains(FieldNames, "Descricao"))
			tempFields.Add("Descricao", new TextField("Descricao", ""));
			if (AllFields || Contains(FieldNames, "Reduz"))
			tempFields.Add("Reduz", new TextField("Reduz", ""));
			if (AllFields || Contains(FieldNames, "analitica"))
			tempFields.Add("analitica", new BooleanField("analitica", ""));
			if (AllFields || Contains(FieldNames, "patrimonio"))
			tempFields.Add("patrimonio", new BooleanField("patrimonio", ""));
			if (AllFields || Contains(FieldNames, "natureza"))
			tempFields.Add("natureza", new TextField("natureza", ""));
			
			if (!AllFields)
			{
				Dictionary<string,FieldBase> tempFields2 = new Dictionary<string,FieldBase>();
				
				foreach (string FieldName in FieldNames)
				{
					tempFields2.Add(FieldName, tempFields[FieldName]);
				}
				
				tempFields = tempFields2;
			}
			
			return tempFields;
		}
		
		/// <summary>
		/// Adds no errors.
		/// </summary>
		public override void Validate(GeneralDataProvider provider)
		{
		}
		
}
}
