/*
 * Item with an "id" integer, the integers Semana, Ano, Celula, Supervisao and Distrito, a decimal
 * TotalRank, and the text fields Pontuacao, Total and four name fields. Its DAO is created on
 * first use.
 */
using System;
using COMPONENTS.Data;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
	public class belravel_VV_PONTUACAOItem : GeneralDataProviderItem
	{
	    private String DataBaseName;
		private DataAccessObject _Dao;
		public DataAccessObject Dao
		{
			get
			{
				// Cached after the first lookup by DataBaseName.
				if( _Dao == null ) _Dao = Utility.GetDAO(DataBaseName);
				return _Dao;
			}
		} 
		public belravel_VV_PONTUACAOItem(String DataBaseName)
			: this(DataBaseName, true)
		{ }

		public belravel_VV_PONTUACAOItem(String DataBaseName, params string[] FieldNames)
			: this(DataBaseName, false, FieldNames)
		{ }

		private belravel_VV_PONTUACAOItem(String DataBaseName, bool AllFields, params string[] FieldNames)
		{
			this.DataBaseName = DataBaseName;
			Fields = CreateItemFields(AllFields, FieldNames);
		}
		/// <summary>
		/// With AllFields true the result has 13 entries: id plus the twelve conditional fields.
		/// </summary>
		public static Dictionary<String, FieldBase> CreateItemFields(bool AllFields, params string[] FieldNames)
		{
			Dictionary<String, FieldBase> vgFields = new Dictionary<String, FieldBase>();
	        // "id" is added on every call regardless of AllFields, and unlike the other fields it
	        // is built with false as its last argument. In subset mode it survives only if
	        // FieldNames names it, because the filtered copy below takes only requested names.
	        vgFields.Add("id", new IntegerField("id", "", null, false));
			// Semana
			if( AllFields || Contains(FieldNames, "Semana") )
				vgFields.Add("Semana", new IntegerField("Semana", "", null, true));
			// Ano
			if( AllFields || Contains(FieldNames, "Ano") )
				vgFields.Add("Ano", new IntegerField("Ano", "", null, true));
			// Celula
			if( AllFields || Contains(FieldNames, "Celula") )
				vgFields.Add("Celula", new IntegerField("Celula", "", null, true));
			// Supervisao
			if( AllFields || Contains(FieldNames, "Supervisao") )
				vgFields.Add("Supervisao", new IntegerField("Supervisao", "", null, true));
			// Distrito
			if( AllFields || Contains(FieldNames, "Distrito") )
				vgFields.Add("Distrito", new IntegerField("Distrito", "", null, true));
			// Pontuacao
			if( AllFields || Contains(FieldNames, "Pontuacao") )
				vgFields.Add("Pontuacao", new TextField("Pontuacao", "", null, true));
			// TotalRank
			if( AllFields || Contains(FieldNames, "TotalRank") )
				vgFields.Add("TotalRank", new DecimalField("TotalRank", "", null, true));
			// Total
			if( AllFields || Contains(FieldNames, "Total") )
				vgFields.Add("Total", new TextField("Total", "", null, true));
			// Distrito_Nome
			if( AllFields || Contains(FieldNames, "Distrito_Nome") )
				vgFields.Add("Distrito_Nome", new TextField("Distrito_Nome", "", null, true));
			// Coordenacao_Nome
			if( AllFields || Contains(FieldNames, "Coordenacao_Nome") )
				vgFields.Add("Coordenacao_Nome", new TextField("Coordenacao_Nome", "", null, true));
			// Supervisao_Nome
			if( AllFields || Contains(FieldNames, "Supervisao_Nome") )
				vgFields.Add("Supervisao_Nome", new TextField("Supervisao_Nome", "", null, true));
			// Nome
			if( AllFields || Contains(FieldNames, "Nome") )
				vgFields.Add("Nome", new TextField("Nome", "", null, true));

			// The subset is rebuilt in FieldNames order: for ("Nome", "Ano") the result holds Nome
			// then Ano, and the unconditional id entry is dropped.
			if( !AllFields )
			{
				Dictionary<String, FieldBase> vgFieldsFiltered = new Dictionary<String, FieldBase>();
				foreach(string FieldName in FieldNames)
				{
					// An unknown name throws KeyNotFoundException, and a duplicate name throws
					// ArgumentException.
					vgFieldsFiltered.Add(FieldName, vgFields[FieldName]);
				}
				return vgFieldsFiltered;
			}
			return vgFields;
		}

	    public override void Validate(GeneralDataProvider provider)
	    {
	    }
	}
}
