/*
 * Handler for the grid provider's SetRelationFields event. It makes sure the main provider has an
 * item, loading it from the form controls when absent, then gives the grid an empty alias map; any
 * exception is swallowed.
 */
using System;
using System.Collections.Generic;

namespace PROJETO.DataProviders
{
    public partial class PrvListaNucleoPageProvider : GeneralProvider
    {
        private void ListaNucleosGridProvider_SetRelationFields(object sender, GeneralDataProviderItem Item)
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
