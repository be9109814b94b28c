using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Xml.Linq;
using Telerik.Reporting;

namespace PROJETO
{
    /// <summary>
    /// Points the data sources of a Telerik report definition (.trdx) at the configured databases: the SqlDataSource
    /// elements named in the map of the .trdx get the ConnectionString (and, when the value carries "|ProviderName",
    /// the ProviderName) of their database. The result is a copy in the reports cache folder; sub-reports
    /// (UriReportSource elements) are rewritten the same way and referenced by their absolute path.
    /// </summary>
    public class TelerikReportConnectionStringManager
    {
        private readonly Dictionary<string, Dictionary<string, string>> ConnectionsByTrdx;
        private readonly string BaseDirectory;

        /// <param name="connectionsByTrdx">.trdx (as registered in the report configuration) → data source name → "connection string[|provider name]".</param>
        /// <param name="baseDirectory">Virtual directory of the report definitions (the .trdx names are relative to it).</param>
        public TelerikReportConnectionStringManager(Dictionary<string, Dictionary<string, string>> connectionsByTrdx, string baseDirectory)
        {
            ConnectionsByTrdx = connectionsByTrdx ?? new Dictionary<string, Dictionary<string, string>>();
            BaseDirectory = baseDirectory ?? "";
        }

        /// <summary>Rewrites the report the source points to (a physical path) and returns a source for the rewritten copy, with the same parameters.</summary>
        public ReportSource UpdateReportSource(UriReportSource reportSource)
        {
            // A null source gives null; a missing file gives the same source back, not a copy.
            if (reportSource == null || string.IsNullOrEmpty(reportSource.Uri) || !File.Exists(reportSource.Uri))
                return reportSource;
            // Full path and case-insensitive set, so the comparisons in Rewrite and ConnectionsOf
            // see one form.
            var Result = new UriReportSource { Uri = Rewrite(Path.GetFullPath(reportSource.Uri), new HashSet<string>(StringComparer.OrdinalIgnoreCase)) };
            foreach (KeyValuePair<string, object> Parameter in reportSource.Parameters)
                Result.Parameters[Parameter.Key] = Parameter.Value;
            return Result;
        }

        /// <summary>Writes the rewritten copy of a .trdx into the cache folder and returns its path.</summary>
        private string Rewrite(string FilePath, HashSet<string> Visiting)
        {
            // A report already on the current chain returns its own path, so a sub-report cycle
            // points back at the unrewritten file instead of recursing forever.
            if (!Visiting.Add(FilePath)) return FilePath;
            XDocument Document = XDocument.Load(FilePath, LoadOptions.PreserveWhitespace);
            Dictionary<string, string> Connections = ConnectionsOf(FilePath);

            // Matching the local name ignores the XML namespace of the definition.
            foreach (XElement DataSource in Document.Descendants().Where(E => E.Name.LocalName == "SqlDataSource").ToList())
            {
                string Name = (string)DataSource.Attribute("Name");
                string Value;
                // Data sources without an entry keep the connection written in the file.
                if (Name == null || Connections == null || !TryGet(Connections, Name, out Value) || Value == null) continue;
                // "connection string|provider name": the part after the last '|' is a provider only if it is no "key=value" part of the connection string.
                int Separator = Value.LastIndexOf('|');
                // "Server=a;Database=b|System.Data.SqlClient" splits into both parts.
                // "Server=a;Pwd=x|y;Database=b" has '=' after the last '|', so all of it is the
                // connection string.
                if (Separator >= 0 && (Value.IndexOf('=', Separator) >= 0 || Value.IndexOf(';', Separator) >= 0)) Separator = -1;
                DataSource.SetAttributeValue("ConnectionString", Separator >= 0 ? Value.Substring(0, Separator) : Value);
                // A trailing "|" only trims the connection string; ProviderName keeps its value
                // from the file.
                if (Separator >= 0 && Value.Substring(Separator + 1).Trim() != "")
                    DataSource.SetAttributeValue("ProviderName", Value.Substring(Separator + 1).Trim());
            }

            // Sub-reports: relative paths would be resolved against the cache folder, so they become absolute (and rewritten too).
            foreach (XElement SubReport in Document.Descendants().Where(E => E.Name.LocalName == "UriReportSource").ToList())
            {
                XAttribute Uri = SubReport.Attribute("Uri");
                if (Uri == null || string.IsNullOrWhiteSpace(Uri.Value)) continue;
                string SubPath = ResolvePath(Uri.Value, Path.GetDirectoryName(FilePath));
                // References that cannot be resolved or do not exist stay as written.
                if (SubPath == null || !File.Exists(SubPath)) continue;
                // Other sub-report files, such as packaged reports, only get the absolute path and
                // are not rewritten.
                Uri.Value = string.Equals(Path.GetExtension(SubPath), ".trdx", StringComparison.OrdinalIgnoreCase) ? Rewrite(SubPath, Visiting) : SubPath;
            }

            string CacheDirectory = GetCacheDirectory(FilePath);
            Directory.CreateDirectory(CacheDirectory);
            // The name carries a hash of the source path and the rewritten content: the same report with the same connections reuses its copy.
            string CopyPath = Path.Combine(CacheDirectory, Path.GetFileNameWithoutExtension(FilePath) + "_" + Hash(FilePath + "\n" + Document.ToString(SaveOptions.DisableFormatting)) + Path.GetExtension(FilePath));
            if (!File.Exists(CopyPath))
            {
                // A unique temp name per write, moved into place, so a half-written copy is never
                // seen under CopyPath.
                string TempPath = CopyPath + "." + Guid.NewGuid().ToString("N") + ".tmp";
                Document.Save(TempPath, SaveOptions.DisableFormatting);
                try
                {
                    if (!File.Exists(CopyPath)) File.Move(TempPath, CopyPath);
                }
                catch (IOException)
                {
                    // File.Move throws when the target exists. Another writer got there first with
                    // the same content by hash, so that case is accepted.
                    if (!File.Exists(CopyPath)) throw;
                }
                finally
                {
                    // The temp file goes whether it was moved or not.
                    if (File.Exists(TempPath)) File.Delete(TempPath);
                }
            }
            // Removed again so that a report used from two sibling places is rewritten each time
            // rather than left unrewritten.
            Visiting.Remove(FilePath);
            return CopyPath;
        }

