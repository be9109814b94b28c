/*
 * Abstract base that connects a scheduler appointment control to a data provider. InsertItem,
 * UpdateItem, DeleteItem and LocateRecord follow the same steps. They store the appointment in
 * SchedulerData and ask the page passed as BaseInterface to build an item through
 * LoadItemFromSchedulerControl. They hand that item to DataProvider only when it has no errors.
 * SelectItem stores the appointment and selects without building an item. GetParameters rebuilds
 * the provider's parameters either from SchedulerDataParameters or by raising
 * SetRelationParameters for subscribers.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
	public abstract class GeneralSchedulerProvider : GeneralProvider, IGeneralDataProvider
	{
		/// <summary>
		/// Null until insert or update meets an error. Item validation errors replace it with a new
		/// collection, while caught exceptions are appended under the key "Error" to whatever it
		/// already holds.
		/// </summary>
		public NameValueCollection PageErrors;
		public delegate void SetRelationParametersEventHandler(object sender);
		/// <summary>
		/// Backing delegate for SetRelationParameters; null while nobody is subscribed.
		/// </summary>
		private SetRelationParametersEventHandler SetRelationParametersEvent;
		public delegate void SetRelationFieldsEventHandler(object sender, GeneralDataProviderItem Item);
		private SetRelationFieldsEventHandler SetRelationFieldsEvent;
		public abstract GeneralDataProvider DataProvider { get; set; }
		public abstract string TableName { get; }
		public abstract string DatabaseName { get; }
		public abstract string FormID { get; }
		public abstract void SetOldParameters(GeneralDataProviderItem Item);
		/// <summary>
		/// Column-name to value table that GetParameters reads when keeping the current record.
		/// Among the operations here, only UpdateItem and DeleteItem assign it, so the other
		/// operations see the value left by an earlier call.
		/// </summary>
		private System.Collections.Hashtable _SchedulerDataParameters;
		public System.Collections.Hashtable SchedulerDataParameters
		{
			get { return _SchedulerDataParameters; }
			set { _SchedulerDataParameters = value; }
		}
		private Telerik.Web.UI.Appointment _SchedulerData;
		public Telerik.Web.UI.Appointment SchedulerData
		{
			get { return _SchedulerData; }
			set { _SchedulerData = value; }
		}
		/// <summary>
		/// Custom accessors make subscribing and unsubscribing lock-free.
		/// </summary>
		public event SetRelationParametersEventHandler SetRelationParameters
		{
			// Compare-and-swap loop. The handler is combined with the delegate just read, and the
			// result is installed only if the field still holds that same delegate. If another
			// thread changed it meanwhile, CompareExchange returns the newer value and the loop
			// retries from it, so a concurrent subscription is not lost.
			add
			{
				SetRelationParametersEventHandler vSaveHandler;
				SetRelationParametersEventHandler vCurrentHandler = this.SetRelationParametersEvent;
				do
				{
					vSaveHandler = vCurrentHandler;
					SetRelationParametersEventHandler vCombinedHandler = (SetRelationParametersEventHandler)System.Delegate.Combine(vSaveHandler, value);
					vCurrentHandler = System.Threading.Interlocked.CompareExchange(ref this.SetRelationParametersEvent, vCombinedHandler, vSaveHandler);
				} while (vCurrentHandler != vSaveHandler);
			}
			// Same retry loop for removal; Delegate.Remove returns the list unchanged when the
			// handler was never subscribed.
			remove
			{
				SetRelationParametersEventHandler vSaveHandler;
				SetRelationParametersEventHandler vCurrentHandler = this.SetRelationParametersEvent;
				do
				{
					vSaveHandler = vCurrentHandler;
					SetRelationParametersEventHandler vRemovedHandler = (SetRelationParametersEventHandler)System.Delegate.Remove(vSaveHandler, value);
					vCurrentHandler = System.Threading.Interlocked.CompareExchange(ref this.SetRelationParametersEvent, vRemovedHandler, vSaveHandler);
				} while (vCurrentHandler != vSaveHandler);
			}
		}
		/// <summary>
		/// Calls the subscribers in subscription order; does nothing when none are attached.
		/// </summary>
		public void RaiseSetRelationParametersEvent(object sender)
		{
			if (this.SetRelationParametersEvent != null)
			{
				this.SetRelationParametersEvent(sender);
			}
		}
		/// <summary>
		/// Uses the same lock-free add and remove loops as SetRelationParameters.
		/// </summary>
		public event SetRelationFieldsEventHandler SetRelationFields
		{
			add
			{
				SetRelationFieldsEventHandler vSaveHandler;
				SetRelationFieldsEventHandler vCurrentHandler = this.SetRelationFieldsEvent;
				do
				{
					vSaveHandler = vCurrentHandler;
					SetRelationFieldsEventHandler vCombinedHandler = (SetRelationFieldsEventHandler)System.Delegate.Combine(vSaveHandler, value);
					vCurrentHandler = System.Threading.Interlocked.CompareExchange(ref this.SetRelationFieldsEvent, vCombinedHandler, vSaveHandler);
				} while (vCurrentHandler != vSaveHandler);
			}
			remove
			{
				SetRelationFieldsEventHandler vSaveHandler;
				SetRelationFieldsEventHandler vCurrentHandler = this.SetRelationFieldsEvent;
				do
				{
					vSaveHandler = vCurrentHandler;
					SetRelationFieldsEventHandler vRemovedHandler = (SetRelationFieldsEventHandler)System.Delegate.Remove(vSaveHandler, value);
					vCurrentHandler = System.Threading.Interlocked.CompareExchange(ref this.SetRelationFieldsEvent, vRemovedHandler, vSaveHandler);
				} while (vCurrentHandler != vSaveHandler);
			}
		}
		public void RaiseSetRelationFields(object sender, GeneralDataProviderItem Item)
		{
			if (SetRelationFieldsEvent != null)
			{
				SetRelationFieldsEvent(sender, Item);
			}
		}
		/// <summary>
		/// Returns null by default; subclasses override it to create an empty item for their own
		/// provider name.
		/// </summary>
		public virtual GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
		{
			return null;
		}
		public virtual void RefreshParentProvider(GeneralProvider ParentProvider)
		{

		}
		public virtual void SetParametersValues(GeneralDataProvider Provider)
		{

		}
		public virtual void InitializeAlias(GeneralDataProviderItem Item)
		{

		}

		public virtual bool Validate(GeneralDataProviderItem ProviderItem)
		{
			return true;
		}

		public virtual string GetMediaQuery(GeneralDataProviderItem Item, string Column)
		{
			return "";
		}

		/// <summary>
		/// Validation is on for the load. If the load throws, or returns null so reading Errors
		/// throws, the catch records the message in PageErrors, and also on the item when one was
		/// built. Nothing is rethrown.
		/// </summary>
		public void InsertItem(IGeneralDataProvider BaseInterface, string SchedulerId, Telerik.Web.UI.Appointment SchedulerData)
		{
			GeneralDataProviderItem DataProviderItem = null;
			try
			{
				// Set first so that GetParameters, if reached during the load or the insert, finds
				// this appointment.
				this.SchedulerData = SchedulerData;
				DataProviderItem = BaseInterface.LoadItemFromSchedulerControl(true, SchedulerId);
				if (DataProviderItem.Errors.Count > 0)
				{
					// A fresh collection drops errors from any earlier call, so only this item's
					// errors are reported.
					PageErrors = new NameValueCollection();
					PageErrors.Add(DataProviderItem.Errors);
				}
				else
				{
					DataProvider.InsertItem(DataProviderItem);
				}
			}
			catch (Exception e)
			{
				if (DataProviderItem != null) DataProviderItem.Errors.Add("Scheduler", e.Message);
				if (PageErrors == null) PageErrors = new NameValueCollection();
				PageErrors.Add("Error", e.Message);
			}
		}
		/// <summary>
		/// Selects the provider's current record before the item is built, then updates it with
		/// validation on. Errors reach PageErrors as in InsertItem.
		/// </summary>
		public void UpdateItem(IGeneralDataProvider BaseInterface, string SchedulerID, Telerik.Web.UI.Appointment SchedulerData, System.Collections.Hashtable SchedulerDataParameters)
		{
			GeneralDataProviderItem DataProviderItem = null;
			try
			{
				this.SchedulerData = SchedulerData;
				// Stored before the select, so GetParameters, with SchedulerData already set, can
				// copy these values into the provider's parameters.
				this.SchedulerDataParameters = SchedulerDataParameters;

				DataProvider.SelectItem(false, 0, FormPositioningEnum.Current);

				DataProviderItem = BaseInterface.LoadItemFromSchedulerControl(true, SchedulerID);
				if (DataProviderItem.Errors.Count > 0)
				{
					PageErrors = new NameValueCollection();
					PageErrors.Add(DataProviderItem.Errors);
				}
				else
				{
					DataProvider.UpdateItem(DataProviderItem);
				}
			}
			catch (Exception e)
			{
				if (PageErrors == null) PageErrors = new NameValueCollection();
				PageErrors.Add("Error", e.Message);
			}


		}
		/// <summary>
		/// Builds the item without validation. Errors are shown through the page's ShowErrors,
		/// which needs BaseInterface to be a GeneralDataPage. Any exception is discarded and
		/// PageErrors is left untouched.
		/// </summary>
		public void DeleteItem(IGeneralDataProvider BaseInterface, string SchedulerID, Telerik.Web.UI.Appointment SchedulerData, System.Collections.Hashtable SchedulerDataParameters)
		{

			GeneralDataProviderItem DataProviderItem = null;
			try
			{
				this.SchedulerData = SchedulerData;
				this.SchedulerDataParameters = SchedulerDataParameters;
				DataProviderItem = BaseInterface.LoadItemFromSchedulerControl(false, SchedulerID);
				if (DataProviderItem.Errors.Count > 0)
				{
					((PROJETO.DataPages.GeneralDataPage)BaseInterface).ShowErrors();
				}
				else
				{
					DataProvider.DeleteItem(DataProviderItem);
				}
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Same flow as DeleteItem, but positions the provider on the matching record instead of
		/// deleting it.
		/// </summary>
		public void LocateRecord(IGeneralDataProvider BaseInterface, string SchedulerID, Telerik.Web.UI.Appointment SchedulerData)
		{
			GeneralDataProviderItem DataProviderItem = null;
			try
			{
				this.SchedulerData = SchedulerData;
				DataProviderItem = BaseInterface.LoadItemFromSchedulerControl(false, SchedulerID);
				if (DataProviderItem.Errors.Count > 0)
				{
					((PROJETO.DataPages.GeneralDataPage)BaseInterface).ShowErrors();
				}
				else
				{
					DataProvider.LocateRecord(DataProviderItem);
				}
			}
			catch (Exception) { }
		}
		/// <summary>
		/// Only stores the appointment and selects the current record at position 0; exceptions are
		/// discarded.
		/// </summary>
		public void SelectItem(IGeneralDataProvider BaseInterface, string SchedulerID, Telerik.Web.UI.Appointment SchedulerData)
		{
			try
			{
				this.SchedulerData = SchedulerData;
				DataProvider.SelectItem(0, FormPositioningEnum.Current);
			}
			catch (Exception) { }
		}

		/// <summary>
		/// Acts only when Provider is this object's own DataProvider, by reference; any other
		/// provider keeps its parameters.
		/// </summary>
		public void CreateEmptyParameters(GeneralDataProvider Provider)
		{
			if (this.DataProvider == Provider)
			{
				Provider.Parameters.Clear();
				Provider.CreateParameters();
			}
		}
		/// <summary>
		/// Example: the rebuilt parameters have keys id and Data, and SchedulerDataParameters holds
		/// only id = 5. With KeepCurrentRecord true and SchedulerData set, id receives 5 and Data
		/// receives null, because a Hashtable lookup of a missing key returns null. With
		/// KeepCurrentRecord true but no appointment, the fresh parameters stay as created.
		/// </summary>
		public void GetParameters(bool KeepCurrentRecord, GeneralDataProvider Provider)
		{
			CreateEmptyParameters(Provider);

			if (KeepCurrentRecord)
			{
				if (this.SchedulerData != null)
				{
					foreach (string ColumnName in Provider.Parameters.Keys)
					{
						Provider.Parameters[ColumnName].Parameter.SetValue(this.SchedulerDataParameters[ColumnName]);
					}
				}
			}
			else
			{
				// Subscribers fill the relation parameters instead; this object is passed as
				// sender.
				RaiseSetRelationParametersEvent(this);
			}
		}
		public GeneralDataProviderItem GetCurrentItem(FormPositioningEnum Positioning, bool UpdateFromUI)
		{
			return null;
		}
		/// <summary>
		/// Runs only for this object's own provider, in a fixed order: alias values are set first,
		/// then auxiliary tables, formulas and links.
		/// </summary>
		public void OnSelectedItem(GeneralDataProvider Provider, GeneralDataProviderItem Item, bool UpdateFromUI)
		{
			if (DataProvider == Provider)
			{
				InitializeAlias(Item);
				FillAuxiliarTables();
				ShowFormulas();
				SetLinks();
			}
		}
		/// <summary>
		/// These loaders return null here; the scheduler operations call
		/// LoadItemFromSchedulerControl on the page passed in, not on this object.
		/// </summary>
		public GeneralDataProviderItem LoadItemFromControl(bool EnableValidation)
		{
			return null;
		}
		public GeneralDataProviderItem LoadItemFromGridControl(bool EnableValidation, string Grid)
		{
			return null;
		}
		public GeneralDataProviderItem LoadItemFromSchedulerControl(bool EnableValidation, string Scheduler)
		{
			return null;
		}
		public GeneralDataProviderItem LoadItemFromImageGalleryControl(bool EnableValidation, string ImageGallery)
		{
			return null;
		}
		public GeneralDataProviderItem LoadItemFromGanttControl(bool EnableValidation, string Gantt)
		{
			return null;
		}
		public GeneralDataProviderItem LoadItemFromDependenciesGanttControl(bool EnableValidation, string Gantt)
		{
			return null;
		}

		public virtual void ShowFormulas()
		{

		}
		public void DeleteChildItens()
		{

		}
		public virtual void SetLinks()
		{

		}
		public void OnCommiting()
		{
		}
		public void OnRollbacking()
		{
		}
	}
}
