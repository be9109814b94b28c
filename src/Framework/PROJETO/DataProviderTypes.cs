/*
 * Sets the contracts between pages and their data providers. IGeneralDataProvider is what a
 * GeneralDataProvider calls back on its page or control. GeneralDataProviderItem holds one row as
 * fields keyed by alias, plus error messages. GeneralProvider carries hooks that do nothing by
 * default and are run around saves. The list and grid providers implement the interface on top of
 * it and answer with their own DataProvider.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	/// <summary>
	/// SelectItem treats None and Current alike, keeping the given position, at least 1.
	/// </summary>
	public enum FormPositioningEnum { None, Current, First, Previous, Next, Last }

	public enum EntryCommand { Insert, Update, Delete }

	/// <summary>What a page, grid, list or scheduler offers its data providers.</summary>
	public interface IGeneralDataProvider
	{
		GeneralDataProvider DataProvider { get; set; }
		string TableName { get; }
		string DatabaseName { get; }
		string FormID { get; }
		GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
		GeneralDataProviderItem LoadItemFromSchedulerControl(bool EnableValidation, string Scheduler);
		GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);
		void SetParametersValues(GeneralDataProvider Provider);
		void GetParameters(bool KeepCurrentRecord, GeneralDataProvider Provider);
		void OnSelectedItem(GeneralDataProvider Provider, GeneralDataProviderItem Item, bool UpdateFromUI);
	}

	/// <summary>One row: its fields by alias and the validation messages.</summary>
	public class GeneralDataProviderItem
	{
		/// <summary>
		/// Keys are aliases; each FieldBase.Name is the column that GeneralDataProvider reads and
		/// writes.
		/// </summary>
		public Dictionary<string, FieldBase> Fields { get; set; } = new Dictionary<string, FieldBase>();
		public NameValueCollection Errors { get; set; } = new NameValueCollection();
		public string CodLan { get; set; }

		public FieldBase this[string FieldName]
		{
			// An unknown alias throws KeyNotFoundException from the dictionary.
			get { return Fields[FieldName]; }
			set { Fields[FieldName] = value; }
		}

		public static bool Contains(string[] FieldNames, string Field)
		{
			// A null array gives false; names are matched exactly, including case.
			return FieldNames != null && Array.IndexOf(FieldNames, Field) >= 0;
		}

		/// <summary>
		/// This does nothing by default; overrides add messages to Errors, which
		/// GeneralProvider.Validate counts.
		/// </summary>
		public virtual void Validate(GeneralDataProvider provider) { }
	}

	/// <summary>Base of page, process, grid and list providers: the hooks that the page runs around a save.</summary>
	public class GeneralProvider
	{
		public Dictionary<string, object> AliasVariables { get; set; } = new Dictionary<string, object>();
		public IGeneralDataProvider MainProvider { get; set; }
		public Dictionary<string, Process> Process { get; set; } = new Dictionary<string, Process>();
		public Dictionary<string, Process> ReverseProcess { get; set; } = new Dictionary<string, Process>();
		public Dictionary<string, Entry> Entries { get; set; } = new Dictionary<string, Entry>();

		public virtual void FillAuxiliarTables() { }
		public virtual GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider) { return null; }
		public virtual string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item) { return ""; }
		public virtual object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item) { return null; }
		public virtual int GetMaxProcessLanc() { return 0; }
		public virtual void GetTableIdentity() { }
		public virtual string CreateProcessBeforeInsert(string FieldName) { return ""; }
		public virtual void CreateProcess(int Pos) { }
		public virtual void CreateReverseProcess(int Pos, string SituationProcess) { }
		public virtual void CreateEntries(EntryCommand EntryCommand) { }
		public virtual void CreateEntriesItems(Entry Entry, int vgNparc) { }
		public virtual GeneralDataProviderItem GetComboItem(GeneralDataProvider Provider, string Value) { return null; }
		/// <summary>
		/// An item is valid when no error key was recorded; Count here is the number of distinct
		/// keys.
		/// </summary>
		public virtual bool Validate(GeneralDataProviderItem ProviderItem) { return ProviderItem.Errors.Count == 0; }
	}

	/// <summary>Provider of a repeater or data list: its own data provider on a fixed table, filtered by the page.</summary>
	public abstract class GeneralListControlProvider : GeneralProvider, IGeneralDataProvider
	{
		public abstract GeneralDataProvider DataProvider { get; set; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string FormID { get; }

		public virtual void SetParametersValues(GeneralDataProvider Provider) { }
		public virtual void InitializeAlias(GeneralDataProviderItem Item) { }
		/// <summary>
		/// Returns the provider's current Item instead of reading any control.
		/// </summary>
		public GeneralDataProviderItem LoadItemFromControl(bool EnableValidation) { return DataProvider.Item; }
		public GeneralDataProviderItem LoadItemFromSchedulerControl(bool EnableValidation, string Scheduler) { return null; }

		public void GetParameters(bool KeepCurrentRecord, GeneralDataProvider Provider)
		{
			// Clearing first lets CreateParameters rebuild the set from scratch through the
			// CreatingParameters handlers.
			Provider.Parameters.Clear();
			Provider.CreateParameters();
		}

		public void OnSelectedItem(GeneralDataProvider Provider, GeneralDataProviderItem Item, bool UpdateFromUI)
		{
			// Only the provider's own selections set aliases and auxiliary tables; items from
			// other providers are ignored.
			if (Provider == DataProvider)
			{
				// Aliases are set from the item before the auxiliary tables are filled.
				InitializeAlias(Item);
				FillAuxiliarTables();
			}
		}
	}

	/// <summary>Provider of a grid: a list whose rows the page relates to its current record (SetRelationFields).</summary>
	public abstract class GeneralGridProvider : GeneralListControlProvider
	{
		public delegate void SetRelationFieldsEventHandler(object sender, GeneralDataProviderItem Item);
		public event SetRelationFieldsEventHandler SetRelationFields;

		public abstract void SetOldParameters(GeneralDataProviderItem Item);
		public virtual void RefreshParentProvider(GeneralProvider ParentProvider) { }

		public void RaiseSetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			// Does nothing when the page has not subscribed.
			if (SetRelationFields != null) SetRelationFields(sender, Item);
		}
	}
}