        /// <summary>The data source map of a .trdx: the key naming the same file (relative to the base directory, or by file name).</summary>
        private Dictionary<string, string> ConnectionsOf(string FilePath)
        {
            foreach (KeyValuePair<string, Dictionary<string, string>> Entry in ConnectionsByTrdx)
            {
                // Keys are resolved against the base directory, with no directory of their own.
                string KeyPath = ResolvePath(Entry.Key, null);
                if (KeyPath != null && string.Equals(Path.GetFullPath(KeyPath), FilePath, StringComparison.OrdinalIgnoreCase))
                    return Entry.Value;
            }
            // The fallback by file name alone takes the first key in dictionary order when two
            // folders hold the same name.
            foreach (KeyValuePair<string, Dictionary<string, string>> Entry in ConnectionsByTrdx)
            {
                // Both separators become the platform one, so "sub/a.trdx" and "sub\\a.trdx" both
                // give "a.trdx".
                if (string.Equals(Path.GetFileName(Entry.Key.Replace('/', '\\').Replace('\\', Path.DirectorySeparatorChar)), Path.GetFileName(FilePath), StringComparison.OrdinalIgnoreCase))
                    return Entry.Value;
            }
            return null;
        }

        private static bool TryGet(Dictionary<string, string> Connections, string Name, out string Value)
        {
            // An exact name wins; otherwise the first case-insensitive match.
            if (Connections.TryGetValue(Name, out Value)) return true;
            foreach (KeyValuePair<string, string> Entry in Connections)
            {
                if (string.Equals(Entry.Key, Name, StringComparison.OrdinalIgnoreCase))
                {
                    Value = Entry.Value;
                    return true;
                }
            }
            return false;
        }

        /// <summary>Physical path of a report reference: absolute as is, "~/" or "/" through the web application,
        /// else relative to the given directory, or (without one) to the base directory.</summary>
        private string ResolvePath(string Reference, string RelativeTo)
        {
            try
            {
                string Normalized = Reference.Trim().Replace('\\', '/');
                // Other schemes such as http give null, which callers treat as unresolvable.
                if (Normalized.Contains("://") && !Normalized.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) return null;
                if (Normalized.StartsWith("file://", StringComparison.OrdinalIgnoreCase)) return new Uri(Normalized).LocalPath;
                // "C:\\Reports\\a.trdx" is returned as is; a leading "/" goes through the web
                // application instead.
                if (Path.IsPathRooted(Reference) && !Normalized.StartsWith("/")) return Reference;
                HttpContext Context = HttpContext.Current;
                if (Normalized.StartsWith("~/") || Normalized.StartsWith("/"))
                    return Context != null ? Context.Server.MapPath(Normalized) : Path.GetFullPath(Normalized.TrimStart('~', '/'));
                if (RelativeTo != null)
                    return Path.GetFullPath(Path.Combine(RelativeTo, Normalized.Replace('/', Path.DirectorySeparatorChar)));
                // "~/Reports" and "Sub/a.trdx" give "~/Reports/Sub/a.trdx".
                string Base = BaseDirectory.Replace('\\', '/').TrimEnd('/') + "/";
                if (Context != null)
                    return Context.Server.MapPath(Base + Normalized);
                return Path.GetFullPath(Path.Combine(Base.TrimStart('~', '/').Replace('/', Path.DirectorySeparatorChar), Normalized.Replace('/', Path.DirectorySeparatorChar)));
            }
            catch
            {
                // Any failure, such as a null reference or a path outside the application, counts
                // as unresolvable.
                return null;
            }
        }

        /// <summary>~/App_Data/ReportsCache of the web application; without a request, a ReportsCache folder next to the report.</summary>
        private static string GetCacheDirectory(string FilePath)
        {
            HttpContext Context = HttpContext.Current;
            if (Context != null)
                return Context.Server.MapPath("~/App_Data/ReportsCache");
            return Path.Combine(Path.GetDirectoryName(FilePath), "ReportsCache");
        }

        private static string Hash(string Text)
        {
            using (SHA1 Sha = SHA1.Create())
            {
                byte[] Bytes = Sha.ComputeHash(Encoding.UTF8.GetBytes(Text));
                // The first 8 of the 20 SHA-1 bytes give 16 lowercase hex characters, as in
                // "Sales_" + 16 hex + ".trdx".
                return BitConverter.ToString(Bytes, 0, 8).Replace("-", "").ToLowerInvariant();
            }
        }
    }
}
