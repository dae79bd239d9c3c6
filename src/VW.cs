/*
 * Shows the UI_VW dialog modally for a plugin call, passing the io and offline flag, and reports
 * any failure through EventCenter.
 */
using System;
using System.Windows.Forms;

namespace LANNOTRA
{
    public class VW : IPlugin
    {
        public void Execute(CIO io, bool ifOffline)
        {
            try
            {
                using (UI_VW f = new UI_VW(io, ifOffline))
                {
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        f.Text = io.module.ID + "====[" + io.module.Firmware + "]";
                    }
                }
            }
            catch (Exception e)
            {
                // Exceptions stop here and never reach the caller; the module ID prefixes the
                // event text.
                EventCenter.Raise(io.module.ID + "Load Form Failed", e.Message);
            }
        }
    }
}
