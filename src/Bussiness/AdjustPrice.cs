using System;
using System.Data;
using System.Xml;

namespace TORRAVIO.OfflineDRP.Bussiness
{
    /// <summary>340002/340003: price-adjustment vouchers and their execution for customers and warehouses.</summary>
    public partial class BussinessDistribute
    {
        private void RegisterAdjustPrice()
        {
            Register("340003/QueryAdjustPriceHead/QueryCustomer", (q, r, i) => Select(CustomerList));
            Register("340003/QueryAdjustPriceHead/QueryWarehouse", (q, r, i) => Select(WarehouseList));
            Register("340003/QueryAdjustPriceHead/QueryPriceNo", (q, r, i) =>
                Select("SELECT fchrReceiptNo FROM AdjustPrice ORDER BY fchrReceiptNo"));
            Register("340003/QueryProuct/QueryProductList", (q, r, i) => q.GetAttribute("AdjustPriceNo") == ""
                ? Select(ProductList + " ORDER BY fchrProductNo")
                : Select(ProductList + " WHERE fchrProductNo = @p0", q.GetAttribute("AdjustPriceNo")));
            Register("340003/Query/QueryWarehouse", (q, r, i) => Select(WarehouseList));
            Register("340003/Query/QueryProductList", (q, r, i) => Select(ProductList + " ORDER BY fchrProductNo"));
            Register("340003/Query/QueryColor", (q, r, i) => Select("SELECT fchrCode, fchrCodeName, fchrValue1 FROM Color ORDER BY fchrCode"));
            Register("340003/Query/QuerySize", (q, r, i) => Select("SELECT fchrCode, fchrCodeName FROM Size ORDER BY fchrCode"));
            Register("340003/Query/QueryTrunk", (q, r, i) =>
                Select("SELECT fchrCode AS fchrTrunkCode, fchrCodeName AS fchrTrunkDesc FROM Trunk ORDER BY fchrCode"));
        }
    }
}
