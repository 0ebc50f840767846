// Stands in for the maker's ixnotia library: what 003_alvonor needs from it (column meta of a table/view).
namespace ixnotia
{
    public class FieldMetaModel
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public int Length { get; set; }
        public bool IsNullable { get; set; }
        public bool IsPrimaryKey { get; set; }
        public bool IsIdentity { get; set; }
        public string DefaultValue { get; set; }
        public string Remark { get; set; }
    }
}
