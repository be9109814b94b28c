using System.Collections;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Web;
using System.Web.Compilation;
using System.Xml.Linq;

namespace PROJETO
{
	/// <summary>The site's resource provider (web.config globalization resourceProviderFactoryType): a page's local resources
	/// (HttpContext.GetLocalResourceObject, e.g. the static combo texts "GComboBoxItemN") are the data of
	/// App_LocalResources/&lt;page file&gt;.resx in the site's folder, global ones App_GlobalResources/&lt;class&gt;.resx.</summary>
	public class ResxResourceProviderFactory : ResourceProviderFactory
	{
		/// <summary>The site's folder; HttpRuntime.AppDomainAppPath when not set.</summary>
		public static string Root;

		public override IResourceProvider CreateGlobalResourceProvider(string classKey)
		{
			return new ResxResourceProvider(Path.Combine("App_GlobalResources", classKey + ".resx"));
		}

		public override IResourceProvider CreateLocalResourceProvider(string virtualPath)
		{
			return new ResxResourceProvider(Path.Combine("App_LocalResources", VirtualPathUtility.GetFileName(virtualPath) + ".resx"));
		}

		private class ResxResourceProvider : IResourceProvider, IResourceReader
		{
			private readonly Hashtable Data = new Hashtable();

			public ResxResourceProvider(string File)
			{
				string Path = System.IO.Path.Combine(Root ?? HttpRuntime.AppDomainAppPath ?? "", File);
				if (System.IO.File.Exists(Path))
					foreach (XElement Item in XDocument.Load(Path).Root.Elements("data"))
						Data[(string)Item.Attribute("name")] = (string)Item.Element("value");
			}

			public object GetObject(string resourceKey, CultureInfo culture) { return Data[resourceKey]; }
			public IResourceReader ResourceReader { get { return this; } }
			public IDictionaryEnumerator GetEnumerator() { return Data.GetEnumerator(); }
			IEnumerator IEnumerable.GetEnumerator() { return Data.GetEnumerator(); }
			public void Close() { }
			public void Dispose() { }
		}
	}
}
