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
                UI_VW f = new UI_VW(io, ifOffline);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    f.Text = io.module.ID + "====[" + io.module.Firmware + "]";
                }
                // Dispose runs only when ShowDialog returns without throwing; an exception skips
                // it and goes straight to the catch.
                f.Dispose();
            }
            catch (Exception e)
            {
                // The module ID is prefixed directly onto the message text, with no separator.
                EventCenter.Raise(io.module.ID + "Load Form Failed", e.Message);
            }
        }
    }
}
