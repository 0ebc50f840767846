/*
 * Holds a shared string constant naming the checked (UI checkbox) column's field.
 */
namespace dalmetia
{
    public class DalmeTiaConst
    {
        public DalmeTiaConst()
        {
        }

        /// <summary>
        ///按钮列字段名 
        /// </summary>
        public const string CheckedColumnFieldName = "bUIChecked";
    }
}
