/*
 * Feeds a grid with rows from VV_PONTUACAO in the galvorix database, using a
 * galvorix_VV_PONTUACAODataProvider that the constructor creates with an empty index name. For the
 * current row, InitializeAlias converts each column into a public typed field and mirrors the
 * value into AliasVariables under the field's name, then calls FillAuxiliarTables. CreateProcess
 * is the path that triggers this: both overloads end in the three-argument version, which resets
 * Process to an empty dictionary and loads aliases from MainProvider.DataProvider.Item. Reverse
 * processes, entries and entry items are reset to empty, GetTableIdentity does nothing, and
 * pre-insert processing yields an empty string.
 */
namespace PROJETO.DataProviders
{
    using System;

    #region HomeSecretaria_Grid1GridDataProvider

    public class HomeSecretaria_Grid1GridDataProvider : GeneralGridProvider
    {
        /// <summary>
        /// Typed copies of the current row's columns, set only by InitializeAlias and overwritten
        /// on each call; when an unguarded conversion throws, that field and the ones after it keep
        /// the previous row's values.
        /// </summary>
        public string NomeField;
        public Double TotalRankField;
        public Int64 idField;
        public Int64 SemanaField;
        public Int64 AnoField;
        public Int64 CelulaField;
        public Int64 SupervisaoField;
        public Int64 DistritoField;
        public string PontuacaoField;
        public string TotalField;
        public string Distrito_NomeField;
        public string Coordenacao_NomeField;
        public string Supervisao_NomeField;
        private galvorix_VV_PONTUACAODataProvider _DataProvider;
        public APPSecretaria_PainelPageProvider ParentPageProvider;

        public override int GetMaxProcessLanc()
        {
            return 2;
        }

        public override GeneralDataProvider DataProvider
        {
            get {
					return _DataProvider;
				}
            set {
					// Any other provider type is stored as null.
					_DataProvider = value as galvorix_VV_PONTUACAODataProvider;
				}
        }

