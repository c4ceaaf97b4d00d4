/*
 * A small dialog that asks for a stock-count sheet number. OK stores the trimmed text in
 * strOrderNo and closes with DialogResult.OK; Cancel closes and leaves strOrderNo as "".
 */
using System.Drawing;
using System.Windows.Forms;
using TORRAVIO.OfflineDRP.Bussiness;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    /// <summary>查询: asks for a stock-taking sheet number; strOrderNo is it, "" when cancelled.</summary>
    public class frmInputBox : Form
    {
        public string strOrderNo = "";
        private readonly TextBox txtOrderNo = new TextBox { Location = new Point(90, 16), Width = 180 };

        public frmInputBox(BussinessDistribute bussDist)
        {
            Text = "查询盘点单";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(290, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Button ok = new Button { Text = "确定", Location = new Point(110, 52), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", Location = new Point(195, 52), DialogResult = DialogResult.Cancel };
            // The handler runs before ShowDialog returns, so the caller can read the number after
            // OK.
            ok.Click += (s, e) => strOrderNo = txtOrderNo.Text.Trim();
            Controls.Add(new Label { Text = "盘点单号", Location = new Point(16, 19), AutoSize = true });
            Controls.Add(txtOrderNo);
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
