using System.Web.UI;
using PROJETO.DataProviders;

namespace PROJETO.DataPages
{
	public enum FormStateEnum { View, Insert, Edit }

	/// <summary>Base of the site's data pages: the page is the IGeneralDataProvider of its page provider.</summary>
	public abstract class GeneralDataPage : Page, IGeneralDataProvider
	{
		public FormStateEnum PageState { get; set; }
		public abstract GeneralDataProvider DataProvider { get; set; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string FormID { get; }
		public abstract GeneralDataProviderItem LoadItemFromControl(bool EnableValidation);
		public abstract GeneralDataProviderItem LoadItemFromSchedulerControl(bool EnableValidation, string Scheduler);
		public abstract GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider);
		public abstract void SetParametersValues(GeneralDataProvider Provider);
		public abstract void GetParameters(bool KeepCurrentRecord, GeneralDataProvider Provider);
		public abstract void OnSelectedItem(GeneralDataProvider Provider, GeneralDataProviderItem Item, bool UpdateFromUI);
		public abstract void ShowErrors();
	}
}
