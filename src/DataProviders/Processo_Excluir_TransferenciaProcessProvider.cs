/*
 * Holds the caller's provider as MainProvider and builds the inner provider for TB_TRANSFERENCIA
 * on galvorix, which ExecutePreDefinedProcess later runs with the transaction's DAO map.
 */
using PROJETO.DataProviders;
using COMPONENTS;

namespace PROJETO.DataProviders
{
    public partial class Processo_Excluir_TransferenciaProcessProvider : GeneralProvider
    {
        public Processo_Excluir_TransferenciaProcessProvider(IGeneralDataProvider Provider)
        {
            MainProvider = Provider;

            ExcluirTransferenciaPreDefProvider = new ExcluirTransferenciaProcessProvider(MainProvider, "TB_TRANSFERENCIA", "galvorix");
        }

        public ExcluirTransferenciaProcessProvider ExcluirTransferenciaPreDefProvider;
        private COMPONENTS.Data.DataAccessObject _Daogalvorix = null;
    }
}
