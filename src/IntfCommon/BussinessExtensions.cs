using System.Data;
using TORRAVIO.OfflineDRP.Bussiness;

namespace TORRAVIO.OfflineDRP.Interface.IntfCommon
{
    /// <summary>
    /// The out and input-table forms of the business calls that frmFilialeCheckStorage uses
    /// (C# cannot overload the ref members on out).
    /// </summary>
    public static class BussinessExtensions
    {
        public static int ExecuteBussiness(this BussinessDistribute bussiness, string code, ref string xml, out DataTable dt)
        {
            dt = null;
            return bussiness.ExecuteBussiness(code, ref xml, ref dt);
        }

        public static int ExecuteBussiness(this BussinessDistribute bussiness, string code, ref string xml, DataTable input, out DataTable dt)
        {
            dt = input;
            return bussiness.ExecuteBussiness(code, ref xml, ref dt);
        }

        public static int Query(this BussinessDistribute bussiness, string code, ref string xml, out DataSet ds)
        {
            ds = null;
            return bussiness.Query(code, ref xml, ref ds);
        }
    }
}
