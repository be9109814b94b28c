/*
 * Prepares the data layer for a form that edits one TB_MESES_FECHAMENTO_IGREJA record, keyed by
 * church, month and year. The constructor swaps in a bradaTor data provider for the main table and
 * builds three auxiliary providers, and FillAuxiliarTables positions each of them on its first
 * item. At insert time CreateProcessBeforeInsert turns selected fields into SQL literals. The
 * delivery date and flag get fixed values. Attachment paths that still start with "~/" are
 * uploaded through UploadFile or UploadFile1 and replaced by the value returned. VALORARECEBER is
 * copied from the current item of the AUX_TB_MESES_FECHAMENTO_IGREJA1 provider.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using COMPONENTS;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    #region System.Object
	public class PrvAnexarFechamentoPageProvider : GeneralProvider
	{
		#region Declaration Auxiliar Tables
		
		
		public galvorix_igrejaDataProvider AUX_igrejaProvider;
		
		public bradaTor_TB_MES_EXTENSODataProvider AUX_TB_MES_EXTENSOProvider;
		
		/// <summary>
		/// Its current item, selected in FillAuxiliarTables, is the source of VALORARECEBER in
		/// CreateProcessBeforeInsert.
		/// </summary>
		public galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider AUX_TB_MESES_FECHAMENTO_IGREJA1Provider;
		
		#endregion

		#region Constructor
		
        public PrvAnexarFechamentoPageProvider(IGeneralDataProvider Provider)
		{
			MainProvider = Provider;
			
			// The main provider's data provider is replaced by one bound to the page's own table
			// and database with key PK_TB_MESES_FECHAMENTO_IGREJA, and the next line points it
			// back at this page provider.
			MainProvider.DataProvider = new bradaTor_TB_MESES_FECHAMENTO_IGREJADataProvider(MainProvider, MainProvider.TableName, MainProvider.DatabaseName, "PK_TB_MESES_FECHAMENTO_IGREJA", "PrvAnexarFechamento");
			MainProvider.DataProvider.PageProvider = this;			
			
			
			
			// The last constructor argument becomes the provider's Name, which GetDataProviderItem
			// compares against, so a rename here must be repeated there.
			AUX_igrejaProvider = new galvorix_igrejaDataProvider(MainProvider, "igreja", "galvorix", "", "AUX_igreja");
			
			AUX_TB_MES_EXTENSOProvider = new bradaTor_TB_MES_EXTENSODataProvider(MainProvider, "TB_MES_EXTENSO", "bradaTor", "PK_TB_MES_EXTENSO", "AUX_TB_MES_EXTENSO");
			
			AUX_TB_MESES_FECHAMENTO_IGREJA1Provider = new galvorix_TB_MESES_FECHAMENTO_IGREJADataProvider(MainProvider, "TB_MESES_FECHAMENTO_IGREJA", "galvorix", "PK_TB_MESES_FECHAMENTO_IGREJA", "AUX_TB_MESES_FECHAMENTO_IGREJA1");
			
		}
		#endregion
		
		#region Methods
		
        /// <summary>
        /// The main data provider is matched by reference and the auxiliary ones by Name; any other
        /// provider gets its own current Item back.
        /// </summary>
        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
			if (Provider == MainProvider.DataProvider)
			{
				return new bradaTor_TB_MESES_FECHAMENTO_IGREJAItem(MainProvider.DatabaseName);
			}
			else if (Provider.Name == "AUX_igreja")
			{
				return new galvorix_igrejaItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if (Provider.Name == "AUX_TB_MES_EXTENSO")
			{
				return new bradaTor_TB_MES_EXTENSOItem("bradaTorSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else if (Provider.Name == "AUX_TB_MESES_FECHAMENTO_IGREJA1")
			{
				return new galvorix_TB_MESES_FECHAMENTO_IGREJAItem("galvorixSystem.Collections.ObjectModel.ObservableCollection`1[GAS.TableField]");
			}
			else
			{
			    return Provider.Item;
			}
		}
		public override string GetItemText(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return "";
		}
		public override object GetItemValue(GeneralDataProvider Provider, GeneralDataProviderItem Item)
		{
			return null;
		}

		/// <summary>
		/// Each auxiliary provider first receives the main provider's parameter values and is then
		/// positioned on its first item. Only AUX_TB_MES_EXTENSO is given the main provider's Dao
		/// before selecting, and only the igreja provider passes false as the third argument.
		/// </summary>
		public override void FillAuxiliarTables()
		{
			
			
			MainProvider.SetParametersValues(AUX_igrejaProvider);
			AUX_igrejaProvider.SelectItem(1, FormPositioningEnum.First, false);
			
			MainProvider.SetParametersValues(AUX_TB_MES_EXTENSOProvider);
			AUX_TB_MES_EXTENSOProvider.Dao = MainProvider.DataProvider.Dao;
			AUX_TB_MES_EXTENSOProvider.SelectItem(1, FormPositioningEnum.First, true);
			
			MainProvider.SetParametersValues(AUX_TB_MESES_FECHAMENTO_IGREJA1Provider);
			AUX_TB_MESES_FECHAMENTO_IGREJA1Provider.SelectItem(1, FormPositioningEnum.First, true);
			
		}

		
		
		public override int GetMaxProcessLanc()
		{
			return 4;
		}

        public override void GetTableIdentity()
        {
						MainProvider.DataProvider.FindRecord("PK_TB_MESES_FECHAMENTO_IGREJA", false,
				new String[] { MainProvider.DataProvider.Item["codigoIgreja"].GetFormattedValue(),MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue(),MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue() });
		}	

		/// <summary>
		/// Returns the SQL literal to insert for FieldName, or an empty string for fields it does
		/// not handle. An attachment value without the "~/" prefix falls through the later checks
		/// to the final else and also yields "". For example, anexoRelatorio "~/up/r.pdf" is
		/// uploaded and its returned value formatted as a string literal, while an unprefixed value
		/// gives "".
		/// </summary>
		public override string CreateProcessBeforeInsert(string FieldName)
		{

if (FieldName == "dataEntregue")
{
 // Uses EnvironmentVariable.ActualDate, formatted with the select command's date format, as the
 // delivery date.
 return MainProvider.DataProvider.Dao.ToSql(new DateField (MainProvider.DataProvider.SelectCommand.DateFormat, EnvironmentVariable.ActualDate).GetFormattedValue(MainProvider.DataProvider.SelectCommand.DateFormat),FieldType.tpDate);
}
else if (FieldName == "EntregueIgreja")
{
 // EntregueIgreja is always inserted from the value "1" in the select command's boolean format.
 return MainProvider.DataProvider.Dao.ToSql(new BooleanField (MainProvider.DataProvider.SelectCommand.BoolFormat, "1" ).GetFormattedValue(MainProvider.DataProvider.SelectCommand.BoolFormat),FieldType.tpBoolean);
}
if (FieldName == "anexoRelatorio")
{
if (((string)MainProvider.DataProvider.Item["anexoRelatorio"].GetValue()).StartsWith("~/"))
{
return MainProvider.DataProvider.Dao.ToSql(new TextField("", UploadFile()).GetFormattedValue(""), FieldType.tpString);
}
}
if (FieldName == "anexoOfx")
{
if (((string)MainProvider.DataProvider.Item["anexoOfx"].GetValue()).StartsWith("~/"))
{
return MainProvider.DataProvider.Dao.ToSql(new TextField("", UploadFile1()).GetFormattedValue(""), FieldType.tpString);
}
}
if (FieldName == "VALORARECEBER")
{
 // The auxiliary value is converted to double with Utility.FixValue before being formatted as a
 // decimal literal.
 return MainProvider.DataProvider.Dao.ToSql(new DecimalField("" , Utility.FixValue<double>(AUX_TB_MESES_FECHAMENTO_IGREJA1Provider.Item["VALORARECEBER"].GetValue())).GetFormattedValue(""), FieldType.tpDecimal);
}
else
{
			return "";
		}
		}
        public override void CreateProcess(int Pos)
		{
			CreateProcess("", true, Pos);
		}
		/// <summary>
		/// Builds the process list for ProcessName only and runs it on the main Dao; an empty list
		/// skips execution.
		/// </summary>
		public void ExecuteSingleProcess(String ProcessName)
		{
			CreateProcess(ProcessName, false);
			List<Process> ProcessToRun = new List<Process>(Process.Values);
			if (ProcessToRun.Count > 0)
				DataProcessEntry.ExecuteProcess(ProcessToRun, MainProvider.DataProvider.Dao);
		}
		public void CreateProcess(string ProcessName, bool AllProcess)
		{
			CreateProcess(ProcessName, AllProcess, -1);
		}
		/// <summary>
		/// Replaces Process with a new empty dictionary and adds no entries, so
		/// ExecuteSingleProcess finds nothing to run.
		/// </summary>
		public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
		{
			String ComplementMessageToUser = "";
			Object Id = "";
			Object OldId = "";

			Process = new Dictionary<string, Process>();
			Process.Clear();
			GeneralDataProviderItem bririvikTotvsCentroGiroUnicoItem;

			
			
		}

        public override void CreateReverseProcess(int Pos, string SituationProcess)
		{
			String ComplementMessageToUser = "";
			Object Id = "";
			Object OldId = "";

			ReverseProcess = new Dictionary<String, Process>();
			ReverseProcess.Clear();

			var ReverseString = new Dictionary<string, bool>();
		}
		
		public override void CreateEntries(EntryCommand EntryCommand){
			Entries = new Dictionary<string, Entry>();
			Entries.Clear();

			if ((EntryCommand == EntryCommand.Insert) || (EntryCommand == EntryCommand.Update))
			{
			}
			else if (EntryCommand == EntryCommand.Delete)
			{
			}
		}
	
		public override void CreateEntriesItems(Entry Entry, int vgNparc){
			Entry.EntryItems.Clear();

			object codEstab = "";
			String EntryTitle = Entry.Title;
		}
		
		public override Boolean Validate(GeneralDataProviderItem ProviderItem)
		{	
			return ProviderItem.Errors.Count == 0;
		}
		#endregion
	
/// <summary>
/// Uploads the report file and returns the value S3Helper.UploadFile gives back. The key joins
/// codigoIgreja, anoReferencia and mesReferencia with no separator, then adds "Financeiro" and the
/// extension of the server-mapped path. For codigoIgreja 7, anoReferencia 1, mesReferencia 5 and a
/// .pdf file, the key is "715Financeiro.pdf".
/// </summary>
private string UploadFile()
{
String filePath = MainProvider.DataProvider.Item["anexoRelatorio"].GetFormattedValue();
String key = MainProvider.DataProvider.Item["codigoIgreja"].GetFormattedValue() + MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue() + MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue() + "Financeiro"  + new System.IO.FileInfo(System.Web.HttpContext.Current.Server.MapPath(filePath)).Extension;
return S3Helper.UploadFile("anexoRelatorio36461", filePath , key , "financeiro");
}
/// <summary>
/// Works like UploadFile but uses the anexoOfx path and puts "Contabil" in the key instead of
/// "Financeiro".
/// </summary>
private string UploadFile1()
{
String filePath = MainProvider.DataProvider.Item["anexoOfx"].GetFormattedValue();
String key = MainProvider.DataProvider.Item["codigoIgreja"].GetFormattedValue() + MainProvider.DataProvider.Item["anoReferencia"].GetFormattedValue() + MainProvider.DataProvider.Item["mesReferencia"].GetFormattedValue() + "Contabil"  + new System.IO.FileInfo(System.Web.HttpContext.Current.Server.MapPath(filePath)).Extension;
return S3Helper.UploadFile("anexoOfx36461", filePath , key , "financeiro");
}
}
   #endregion
}
