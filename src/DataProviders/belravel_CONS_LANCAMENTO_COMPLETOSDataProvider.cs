/*
 * Data provider for the CONS_LANCAMENTO_COMPLETOS table. It takes its columns from
 * belravel_CONS_LANCAMENTO_COMPLETOSItem and builds its filter from an empty key list.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Represents a collection of CONS_LANCAMENTO_COMPLETOS table data provider items.
	/// </summary>
	public class belravel_CONS_LANCAMENTO_COMPLETOSDataProvider:GeneralDataProvider
	{
		/// <summary>
		/// Reads the named column of the current Item; it is reached only through this type,
		/// because new hides the base indexer.
		/// </summary>
		public new FieldBase this[string ColumnName]
		{
			get {return this.Item[ColumnName];}
		}

		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return belravel_CONS_LANCAMENTO_COMPLETOSItem.CreateItemFields(true);
		}

		#region Constructors

		public belravel_CONS_LANCAMENTO_COMPLETOSDataProvider(IGeneralDataProvider BasePage, 
			String TableName, String DataBaseName, String IndexName, String Name) : 
			base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
			}

		#endregion


		#region Public Methods

		public override string ProviderFilterExpression()
		{
			// GetUniqueKeyFields returns null, so CreateItemFields receives AllFields false and an
			// empty name array.
			return GetFilterExpression(
				belravel_CONS_LANCAMENTO_COMPLETOSItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		public override string[] GetUniqueKeyFields()
		{
			return null;
		}

		#endregion
	}
}
