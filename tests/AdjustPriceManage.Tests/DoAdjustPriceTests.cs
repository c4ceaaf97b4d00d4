using System;
using System.Data;
using DevExpress.XtraEditors;
using TORRAVIO.OfflineDRP.Interface.AdjustPriceManage;
using Xunit;

namespace AdjustPriceManage.Tests
{
    /// <summary>frmDoAdjustPrice (1 customer, 2 warehouse) as the start opens it.</summary>
    public class DoAdjustPriceTests : IDisposable
    {
        private readonly Ui m_Ui = new Ui();

        public void Dispose() { m_Ui.Dispose(); }

        [Fact]
        public void NewDropsDownTheCustomersOrWarehouses()
        {
            frmDoAdjustPrice customer = m_Ui.Open<frmDoAdjustPrice>("frmDoAdjustPrice", "1");
            m_Ui.Click(customer, "btnAdd");
            LookUpEdit cbo = Ui.Get<LookUpEdit>(customer, "cboCustomer");
            Assert.Equal(2, ((System.Collections.IList)System.Windows.Forms.ListBindingHelper.GetList(cbo.Properties.DataSource)).Count);
            cbo.ItemIndex = 1;
            Assert.Equal("C002", cbo.Text);

            frmDoAdjustPrice warehouse = m_Ui.Open<frmDoAdjustPrice>("frmDoAdjustPrice", "2");
            m_Ui.Click(warehouse, "btnAdd");
            LookUpEdit ware = Ui.Get<LookUpEdit>(warehouse, "cboWarehouse");
            ware.ItemIndex = 0;
            Assert.Equal("总仓", ware.Text);
        }
    }
}
