/*
 * Starts the program on one form named on the command line. Main creates a BussinessDistribute
 * only when an argument is given and passes it to CreateForm. CreateForm builds the named form and
 * sets its m_BussDist before Application.Run shows it. An unknown or missing name prints the usage
 * and exits with code 1.
 */
using System;
using System.Windows.Forms;
using TORRAVIO.OfflineDRP.Bussiness;
using TORRAVIO.OfflineDRP.Interface.IntfCommon;

namespace TORRAVIO.OfflineDRP.Interface.AdjustPriceManage
{
    public static class Program
    {
        /// <summary>AdjustPriceManage.exe FORM [ARG]: opens the form FORM (with its constructor argument ARG).</summary>
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            SystemBaseForm form = args.Length == 0 ? null : CreateForm(args, new BussinessDistribute());
            if (form == null)
            {
                Console.Error.WriteLine("usage: AdjustPriceManage.exe frmAdjustManageVouch | frmDoAdjustPrice 1|2 | frmFilialeCheckStock"
                    + " | frmFilialeCheckStorage ALL|PART|ADJUST | frmFilialeCheckStorageRe ADJUST");
                return 1;
            }
            Application.Run(form);
            return 0;
        }

        /// <summary>Creates the form named by args[0] and hands it the business layer, before it loads.</summary>
        public static SystemBaseForm CreateForm(string[] args, BussinessDistribute bussiness)
        {
            // A missing second argument becomes "", so frmDoAdjustPrice without one fails in
            // int.Parse with a FormatException.
            string arg = args.Length > 1 ? args[1] : "";
            SystemBaseForm form;
            switch (args[0])
            {
                case "frmAdjustManageVouch": form = new frmAdjustManageVouch(); break;
                case "frmDoAdjustPrice": form = new frmDoAdjustPrice(int.Parse(arg)); break;
                case "frmFilialeCheckStock": form = new frmFilialeCheckStock(); break;
                case "frmFilialeCheckStorage": form = new frmFilialeCheckStorage(arg); break;
                case "frmFilialeCheckStorageRe": form = new frmFilialeCheckStorageRe(arg); break;
                default: return null;
            }
            // Set here, before Run raises Load, so the form's loading code finds the business
            // layer.
            form.m_BussDist = bussiness;
            return form;
        }
    }
}
