/*
 * Grid provider over the eventos table of the galvorix database, created by a
 * PrvListaAgendaPageProvider and linked back to it. Its constructor builds a
 * galvorix_eventosDataProvider named ListaAgendaPage_Grid1 on index PK_EVENTOS1 and makes itself
 * the main provider. InitializeAlias copies each column of an item into typed public fields and
 * into AliasVariables under the column name plus "Field", then fills auxiliary tables.
 * CreateProcess reruns it on the current item, while the process, reverse-process and entry
 * builders each start from a fresh empty dictionary.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Web;
using COMPONENTS.Data;


namespace PROJETO.DataProviders
{
	public class ListaAgendaPage_Grid1GridDataProvider : GeneralGridProvider
	{
		// Fields
		public System.DateTime DataField;
		/// <summary>
		/// Each ...Field holds the value InitializeAlias last read from the column named without
		/// the suffix, and is overwritten on every call.
		/// </summary>
		public System.String EventoField;
		public System.String ObjetivoField;
		public System.String PublicoField;
		public System.Int64 idField;
		public System.String HorarioField;
		public System.String LocalField;
		public System.Int64 DistritoField;
		public System.Int64 MesField;
		public System.Int64 AnoField;
		public System.Int64 NumeroField;
		public System.String FuncaoField;
		/// <summary>
		/// Typed backing store; the DataProvider setter casts with as, so assigning a provider of
		/// another type stores null.
		/// </summary>
		private galvorix_eventosDataProvider _DataProvider;

		/// <summary>
		/// Set by the constructor and replaced by RefreshParentProvider.
		/// </summary>
		public PrvListaAgendaPageProvider ParentPageProvider;

		public override int GetMaxProcessLanc()
		{
            return 1;
		}

		// Properties
		public override GeneralDataProvider DataProvider
		{
			get { return _DataProvider; }
			set { _DataProvider = value as galvorix_eventosDataProvider; }
		}
		public override string TableName
		{
			get { return "eventos"; }
		}
		public override string DatabaseName
		{
			get { return "galvorix"; }
		}
		public override string FormID
		{
			get { return "35181"; }
		}
		
		public override void SetOldParameters(GeneralDataProviderItem Item)	
		{
			
		}
		
		// Methods
		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public ListaAgendaPage_Grid1GridDataProvider(PrvListaAgendaPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// Order matters: the data provider must exist before MainProvider.DataProvider is
			// dereferenced two lines below. TableName and DatabaseName come from this class's
			// overrides.
			DataProvider = new PROJETO.DataProviders.galvorix_eventosDataProvider(this, TableName, DatabaseName, "PK_EVENTOS1", "ListaAgendaPage_Grid1");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}
		/// <summary>
		/// Typed shortcut; returns null when the main provider's name does not match.
		/// </summary>
		public galvorix_eventosItem GetDataProviderItem()
		{
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_eventosItem;
		}

		/// <summary>
		/// Matches by provider name, so only the provider created in the constructor gets a fresh
		/// empty item; any other provider yields null.
		/// </summary>
		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			if (Provider.Name == "ListaAgendaPage_Grid1")
				return new galvorix_eventosItem(DatabaseName);
				return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The cast throws InvalidCastException if a different provider type is passed.
			ParentPageProvider = (PrvListaAgendaPageProvider)ParentProvider;
		}

		/// <summary>
		/// Needs a non-null Item and reads twelve columns. Conversions use the current culture, so
		/// a stored string "7" in Mes becomes 7. A null value becomes 0 for numbers, an empty
		/// string for text and DateTime.MinValue for the date. The ContainsKey check keeps one
		/// entry per alias name across repeated calls.
		/// </summary>
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			if (AliasVariables == null)
				AliasVariables = new Dictionary<string, object>();

			// Parsing a date string depends on the current culture's date format.
			DataField = System.Convert.ToDateTime(Item["Data"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DataField"))
				AliasVariables["DataField"] = DataField;
			else
				AliasVariables.Add("DataField", DataField);

			EventoField = System.Convert.ToString(Item["Evento"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("EventoField"))
				AliasVariables["EventoField"] = EventoField;
			else
				AliasVariables.Add("EventoField", EventoField);

			ObjetivoField = System.Convert.ToString(Item["Objetivo"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("ObjetivoField"))
				AliasVariables["ObjetivoField"] = ObjetivoField;
			else
				AliasVariables.Add("ObjetivoField", ObjetivoField);

			PublicoField = System.Convert.ToString(Item["Publico"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("PublicoField"))
				AliasVariables["PublicoField"] = PublicoField;
			else
				AliasVariables.Add("PublicoField", PublicoField);

			idField = System.Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField"))
				AliasVariables["idField"] = idField;
			else
				AliasVariables.Add("idField", idField);

			HorarioField = System.Convert.ToString(Item["Horario"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("HorarioField"))
				AliasVariables["HorarioField"] = HorarioField;
			else
				AliasVariables.Add("HorarioField", HorarioField);

			LocalField = System.Convert.ToString(Item["Local"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("LocalField"))
				AliasVariables["LocalField"] = LocalField;
			else
				AliasVariables.Add("LocalField", LocalField);

			DistritoField = System.Convert.ToInt64(Item["Distrito"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("DistritoField"))
				AliasVariables["DistritoField"] = DistritoField;
			else
				AliasVariables.Add("DistritoField", DistritoField);

			MesField = System.Convert.ToInt64(Item["Mes"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("MesField"))
				AliasVariables["MesField"] = MesField;
			else
				AliasVariables.Add("MesField", MesField);

			AnoField = System.Convert.ToInt64(Item["Ano"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("AnoField"))
				AliasVariables["AnoField"] = AnoField;
			else
				AliasVariables.Add("AnoField", AnoField);

			NumeroField = System.Convert.ToInt64(Item["Numero"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("NumeroField"))
				AliasVariables["NumeroField"] = NumeroField;
			else
				AliasVariables.Add("NumeroField", NumeroField);

			FuncaoField = System.Convert.ToString(Item["Funcao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("FuncaoField"))
				AliasVariables["FuncaoField"] = FuncaoField;
			else
				AliasVariables.Add("FuncaoField", FuncaoField);

			// Runs only after every alias has been set.
			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			// Reads the last identity generated for column id through the Dao and positions on
			// that record using index id_UNIQUE, not the PK_EVENTOS1 index given to the
			// constructor.
			MainProvider.DataProvider.FindRecord("id_UNIQUE", false, MainProvider.DataProvider.Dao.GetIdentity(MainProvider.TableName, "id"));
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			return "";
		}

		/// <summary>
		/// CreateProcess(Pos) uses an empty name with all processes, and the two-argument form
		/// passes position -1.
		/// </summary>
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}

		public void CreateProcess(String ProcessName, Boolean AllProcess, int Pos)
		{
			string vZeroDecimalValue = "", vZeroIntegerValue = "", ProcessValue;
			object ffixo, valor;

			// A new dictionary replaces any previous processes. InitializeAlias then needs
			// MainProvider.DataProvider.Item to be loaded.
			Process = new Dictionary<string, Process>();
			Process.Clear();

			InitializeAlias(MainProvider.DataProvider.Item);

		}

		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}

		public void CreateReverseProcess(String ProcessName, Boolean AllProcess, int Pos, string SituationProcess)
		{
			string vZeroDecimalValue = "", vZeroIntegerValue = "", ProcessValue;
			object ffixo, valor;
			// Replaced on each call, so reverse processes from earlier calls are dropped.
			ReverseProcess = new Dictionary<string, Process>();
			ReverseProcess.Clear();

			Dictionary<string, bool> ivNamesNotForTratement = new Dictionary<string, bool>();
		}

		public override void CreateEntries(EntryCommand EntryCommand)
		{
			// Entries is reset for every command, whatever its value.
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			if (EntryCommand == EntryCommand.Insert || EntryCommand == EntryCommand.Update)
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}

		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			// Clears the entry's existing items before its title is inspected.
			Entry.EntryItems.Clear();
			string DocTypeCode = "";

			switch (Entry.Title)
			{
			}
		}
}
}
