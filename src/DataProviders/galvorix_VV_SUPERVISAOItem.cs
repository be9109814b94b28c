/*
 * Describes one VV_SUPERVISAO row as six typed fields. These are integer codes for Distrito,
 * Coordenacao and Supervisao, each paired with a text name field. Both public constructors route
 * through the static CreateItemFields, which the matching data provider also calls. One builds all
 * six fields, the other a named subset. The item's DAO is resolved from its database name on first
 * use.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using COMPONENTS.Data;
using PROJETO.DataProviders;

namespace PROJETO.DataProviders
{
	public class galvorix_VV_SUPERVISAOItem : GeneralDataProviderItem
	{
		private string DataBaseName;

		public galvorix_VV_SUPERVISAOItem(string DataBaseName) : this(DataBaseName, true) { }
		public galvorix_VV_SUPERVISAOItem(string DataBaseName, params string[] FieldNames) : this(DataBaseName, false, FieldNames) { }

		/// <summary>
		/// Stores the database name before building Fields, since Dao later needs that name.
		/// </summary>
		private galvorix_VV_SUPERVISAOItem(string DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}

		/// <summary>
		/// With AllFields true, FieldNames is not read and all six fields are added in declaration
		/// order, starting with Distrito_Nome.
		/// </summary>
		public static Dictionary<string, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<string, FieldBase> tmpFields = new Dictionary<string, FieldBase>();
			if (AllFields || Contains(FieldNames, "Distrito_Nome"))
				tmpFields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
			if (AllFields || Contains(FieldNames, "Distrito"))
				tmpFields.Add("Distrito", new IntegerField("Distrito", "", null, true));
			if (AllFields || Contains(FieldNames, "Coordenacao"))
				tmpFields.Add("Coordenacao", new IntegerField("Coordenacao", "", null, true));
			if (AllFields || Contains(FieldNames, "Coordenacao_Nome"))
				tmpFields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
			if (AllFields || Contains(FieldNames, "Supervisao"))
				tmpFields.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
			if (AllFields || Contains(FieldNames, "Supervisao_Nome"))
				tmpFields.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));

			// A subset is copied in the order of FieldNames. For example,
			// {"Supervisao","Distrito"} yields Supervisao then Distrito. A name outside the six
			// throws KeyNotFoundException, and a repeated name throws ArgumentException.
			if (!AllFields)
			{
				Dictionary<string, FieldBase> tmpFieldsFinal = new Dictionary<string, FieldBase>();
				foreach (String fieldName in FieldNames)
				{
					tmpFieldsFinal.Add(fieldName, tmpFields[fieldName]);
				}
				tmpFields = tmpFieldsFinal;
			}
			return tmpFields;
		}

		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Fetched once per item and cached in _Dao.
				if (_Dao == null) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		}

		public override void Validate(GeneralDataProvider provider)
		{
		}
	}
}
