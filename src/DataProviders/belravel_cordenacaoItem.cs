/*
 * Describes one cordenacao record as a typed field set: integer codes Coordenacao and Distrito,
 * name and user text fields, creation and update dates, and a Status flag. It also holds a DAO for
 * its database, fetched on first use. Callers get either all eight fields or only the names they
 * list, and Validate adds no checks.
 */
using System;
using COMPONENTS.Data;
using System.Web;
using Telerik.Web.UI;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
/// <summary>
/// Class that represents the business service for Database.
/// </summary>
public class belravel_cordenacaoItem : GeneralDataProviderItem
{
    private String DataBaseName;
    private COMPONENTS.Data.DataAccessObject _Dao; 
    /// <summary>
	/// Property that represents the context of database.
	/// </summary>
    public COMPONENTS.Data.DataAccessObject Dao
	{
		get
		{
            // Resolved from DataBaseName on first read and kept for the item's lifetime.
            if (_Dao == null)
                _Dao = Utility.GetDAO(DataBaseName);
            return _Dao;
		}
	}   
   // Gets the data contract as a CLR class
    public belravel_cordenacaoItem(String DataBaseName)
        : this(DataBaseName, true)
	{
	}
    
    // Gets the data contract as a CLR class
    public belravel_cordenacaoItem(String DataBaseName, params String[] FieldNames)
        : this(DataBaseName, false, FieldNames)
	{
	}

    /// <summary>
    /// Both public constructors funnel here: the one-argument form asks for all fields with an
    /// empty name list, and the params form asks for the named ones only.
    /// </summary>
    private belravel_cordenacaoItem(String DataBaseName, bool AllFields, params String[] FieldNames)
    {
        this.DataBaseName = DataBaseName;
        this.Fields = CreateItemFields(AllFields, FieldNames);
    }

    /// <summary>
    /// Builds the field set in two passes. The first pass adds every known field that is wanted.
    /// When a subset was asked for, the second pass copies from it name by name from FieldNames.
    /// With AllFields false and no names the result is empty.
    /// </summary>
    public static Dictionary<String, FieldBase> CreateItemFields(bool AllFields, params String[] FieldNames)
    {
        Dictionary<String, FieldBase> vet = new Dictionary<string, FieldBase>();
        
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Coordenacao")) 
            vet.Add("Coordenacao",new IntegerField("Coordenacao", "", null, true)); 
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Coordenacao_Nome")) 
            vet.Add("Coordenacao_Nome",new TextField("Coordenacao_Nome", "", null, true)); 
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Distrito")) 
            vet.Add("Distrito",new IntegerField("Distrito", "", null, true)); 
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CriadoEm")) 
            vet.Add("CriadoEm",new DateField("CriadoEm", "", null, true)); 
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "CriadoPor")) 
            vet.Add("CriadoPor",new TextField("CriadoPor", "", null, true)); 
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "AtualizadoEm")) 
            vet.Add("AtualizadoEm",new DateField("AtualizadoEm", "", null, true)); 
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "AtualizadoPor")) 
            vet.Add("AtualizadoPor",new TextField("AtualizadoPor", "", null, true)); 
        if (AllFields || GeneralDataProviderItem.Contains(FieldNames, "Status")) 
            vet.Add("Status",new BooleanField("Status", "", null, true));
            
        if (!AllFields)
        {
            Dictionary<String, FieldBase> vet2 = new Dictionary<string, FieldBase>();
            foreach (string name in FieldNames)
            {
                // vet[name] throws KeyNotFoundException for a name outside the eight fields, and a
                // name listed twice, as in ("Distrito", "Distrito"), throws on vet2.Add.
                vet2.Add(name, vet[name]);
            }

            vet = vet2;
        }
        
        return vet;
    }

    
 
    public override void Validate(GeneralDataProvider provider)
    {
    }
}
}
