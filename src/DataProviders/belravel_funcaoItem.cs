/*
 * Holds one row of a function table in the database named by the caller: an integer "id" field and
 * a text "Funcao" field. It also has a data access object fetched on first use. The
 * single-argument constructor creates every field. The params overload creates only the named
 * ones, in the order the caller gives them.
 */
namespace PROJETO.DataProviders
{

			using System;
			using System.Collections.Generic;
			using COMPONENTS.Data;

			public class belravel_funcaoItem: GeneralDataProviderItem
			{
				private String DataBaseName;
			    private DataAccessObject _Dao = null;
				public DataAccessObject Dao
					{
						get
						{
							// Each item fetches and keeps its own data access object the first
							// time Dao is read.
							if (_Dao == null)
								_Dao = Utility.GetDAO(DataBaseName);
							return _Dao;
						}
					}
				public belravel_funcaoItem(String DataBaseName): this(DataBaseName, true)
					{
					}
				public belravel_funcaoItem(String DataBaseName, params String[] FieldNames): this(DataBaseName, false, FieldNames)
					{
					}
				private belravel_funcaoItem(String DataBaseName, bool AllFields, params String[] FieldNames)
					{
						this.DataBaseName = DataBaseName;
						this.Fields = CreateItemFields(AllFields, FieldNames);
					}
			    
				public static Dictionary<string, COMPONENTS.Data.FieldBase> CreateItemFields(bool AllFields, params String[] FieldNames)
					{
						Dictionary<string, COMPONENTS.Data.FieldBase> _fields = new Dictionary<string, COMPONENTS.Data.FieldBase>();
						// "id" is created unconditionally, and the subset step below can still
						// drop it.
						_fields.Add("id", new IntegerField("id","",null,false));
                        if (AllFields || Contains(FieldNames,"Funcao"))  _fields.Add("Funcao", new TextField("Funcao","",null,true));
                        // Rebuilds the dictionary in the caller's order. FieldNames {"Funcao"}
                        // keeps only Funcao, and no names at all gives an empty dictionary. An
                        // unknown name throws KeyNotFoundException, and a repeated name throws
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
}
