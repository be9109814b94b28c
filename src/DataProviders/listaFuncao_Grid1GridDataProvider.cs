/*
 * Grid provider listing rows of the "funcao" table in the galvorix database, acting as its own
 * main provider. It owns a funcao data provider named "listaFuncao_Grid1" and returns blank items
 * only for a provider with that name. When InitializeAlias runs, it copies each row's Funcao and
 * id values into fields and into AliasVariables. CreateProcess rebuilds an empty process map and
 * then calls InitializeAlias on the current item; reverse-process and entry hooks only produce
 * empty collections.
 */
using System;
using System.Data;
using System.Globalization;
using PROJETO.DataProviders;
using System.Collections.Generic;


namespace PROJETO.DataProviders
{
	/// <summary>
	/// Summary description for listaFuncao_Grid1GridDataProvider
	/// </summary>
	public class listaFuncao_Grid1GridDataProvider : GeneralGridProvider
	{
		/// <summary>
		/// Copies of the current row's Funcao and id, also stored in AliasVariables under
		/// "FuncaoField" and "idField".
		/// </summary>
		public string FuncaoField;
		public long idField;

		private galvorix_funcaoDataProvider _DataProvider;
		public PrvFuncaoPageProvider ParentPageProvider;
		public override int GetMaxProcessLanc()
		{
			return 1;
		}
		public override GeneralDataProvider DataProvider
		{
			get
			{
				return _DataProvider;
			}
			set
			{
				// The as cast stores null when given any other provider type, so the getter then
				// returns null.
				_DataProvider = value as galvorix_funcaoDataProvider;
			}
		}

		public override string TableName
		{
			get
			{
				return "funcao";
			}
		}

		public override string DatabaseName
		{
			get
			{
				return "galvorix";
			}
		}

		public override string FormID
		{
			get
			{
				return "34956";
			}
		}

		public override void SetOldParameters(GeneralDataProviderItem Item)
		{

		}

		public override bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return ProviderItem.Errors.Count == 0;
		}

		public listaFuncao_Grid1GridDataProvider(PrvFuncaoPageProvider ParentProvider)
		{
			ParentPageProvider = ParentProvider;
			// Created with the grid as its owner and named "listaFuncao_Grid1", the name
			// GetDataProviderItem checks. MainProvider is then pointed at the grid itself, so
			// inherited code resolves DataProvider to this one.
			DataProvider = new galvorix_funcaoDataProvider(this, TableName, DatabaseName, "PK_funcao", "listaFuncao_Grid1");
			MainProvider = this;
			MainProvider.DataProvider.PageProvider = this;
		}
		public galvorix_funcaoItem GetDataProviderItem()
		{
			return GetDataProviderItem(MainProvider.DataProvider) as galvorix_funcaoItem;
		}

		public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			// Matched by name rather than by reference; any provider with a different name gets
			// null.
			if (Provider.Name == "listaFuncao_Grid1")
			{
				return new galvorix_funcaoItem(DatabaseName);
			}
			else
				return null;
		}

		public override void RefreshParentProvider(GeneralProvider ParentProvider)
		{
			// The cast throws InvalidCastException if the parent is not a PrvFuncaoPageProvider.
			ParentPageProvider = (PrvFuncaoPageProvider)ParentProvider;
		}
		public override void InitializeAlias(GeneralDataProviderItem Item)
		{
			if (AliasVariables == null)
			{
				AliasVariables = new Dictionary<string, object>();
			}

			// Under Convert's rules a null value becomes "" for Funcao and 0 for id. Each key is
			// added on the first call and overwritten on later calls.
			FuncaoField = Convert.ToString(Item["Funcao"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("FuncaoField"))
				AliasVariables["FuncaoField"] = FuncaoField;
			else
				AliasVariables.Add("FuncaoField", FuncaoField);

			idField = Convert.ToInt64(Item["id"].GetValue(), CultureInfo.CurrentCulture);
			if (AliasVariables.ContainsKey("idField"))
				AliasVariables["idField"] = idField;
			else
				AliasVariables.Add("idField", idField);


			FillAuxiliarTables();
		}

		public override void GetTableIdentity()
		{
			this.MainProvider.DataProvider.FindRecord("PK_funcao", false, new object[] { this.MainProvider.DataProvider.Dao.GetIdentity(this.MainProvider.TableName, "id") });
		}

		public override string CreateProcessBeforeInsert(string FieldName)
		{
			string lRowMessage = "";
			return lRowMessage;
		}
		public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}

		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			this.Process = new Dictionary<string, Process>();
			this.Process.Clear();

			// Needs a loaded item on the data provider, since InitializeAlias indexes it directly.
			InitializeAlias(this.MainProvider.DataProvider.Item);
		}
		public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			CreateReverseProcess("", true, Pos, SituationProcess);
		}
		public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
		{
			this.ReverseProcess = new Dictionary<string, Process>();
			this.ReverseProcess.Clear();
		}


		public override void CreateEntries(EntryCommand EntryCommand)
		{
			this.Entries = new Dictionary<string, Entry>();
			this.Entries.Clear();
		}
		public override void CreateEntriesItems(Entry Entry, int vgNparc)
		{
			Entry.EntryItems.Clear();
		}
	}
}
