/*
 * Sets the Email column of lideranca rows matching a given RolMembro, as a nested step of a larger
 * process. ExecutePreDefinedProcess takes the shared DAO and alias variables from its caller and
 * filters the provider on ParamRolMembro. For each selected row it rebinds the select parameters,
 * builds an update through CreateProcess, and runs it with DataProcessEntry.ExecuteProcess on that
 * same DAO. The update writes ParamEmail, limited to the row picked out by the provider's
 * update-flagged parameters.
 */
namespace PROJETO.DataProviders
{
    using COMPONENTS;
    using COMPONENTS.Data;
    using System;
    using System.Collections.Generic;

    public class liderancaProcessProvider : GeneralProvider
    {
        /// <summary>
        /// Registered under the name AtualizarEmailLider; CreateProcess finds it under that name in
        /// the parent dictionary.
        /// </summary>
        public galvorix_liderancaDataProvider DataProvider;

        public liderancaProcessProvider(IGeneralDataProvider Provider, string TableName, string DataBaseName)
        {
            this.MainProvider = Provider;
            this.DataProvider = new galvorix_liderancaDataProvider(this.MainProvider, TableName, DataBaseName, "PK_lideranca", "AtualizarEmailLider");
            this.DataProvider.PageProvider = this;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            return null;
        }

        public void ExecutePreDefinedProcess(Dictionary<string, GeneralDataProvider> AllParentItemsFromParent, Dictionary<string, object> AliasVariables, Dictionary<string, DataAccessObject> AllDaos)
        {
            // Statements run on the caller's DAO; AllDaos must hold an entry for this provider's
            // database name or KeyNotFoundException is thrown.
            this.DataProvider.Dao = AllDaos[this.DataProvider.DataBaseName];
            this.AliasVariables = AliasVariables;
            Dictionary<string, GeneralDataProvider> allParentItems = null;
            if (AllParentItemsFromParent != null)
            {
                // Copied so that adding this provider does not change the caller's dictionary; a
                // parent entry already named AtualizarEmailLider would make the Add below throw
                // ArgumentException.
                allParentItems = new Dictionary<string, GeneralDataProvider>(AllParentItemsFromParent);
            }
            if (allParentItems == null)
            {
                allParentItems = new Dictionary<string, GeneralDataProvider>();
            }
            allParentItems.Add(this.DataProvider.Name, this.DataProvider);
            try
            {
                // Matches RolMembro against ParamRolMembro, formatted as a memo literal.
                DataProvider.FiltroAtual = DataProvider.Dao.PoeColAspas("RolMembro") + " = " + DataProvider.Dao.ToSql(AliasVariables["ParamRolMembro"].ToString(), FieldType.Memo);
                DataProvider.SelectCommand.OrderBy = "";
            }
            catch
            {
                // A missing or null ParamRolMembro lands here; 1 = 2 matches no row, so the loop
                // below has nothing to update.
                DataProvider.FiltroAtual = "1 = 2";
            }
            DataProvider.CreateParameters();
            List<GeneralDataProviderItem> list = DataProvider.SelectAllItems(true);
            foreach (GeneralDataProviderItem item in list)
            {
                if (item != null)
                {
                    // Each row becomes the current Item, and the command parameters are rebuilt
                    // with equality conditions; date parameters also carry the command's date
                    // format.
                    DataProvider.Item = item;
                    ((TableCommand) DataProvider.SelectCommand).Parameters.Clear();
                    foreach (ParameterStruct struct2 in DataProvider.Parameters.Values)
                    {
                        string dateFormat = "";
                        if (struct2.Parameter is DateParameter)
                        {
                            dateFormat = DataProvider.SelectCommand.DateFormat;
                        }
                        ((TableCommand)DataProvider.SelectCommand).AddParameter(struct2.Name, struct2.Parameter, dateFormat, DataProvider.Dao.PoeColAspas(struct2.Name), Condition.Equal, false);
                    }
                    this.FillAuxiliarTables(allParentItems);
                    // Process is rebuilt from scratch for every row, so each run holds only the
                    // current row's update.
                    this.CreateProcess(allParentItems, AliasVariables);
                    if ((this.Process != null) && (this.Process.Count > 0))
                    {
                        DataProcessEntry.ExecuteProcess(new List<Process>(this.Process.Values), DataProvider.Dao);
                    }
                }
            }
        }

        public void FillAuxiliarTables(Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        public void SetParametersValues(GeneralDataProvider Provider, Dictionary<string, GeneralDataProvider> AllParentItems)
        {
        }

        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables)
        {
            // An empty name with AllProcess true builds every process this provider defines.
            this.CreateProcess(AllParentItems, AliasVariables, "", true);
        }

        public void CreateProcess(Dictionary<string, GeneralDataProvider> AllParentItems, Dictionary<string, object> AliasVariables, string ProcessName, bool AllProcess)
        {
            string str = "";
            object obj2 = "";
            object obj3 = "";
            this.Process = new Dictionary<string, Process>();
            this.Process.Clear();
            // Runs only when the provider's PageNumber is positive, and only for Email_processo or
            // an all-process run.
            if ((AllParentItems["AtualizarEmailLider"].PageNumber > 0) && ((ProcessName == "Email_processo") || AllProcess))
            {
                obj3 = AliasVariables["ParamEmail"];
                // ParamEmail is stored in the item first, so the SQL value comes from the field's
                // own formatting.
                AllParentItems["AtualizarEmailLider"].Item["Email"].SetValue(obj3);
                obj2 = AllParentItems["AtualizarEmailLider"].Dao.ToSql(AllParentItems["AtualizarEmailLider"].Item["Email"].GetFormattedValue(), FieldType.Char);
                // Builds the condition from every parameter flagged Update, using the current
                // row's values; each flagged column adds a quoted name, " = ", its SQL literal and
                // " AND ".
                foreach (string str3 in AllParentItems["AtualizarEmailLider"].Parameters.Keys)
                {
                    if (AllParentItems["AtualizarEmailLider"].Parameters[str3].Update)
                    {
                        str = str + AllParentItems["AtualizarEmailLider"].Dao.PoeColAspas(AllParentItems["AtualizarEmailLider"].Item[str3].Name) + " = " + AllParentItems["AtualizarEmailLider"].Dao.ToSql(AllParentItems["AtualizarEmailLider"].Item[str3].GetValue().ToString(), AllParentItems["AtualizarEmailLider"].Item[str3].FieldType) + " AND ";
                    }
                }
                // Remove(Length - 4) cuts the trailing "AND ", leaving one space. Example: a
                // single flagged column gives "col = val AND ", trimmed to "col = val ". With no
                // flagged parameters, str stays empty and is passed on as is.
                if (str.Length > 5)
                {
                    str = str.Remove(str.Length - 4);
                }
                // Targets the lideranca table's Email column with the formatted value and the
                // built condition.
                Process process2 = new Process(AllParentItems["AtualizarEmailLider"].Dao.PoeColAspas("lideranca"), AllParentItems["AtualizarEmailLider"].Dao.PoeColAspas("Email"), obj2, str, 0, false);
                this.Process.Add("Email_processo584660", process2);
            }
        }
    }
}
