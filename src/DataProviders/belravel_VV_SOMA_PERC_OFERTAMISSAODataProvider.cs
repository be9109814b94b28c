/*
 * Data provider for the VV_SOMA_PERC_OFERTAMISSAO view, taking all its fields from
 * belravel_VV_SOMA_PERC_OFERTAMISSAOItem. It declares no unique key, so ProviderFilterExpression
 * replaces the null key list with an empty array and builds the filter from no fields.
 */
using System;
using System.Collections.Generic;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// Represents a collection of VV_SOMA_PERC_OFERTAMISSAO table data provider items.
	/// </summary>
	public class belravel_VV_SOMA_PERC_OFERTAMISSAODataProvider:GeneralDataProvider
	{
		/// <summary>
		/// Declared with new; it returns the current Item's field of the given name.
		/// </summary>
		public new FieldBase this[string ColumnName]
		{
			get {return this.Item[ColumnName];}
		}

		public override Dictionary<string, FieldBase> CreateItemFields()
		{
			return belravel_VV_SOMA_PERC_OFERTAMISSAOItem.CreateItemFields(true);
		}

		#region Constructors

		public belravel_VV_SOMA_PERC_OFERTAMISSAODataProvider(IGeneralDataProvider BasePage, 
			String TableName, String DataBaseName, String IndexName, String Name) : 
			base(BasePage, TableName, DataBaseName, IndexName, Name, "", false)
		{
			}

		#endregion


		#region Public Methods

		public override string ProviderFilterExpression()
		{
			return GetFilterExpression(
				belravel_VV_SOMA_PERC_OFERTAMISSAOItem.CreateItemFields(false, GetUniqueKeyFields() ?? new string[0]));
		}

		public override string[] GetUniqueKeyFields()
		{
			return null;
		}

		#endregion
	}
}
