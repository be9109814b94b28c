using PROJETO.DataProviders;
using GAS = COMPONENTS.Data;
using COMPONENTS;
using COMPONENTS.Utils;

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
        private GAS.DataAccessObject _Daogalvorix = null;
    }
}
