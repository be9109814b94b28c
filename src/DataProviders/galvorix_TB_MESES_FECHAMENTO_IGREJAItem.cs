/*
 * Describes one row of TB_MESES_FECHAMENTO_IGREJA (church, month and year, delivery and receipt
 * flags and dates, attachments and amounts) and the data provider that reads it. The item builds
 * the field dictionary, either whole or limited to named columns. The provider always works with
 * the full field set. It uses the three-column key codigoIgreja, mesReferencia and anoReferencia
 * for its parameters, its unique key and its filter expression.
 */
namespace PROJETO.DataProviders
{

			using System;
			using System.Collections.Generic;
			using COMPONENTS.Data;

			public class galvorix_TB_MESES_FECHAMENTO_IGREJAItem: GeneralDataProviderItem
			{
				private String DataBaseName;
			    private DataAccessObject _Dao = null;
				public DataAccessObject Dao
					{
						get
						{
							if (_Dao == null)
								_Dao = Utility.GetDAO(DataBaseName);
							return _Dao;
						}
					}
				public galvorix_TB_MESES_FECHAMENTO_IGREJAItem(String DataBaseName): this(DataBaseName, true)
					{
					}
				public galvorix_TB_MESES_FECHAMENTO_IGREJAItem(String DataBaseName, params String[] FieldNames): this(DataBaseName, false, FieldNames)
					{
					}
				private galvorix_TB_MESES_FECHAMENTO_IGREJAItem(String DataBaseName, bool AllFields, params String[] FieldNames)
					{
						this.DataBaseName = DataBaseName;
						this.Fields = CreateItemFields(AllFields, FieldNames);
					}
			    
				public static Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params String[] FieldNames)
					{
						Dictionary<string, COMPONENTS.Data.FieldBase> _fields = new Dictionary<string, COMPONENTS.Data.FieldBase>();
						// Every column is optional here. With AllFields false, only the names the
						// caller lists are created.
						if (AllFields || Contains(FieldNames,"codigoIgreja"))  _fields.Add("codigoIgreja", new TextField("codigoIgreja","",null,true));
                        if (AllFields || Contains(FieldNames,"Igreja"))  _fields.Add("Igreja", new TextField("Igreja","",null,true));
                        if (AllFields || Contains(FieldNames,"mesReferencia"))  _fields.Add("mesReferencia", new LongField("mesReferencia","",null,true));
                        if (AllFields || Contains(FieldNames,"anoReferencia"))  _fields.Add("anoReferencia", new LongField("anoReferencia","",null,true));
                        if (AllFields || Contains(FieldNames,"EntregueIgreja"))  _fields.Add("EntregueIgreja", new BooleanField("EntregueIgreja","",null,true));
                        if (AllFields || Contains(FieldNames,"recebidoBRADATOR"))  _fields.Add("recebidoBRADATOR", new BooleanField("recebidoBRADATOR","",null,true));
                        if (AllFields || Contains(FieldNames,"dataEntregue"))  _fields.Add("dataEntregue", new DateField("dataEntregue","",null,true));
                        if (AllFields || Contains(FieldNames,"dataRecebido"))  _fields.Add("dataRecebido", new DateField("dataRecebido","",null,true));
                        if (AllFields || Contains(FieldNames,"anexoRelatorio"))  _fields.Add("anexoRelatorio", new TextField("anexoRelatorio","",null,true));
                        if (AllFields || Contains(FieldNames,"anexoOfx"))  _fields.Add("anexoOfx", new TextField("anexoOfx","",null,true));
                        if (AllFields || Contains(FieldNames,"VALORARECEBER"))  _fields.Add("VALORARECEBER", new DecimalField("VALORARECEBER","",null,true));
                        if (AllFields || Contains(FieldNames,"VALORECEBIDO"))  _fields.Add("VALORECEBIDO", new DecimalField("VALORECEBIDO","",null,true));
                        // Keeps the caller's order. For example, {"anoReferencia","codigoIgreja"}
                        // yields those two fields in that order. An unlisted or misspelled name
                        // throws KeyNotFoundException, and a repeated name throws
                        // ArgumentException.
                        if (!AllFields)
							{
								Dictionary<string, COMPONENTS.Data.FieldBase> _allFields = new Dictionary<string, COMPONENTS.Data.FieldBase>();
								foreach (string _fieldName in FieldNames)
									{
										_allFields.Add(_fieldName, _fields[_fieldName]);
									}
								_fields = _allFields;
							}							
						return _fields;
					}

                public override void Validate(GeneralDataProvider provider)
					{    
					}


                }

			public class galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider: GeneralDataProvider
				{
						/// <summary>
						/// Reads a column straight from the provider's current item, so an item
						/// must be loaded first.
						/// </summary>
						public COMPONENTS.Data.FieldBase this[String ColumnName]
							{
								get
								{
									return this.Item[ColumnName];
								}
							}

					/// <summary>
					/// Always asks for the complete field set, regardless of which columns a caller
					/// uses.
					/// </summary>
					public override Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields()
						{
							//All needed fields are always provided respecting the constraint IDs
							return galvorix_TB_MESES_FECHAMENTO_IGREJAItem.CreateItemFields(true);
						}
					
					public galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider(IGeneralDataProvider BasePage, String TableName, String DataBaseName, String IndexName, String Name) : base(BasePage, TableName, DataBaseName, IndexName, Name, String.Empty, false)
						{
						}
						/// <summary>
						/// Clears the old parameters first, so repeated calls do not pile up. For
						/// any index name other than PK_TB_MESES_FECHAMENTO_IGREJA, the list stays
						/// empty.
						/// </summary>
						public override void CreateUniqueParameter()
							{
								Parameters.Clear();
								switch (IndexName)
								{
									case "PK_TB_MESES_FECHAMENTO_IGREJA":
										CreateParameter("codigoIgreja");
										CreateParameter("mesReferencia");
										CreateParameter("anoReferencia");
										break;
								}
							}
						/// <summary>
						/// Adds the same three key parameters, in the same order as
						/// GetUniqueKeyFields, and then calls the base implementation after them.
						/// </summary>
						public override void CreateParameters()
							{
								Parameters.Clear();
								switch (IndexName)
								{
									case "PK_TB_MESES_FECHAMENTO_IGREJA":
										CreateParameter("codigoIgreja");
										CreateParameter("mesReferencia");
										CreateParameter("anoReferencia");
										break;
								}
								base.CreateParameters();
							}
						public override string ProviderFilterExpression()
							{
								// Builds the filter from an item holding only the three key
								// fields, so no other column takes part in the expression.
								return GetFilterExpression(galvorix_TB_MESES_FECHAMENTO_IGREJAItem.CreateItemFields(false, GetUniqueKeyFields()));
							}

						public override string[] GetUniqueKeyFields()
							{
								// This order (church, month, year) matches the order in which the
								// parameter methods above create the key parameters.
								return new string[] {"codigoIgreja","mesReferencia","anoReferencia"};
							}
				}
}