        public override string TableName
        {
            get
            {
                return "VV_PONTUACAO";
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
            get { return "34942"; }
        }

        public override void SetOldParameters(GeneralDataProviderItem Item)
        {

        }

        public override bool Validate(GeneralDataProviderItem ProviderItem)
        {
          return ProviderItem.Errors.Count == 0;
        }

        /// <summary>
        /// Inicializa uma nova instancia da classe <see cref="HomeSecretaria_Grid1GridDataProvider"/>.
        /// </summary>
        public HomeSecretaria_Grid1GridDataProvider(APPSecretaria_PainelPageProvider ParentProvider)
        {
            ParentPageProvider = ParentProvider;
            // The name passed here is the one GetDataProviderItem matches, so rows for this
            // provider come back as galvorix_VV_PONTUACAOItem.
            DataProvider = new galvorix_VV_PONTUACAODataProvider(this, TableName, DatabaseName, "", "HomeSecretaria_Grid1");
            MainProvider = this;
            

            // Must follow the two assignments above, since the data provider is reached through
            // MainProvider.
            MainProvider.DataProvider.PageProvider = this;
        }


        public galvorix_VV_PONTUACAOItem GetDataProviderItem()
        {
            return GetDataProviderItem(MainProvider.DataProvider) as galvorix_VV_PONTUACAOItem;
        }

        public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
        {
            switch (Provider.Name)
            {
                case "HomeSecretaria_Grid1":
                    return new galvorix_VV_PONTUACAOItem(DatabaseName);
                default:
                    return null;
            }
        }

        public override void RefreshParentProvider(GeneralProvider ParentProvider)
        {

             // The cast throws InvalidCastException for a non-null provider of any other type; a
             // null argument is stored as null.
             ParentPageProvider = (APPSecretaria_PainelPageProvider)ParentProvider;           
        }

        public override void InitializeAlias(GeneralDataProviderItem Item)
        {
            // Created once and then reused, so later rows overwrite the same keys instead of
            // adding new ones.
            if (AliasVariables == null)
            {
                AliasVariables = new System.Collections.Generic.Dictionary<string, object>();
            }
        
            // Convert.ToString turns a null value into an empty string, so the text fields fall
            // back to "" for null.
            NomeField = System.Convert.ToString(Item["Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            // Same effect as assigning through the indexer: the key is updated if present and
            // added otherwise. Every field below repeats this pattern.
            if (AliasVariables.ContainsKey("NomeField")) {
		            AliasVariables["NomeField"] = NomeField;
            }else {
				        AliasVariables.Add("NomeField", NomeField); //NOSONAR
			      }
            try {
						// The only guarded conversion. Dots in the value's text become commas
						// before parsing with the current culture; for example "12.5" becomes
						// "12,5", which reads as 12.5 under a culture whose decimal separator is a
						// comma. If parsing fails, or GetValue returns null so that ToString
						// throws, the exception is swallowed. TotalRankField then keeps its
						// previous value (0.0 on the first row), and that value is still stored in
						// AliasVariables.
						TotalRankField = System.Convert.ToDouble(Item["TotalRank"].GetValue().ToString().Replace(".", ","), System.Globalization.CultureInfo.CurrentCulture);
					}catch(Exception){ }

            if (AliasVariables.ContainsKey("TotalRankField")) {
		            AliasVariables["TotalRankField"] = TotalRankField;
            }else {
				        AliasVariables.Add("TotalRankField", TotalRankField); //NOSONAR
			      }
            // Unguarded: Convert.ToInt64 gives 0 for null but throws for text that is not an
            // integer. An exception here ends the method before the remaining fields, their
            // aliases and FillAuxiliarTables are updated.
            idField = System.Convert.ToInt64(Item["id"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("idField")) {
		            AliasVariables["idField"] = idField;
            }else {
				        AliasVariables.Add("idField", idField); //NOSONAR
			      }
        
            SemanaField = System.Convert.ToInt64(Item["Semana"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("SemanaField")) {
		            AliasVariables["SemanaField"] = SemanaField;
            }else {
				        AliasVariables.Add("SemanaField", SemanaField); //NOSONAR
			      }
            AnoField = System.Convert.ToInt64(Item["Ano"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("AnoField")) {
		            AliasVariables["AnoField"] = AnoField;
            }else {
				        AliasVariables.Add("AnoField", AnoField); //NOSONAR
			      }
            CelulaField = System.Convert.ToInt64(Item["Celula"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("CelulaField")) {
		            AliasVariables["CelulaField"] = CelulaField;
            }else {
				        AliasVariables.Add("CelulaField", CelulaField); //NOSONAR
			      }
            SupervisaoField = System.Convert.ToInt64(Item["Supervisao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("SupervisaoField")) {
		            AliasVariables["SupervisaoField"] = SupervisaoField;
            }else {
				        AliasVariables.Add("SupervisaoField", SupervisaoField); //NOSONAR
			      }
            DistritoField = System.Convert.ToInt64(Item["Distrito"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("DistritoField")) {
		            AliasVariables["DistritoField"] = DistritoField;
            }else {
				        AliasVariables.Add("DistritoField", DistritoField); //NOSONAR
			      }
            PontuacaoField = System.Convert.ToString(Item["Pontuacao"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("PontuacaoField")) {
		            AliasVariables["PontuacaoField"] = PontuacaoField;
            }else {
				        AliasVariables.Add("PontuacaoField", PontuacaoField); //NOSONAR
			      }
        
            TotalField = System.Convert.ToString(Item["Total"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("TotalField")) {
		            AliasVariables["TotalField"] = TotalField;
            }else {
				        AliasVariables.Add("TotalField", TotalField); //NOSONAR
			      }
            Distrito_NomeField = System.Convert.ToString(Item["Distrito_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("Distrito_NomeField")) {
		            AliasVariables["Distrito_NomeField"] = Distrito_NomeField;
            }else {
				        AliasVariables.Add("Distrito_NomeField", Distrito_NomeField); //NOSONAR
			      }
            Coordenacao_NomeField = System.Convert.ToString(Item["Coordenacao_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("Coordenacao_NomeField")) {
		            AliasVariables["Coordenacao_NomeField"] = Coordenacao_NomeField;
            }else {
				        AliasVariables.Add("Coordenacao_NomeField", Coordenacao_NomeField); //NOSONAR
			      }
            Supervisao_NomeField = System.Convert.ToString(Item["Supervisao_Nome"].GetValue(), System.Globalization.CultureInfo.CurrentCulture);

            if (AliasVariables.ContainsKey("Supervisao_NomeField")) {
		            AliasVariables["Supervisao_NomeField"] = Supervisao_NomeField;
            }else {
				        AliasVariables.Add("Supervisao_NomeField", Supervisao_NomeField); //NOSONAR
			      }   
          
          // Runs only after every field and alias is set, so anything it reads from them belongs
          // to the current row.
          FillAuxiliarTables();
        }

        public override void GetTableIdentity()
        {
            
        }

        public override string CreateProcessBeforeInsert(string FieldName)
        {
            // Returns an empty string for every field name.
            var StrProcessedIndex = "";
            return StrProcessedIndex;
        }

        public override void CreateProcess(int Pos)
        {
		        // Uses an empty process name and AllProcess set to true, with the caller's
		        // position.
		        CreateProcess("", true, Pos);
        }    
		 
        public void CreateProcess(string ProcessName, bool AllProcess)
        {
            // Uses -1 as the position.
            CreateProcess(ProcessName, AllProcess, -1);
        }

        public void CreateProcess(string ProcessName, bool AllProcess, int Pos)
        {
            // Process is replaced with an empty dictionary, so no processes are registered. The
            // call that follows only refreshes the aliases.
            Process = new System.Collections.Generic.Dictionary<string, Process>();
            Process.Clear();
            // Uses whatever row the owned data provider currently holds.
            InitializeAlias(MainProvider.DataProvider.Item);
        }
		 
        public override void CreateReverseProcess(int Pos, string SituationProcess)
        {
            CreateReverseProcess("", true, Pos, SituationProcess);
        }

        public void CreateReverseProcess(string ProcessName, bool AllProcess, int Pos, string SituationProcess)
        {
            // Leaves ReverseProcess as a new empty dictionary whatever the arguments are.
            ReverseProcess = new System.Collections.Generic.Dictionary<string, Process>();
            ReverseProcess.Clear();
        }

        public override void CreateEntries(EntryCommand EntryCommand)
        {
            // Entries is reset to an empty dictionary on every call.
            Entries = new System.Collections.Generic.Dictionary<string, Entry>();
            Entries.Clear();
        }

        public override void CreateEntriesItems(Entry Entry, int vgNparc)
        {           
            // Clears the items of the entry passed in, leaving it with none.
            Entry.EntryItems.Clear();
	       }      
    }
    #endregion //HomeSecretaria_Grid1GridDataProvider
}
