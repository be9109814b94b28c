/*
 * Holds one named query parameter with four flags; the process providers iterate these values, and
 * the member process reads the Update flag to choose its filter columns.
 */
using COMPONENTS.Data;

namespace PROJETO.DataProviders
{
    public struct ParameterStruct
    {
        public string Name;
        public Parameter Parameter;
        public bool Select;
        public bool Update;
        public bool Delete;
        public bool Relation;
    
        public ParameterStruct(string Name, Parameter Param, bool Select, bool Update, bool Delete, bool Relation)
        {
            this.Name = Name;
            this.Parameter = Param;
            this.Select = Select;
            this.Update = Update;
            this.Delete = Delete;
            this.Relation = Relation;
        }
    }
}
