/*
 * Holds a delivery method's fee and tax rate; IsNull starts true to mark an object with no loaded
 * record.
 */
namespace EvreTix.Model
{
    /// <summary>送货方式（ZL_Delivier）</summary>
    public class M_Delivier
    {
        public M_Delivier()
        {
            IsNull = true;
        }

        public bool IsNull { get; set; }
        /// <summary>运费</summary>
        public double delitype { get; set; }
        /// <summary>税率（%）</summary>
        public double shuilv { get; set; }
    }
}
