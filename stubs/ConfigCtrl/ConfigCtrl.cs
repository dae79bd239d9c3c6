// Stand-in for the host program's ConfigCtrl library: the module's type code (TT) and data format
// (FF), read with CONFIG and written with CONFIG <tt> <ff> <flag> through the CIO.
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

namespace LANNOTRA
{
    /// <summary>
    /// Common configuration of a module
    /// </summary>
    public class ConfigCtrl : UserControl
    {
        //name of this assembly
        public string assemName = typeof( ConfigCtrl ).Assembly.GetName().Name;
        //version of this assembly
        public string assemVer = typeof( ConfigCtrl ).Assembly.GetName().Version.ToString();

        private CIO gIO;
        private Label lbTypeCode = new Label();
        private TextBox txtTypeCode = new TextBox();
        private Label lbDataFormat = new Label();
        private TextBox txtDataFormat = new TextBox();

        /// <summary>
        /// Constructor; the four support flags add nothing for the modules this serves
        /// </summary>
        public ConfigCtrl( CIO io, bool ifOffline, bool supportParity, bool supportDelay,
            bool supportModbusEngineer, bool supportModuleTypeCode ){
            gIO = io;
            AddField( lbTypeCode, "lbTypeCode", "Type Code (hex)", txtTypeCode, "txtTypeCode", 20 );
            AddField( lbDataFormat, "lbDataFormat", "Data Format (hex)", txtDataFormat, "txtDataFormat", 50 );
            Size = new Size( 300, 80 );
        }

        private void AddField( Label label, string labelName, string text, TextBox box, string boxName, int top ){
            label.Name = labelName;
            label.Text = text;
            label.Location = new Point( 10, top );
            label.Size = new Size( 110, 20 );
            box.Name = boxName;
            box.Location = new Point( 120, top - 2 );
            box.Size = new Size( 60, 23 );
            Controls.Add( label );
            Controls.Add( box );
        }

        /// <summary>
        /// Read the module's CONFIG into the boxes and into tt, ff
        /// </summary>
        public short GetConfig( ref byte tt, ref byte ff ){
            string rec = string.Empty;
            short err = gIO.SendCmd( "CONFIG", ref rec );
            if( err == 0 ){
                string[] config = rec.Split( ' ' );
                txtTypeCode.Text = config[1];
                txtDataFormat.Text = config[2];
                tt = Convert.ToByte( config[1], 16 );
                ff = Convert.ToByte( config[2], 16 );
            }
            return err;
        }

        /// <summary>
        /// Write the boxes to the module with flag; 0 or the error
        /// </summary>
        public short UpdateModuleConfig( byte flag ){
            string rec = string.Empty;
            return gIO.SendCmd( "CONFIG " + txtTypeCode.Text + " " + txtDataFormat.Text + " " + flag.ToString( "X2" ), ref rec );
        }

        /// <summary>
        /// Store the built-in texts of this control's labels as English
        /// </summary>
        public void SaveUILanguage( Control.ControlCollection formControls ){
            ArrayList names = new ArrayList();
            ArrayList texts = new ArrayList();
            foreach( Control c in Controls ){
                if( c is Label ){
                    names.Add( c.Name );
                    texts.Add( c.Text );
                }
            }
            Document.SaveUILanguage( assemName, "English", names, texts, false );
        }

        /// <summary>
        /// Apply the texts of Utility.UseLanguage to this control's labels
        /// </summary>
        public void LoadUILanguage( Control.ControlCollection formControls ){
            ArrayList names = new ArrayList();
            ArrayList texts = new ArrayList();
            if( !Document.LoadLanguage( assemName, Utility.UseLanguage, ref names, ref texts ) ) return;
            foreach( Control c in Controls ){
                int i = names.IndexOf( c.Name );
                if( c is Label && i >= 0 ) c.Text = (string)texts[i];
            }
        }
    }
}
