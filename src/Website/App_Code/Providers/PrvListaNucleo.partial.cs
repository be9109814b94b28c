using System;
using System.Collections.Generic;
using GAS = COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public partial class PrvListaNucleoPageProvider : GeneralProvider
    {
        private void ListaNucleosGridProvider_SetRelationFields(object sender, GAS.GeneralDataProviderItem Item)
        {
            try
            {
                if (MainProvider.DataProvider.Item == null)
                {
                    MainProvider.DataProvider.Item = MainProvider.LoadItemFromControl(false);
                }
                ListaNucleosGridProvider.AliasVariables = new Dictionary<string, object>();
            }
            catch (Exception)
            {
            }
        }
    }

}
