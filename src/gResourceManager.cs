/*
 * Resource manager whose two GetString overloads return the requested key itself, instead of null,
 * when no resource is found, so a missing entry shows its key rather than nothing.
 */
using System.Resources;
using System.Reflection;
using System.Globalization;

namespace PROJETO
{
    public class gResourceManager: ResourceManager
    {
        public gResourceManager(string baseName, Assembly assembly) : base(baseName, assembly) { }

        public override string GetString(string name)
        { 
            string ret = null;
            ret = base.GetString(name);

            if (ret == null) ret = name;
            return ret; 
        }

        public override string GetString(string name, CultureInfo culture) 
        {
            string ret = null;
            ret = base.GetString(name, culture);
                                 
            if (ret == null) ret = name;
            return ret; 
        }
    }
}
