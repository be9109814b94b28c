/*
 * Binds the inscritosCursos table to galvorix_inscritosCursosItem and builds lookup parameters
 * from the active index name. Two indexes are recognised. NK_inscritosCursos1 is keyed by id.
 * PK_inscritosCursos is keyed by codigoCurso, Documento and RolMembro.
 */
namespace PROJETO.DataProviders {
    using System.Collections.Generic;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using COMPONENTS.Data;
    using Telerik.Web.UI;
    using Newtonsoft.Json;
    
    
    public class galvorix_inscritosCursosDataProvider : GeneralDataProvider {
        
        public FieldBase this[string ColumnName] {
            get {
                return this.Item[ColumnName];
            }
        }
        
        public override Dictionary<string, FieldBase> CreateItemFields() {
            return galvorix_inscritosCursosItem.CreateItemFields(true);
        }
        
        public galvorix_inscritosCursosDataProvider(IGeneralDataProvider BasePage, string TableName, string DataBaseName, string IndexName, string Name) : 
                base(BasePage, TableName, DataBaseName, IndexName, Name, "", false) {
        }
        
        public override void CreateUniqueParameter() {
            // primary key
            this.Parameters.Clear();
            // Any other IndexName leaves Parameters empty.
            switch (this.IndexName) {
                case "NK_inscritosCursos1":
                    CreateParameter("id");
                    break;
                case "PK_inscritosCursos":
                    CreateParameter("codigoCurso");
                    CreateParameter("Documento");
                    CreateParameter("RolMembro");
                    break;
            }
        }
        
        /// <summary>
        /// Parameters is cleared first, so repeated calls start over. The key parameters of the
        /// active index are added next, and base.CreateParameters runs last, after them.
        /// </summary>
        public override void CreateParameters() {
            // primary key
            this.Parameters.Clear();
            switch (this.IndexName) {
                case "NK_inscritosCursos1":
                    CreateParameter("id");
                    break;
                case "PK_inscritosCursos":
                    CreateParameter("codigoCurso");
                    CreateParameter("Documento");
                    CreateParameter("RolMembro");
                    break;
            }
            // other parameters
            base.CreateParameters();
        }
        
        public override string ProviderFilterExpression() {
            return GetFilterExpression(galvorix_inscritosCursosItem.CreateItemFields(false, GetUniqueKeyFields()));
        }
        
        /// <summary>
        /// Matches the PK_inscritosCursos columns. ProviderFilterExpression builds exactly these
        /// three fields for GetFilterExpression, because the subset form drops the unnamed id.
        /// </summary>
        public override string[] GetUniqueKeyFields() {
            return new string[] {
                    "codigoCurso",
                    "Documento",
                    "RolMembro"};
        }
    }
}
