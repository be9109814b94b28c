/*
 * Holds the settings for one report: its Trdx value, a base directory normalised to end in a
 * single slash, and data sources keyed by name. The constructor fixes the first two and starts
 * with no data sources. The RegisterDataSource overloads then add sources one at a time;
 * DatabaseType is left empty when omitted.
 */
using System;
using System.Collections.Generic;
using Telerik.Reporting.Services;

public class ReportConfiguration
{
    #region PPT

    #region Attributes
    private string _Trdx;
    private string _BaseDirectory;
    private Dictionary<string, ReportConfigurationDatasource> _DataSources;

    #endregion

    #region Properties
    public string Trdx
    {
        get { return _Trdx; }
        private set { _Trdx = value; }
    }
    public string BaseDirectory
    {
        get { return _BaseDirectory; }
        private set { _BaseDirectory = value; }
    }
    public Dictionary<string, ReportConfigurationDatasource> DataSources
    {
        get { return _DataSources; }
        private set { _DataSources = value; }
    }

    #endregion

    #region Constructor
    public ReportConfiguration(string Trdx, string BaseDirectory)
    {
        this.Trdx = Trdx;
        // Trims whitespace, strips every trailing backslash or slash, then appends exactly one
        // '/': " C:\r\\ " becomes "C:\r/". A null BaseDirectory throws NullReferenceException.
        this.BaseDirectory = BaseDirectory.Trim().TrimEnd('\\', '/') + "/";
        DataSources = new Dictionary<string, ReportConfigurationDatasource>();
    }

    #endregion

    #region RegisterDataSource

    public void RegisterDataSource(string Trdx, string DataSourceName, string DatabaseName)
    {
        RegisterDataSource(Trdx, DataSourceName, DatabaseName, "");
    }

    /// <summary>
    /// Keyed by DataSourceName, so registering the same name twice throws ArgumentException. Each
    /// source keeps its own Trdx, which may differ from the configuration's.
    /// </summary>
    public void RegisterDataSource(string Trdx, string DataSourceName, string DatabaseName, string DatabaseType)
    {
        DataSources.Add(DataSourceName, new ReportConfigurationDatasource() { Trdx = Trdx, DatasourceName = DataSourceName, DatabaseName = DatabaseName, DatabaseType = DatabaseType });
    }

    #endregion

    #region Structures
    /// <summary>
    /// A struct, so reading an entry from DataSources returns a copy; changing that copy's fields
    /// leaves the stored entry unchanged.
    /// </summary>
    public struct ReportConfigurationDatasource
    {
        public string Trdx;
        public string DatasourceName;
        public string DatabaseName;
        public string DatabaseType;
    }

    #endregion

    #endregion
}
