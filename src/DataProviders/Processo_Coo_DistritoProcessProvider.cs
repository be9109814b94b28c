/*
 * Runs one transactional update on the "galvorix" database and delegates the work to a
 * PrvAtualizarSupProcessProvider built for the "supervisao" table. ExecutePreDefinedProcess opens
 * the connection and starts a transaction. It then publishes the connection in the session under
 * "AllDaos" and passes it to that child. The transaction is committed only after the child
 * returns; any exception rolls it back and is thrown again.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Net.Mail;
using System.Net.Http;
using System.Collections.Generic;
using System.Drawing.Imaging;
using Telerik.Reporting.Services;
using Telerik.Reporting.Services.WebApi;
using COMPONENTS.Data;
using Telerik.Web.UI;
using System.Linq.Expressions;
using System.Diagnostics.CodeAnalysis;
using Telerik.Reporting;
using Telerik.Reporting.Cache;
using Amazon.S3.Model;

namespace PROJETO.DataProviders
{
public class Processo_Coo_DistritoProcessProvider : GeneralProvider
{
	
	/// <summary>
	/// Backing field for Daogalvorix: it stays null until the getter first runs, and the setter
	/// lets a caller supply its own connection object.
	/// </summary>
	private COMPONENTS.Data.DataAccessObject _Daogalvorix;
	public PrvAtualizarSupProcessProvider PrvAtualizarSupPreDefProvider;

    public Processo_Coo_DistritoProcessProvider(IGeneralDataProvider Provider)
	{
		MainProvider = Provider;
		PrvAtualizarSupPreDefProvider = new PrvAtualizarSupProcessProvider(MainProvider, "supervisao", "galvorix");
	}
	public override GeneralDataProviderItem GetDataProviderItem(GeneralDataProvider Provider)
	{
		
		return null;
	}
	public COMPONENTS.Data.DataAccessObject Daogalvorix
	{
		get 
		{ 
			if (_Daogalvorix == null)
				_Daogalvorix = Utility.GetDAO("galvorix");
			return _Daogalvorix; 
		} 
		set 
		{ 
			_Daogalvorix = value;
		} 
	}
	
	public void ExecutePreDefinedProcess()
	{
		
		bool vConnectionBd = false;
		try
		{ 
			Dictionary<String, COMPONENTS.Data.DataAccessObject> vDaos = new Dictionary<String, COMPONENTS.Data.DataAccessObject>();
			
			Daogalvorix.OpenConnection();
			Daogalvorix.BeginTrans();
			// Set only after OpenConnection and BeginTrans both succeed, so the catch rolls back
			// only a transaction that was actually started.
			vConnectionBd = true;
			vDaos.Add("galvorix", Daogalvorix);
			System.Web.HttpContext.Current.Session["AllDaos"] = vDaos;
			
			
			PrvAtualizarSupPreDefProvider.ExecutePreDefinedProcess(null, AliasVariables, vDaos);
			
			Daogalvorix.CommitTrans();
			System.Web.HttpContext.Current.Session.Remove("AllDaos");

			
		}
		catch (Exception vEx)
        {
			// The session key is removed on the failure path as well as after the commit, so no
			// run leaves the connection map in the session.
			System.Web.HttpContext.Current.Session.Remove("AllDaos");

			if (vConnectionBd)
			{
				Daogalvorix.RollBack();
			}
			
            throw vEx;
        }
	}
    
	public override void FillAuxiliarTables()
	{
		
	}
}

}
