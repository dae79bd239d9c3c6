/*
 * Runs a Windows Forms test dialog for a VW sensor module with four tab pages: configuration,
 * per-channel readings, event log and about. The constructor builds the controls, subscribes to
 * the static EventCenter events and creates a ConfigCtrl, plus an iniComment in some cases. Load
 * then fills the about list, applies the UI language and reads the trigger time and frequency
 * range from the module. A Read button starts readTimer, and each tick reads one of four values
 * for the chosen board and channel until all four are shown. Closing stops the timer and removes
 * the EventCenter subscriptions.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Collections;
using System.Windows.Forms;
namespace LANNOTRA
{
    //user must be implemnt this function
    //User Interface

    /// <summary>
    /// ClassName:    UI_VW
    /// Description:  User Interface of VW senosr Function Test Program
    /// </summary>
    public class UI_VW : System.Windows.Forms.Form
    {
        #region Constructor, destructor
        /// <summary>
        /// Only disposed in Dispose when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbRR0;
        private System.Windows.Forms.ListBox lstAbout;
        private System.Windows.Forms.TabPage tbVW;
        private System.Windows.Forms.Label lbTT0;
        private System.Windows.Forms.Label lbRT0;
        private System.Windows.Forms.Label lbHz0;
        private System.Windows.Forms.Button btnReadVW0;
        private System.Windows.Forms.TabPage tbEvent;
        private System.Windows.Forms.CheckBox ckLogOption;
        private System.Windows.Forms.Button btnSaveEvent;
        private System.Windows.Forms.ListBox lstEvent;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.TabPage tbAbout;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.TabControl tabVW;
        private System.Windows.Forms.TabPage tbConfiguration;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.Label lbBoard;
        private System.Windows.Forms.ComboBox cboVWTrigger;
        private System.Windows.Forms.Label lbVWTrigger;
        private System.Windows.Forms.ComboBox cboVWFreq;
        private System.Windows.Forms.Label lbFreqSelection;
        private System.Windows.Forms.Label lbRegistor;
        private System.Windows.Forms.Label lbThermistor;
        private System.Windows.Forms.Label lbRTD;
        private System.Windows.Forms.Label lbVWSampleFreq;
        private System.Windows.Forms.ComboBox cboVWAddress;
        private System.Windows.Forms.Button btnReadVW7;
        private System.Windows.Forms.Button btnReadVW5;
        private System.Windows.Forms.Button btnReadVW6;
        private System.Windows.Forms.Button btnReadVW3;
        private System.Windows.Forms.Button btnReadVW4;
        private System.Windows.Forms.Button btnReadVW2;
        private System.Windows.Forms.Button btnReadVW1;
        private System.Windows.Forms.TextBox txtRTD0;
        private System.Windows.Forms.TextBox txtFreq0;
        private System.Windows.Forms.TextBox txtRegister0;
        private System.Windows.Forms.TextBox txtThermistor0;
        private System.Windows.Forms.TextBox txtFreq6;
        private System.Windows.Forms.TextBox txtFreq5;
        private System.Windows.Forms.TextBox txtFreq4;
        private System.Windows.Forms.TextBox txtFreq3;
        private System.Windows.Forms.TextBox txtFreq2;
        private System.Windows.Forms.TextBox txtFreq1;
        private System.Windows.Forms.TextBox txtFreq7;
        private System.Windows.Forms.TextBox txtRTD7;
        private System.Windows.Forms.Label lbRT7;
        private System.Windows.Forms.TextBox txtRTD6;
        private System.Windows.Forms.Label lbRT6;
        private System.Windows.Forms.TextBox txtRTD5;
        private System.Windows.Forms.Label lbRT5;
        private System.Windows.Forms.TextBox txtRTD4;
        private System.Windows.Forms.Label lbRT4;
        private System.Windows.Forms.TextBox txtRTD3;
        private System.Windows.Forms.Label lbRT3;
        private System.Windows.Forms.TextBox txtRTD2;
        private System.Windows.Forms.Label lbRT2;
        private System.Windows.Forms.TextBox txtRTD1;
        private System.Windows.Forms.Label lbRT1;
        private System.Windows.Forms.Label lbHz7;
        private System.Windows.Forms.Label lbHz6;
        private System.Windows.Forms.Label lbHz5;
        private System.Windows.Forms.Label lbHz4;
        private System.Windows.Forms.Label lbHz3;
        private System.Windows.Forms.Label lbHz2;
        private System.Windows.Forms.Label lbHz1;
        private System.Windows.Forms.TextBox txtRegister7;
        private System.Windows.Forms.Label lbRR7;
        private System.Windows.Forms.TextBox txtRegister6;
        private System.Windows.Forms.Label lbRR6;
        private System.Windows.Forms.TextBox txtRegister5;
        private System.Windows.Forms.Label lbRR5;
        private System.Windows.Forms.TextBox txtRegister4;
        private System.Windows.Forms.Label lbRR4;
        private System.Windows.Forms.TextBox txtRegister3;
        private System.Windows.Forms.Label lbRR3;
        private System.Windows.Forms.TextBox txtRegister2;
        private System.Windows.Forms.Label lbRR2;
        private System.Windows.Forms.TextBox txtRegister1;
        private System.Windows.Forms.Label lbRR1;
        private System.Windows.Forms.TextBox txtThermistor7;
        private System.Windows.Forms.Label lbTT7;
        private System.Windows.Forms.TextBox txtThermistor6;
        private System.Windows.Forms.Label lbTT6;
        private System.Windows.Forms.TextBox txtThermistor5;
        private System.Windows.Forms.Label lbTT5;
        private System.Windows.Forms.TextBox txtThermistor4;
        private System.Windows.Forms.Label lbTT4;
        private System.Windows.Forms.TextBox txtThermistor3;
        private System.Windows.Forms.Label lbTT3;
        private System.Windows.Forms.TextBox txtThermistor2;
        private System.Windows.Forms.Label lbTT2;
        private System.Windows.Forms.TextBox txtThermistor1;
        private System.Windows.Forms.Label lbTT1;
        /// <summary>
        /// Runs the four-step read sequence; its Interval is set in ReadVWSensor before each run,
        /// and every Tick reads one quantity.
        /// </summary>
        private System.Windows.Forms.Timer readTimer;
        private System.Windows.Forms.Label lbms;
        /// <summary>
        /// Holds the read delay in milliseconds; btnSetting_Click parses it into timerInterval.
        /// </summary>
        private System.Windows.Forms.TextBox txtTimeout;
        private System.Windows.Forms.Label lbTimeout;
        //name of this assembly
        public string assemName = string.Empty;
        //version of this assembly
        public string assemVer = string.Empty;
        //when dispose call this function Release Resources
        protected override void Dispose( bool disposing )
        {
            // Managed child components are released only on an explicit Dispose (disposing true);
            // the base call runs in both cases.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }


        /// <summary>
        /// This method is used to initialize all component
        /// </summary>
        private void InitializeComponent()
        {
            /////////////////////////////////////init controls///////////////////////////
            this.lbRR0 = new System.Windows.Forms.Label();
            this.lstAbout = new System.Windows.Forms.ListBox();
            this.tbVW = new System.Windows.Forms.TabPage();
            this.txtRegister7 = new System.Windows.Forms.TextBox();
            this.lbRR7 = new System.Windows.Forms.Label();
            this.txtRegister6 = new System.Windows.Forms.TextBox();
            this.lbRR6 = new System.Windows.Forms.Label();
            this.txtRegister5 = new System.Windows.Forms.TextBox();
            this.lbRR5 = new System.Windows.Forms.Label();
            this.txtRegister4 = new System.Windows.Forms.TextBox();
            this.lbRR4 = new System.Windows.Forms.Label();
            this.txtRegister3 = new System.Windows.Forms.TextBox();
            this.lbRR3 = new System.Windows.Forms.Label();
            this.txtRegister2 = new System.Windows.Forms.TextBox();
            this.lbRR2 = new System.Windows.Forms.Label();
            this.txtRegister1 = new System.Windows.Forms.TextBox();
            this.lbRR1 = new System.Windows.Forms.Label();
            this.txtThermistor7 = new System.Windows.Forms.TextBox();
            this.lbTT7 = new System.Windows.Forms.Label();
            this.txtThermistor6 = new System.Windows.Forms.TextBox();
            this.lbTT6 = new System.Windows.Forms.Label();
            this.txtThermistor5 = new System.Windows.Forms.TextBox();
            this.lbTT5 = new System.Windows.Forms.Label();
            this.txtThermistor4 = new System.Windows.Forms.TextBox();
            this.lbTT4 = new System.Windows.Forms.Label();
            this.txtThermistor3 = new System.Windows.Forms.TextBox();
            this.lbTT3 = new System.Windows.Forms.Label();
            this.txtThermistor2 = new System.Windows.Forms.TextBox();
            this.lbTT2 = new System.Windows.Forms.Label();
            this.txtThermistor1 = new System.Windows.Forms.TextBox();
            this.lbTT1 = new System.Windows.Forms.Label();
            this.txtRTD7 = new System.Windows.Forms.TextBox();
            this.lbRT7 = new System.Windows.Forms.Label();
            this.txtRTD6 = new System.Windows.Forms.TextBox();
            this.lbRT6 = new System.Windows.Forms.Label();
            this.txtRTD5 = new System.Windows.Forms.TextBox();
            this.lbRT5 = new System.Windows.Forms.Label();
            this.txtRTD4 = new System.Windows.Forms.TextBox();
            this.lbRT4 = new System.Windows.Forms.Label();
            this.txtRTD3 = new System.Windows.Forms.TextBox();
            this.lbRT3 = new System.Windows.Forms.Label();
            this.txtRTD2 = new System.Windows.Forms.TextBox();
            this.lbRT2 = new System.Windows.Forms.Label();
            this.txtRTD1 = new System.Windows.Forms.TextBox();
            this.lbRT1 = new System.Windows.Forms.Label();
            this.txtFreq7 = new System.Windows.Forms.TextBox();
            this.lbHz7 = new System.Windows.Forms.Label();
            this.txtFreq6 = new System.Windows.Forms.TextBox();
            this.lbHz6 = new System.Windows.Forms.Label();
            this.txtFreq5 = new System.Windows.Forms.TextBox();
            this.lbHz5 = new System.Windows.Forms.Label();
            this.txtFreq4 = new System.Windows.Forms.TextBox();
            this.lbHz4 = new System.Windows.Forms.Label();
            this.txtFreq3 = new System.Windows.Forms.TextBox();
            this.lbHz3 = new System.Windows.Forms.Label();
            this.txtFreq2 = new System.Windows.Forms.TextBox();
            this.lbHz2 = new System.Windows.Forms.Label();
            this.txtFreq1 = new System.Windows.Forms.TextBox();
            this.lbHz1 = new System.Windows.Forms.Label();
            this.txtRegister0 = new System.Windows.Forms.TextBox();
            this.txtThermistor0 = new System.Windows.Forms.TextBox();
            this.txtRTD0 = new System.Windows.Forms.TextBox();
            this.txtFreq0 = new System.Windows.Forms.TextBox();
            this.cboVWAddress = new System.Windows.Forms.ComboBox();
            this.btnReadVW7 = new System.Windows.Forms.Button();
            this.btnReadVW5 = new System.Windows.Forms.Button();
            this.btnReadVW6 = new System.Windows.Forms.Button();
            this.btnReadVW3 = new System.Windows.Forms.Button();
            this.btnReadVW4 = new System.Windows.Forms.Button();
            this.btnReadVW2 = new System.Windows.Forms.Button();
            this.btnReadVW1 = new System.Windows.Forms.Button();
            this.lbRegistor = new System.Windows.Forms.Label();
            this.lbThermistor = new System.Windows.Forms.Label();
            this.lbRTD = new System.Windows.Forms.Label();
            this.lbVWSampleFreq = new System.Windows.Forms.Label();
            this.lbBoard = new System.Windows.Forms.Label();
            this.lbTT0 = new System.Windows.Forms.Label();
            this.lbRT0 = new System.Windows.Forms.Label();
            this.lbHz0 = new System.Windows.Forms.Label();
            this.btnReadVW0 = new System.Windows.Forms.Button();
            this.tbEvent = new System.Windows.Forms.TabPage();
            this.ckLogOption = new System.Windows.Forms.CheckBox();
            this.btnSaveEvent = new System.Windows.Forms.Button();
            this.lstEvent = new System.Windows.Forms.ListBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.tbAbout = new System.Windows.Forms.TabPage();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.tabVW = new System.Windows.Forms.TabControl();
            this.tbConfiguration = new System.Windows.Forms.TabPage();
            this.lbms = new System.Windows.Forms.Label();
            this.txtTimeout = new System.Windows.Forms.TextBox();
            this.lbTimeout = new System.Windows.Forms.Label();
            this.cboVWTrigger = new System.Windows.Forms.ComboBox();
            this.lbVWTrigger = new System.Windows.Forms.Label();
            this.cboVWFreq = new System.Windows.Forms.ComboBox();
            this.lbFreqSelection = new System.Windows.Forms.Label();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.readTimer = new System.Windows.Forms.Timer();

            ///////////////////////////////////////////////////////////////////////

            // tbVW
            this.tbVW.SuspendLayout();
            // tbEvent
            this.tbEvent.SuspendLayout();
            //tbAbout
            this.tbAbout.SuspendLayout();
            //tab
            this.tabVW.SuspendLayout();
            //tab tbConfiguration
            this.tbConfiguration.SuspendLayout();
            //
            this.SuspendLayout();

            #region lbRR0
            //
            //lbRR0
            //
            this.lbRR0.BackColor = System.Drawing.Color.White;
            this.lbRR0.Location = new System.Drawing.Point(434, 46);
            this.lbRR0.Name = "lbRR0";
            this.lbRR0.Size = new System.Drawing.Size(35, 20); 
            this.lbRR0.Text = "ohm";
            #endregion

            #region lstAbout
            //
            //lstAbout
            //
            this.lstAbout.Location = new System.Drawing.Point(11, 8);
            this.lstAbout.Name = "lstAbout";
            this.lstAbout.Size = new System.Drawing.Size(615, 258);
            this.lstAbout.TabIndex = 0;
            #endregion

            #region tbVW
            //
            // tbVW
            //
            this.tbVW.Controls.Add(this.txtRegister7);
            this.tbVW.Controls.Add(this.lbRR7);
            this.tbVW.Controls.Add(this.txtRegister6);
            this.tbVW.Controls.Add(this.lbRR6);
            this.tbVW.Controls.Add(this.txtRegister5);
            this.tbVW.Controls.Add(this.lbRR5);
            this.tbVW.Controls.Add(this.txtRegister4);
            this.tbVW.Controls.Add(this.lbRR4);
            this.tbVW.Controls.Add(this.txtRegister3);
            this.tbVW.Controls.Add(this.lbRR3);
            this.tbVW.Controls.Add(this.txtRegister2);
            this.tbVW.Controls.Add(this.lbRR2);
            this.tbVW.Controls.Add(this.txtRegister1);
            this.tbVW.Controls.Add(this.lbRR1);
            this.tbVW.Controls.Add(this.txtThermistor7);
            this.tbVW.Controls.Add(this.lbTT7);
            this.tbVW.Controls.Add(this.txtThermistor6);
            this.tbVW.Controls.Add(this.lbTT6);
            this.tbVW.Controls.Add(this.txtThermistor5);
            this.tbVW.Controls.Add(this.lbTT5);
            this.tbVW.Controls.Add(this.txtThermistor4);
            this.tbVW.Controls.Add(this.lbTT4);
            this.tbVW.Controls.Add(this.txtThermistor3);
            this.tbVW.Controls.Add(this.lbTT3);
            this.tbVW.Controls.Add(this.txtThermistor2);
            this.tbVW.Controls.Add(this.lbTT2);
            this.tbVW.Controls.Add(this.txtThermistor1);
            this.tbVW.Controls.Add(this.lbTT1);
            this.tbVW.Controls.Add(this.txtRTD7);
            this.tbVW.Controls.Add(this.lbRT7);
            this.tbVW.Controls.Add(this.txtRTD6);
            this.tbVW.Controls.Add(this.lbRT6);
            this.tbVW.Controls.Add(this.txtRTD5);
            this.tbVW.Controls.Add(this.lbRT5);
            this.tbVW.Controls.Add(this.txtRTD4);
            this.tbVW.Controls.Add(this.lbRT4);
            this.tbVW.Controls.Add(this.txtRTD3);
            this.tbVW.Controls.Add(this.lbRT3);
            this.tbVW.Controls.Add(this.txtRTD2);
            this.tbVW.Controls.Add(this.lbRT2);
            this.tbVW.Controls.Add(this.txtRTD1);
            this.tbVW.Controls.Add(this.lbRT1);
            this.tbVW.Controls.Add(this.txtFreq7);
            this.tbVW.Controls.Add(this.lbHz7);
            this.tbVW.Controls.Add(this.txtFreq6);
            this.tbVW.Controls.Add(this.lbHz6);
            this.tbVW.Controls.Add(this.txtFreq5);
            this.tbVW.Controls.Add(this.lbHz5);
            this.tbVW.Controls.Add(this.txtFreq4);
            this.tbVW.Controls.Add(this.lbHz4);
            this.tbVW.Controls.Add(this.txtFreq3);
            this.tbVW.Controls.Add(this.lbHz3);
            this.tbVW.Controls.Add(this.txtFreq2);
            this.tbVW.Controls.Add(this.lbHz2);
            this.tbVW.Controls.Add(this.txtFreq1);
            this.tbVW.Controls.Add(this.lbHz1);
            this.tbVW.Controls.Add(this.txtRegister0);
            this.tbVW.Controls.Add(this.txtThermistor0);
            this.tbVW.Controls.Add(this.txtRTD0);
            this.tbVW.Controls.Add(this.txtFreq0);
            this.tbVW.Controls.Add(this.cboVWAddress);
            this.tbVW.Controls.Add(this.btnReadVW7);
            this.tbVW.Controls.Add(this.btnReadVW5);
            this.tbVW.Controls.Add(this.btnReadVW6);
            this.tbVW.Controls.Add(this.btnReadVW3);
            this.tbVW.Controls.Add(this.btnReadVW4);
            this.tbVW.Controls.Add(this.btnReadVW2);
            this.tbVW.Controls.Add(this.btnReadVW1);
            this.tbVW.Controls.Add(this.lbRegistor);
            this.tbVW.Controls.Add(this.lbThermistor);
            this.tbVW.Controls.Add(this.lbRTD);
            this.tbVW.Controls.Add(this.lbVWSampleFreq);
            this.tbVW.Controls.Add(this.lbBoard);
            this.tbVW.Controls.Add(this.lbRR0);
            this.tbVW.Controls.Add(this.lbTT0);
            this.tbVW.Controls.Add(this.lbRT0);
            this.tbVW.Controls.Add(this.lbHz0);
            this.tbVW.Controls.Add(this.btnReadVW0);
            this.tbVW.Location = new System.Drawing.Point(4, 25);
            this.tbVW.Name = "tbVW";
            this.tbVW.Size = new System.Drawing.Size(629, 286);
            this.tbVW.Text = "VW Sensor Test";

            #endregion

            #region txtRegister7
            // txtRegister7 
            this.txtRegister7.Location = new System.Drawing.Point(365, 231);
            this.txtRegister7.Name = "txtRegister7";
            this.txtRegister7.Size = new System.Drawing.Size(68, 23);
            this.txtRegister7.TabIndex = 223;
            #endregion

            #region lbRR7
            // lbRR7 
            this.lbRR7.BackColor = System.Drawing.Color.White;
            this.lbRR7.Location = new System.Drawing.Point(434, 231);
            this.lbRR7.Name = "lbRR7";
            this.lbRR7.Size = new System.Drawing.Size(35, 20);
            this.lbRR7.Text = "ohm";
            #endregion
            #region txtRegister6
            // txtRegister6 
            this.txtRegister6.Location = new System.Drawing.Point(365, 204);
            this.txtRegister6.Name = "txtRegister6";
            this.txtRegister6.Size = new System.Drawing.Size(68, 23);
            this.txtRegister6.TabIndex = 220;
            #endregion

            #region lbRR6
            //lbRR6
            this.lbRR6.BackColor = System.Drawing.Color.White;
            this.lbRR6.Location = new System.Drawing.Point(434, 204);
            this.lbRR6.Name = "lbRR6";
            this.lbRR6.Size = new System.Drawing.Size(35, 20);
            this.lbRR6.Text = "ohm";
            #endregion

            #region txtRegister5
            // txtRegister5 
            this.txtRegister5.Location = new System.Drawing.Point(365, 178);
            this.txtRegister5.Name = "txtRegister5";
            this.txtRegister5.Size = new System.Drawing.Size(68, 23);
            this.txtRegister5.TabIndex = 217;
            #endregion

            #region lbRR5
            // lbRR5 
            this.lbRR5.BackColor = System.Drawing.Color.White;
            this.lbRR5.Location = new System.Drawing.Point(434, 178);
            this.lbRR5.Name = "lbRR5";
            this.lbRR5.Size = new System.Drawing.Size(35, 20);
            this.lbRR5.Text = "ohm";
            #endregion
            #region txtRegister4
            // txtRegister4 
            this.txtRegister4.Location = new System.Drawing.Point(365, 151);
            this.txtRegister4.Name = "txtRegister4";
            this.txtRegister4.Size = new System.Drawing.Size(68, 23);
            this.txtRegister4.TabIndex = 214;
            #endregion

            #region lbRR4
            //lbRR4
            this.lbRR4.BackColor = System.Drawing.Color.White;
            this.lbRR4.Location = new System.Drawing.Point(434, 151);
            this.lbRR4.Name = "lbRR4";
            this.lbRR4.Size = new System.Drawing.Size(35, 20);
            this.lbRR4.Text = "ohm";
            #endregion

            #region txtRegister3
            // txtRegister3 
            this.txtRegister3.Location = new System.Drawing.Point(365, 124);
            this.txtRegister3.Name = "txtRegister3";
            this.txtRegister3.Size = new System.Drawing.Size(68, 23);
            this.txtRegister3.TabIndex = 211;
            #endregion

            #region lbRR3
            // lbRR3 
            this.lbRR3.BackColor = System.Drawing.Color.White;
            this.lbRR3.Location = new System.Drawing.Point(434, 124);
            this.lbRR3.Name = "lbRR3";
            this.lbRR3.Size = new System.Drawing.Size(35, 20);
            this.lbRR3.Text = "ohm";
            #endregion

            #region txtRegister2
            // txtRegister2 
            this.txtRegister2.Location = new System.Drawing.Point(365, 98);
            this.txtRegister2.Name = "txtRegister2";
            this.txtRegister2.Size = new System.Drawing.Size(68, 23);
            this.txtRegister2.TabIndex = 208;
            #endregion

            #region lbRR2
            // lbRR2 
            this.lbRR2.BackColor = System.Drawing.Color.White;
            this.lbRR2.Location = new System.Drawing.Point(434, 98);
            this.lbRR2.Name = "lbRR2";
            this.lbRR2.Size = new System.Drawing.Size(35, 20);
            this.lbRR2.Text = "ohm";
            #endregion

            #region txtRegister1
            // txtRegister1 
            this.txtRegister1.Location = new System.Drawing.Point(365, 72);
            this.txtRegister1.Name = "txtRegister1";
            this.txtRegister1.Size = new System.Drawing.Size(68, 23);
            this.txtRegister1.TabIndex = 205;
            #endregion

            #region lbRR1
            // lbRR1 
            this.lbRR1.BackColor = System.Drawing.Color.White;
            this.lbRR1.Location = new System.Drawing.Point(434, 72);
            this.lbRR1.Name = "lbRR1";
            this.lbRR1.Size = new System.Drawing.Size(35, 20);
            this.lbRR1.Text = "ohm";
            #endregion
            #region txtThermistor7
            // txtThermistor7
            this.txtThermistor7.Location = new System.Drawing.Point(282, 231);
            this.txtThermistor7.Name = "txtThermistor7";
            this.txtThermistor7.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor7.TabIndex = 202;
            #endregion

            #region lbTT7
            //lbTT7
            this.lbTT7.BackColor = System.Drawing.Color.White;
            this.lbTT7.Location = new System.Drawing.Point(339, 231);
            this.lbTT7.Name = "lbTT7";
            this.lbTT7.Size = new System.Drawing.Size(20, 20);
            this.lbTT7.Text = "C";
            #endregion

            #region txtThermistor6
            // txtThermistor6
            this.txtThermistor6.Location = new System.Drawing.Point(282, 204);
            this.txtThermistor6.Name = "txtThermistor6";
            this.txtThermistor6.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor6.TabIndex = 199;
            #endregion

            #region lbTT6
            //lbTT6
            this.lbTT6.BackColor = System.Drawing.Color.White;
            this.lbTT6.Location = new System.Drawing.Point(339, 204);
            this.lbTT6.Name = "lbTT6";
            this.lbTT6.Size = new System.Drawing.Size(20, 20);
            this.lbTT6.Text = "C";
            #endregion

            #region txtThermistor5
            // txtThermistor5
            this.txtThermistor5.Location = new System.Drawing.Point(282, 178);
            this.txtThermistor5.Name = "txtThermistor5";
            this.txtThermistor5.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor5.TabIndex = 196;
            #endregion

            #region lbTT5
            //lbTT5
            this.lbTT5.BackColor = System.Drawing.Color.White;
            this.lbTT5.Location = new System.Drawing.Point(339, 178);
            this.lbTT5.Name = "lbTT5";
            this.lbTT5.Size = new System.Drawing.Size(20, 20);
            this.lbTT5.Text = "C";
            #endregion

            #region txtThermistor4
            // txtThermistor4
            this.txtThermistor4.Location = new System.Drawing.Point(282, 151);
            this.txtThermistor4.Name = "txtThermistor4";
            this.txtThermistor4.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor4.TabIndex = 193;
            #endregion

            #region lbTT4
            //lbTT4
            this.lbTT4.BackColor = System.Drawing.Color.White;
            this.lbTT4.Location = new System.Drawing.Point(339, 151);
            this.lbTT4.Name = "lbTT4";
            this.lbTT4.Size = new System.Drawing.Size(20, 20);
            this.lbTT4.Text = "C";
            #endregion

            #region txtThermistor3
            // txtThermistor3
            this.txtThermistor3.Location = new System.Drawing.Point(282, 124);
            this.txtThermistor3.Name = "txtThermistor3";
            this.txtThermistor3.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor3.TabIndex = 190;
            #endregion

            #region lbTT3
            //lbTT3
            this.lbTT3.BackColor = System.Drawing.Color.White;
            this.lbTT3.Location = new System.Drawing.Point(339, 124);
            this.lbTT3.Name = "lbTT3";
            this.lbTT3.Size = new System.Drawing.Size(20, 20);
            this.lbTT3.Text = "C";
            #endregion

            #region txtThermistor2
            // txtThermistor2
            this.txtThermistor2.Location = new System.Drawing.Point(282, 98);
            this.txtThermistor2.Name = "txtThermistor2";
            this.txtThermistor2.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor2.TabIndex = 187;
            #endregion

            #region lbTT2
            //lbTT2
            this.lbTT2.BackColor = System.Drawing.Color.White;
            this.lbTT2.Location = new System.Drawing.Point(339, 98);
            this.lbTT2.Name = "lbTT2";
            this.lbTT2.Size = new System.Drawing.Size(20, 20);
            this.lbTT2.Text = "C";
            #endregion

            #region txtThermistor1
            // txtThermistor1
            this.txtThermistor1.Location = new System.Drawing.Point(282, 72);
            this.txtThermistor1.Name = "txtThermistor1";
            this.txtThermistor1.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor1.TabIndex = 184;
            #endregion

            #region lbTT1
            //lbTT1
            this.lbTT1.BackColor = System.Drawing.Color.White;
            this.lbTT1.Location = new System.Drawing.Point(339, 72);
            this.lbTT1.Name = "lbTT1";
            this.lbTT1.Size = new System.Drawing.Size(20, 20);
            this.lbTT1.Text = "C";
            #endregion
            #region txtRTD7
            // txtRTD7
            this.txtRTD7.Location = new System.Drawing.Point(196, 231);
            this.txtRTD7.Name = "txtRTD7";
            this.txtRTD7.Size = new System.Drawing.Size(54, 23);
            this.txtRTD7.TabIndex = 181;
            #endregion
            #region lbRT7
            //lbRT7
            this.lbRT7.BackColor = System.Drawing.Color.White;
            this.lbRT7.Location = new System.Drawing.Point(252, 231);
            this.lbRT7.Name = "lbRT7";
            this.lbRT7.Size = new System.Drawing.Size(24, 20);
            this.lbRT7.Text = "C";
            #endregion
            #region txtRTD6
            // txtRTD6
            this.txtRTD6.Location = new System.Drawing.Point(196, 204);
            this.txtRTD6.Name = "txtRTD6";
            this.txtRTD6.Size = new System.Drawing.Size(54, 23);
            this.txtRTD6.TabIndex = 178;
            #endregion
            #region lbRT6
            //lbRT6
            this.lbRT6.BackColor = System.Drawing.Color.White;
            this.lbRT6.Location = new System.Drawing.Point(252, 204);
            this.lbRT6.Name = "lbRT6";
            this.lbRT6.Size = new System.Drawing.Size(24, 20);
            this.lbRT6.Text = "C";
            #endregion
            #region txtRTD5
            // txtRTD5
            this.txtRTD5.Location = new System.Drawing.Point(196, 178);
            this.txtRTD5.Name = "txtRTD5";
            this.txtRTD5.Size = new System.Drawing.Size(54, 23);
            this.txtRTD5.TabIndex = 175;
            #endregion
            #region lbRT5
            //lbRT5
            this.lbRT5.BackColor = System.Drawing.Color.White;
            this.lbRT5.Location = new System.Drawing.Point(252, 178);
            this.lbRT5.Name = "lbRT5";
            this.lbRT5.Size = new System.Drawing.Size(24, 20);
            this.lbRT5.Text = "C";
            #endregion
            #region txtRTD4
            // txtRTD4
            this.txtRTD4.Location = new System.Drawing.Point(196, 151);
            this.txtRTD4.Name = "txtRTD4";
            this.txtRTD4.Size = new System.Drawing.Size(54, 23);
            this.txtRTD4.TabIndex = 172;
            #endregion
            #region lbRT4
            //lbRT4
            this.lbRT4.BackColor = System.Drawing.Color.White;
            this.lbRT4.Location = new System.Drawing.Point(252, 151);
            this.lbRT4.Name = "lbRT4";
            this.lbRT4.Size = new System.Drawing.Size(24, 20);
            this.lbRT4.Text = "C";
            #endregion
            #region txtRTD3
            // txtRTD3
            this.txtRTD3.Location = new System.Drawing.Point(196, 124);
            this.txtRTD3.Name = "txtRTD3";
            this.txtRTD3.Size = new System.Drawing.Size(54, 23);
            this.txtRTD3.TabIndex = 169;
            #endregion
            #region lbRT3
            //lbRT3
            this.lbRT3.BackColor = System.Drawing.Color.White;
            this.lbRT3.Location = new System.Drawing.Point(252, 124);
            this.lbRT3.Name = "lbRT3";
            this.lbRT3.Size = new System.Drawing.Size(24, 20);
            this.lbRT3.Text = "C";
            #endregion
            #region txtRTD2
            // txtRTD2
            this.txtRTD2.Location = new System.Drawing.Point(196, 98);
            this.txtRTD2.Name = "txtRTD2";
            this.txtRTD2.Size = new System.Drawing.Size(54, 23);
            this.txtRTD2.TabIndex = 166;
            #endregion
            #region lbRT2
            //lbRT2
            this.lbRT2.BackColor = System.Drawing.Color.White;
            this.lbRT2.Location = new System.Drawing.Point(252, 98);
            this.lbRT2.Name = "lbRT2";
            this.lbRT2.Size = new System.Drawing.Size(24, 20);
            this.lbRT2.Text = "C";
            #endregion
            #region txtRTD1
            // txtRTD1
            this.txtRTD1.Location = new System.Drawing.Point(196, 72);
            this.txtRTD1.Name = "txtRTD1";
            this.txtRTD1.Size = new System.Drawing.Size(54, 23);
            this.txtRTD1.TabIndex = 163;
            #endregion
            #region lbRT1
            //lbRT1
            this.lbRT1.BackColor = System.Drawing.Color.White;
            this.lbRT1.Location = new System.Drawing.Point(252, 72);
            this.lbRT1.Name = "lbRT1";
            this.lbRT1.Size = new System.Drawing.Size(24, 20);
            this.lbRT1.Text = "C";
            #endregion
            #region txtFreq7
            // txtFreq7
            this.txtFreq7.Location = new System.Drawing.Point(96, 231);
            this.txtFreq7.Name = "txtFreq7";
            this.txtFreq7.Size = new System.Drawing.Size(65, 23);
            this.txtFreq7.TabIndex = 154;
            #endregion
            #region lbHz7
            //lbHz7
            this.lbHz7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz7.Location = new System.Drawing.Point(164, 231);
            this.lbHz7.Name = "lbHz7";
            this.lbHz7.Size = new System.Drawing.Size(26, 20);
            this.lbHz7.Text = "Hz";
            #endregion
            #region txtFreq6
            // txtFreq6
            this.txtFreq6.Location = new System.Drawing.Point(96, 204);
            this.txtFreq6.Name = "txtFreq6";
            this.txtFreq6.Size = new System.Drawing.Size(65, 23);
            this.txtFreq6.TabIndex = 151;
            #endregion
            #region lbHz6
            //lbHz6
            this.lbHz6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz6.Location = new System.Drawing.Point(164, 204);
            this.lbHz6.Name = "lbHz6";
            this.lbHz6.Size = new System.Drawing.Size(26, 20);
            this.lbHz6.Text = "Hz";
            #endregion
            #region txtFreq5
            // txtFreq5
            this.txtFreq5.Location = new System.Drawing.Point(96, 178);
            this.txtFreq5.Name = "txtFreq5";
            this.txtFreq5.Size = new System.Drawing.Size(65, 23);
            this.txtFreq5.TabIndex = 148;
            #endregion
            #region lbHz5
            //lbHz5
            this.lbHz5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz5.Location = new System.Drawing.Point(164, 178);
            this.lbHz5.Name = "lbHz5";
            this.lbHz5.Size = new System.Drawing.Size(26, 20);
            this.lbHz5.Text = "Hz";
            #endregion
            #region txtFreq4
            // txtFreq4
            this.txtFreq4.Location = new System.Drawing.Point(96, 151);
            this.txtFreq4.Name = "txtFreq4";
            this.txtFreq4.Size = new System.Drawing.Size(65, 23);
            this.txtFreq4.TabIndex = 145;
            #endregion
            #region lbHz4
            //lbHz4
            this.lbHz4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz4.Location = new System.Drawing.Point(164, 151);
            this.lbHz4.Name = "lbHz4";
            this.lbHz4.Size = new System.Drawing.Size(26, 20);
            this.lbHz4.Text = "Hz";
            #endregion
            #region txtFreq3
            // txtFreq3
            this.txtFreq3.Location = new System.Drawing.Point(96, 124);
            this.txtFreq3.Name = "txtFreq3";
            this.txtFreq3.Size = new System.Drawing.Size(65, 23);
            this.txtFreq3.TabIndex = 142;
            #endregion
            #region lbHz3
            //lbHz3
            this.lbHz3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz3.Location = new System.Drawing.Point(164, 124);
            this.lbHz3.Name = "lbHz3";
            this.lbHz3.Size = new System.Drawing.Size(26, 20);
            this.lbHz3.Text = "Hz";
            #endregion
            #region txtFreq2
            // txtFreq2
            this.txtFreq2.Location = new System.Drawing.Point(96, 98);
            this.txtFreq2.Name = "txtFreq2";
            this.txtFreq2.Size = new System.Drawing.Size(65, 23);
            this.txtFreq2.TabIndex = 139;
            #endregion
            #region lbHz2
            //lbHz2
            this.lbHz2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz2.Location = new System.Drawing.Point(164, 98);
            this.lbHz2.Name = "lbHz2";
            this.lbHz2.Size = new System.Drawing.Size(26, 20);
            this.lbHz2.Text = "Hz";
            #endregion
            #region txtFreq1
            // txtFreq1
            this.txtFreq1.Location = new System.Drawing.Point(96, 72);
            this.txtFreq1.Name = "txtFreq1";
            this.txtFreq1.Size = new System.Drawing.Size(65, 23);
            this.txtFreq1.TabIndex = 136;
            #endregion
            #region lbHz1
            //lbHz1
            this.lbHz1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz1.Location = new System.Drawing.Point(164, 72);
            this.lbHz1.Name = "lbHz1";
            this.lbHz1.Size = new System.Drawing.Size(26, 20);
            this.lbHz1.Text = "Hz";
            #endregion
            #region txtRegister0
            // txtRegister0
            this.txtRegister0.Location = new System.Drawing.Point(365, 46);
            this.txtRegister0.Name = "txtRegister0";
            this.txtRegister0.Size = new System.Drawing.Size(68, 23);
            this.txtRegister0.TabIndex = 125;
            #endregion
            #region txtThermistor0
            this.txtThermistor0.Location = new System.Drawing.Point(282, 46);
            this.txtThermistor0.Name = "txtThermistor0";
            this.txtThermistor0.Size = new System.Drawing.Size(54, 23);
            this.txtThermistor0.TabIndex = 124;
            #endregion
            #region txtRTD0
            this.txtRTD0.Location = new System.Drawing.Point(196, 46);
            this.txtRTD0.Name = "txtRTD0";
            this.txtRTD0.Size = new System.Drawing.Size(54, 23);
            this.txtRTD0.TabIndex = 123;
            #endregion
            #region txtFreq0
            this.txtFreq0.Location = new System.Drawing.Point(96, 46);
            this.txtFreq0.Name = "txtFreq0";
            this.txtFreq0.Size = new System.Drawing.Size(65, 23);
            this.txtFreq0.TabIndex = 122;
            #endregion
            #region cboVWAddress
            // 
            // cboVWAddress
            // 
            this.cboVWAddress.Items.Add("0");
            this.cboVWAddress.Items.Add("1");
            this.cboVWAddress.Items.Add("2");
            this.cboVWAddress.Items.Add("3");
            this.cboVWAddress.Items.Add("4");
            this.cboVWAddress.Items.Add("5");
            this.cboVWAddress.Items.Add("6");
            this.cboVWAddress.Items.Add("7");
            this.cboVWAddress.Items.Add("8");
            this.cboVWAddress.Location = new System.Drawing.Point(103, 2);
            this.cboVWAddress.Name = "cboVWAddress";
            this.cboVWAddress.Size = new System.Drawing.Size(88, 23);
            this.cboVWAddress.TabIndex = 84;
            this.cboVWAddress.SelectedIndexChanged += new System.EventHandler(this.cboVWAddress_SelectedIndexChanged);
            #endregion

            #region btnReadVW7
            this.btnReadVW7.Location = new System.Drawing.Point(9, 231);
            this.btnReadVW7.Name = "btnReadVW7";
            this.btnReadVW7.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW7.TabIndex = 79;
            this.btnReadVW7.Tag = "8";
            this.btnReadVW7.Text = "Read CH8";
            this.btnReadVW7.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion

            #region btnReadVW5
            this.btnReadVW5.Location = new System.Drawing.Point(9, 178);
            this.btnReadVW5.Name = "btnReadVW5";
            this.btnReadVW5.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW5.TabIndex = 66;
            this.btnReadVW5.Tag = "6";
            this.btnReadVW5.Text = "Read CH6";
            this.btnReadVW5.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion
            #region btnReadVW6
            this.btnReadVW6.Location = new System.Drawing.Point(9, 204);
            this.btnReadVW6.Name = "btnReadVW6";
            this.btnReadVW6.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW6.TabIndex = 65;
            this.btnReadVW6.Tag = "7";
            this.btnReadVW6.Text = "Read CH7";
            this.btnReadVW6.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion

            #region btnReadVW3
            this.btnReadVW3.Location = new System.Drawing.Point(9, 124);
            this.btnReadVW3.Name = "btnReadVW3";
            this.btnReadVW3.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW3.TabIndex = 48;
            this.btnReadVW3.Tag = "4";
            this.btnReadVW3.Text = "Read CH4";
            this.btnReadVW3.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion

            #region btnReadVW4
            this.btnReadVW4.Location = new System.Drawing.Point(9, 151);
            this.btnReadVW4.Name = "btnReadVW4";
            this.btnReadVW4.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW4.TabIndex = 47;
            this.btnReadVW4.Tag = "5";
            this.btnReadVW4.Text = "Read CH5";
            this.btnReadVW4.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion

            #region btnReadVW2
            this.btnReadVW2.Location = new System.Drawing.Point(9, 98);
            this.btnReadVW2.Name = "btnReadVW2";
            this.btnReadVW2.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW2.TabIndex = 38;
            this.btnReadVW2.Tag = "3";
            this.btnReadVW2.Text = "Read CH3";
            this.btnReadVW2.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion

            #region btnReadVW1
            this.btnReadVW1.Location = new System.Drawing.Point(9, 72);
            this.btnReadVW1.Name = "btnReadVW1";
            this.btnReadVW1.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW1.TabIndex = 37;
            this.btnReadVW1.Tag = "2";
            this.btnReadVW1.Text = "Read CH2";
            this.btnReadVW1.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion
            #region lbRegistor
            //lbRegistor
            this.lbRegistor.Location = new System.Drawing.Point(365, 26);
            this.lbRegistor.Name = "lbRegistor";
            this.lbRegistor.Size = new System.Drawing.Size(63, 20);
            this.lbRegistor.Text = "Register";
            #endregion
            #region lbThermistor
            //lbThermistor
            this.lbThermistor.Location = new System.Drawing.Point(278, 26);
            this.lbThermistor.Name = "lbThermistor";
            this.lbThermistor.Size = new System.Drawing.Size(78, 20);
            this.lbThermistor.Text = "Thermistor";
            #endregion

            #region lbRTD
            //lbRTD
            this.lbRTD.Location = new System.Drawing.Point(206, 26);
            this.lbRTD.Name = "lbRTD";
            this.lbRTD.Size = new System.Drawing.Size(44, 20);
            this.lbRTD.Text = "RTD ";
            #endregion

            #region lbVWSampleFreq
            //lbVWSampleFreq
            this.lbVWSampleFreq.Location = new System.Drawing.Point(96, 26);
            this.lbVWSampleFreq.Name = "lbVWSampleFreq";
            this.lbVWSampleFreq.Size = new System.Drawing.Size(68, 20);
            this.lbVWSampleFreq.Text = "Frequency";
            #endregion

            #region lbBoard
            //lbBoard
            this.lbBoard.Location = new System.Drawing.Point(8, 5);
            this.lbBoard.Name = "lbBoard";
            this.lbBoard.Size = new System.Drawing.Size(95, 19);
            this.lbBoard.Text = "Board Address";
            #endregion
            #region lbTT0
            //lbTT0
            this.lbTT0.BackColor = System.Drawing.Color.White;
            this.lbTT0.Location = new System.Drawing.Point(339, 46);
            this.lbTT0.Name = "lbTT0";
            this.lbTT0.Size = new System.Drawing.Size(20, 20);
            this.lbTT0.Text = "C";
            #endregion
            #region lbRT0
            //lbRT0
            this.lbRT0.BackColor = System.Drawing.Color.White;
            this.lbRT0.Location = new System.Drawing.Point(252, 46);
            this.lbRT0.Name = "lbRT0";
            this.lbRT0.Size = new System.Drawing.Size(24, 20);
            this.lbRT0.Text = "C";
            #endregion
            #region lbHz0
            //lbHz0
            this.lbHz0.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHz0.Location = new System.Drawing.Point(164, 46);
            this.lbHz0.Name = "lbHz0";
            this.lbHz0.Size = new System.Drawing.Size(26, 20);
            this.lbHz0.Text = "Hz";
            #endregion

            #region btnReadVW0
            this.btnReadVW0.Location = new System.Drawing.Point(9, 46);
            this.btnReadVW0.Name = "btnReadVW0";
            this.btnReadVW0.Size = new System.Drawing.Size(81, 25);
            this.btnReadVW0.TabIndex = 8;
            this.btnReadVW0.Tag = "1";
            this.btnReadVW0.Text = "Read CH1";
            this.btnReadVW0.Click += new System.EventHandler(this.ReadVWSensor);
            #endregion




            ///////////////////////////////////////////////////////////////////////
            //
            // tbEvent
            //
            this.tbEvent.Controls.Add(this.ckLogOption);
            this.tbEvent.Controls.Add(this.btnSaveEvent);
            this.tbEvent.Controls.Add(this.lstEvent);
            this.tbEvent.Controls.Add(this.btnClear);
            this.tbEvent.Location = new System.Drawing.Point(4, 25);
            this.tbEvent.Name = "tbEvent";
            this.tbEvent.Size = new System.Drawing.Size(629, 286);
            this.tbEvent.Text = "Event Log";

            //
            // ckLogOption
            //
            this.ckLogOption.Location = new System.Drawing.Point(315, 236);
            this.ckLogOption.Name = "ckLogOption";
            this.ckLogOption.Size = new System.Drawing.Size(147, 15);
            this.ckLogOption.TabIndex = 114;
            this.ckLogOption.Text = "Log All Commands";
            //
            // btnSaveEvent
            //
            this.btnSaveEvent.Location = new System.Drawing.Point(3, 234);
            this.btnSaveEvent.Name = "btnSaveEvent";
            this.btnSaveEvent.Size = new System.Drawing.Size(177, 23);
            this.btnSaveEvent.TabIndex = 113;
            this.btnSaveEvent.Text = "Save to path\\log_report\\";
            this.btnSaveEvent.Click += new System.EventHandler(this.btnSaveEvent_Click);
            //
            // lstEvent
            //
            this.lstEvent.Location = new System.Drawing.Point(3, 3);
            this.lstEvent.Name = "lstEvent";
            this.lstEvent.Size = new System.Drawing.Size(623, 226);
            this.lstEvent.TabIndex = 109;
            //
            // btnClear
            //
            this.btnClear.Location = new System.Drawing.Point(186, 233);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(102, 23);
            this.btnClear.TabIndex = 107;
            this.btnClear.Text = "Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);

            ///////////////////////////////////////////////////////////////////////
            //
            // tbAbout
            //
            this.tbAbout.Controls.Add(this.lstAbout);
            this.tbAbout.Location = new System.Drawing.Point(4, 25);
            this.tbAbout.Name = "tbAbout";
            this.tbAbout.Size = new System.Drawing.Size(629, 286);
            this.tbAbout.Text = "About";

            ///////////////////////////////////////////////////////////////////////
            //
            // btnExit
            //
            this.btnExit.Location = new System.Drawing.Point(3, 323);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(74, 24);
            this.btnExit.TabIndex = 61;
            this.btnExit.Text = "Exit";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            ///////////////////////////////////////////////////////////////////////
            //
            // btnSetting
            //
            this.btnSetting.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold);
            this.btnSetting.Location = new System.Drawing.Point(349, 189);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(254, 27);
            this.btnSetting.TabIndex = 60;
            this.btnSetting.Text = "Set Module Configurations";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);



            ///////////////////////////////////////////////////////////////////////
            //
            // tabControl
            //
            this.tabVW.Controls.Add(this.tbConfiguration);
            this.tabVW.Controls.Add(this.tbVW);
            this.tabVW.Controls.Add(this.tbEvent);
            this.tabVW.Controls.Add(this.tbAbout);
            this.tabVW.Location = new System.Drawing.Point(4, 2);
            this.tabVW.Name = "tabVW";
            this.tabVW.SelectedIndex = 0;
            this.tabVW.Size = new System.Drawing.Size(637, 315);
            this.tabVW.TabIndex = 62;

            //
            // tbConfiguration
            //
            this.tbConfiguration.Controls.Add(this.lbms);
            this.tbConfiguration.Controls.Add(this.txtTimeout);
            this.tbConfiguration.Controls.Add(this.lbTimeout);
            this.tbConfiguration.Controls.Add(this.cboVWTrigger);
            this.tbConfiguration.Controls.Add(this.lbVWTrigger);
            this.tbConfiguration.Controls.Add(this.cboVWFreq);
            this.tbConfiguration.Controls.Add(this.lbFreqSelection);
            this.tbConfiguration.Controls.Add(this.btnSetting);            
            this.tbConfiguration.Location = new System.Drawing.Point(4, 25);
            this.tbConfiguration.Name = "tbConfiguration";
            this.tbConfiguration.Size = new System.Drawing.Size(629, 286);
            this.tbConfiguration.Text = "Configuration";

            #region lbms
            //
            // lbms
            //
            this.lbms.Location = new System.Drawing.Point(213, 196);
            this.lbms.Name = "lbms";
            this.lbms.Size = new System.Drawing.Size(31, 20);
            this.lbms.Text = "ms";
            #endregion

            #region txtTimeout
            //txtTimeout
            // 
            this.txtTimeout.Location = new System.Drawing.Point(120, 196);
            this.txtTimeout.Name = "txtTimeout";
            this.txtTimeout.Size = new System.Drawing.Size(87, 23);
            this.txtTimeout.TabIndex = 109;
            #endregion

            #region lbTimeout
            //
            // lbTimeout
            //
            this.lbTimeout.Location = new System.Drawing.Point(10, 199);
            this.lbTimeout.Name = "lbTimeout";
            this.lbTimeout.Size = new System.Drawing.Size(70, 20);
            this.lbTimeout.Text = "Timeout";
            #endregion

            #region cboVWTrigger
            // 
            // cboVWTrigger
            // 
            this.cboVWTrigger.Items.Add("0 (default)");
            this.cboVWTrigger.Items.Add("1");
            this.cboVWTrigger.Items.Add("2");
            this.cboVWTrigger.Items.Add("3");
            this.cboVWTrigger.Items.Add("4");
            this.cboVWTrigger.Items.Add("5");
            this.cboVWTrigger.Items.Add("6");
            this.cboVWTrigger.Items.Add("7");
            this.cboVWTrigger.Items.Add("8");
            this.cboVWTrigger.Items.Add("9");
            this.cboVWTrigger.Items.Add("10");
            this.cboVWTrigger.Items.Add("11");
            this.cboVWTrigger.Items.Add("12");
            this.cboVWTrigger.Items.Add("13");
            this.cboVWTrigger.Items.Add("14");
            this.cboVWTrigger.Items.Add("15");
            this.cboVWTrigger.Location = new System.Drawing.Point(120, 139);
            this.cboVWTrigger.Name = "cboVWTrigger";
            this.cboVWTrigger.Size = new System.Drawing.Size(124, 23);
            this.cboVWTrigger.TabIndex = 98;
            #endregion
            
            #region lbVWTrigger
            //
            // lbVWTrigger
            // 
            this.lbVWTrigger.Location = new System.Drawing.Point(10, 141);
            this.lbVWTrigger.Name = "lbVWTrigger";
            this.lbVWTrigger.Size = new System.Drawing.Size(86, 22);
            this.lbVWTrigger.Text = "Trigger Time";
            #endregion
            #region cboVWFreq
            // 
            // cboVWFreq
            // 
            this.cboVWFreq.Items.Add("0.400Hz~3KHz (default)");
            this.cboVWFreq.Items.Add("0.45KHz~1.2KHz");
            this.cboVWFreq.Items.Add("0.8KHz~2KHz");
            this.cboVWFreq.Items.Add("1.4KHz~3.5KHz");
            this.cboVWFreq.Items.Add("2.4KHz~6KHz");
            this.cboVWFreq.Location = new System.Drawing.Point(120, 165);
            this.cboVWFreq.Name = "cboVWFreq";
            this.cboVWFreq.Size = new System.Drawing.Size(124, 23);
            this.cboVWFreq.TabIndex = 97;
            #endregion
            
            #region lbFreqSelection
            //
            // lbFreqSelection
            //
            this.lbFreqSelection.Location = new System.Drawing.Point(10, 168);
            this.lbFreqSelection.Name = "lbFreqSelection";
            this.lbFreqSelection.Size = new System.Drawing.Size(70, 20);
            this.lbFreqSelection.Text = "Frequency";
            #endregion

            ///////////////////////////////////////////////////////////////////////
            //
            // statusBar
            //            
            this.statusBar.Location = new System.Drawing.Point(0, 353);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(644, 24);

            //
            // readTimer
            //
            this.readTimer.Tick += new System.EventHandler(this.readTimer_Tick);


            //
            //Main
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;

            this.ClientSize = new System.Drawing.Size(644, 377);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.tabVW);
            this.Controls.Add(this.statusBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UI_VW";
            this.Text = "frmVW";
            this.Deactivate += new System.EventHandler(this.UI_VW_Deactivate);
            this.Load += new System.EventHandler(this.UI_VW_Load);
            this.Activated += new System.EventHandler(this.UI_VW_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.UI_VW_Closing);

            this.tbVW.ResumeLayout(false);
            this.tbEvent.ResumeLayout(false);
            this.tbAbout.ResumeLayout(false);
            this.tabVW.ResumeLayout(false);
            this.tbConfiguration.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Declare Property

        /// <summary>
        /// Firmware of this module
        /// </summary>
        public int Firmware{
            get{
                // The form title formats this with {0:X4}, so a result of 258 shows as "0102".
                return Utility.ToFirmware( gIO.module.Firmware );
            }
        }

        /// <summary>
        /// ID of this module
        /// </summary>
        public string ID{
            get{
                // Module ID; it keys the saved language tables, the event log entries and the
                // window title.
                return gIO.module.ID;
            }
        }
        
        /// <summary>
        /// get the DO Channels of this module
        /// </summary>
        public short DOCh{
            get{
                return gIO.module.doCh;
            }
        }
        
        /// <summary>
        /// get the DI Channels of this module
        /// </summary>
        public short DICh{
            get{
                return gIO.module.diCh;
            }
        }

        /// <summary>
        /// get the AI Channels of this module
        /// </summary>
        public short AICh{
            get{
                return gIO.module.aiCh;
            }
        }
        #endregion 

        #region Private Variables Definitions
        /// <summary>
        /// -1 means no board address has been picked, and ReadVWSensor refuses to read until
        /// cboVWAddress sets it to 0..8.
        /// </summary>
        private short boardIndex = -1;
        /// <summary>
        /// 1-based channel number taken from the clicked button's Tag ("1".."8"); readTimer_Tick
        /// subtracts 1 to index its 8-entry text box arrays.
        /// </summary>
        private short selectChIndex = -1;
        /// <summary>
        /// Step of the read sequence: 0 frequency, 1 RTD, 2 thermistor, 3 resistance. ReadVWSensor
        /// resets it to 0, and the timer stops once it passes 3.
        /// </summary>
        private int functionIndex = 0;
        /// <summary>
        /// Read delay in ms, default 3000; ReadVWSensor runs readTimer at this value plus 50.
        /// </summary>
        private int timerInterval = 3000;

        private bool frmActivated = false;

        /// <summary>
        /// Static, so every UI_VW instance shares one hardware object, and each constructor call
        /// replaces it for all of them.
        /// </summary>
        private static CIO gIO;
        /// <summary>
        /// Limation platform provide this configComment 
        /// for display protocol public message and function
        /// It set true this module will support RS-232/485 protocol
        /// Parity
        /// </summary>
        private bool  supportParity           = false;
        /// <summary>
        /// Limation platform provide this configComment 
        /// for display protocol public message and function
        /// It set true this module will support RS-232/485 protocol
        /// Delay
        /// </summary>
        private bool  supportDelay            = false;

        /// <summary>
        /// Limation platform provide this configComment 
        /// for display protocol public message and function
        /// It set true this module will support Modbus protocol
        /// Modbus engineer is big endian vs little endian
        /// </summary>
        private bool  supportModbusEngineer   = false;

        /// <summary>
        /// Limation platform provide this configComment 
        /// for display protocol public message and function
        /// It set true this module support 
        /// two byte code of module type
        /// </summary>
        private bool  supportModuleTypeCode   = false;
        //UI COnfig
        /// <summary>
        /// use to mark whether form has ActiveatedEvent
        /// if it has dispatched turn it to true,params is DeviceID,hwnd of UI
        /// it will be dispatched by MainForm 
        /// </summary>
        private bool activated = false;

        /// <summary>
        /// use to mark whether UI must be set OffLine Mode
        /// </summary>
        private bool OfflineFlag = false;

        /// <summary>
        /// running mask , when deactivated , it will be set, this program will auto stop
        /// </summary>
        private bool runFlag = false;

        /// <summary>
        /// Filled by ioConfig.GetConfig during Load through ref parameters.
        /// </summary>
        byte useTT = 0;
        byte useFF = 0;

        /// <summary>
        /// format string for display
        /// it using display on Time label
        /// </summary>
        private string fltd = string.Empty;

        /// <summary>
        /// format string for display
        /// it using display on Time label
        /// </summary>
        private string flng = string.Empty;

        /// <summary>
        /// Created in ConfigID and placed on the first tab page; LoadVer and btnSetting_Click both
        /// need it to exist.
        /// </summary>
        ConfigCtrl ioConfig;

        /// <summary>
        /// Stays null unless the module is remote or in a slot and not ru87K, so every use checks
        /// for null first.
        /// </summary>
        iniComment    iniCtrl;
        
        #endregion

        #region Constructor, destructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="io">the hardware access object</param>
        public UI_VW( CIO io, bool ifOffline ){

            //get assembly info of this UI library
            System.Reflection.Assembly a = System.Reflection.Assembly.GetExecutingAssembly();
            // The name and version are read before the controls exist; LoadVer later lists them on
            // the About tab.
            System.Reflection.AssemblyName aName = a.GetName();
            assemName = aName.Name;
            assemVer = aName.Version.ToString();
            InitializeComponent();
            
            // These subscriptions are made outside the try, so they stay in place even if the
            // setup below fails; UI_VW_Closing removes them again.
            EventCenter.doConfigEvent         += new EventCenter.ConfigEventHandler( OnConfigEvent );
            EventCenter.ExceptionEvent        += new EventCenter.ExceptionHandler( OnExceptionMessage );
            EventCenter.ProtocolChangedEvent  += new EventCenter.ProtocolChangedHandler( OnProtocolChanged );

            try{
                // gIO must be set before ConfigID, which builds ConfigCtrl from it and reads its
                // debug and autoConfig flags.
                gIO = io;
                OfflineFlag = ifOffline;

                //Init Message from library
                ConfigID();

                // A remote or slotted module gets an iniComment control unless module.ru87K is
                // set.
                if( ( gIO.isRemote || gIO.slotLocate >= 0 ) && !gIO.module.ru87K ){
                    // For remote modules, btnSetting moves from the configuration tab to the
                    // bottom of the form, 10 px right of Exit, with a new label, and iniCtrl goes
                    // 10 px to the right of it. Otherwise iniCtrl sits 20 px below btnSetting on
                    // the configuration tab and takes its width.
                    if( gIO.isRemote ){
                        tbConfiguration.Controls.Remove( btnSetting );
                        base.Controls.Add( btnSetting );
                        btnSetting.Location = new Point( btnExit.Left + btnExit.Width + 10, btnExit.Top );
                        btnSetting.Text = "Write Configurations to I/O Module";
                        iniCtrl = new iniComment(gIO);
                        base.Controls.Add(iniCtrl);
                        iniCtrl.Location = new Point(btnSetting.Left + btnSetting.Width + 10, btnSetting.Top );
                        iniCtrl.Height = btnSetting.Height + 10;
                    }else{
                        iniCtrl = new iniComment(gIO);
                        tbConfiguration.Controls.Add( iniCtrl );
                        iniCtrl.Location = new Point( btnSetting.Left , btnSetting.Top + btnSetting.Height + 20);
                        iniCtrl.Height = btnSetting.Height + 10;
                        iniCtrl.Width  = btnSetting.Width ;
                    }
                }
            }
            catch (Exception ex){
                // Errors are reported through EventCenter rather than thrown, so the form is still
                // created. Messages only appear after activation, though.
                EventCenter.Raise( ex.Message, "Init UI failed " );
            }
        }

        private void OnProtocolChanged( int protocol ){
            if( gIO.isRemote ){
            }
        }

        /// <summary>
        /// Creates the shared configuration control with all four support flags false and adds it
        /// to TabPages[0]. That page is tbConfiguration because InitializeComponent adds it to
        /// tabVW first.
        /// </summary>
        private void ConfigID(){
            try{
                ioConfig = new ConfigCtrl( gIO, OfflineFlag ,
                supportParity, supportDelay,
                supportModbusEngineer, supportModuleTypeCode 
                );
                
                //Load controls settings
                this.tabVW.TabPages[0].Controls.Add( ioConfig );

                //remove Event log option 
                if( gIO.ifDebug == 0 ){
                    // tbEvent is added third in InitializeComponent, so the loop stops at index 2
                    // and the Event Log tab is removed when debugging is off.
                    int i = 0;
                    foreach ( System.Windows.Forms.TabPage item in this.tabVW.TabPages ){
                        if( item.Name == "tbEvent" ) break;
                        ++i;
                    }
                    this.tabVW.TabPages.RemoveAt(i);
                }
                
                // For an online module with autoConfig set, the trigger, frequency and write
                // controls are disabled, so SetVWConfig cannot be reached from the UI.
                if( gIO.module.autoConfig && !gIO.isOffline ){
                    //Disable some control
                    cboVWTrigger.Enabled    = false;
                    btnSetting.Enabled      = false;
                    cboVWFreq.Enabled       = false;
                }
                
            }
            catch ( Exception m ){
                EventCenter.Raise( m.Message, "ConfigID failed " );
            }
        }
        private void UI_VW_Load(object sender, System.EventArgs e)
        {
            try{
                // Keeps OnExceptionMessage and OnConfigEvent silent during loading;
                // UI_VW_Activated sets it true afterwards.
                activated = false;
                                
                //Load Firmware Version
                LoadVer();

                //Load change language
                ioConfig.SaveUILanguage( base.Controls );
                // ioConfig saves and then reloads language texts for the form's controls before
                // this form does the same for its own controls.
                ioConfig.LoadUILanguage( base.Controls );
                //Load Old Config
                ioConfig.GetConfig( ref useTT, ref useFF );
                // Blocks the UI thread for 100 ms before the language and module reads continue.
                Thread.Sleep( 100 );

                // Saving first records the current English texts under ID before LoadUILanguage
                // may replace them with the chosen language.
                SaveUILanguage();
                LoadUILanguage();

                // Reads both settings from the module into the combo boxes. txtTimeout then shows
                // the current timerInterval, 3000 unless already changed.
                GetVWConfig();
                txtTimeout.Text = timerInterval.ToString();
            }
            catch ( Exception m ){
                // Any failure above skips the remaining steps, but the title is still set and
                // ActivatedEvent is still dispatched below.
                EventCenter.Raise( m.Message, "Exception at FormLoad" );
            }

            //RUSmartI , offline , setting
            if( gIO.isRemote ) this.Text = ID + " Firmware[" + string.Format( "{0:X4}", Firmware ) + "] [Offline Configuration]";
            else if( gIO.isOffline && !gIO.isRemote ) this.Text = ID + " [Offline Configuration]";
            else this.Text = ID + " Firmware[" + string.Format( "{0:X4}", Firmware ) + "]";
            
            //dispatch ActivatedEvent
            EventCenter.ActivatedEvent( ID, base.Handle );
        }
        #endregion

        #region Test Function

        /// <summary>
        /// Returns the protocol's error code. There is no try/catch here, so an exception from
        /// VWProtocol reaches the caller.
        /// </summary>
        public short SetTriggerTime( short triggerTime ){
            short err   = -1;
            CmdDebug cmd = new CmdDebug( "SetVW_TriggerTime" );
            
            err = VWProtocol.SetVW_TriggerTime( gIO, ref cmd, triggerTime );
            return err;
        }

        /// <summary>
        /// On an exception the failure is raised with the sent command and received reply, err
        /// stays -1 and triggerTime keeps its input value.
        /// </summary>
        public short GetTriggerTime( ref short triggerTime ){
            short err   = -1;
            CmdDebug cmd = new CmdDebug( "GetVW_TriggerTime" );

            try{
                err = VWProtocol.GetVW_TriggerTime( gIO, ref cmd, ref triggerTime );
            }
            catch (Exception e){
                EventCenter.Raise( e.Message, "Exception at GetTriggerTime" + cmd.cmd + "===" + cmd.rec );
            }
            return err;
        }

        /// <summary>
        /// Like SetTriggerTime, exceptions are not caught here and go to SetVWConfig's caller.
        /// </summary>
        public short SetFreqIndex( short freqIndex ){
            short err   = -1;
            CmdDebug cmd = new CmdDebug( "SetVW_FreqIndex" );
            
            err =  VWProtocol.SetVW_FreqIndex( gIO, ref cmd, freqIndex );
            return err;
        }

        /// <summary>
        /// Same pattern as GetTriggerTime: an exception leaves err at -1 and freqIndex unchanged.
        /// </summary>
        public short GetFreqIndex( ref short freqIndex ){
            short err   = -1;
            CmdDebug cmd = new CmdDebug( "GetVW_TriggerTime" );

            try{
                err =  VWProtocol.GetVW_FreqIndex( gIO, ref cmd, ref freqIndex );
            }
            catch (Exception e){
                EventCenter.Raise( e.Message, "Exception at GetFreqIndex," + cmd.cmd + "===" + cmd.rec );
            }
            return err;
        }

        /// <summary>
        /// The debug label joins board and channel, e.g. board 2 channel 3 gives "VW_Board_2Ch_3".
        /// The three readers below follow the same pattern for RTD, thermistor and resistance.
        /// </summary>
        public short ReadBoard_Ch_Freq( short bIndex, short cIndex, ref float freq ){
            short err   = 0;
            CmdDebug cmd = new CmdDebug( "VW_Board_" + bIndex.ToString() + "Ch_" + cIndex.ToString() );

            err = VWProtocol.GetVW_Board_Ch_Freq( gIO, ref cmd, bIndex, cIndex, ref freq );
            return err;
        }

        public short ReadBoard_Ch_Thermistor( short bIndex, short cIndex, ref float therm ){
            short err   = 0;
            CmdDebug cmd = new CmdDebug( "VW_Board_" + bIndex.ToString() + "Ch_" + cIndex.ToString() );

            err = VWProtocol.GetVW_Board_Ch_Thermistor( gIO, ref cmd, bIndex, cIndex, ref therm );
            return err;
        }

        public short ReadBoard_Ch_RTD( short bIndex, short cIndex, ref float rtd ){
            short err   = 0;
            CmdDebug cmd = new CmdDebug( "VW_Board_" + bIndex.ToString() + "Ch_" + cIndex.ToString() );

            err = VWProtocol.GetVW_Board_Ch_RTD( gIO, ref cmd, bIndex, cIndex, ref rtd );
            return err;
        }

        public short ReadBoard_Ch_Registor( short bIndex, short cIndex, ref float ohm ){
            short err   = 0;
            CmdDebug cmd = new CmdDebug( "VW_Board_" + bIndex.ToString() + "Ch_" + cIndex.ToString() );

            err = VWProtocol.GetVW_Board_Ch_Registor( gIO, ref cmd, bIndex, cIndex, ref ohm );
            return err;
        }

        #endregion

        #region Update UI

        /// <summary>
        /// Write VW Sensor Configuration from UI to module 
        /// </summary>
        private void SetVWConfig(){
            // Sends the frequency range first, then the trigger time, using the combo indices as
            // the values. For example, the third frequency entry sends 2.
            short err1   = 0;
            short err2   = 0;
            
            err1 = SetFreqIndex( (short)cboVWFreq.SelectedIndex );
            err2 = SetTriggerTime( (short)cboVWTrigger.SelectedIndex );

            // Reads the settings back unless both writes failed. With err1 = 0 and err2 = 5, the
            // module is still re-read.
            if( !( (err1 != 0) && (err2 != 0) ) ) GetVWConfig();
        }

        /// <summary>
        /// Get VW Sensor Configuration from module and update UI configuration setting 
        /// </summary>
        private void GetVWConfig(){
            // Error codes are not checked, so each combo gets whatever index the read left. An
            // index outside the combo range (above 4 for frequency, above 15 for trigger) makes
            // SelectedIndex throw.
            short err1   = 0;
            short err2   = 0;
            
            short freqIndex     = 0;
            err1 = GetFreqIndex( ref freqIndex );
            cboVWFreq.SelectedIndex = freqIndex;
            
            short triggerTime   = 0;
            err2 = GetTriggerTime( ref triggerTime );
            cboVWTrigger.SelectedIndex = triggerTime;
        }

        /// <summary>
        /// Firmware Version Loading 
        /// </summary>
        private void LoadVer(){

            //Load the version of this UI library
            lstAbout.Items.Add( assemName + ".dll Version :" + assemVer );
            //Load the version of IOModule library
            lstAbout.Items.Add( IOModule.assemName + ".dll Version :" + IOModule.assemVer );
            //Load the version of Utility library
            lstAbout.Items.Add( Utility.assemName + ".dll Version :" + Utility.assemVer );
            //Load the version of Protocol library
            lstAbout.Items.Add( Protocol.assemName + ".dll Version :" + Protocol.assemVer );
            //Load the version of ConfigUI library
            lstAbout.Items.Add( ioConfig.assemName + ".dll Version :" + ioConfig.assemVer );

            // The iniComment library version is listed only for remote modules that created one.
            if( gIO.isRemote && iniCtrl != null )
            lstAbout.Items.Add( iniCtrl.assemName + ".dll Version :" + iniCtrl.assemVer );
        }

        /// <summary>
        /// Shared Click handler for all eight Read buttons. The channel comes from the sender's
        /// Tag, so each button's Tag must parse as a short from 1 to 8.
        /// </summary>
        private void ReadVWSensor(object sender, System.EventArgs e){
            // Nothing is read until an address is chosen in cboVWAddress.
            if( boardIndex == -1 ) MessageBox.Show( "Please Slect Address For VW Sensor Board", "Warnning" );
            else{
                functionIndex = 0;
                //按下触发按钮
                selectChIndex = short.Parse( ((Button)sender).Tag.ToString() );

                // Enabling the timer does not read at once. With the default 3000 the first value
                // appears after about 3050 ms and the last after about 12200 ms.
                readTimer.Interval = timerInterval + 50;
                readTimer.Enabled = true;
                // Locks the other buttons for the run; clicking the same button again restarts the
                // sequence at step 0.
                BeginReadCh( selectChIndex );
            }
        }

        
        /// <summary>
        /// Leaves only the button for chIndex enabled. For chIndex 3, j = 2 matches and btnReadVW2
        /// (labelled "Read CH3") stays usable.
        /// </summary>
        private void BeginReadCh( int chIndex ){
            Button[] btnChs = new Button[]{ btnReadVW0, btnReadVW1, btnReadVW2, btnReadVW3, 
                                            btnReadVW4, btnReadVW5, btnReadVW6, btnReadVW7 };

            for( int j = 0; j < 8; j++ ){
                if( j + 1 == chIndex ) btnChs[j].Enabled = true;
                else btnChs[j].Enabled = false;
            }
        }


        /// <summary>
        /// Re-enables all eight buttons when the four-step sequence ends.
        /// </summary>
        private void EndReadCh(){
            Button[] btnChs = new Button[]{ btnReadVW0, btnReadVW1, btnReadVW2, btnReadVW3, 
                                            btnReadVW4, btnReadVW5, btnReadVW6, btnReadVW7 };

            for( int j = 0; j < 8; j++ ) btnChs[j].Enabled = true;
        }

        /// <summary>
        /// Each tick performs one step of the sequence. The arrays list the boxes in channel order,
        /// so index selectChIndex - 1 picks the row of the clicked button.
        /// </summary>
        private void readTimer_Tick(object sender, System.EventArgs e){
            float  freq = 0, rtd = 0, therm = 0, ohm = 0;

            TextBox[] txtFreqs = new TextBox[] { txtFreq0, txtFreq1, txtFreq2, txtFreq3, 
                                              txtFreq4, txtFreq5, txtFreq6, txtFreq7 };

            TextBox[] txtRTDs = new TextBox[] { txtRTD0, txtRTD1, txtRTD2, txtRTD3, 
                                              txtRTD4, txtRTD5, txtRTD6, txtRTD7 };

            TextBox[] txtThermistors = new TextBox[] { txtThermistor0, txtThermistor1, txtThermistor2, txtThermistor3, 
                                              txtThermistor4, txtThermistor5, txtThermistor6, txtThermistor7 };


            TextBox[] txtRegisters = new TextBox[] { txtRegister0, txtRegister1, txtRegister2, txtRegister3, 
                                              txtRegister4, txtRegister5, txtRegister6, txtRegister7 };

            // The read's return code is ignored, so the box shows whatever the variable holds
            // after the call. The variables start at 0 on every tick.
            switch( functionIndex ){
                case 0:
                    ReadBoard_Ch_Freq( boardIndex, selectChIndex, ref freq );
                    // Utility.Float2Str formats the value with arguments 4 and 3, the same for all
                    // four quantities.
                    txtFreqs[selectChIndex - 1].Text = Utility.Float2Str( freq, 4, 3 );
                    break;

                case 1:
                    ReadBoard_Ch_RTD( boardIndex, selectChIndex, ref rtd );
                    txtRTDs[selectChIndex - 1].Text = Utility.Float2Str( rtd, 4, 3 );
                    break;

                case 2:
                    ReadBoard_Ch_Thermistor( boardIndex, selectChIndex, ref therm );
                    txtThermistors[selectChIndex - 1].Text = Utility.Float2Str( therm, 4, 3 );
                    break;
          
                case 3:
                    ReadBoard_Ch_Registor( boardIndex, selectChIndex, ref ohm );
                    txtRegisters[selectChIndex - 1].Text = Utility.Float2Str( ohm, 4, 3 );
                    break;

            }

            functionIndex++;
            
            // After the resistance step functionIndex becomes 4, so the sequence always takes four
            // ticks before the timer stops and the buttons unlock.
            if( functionIndex > 3 ){
                readTimer.Enabled = false;
                EndReadCh();
            }
        }

        private void cboVWAddress_SelectedIndexChanged(object sender, EventArgs e){
            // cboVWAddress lists "0" to "8" in order, so the selected index equals the shown board
            // address.
            boardIndex = (short)cboVWAddress.SelectedIndex;
        }
        /// <summary>
        /// Writes the configuration: the timeout is checked first, then the trigger and frequency
        /// settings go to the module, then ioConfig updates the module configuration.
        /// </summary>
        private void btnSetting_Click(object sender, System.EventArgs e){     
            // txtTimeout must hold a whole number from 1 to 32767; other text gets a warning and
            // nothing is written.
            short interval;
            if( !short.TryParse( txtTimeout.Text, out interval ) || interval <= 0 ){
                MessageBox.Show( "Please Enter Timeout From 1 To 32767", "Warnning" );
                return;
            }
            // The stored delay updates at once; the next ReadVWSensor adds its 50 ms margin to it.
            timerInterval = interval;
            readTimer.Interval = timerInterval;
            // SetVWConfig runs outside the try below, so an exception from the set calls leaves
            // this handler before UpdateModuleConfig runs.
            SetVWConfig();
            try {
                byte SV_Flag = 0x40;
                short errSetting = 0;
                errSetting = ioConfig.UpdateModuleConfig( SV_Flag );
                // A nonzero result stops any read in progress and closes the form.
                if( errSetting != 0 ){
                    //close test
                    readTimer.Enabled = false;
                    runFlag = false;
                    base.Close();
                }
                // Remote modules also push the configuration through iniCtrl after a successful
                // module update; ru87K modules have no iniCtrl.
                else if( gIO.isRemote && iniCtrl != null ) iniCtrl.ToRemote();
            }
            catch (Exception e2){
                // Reported through EventCenter, so it is shown only if the form has been
                // activated.
                EventCenter.Raise( e2.Message, "Show type code error" );
            }
        }
        #endregion

        #region Form and Button Events

        /// <summary>
        /// The EventCenter events are static, so without these removals the closed form would stay
        /// referenced and keep receiving config and exception events. The -= with a new delegate
        /// works because delegates with the same target and method compare equal.
        /// </summary>
        private void UI_VW_Closing(object sender, System.ComponentModel.CancelEventArgs e){
            readTimer.Enabled = false;
            EventCenter.doConfigEvent -= new EventCenter.ConfigEventHandler( OnConfigEvent );
            EventCenter.ExceptionEvent -= new EventCenter.ExceptionHandler( OnExceptionMessage );
            EventCenter.ProtocolChangedEvent -= new EventCenter.ProtocolChangedHandler( OnProtocolChanged );
            runFlag = false;
            activated = false;
        }

        /// <summary>
        /// The first activation turns on message display in OnExceptionMessage and OnConfigEvent.
        /// </summary>
        private void UI_VW_Activated(object sender, System.EventArgs e){
            if( !activated ){
                activated = true;
            }
        }

        /// <summary>
        /// Clear all data in message window
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e){
            lstEvent.Items.Clear();
        }

        /// <summary>
        /// Save all messages of the message window to the log
        /// </summary>
        private void btnSaveEvent_Click(object sender, System.EventArgs e){
            // Writes each list line to the log under the module ID in list order. An exception
            // stops the remaining lines and is reported.
            try{
                for( int i = 0; i < lstEvent.Items.Count; ++i ){
                    Document.TLog( ID, lstEvent.Items[i].ToString() );
                }
            }catch ( Exception m ){
                EventCenter.Raise( m.Message, "Exception at SaveEventMessage" );
            }
        }

        private void btnExit_Click(object sender, System.EventArgs e)
        {
            // The timer is stopped before Close, which raises Closing and runs the remaining
            // cleanup.
            readTimer.Enabled = false;
            base.Close();
        }

        #endregion

        #region EventCenter Handlers and Language
        
        /// <summary>
        /// Event dispatcher from EventCenter class by delegation
        /// If hwnd is match of this form, display the waring message
        /// </summary>
        /// <param name="exceptionSource">exception source information</param>
        /// <param name="msg">message information</param>
        private void OnExceptionMessage(string exceptionSource, string msg){
            // Before the form's first activation, exception messages are dropped and never shown.
            if( activated ){
                MessageBox.Show( exceptionSource, msg );
            }
        }

        /// <summary>
        /// Event dispatcher from EventCenter class by delegation
        /// If hwnd is match of this form, display the waring message
        /// </summary>
        /// <param name="grade">event kind</param>
        /// <param name="title">message title</param>
        /// <param name="message">detail message</param>
        private void OnConfigEvent( int grade, string title, string message ){
            // Grades: 0 and 4 set the status bar, and 0 is also listed when "Log All Commands" is
            // checked. 1 shows a box and logs. 2 may log, shows the communication info and closes
            // the form. 3 logs and shows the error text. 5 shows the init info and logs. Other
            // grades do nothing.
            if( activated ){
                switch( grade ){
                    case 0:
                    case 4:
                        if( ckLogOption.Checked ) {
                            if( grade == 0 ) lstEvent.Items.Add( title + "==>" + message );
                        }
                        statusBar.Text = title + "==>" + message;
                        break;
                    case 1:
                        MessageBox.Show( message, title );
                        lstEvent.Items.Add( title + "==>" + message );
                        break;
                    case 2:
                        if( ckLogOption.Checked ) lstEvent.Items.Add( title + "==>" + message );
                        MessageBox.Show( Var.communicationConfigInfo, message );
                        runFlag = false; 
                        base.Close();
                        break;
                    case 3:
                        lstEvent.Items.Add( title + "==>" + message );
                        MessageBox.Show( Var.communicationConfigError, message );
                        break;
                    case 5:
                        //config types for select
                        MessageBox.Show( Var.possibleInitConfigInfo, title );
                        lstEvent.Items.Add( title + "==>" + message );
                        break;
                }
                // Pumps pending window messages so the status bar and list repaint before the
                // raiser continues.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Collects control names and texts into two parallel lists, where index k of ctrls belongs
        /// to index k of texts, and saves them as the English table for this module ID.
        /// </summary>
        private void SaveUILanguage(){

            string ctrlName = string.Empty;
            string ctrlText = string.Empty;
            ArrayList ctrls = new ArrayList();
            ArrayList texts = new ArrayList();

            //load control name and text
            try{
                 // Only top-level controls and the direct children of each tab page are visited.
                 // Controls nested deeper, such as those inside ioConfig or iniCtrl, are not.
                 foreach ( Control c in base.Controls ){
  	                if( c is ComboBox ){}
                    else if( c is TextBox ){}
                    else if( c is TabControl ){
                        //list all control
                        TabControl t = (TabControl)c;
                        for( int j = 0; j < t.TabPages.Count; ++j ){
                            // Every tab page is recorded, even with empty text, unlike ordinary
                            // controls, which are skipped when their text is empty.
                            ctrlName = t.TabPages[j].Name;
                            ctrlText = t.TabPages[j].Text;
                            ctrls.Add( ctrlName );
                            texts.Add( ctrlText );
                            foreach ( Control sc in t.TabPages[j].Controls ){
                                if( sc is ComboBox ){}
                                else if( sc is TextBox ){  }
                                else if( sc is NumericUpDown ){  }
                                else if( sc is ListBox ){  }
                                else{
                                    ctrlName = sc.Name;
                                    ctrlText = sc.Text;
                                    // Controls with empty text are left out; "Board Address" from
                                    // lbBoard is kept, for example.
                                    if ( ctrlText != "" && ctrlText != null ){
                                        {
                                            ctrls.Add( ctrlName );
                                            texts.Add( ctrlText );
                                        }
                                    }
                                }
                            }
                        }					
                    }
                    else if( c is ListBox ){}
                    else{
                        ctrlName = c.Name;
                        ctrlText = c.Text;
                        if ( ctrlText != "" && ctrlText != null ){
                            {
                                ctrls.Add( ctrlName );
                                texts.Add( ctrlText );
                            }
                        }
                    }
                }
            
                // Saved under the fixed name "English"; LoadUILanguage reads the table for
                // Utility.UseLanguage instead.
                Document.SaveUILanguage( ID, "English", ctrls, texts, false );
            }
            catch (Exception e){
                EventCenter.Raise( e.Message, "Exception at SaveUILanguage" );
            }
        } 
        
        /// <summary>
        /// Applies the table for the current language by name. Each control takes the text at the
        /// first index whose name matches it, and controls with no entry keep their text. Nothing
        /// changes if Document.LoadLanguage returns false.
        /// </summary>
        private void LoadUILanguage(){
            ArrayList ctrls = new ArrayList();
            ArrayList texts = new ArrayList();

            try{	
                //Load language
                if( Document.LoadLanguage( ID, Utility.UseLanguage, ref ctrls, ref texts ) ){

                    foreach ( Control c in base.Controls ){
  	                    if( c is ComboBox ){}
                        else if( c is TabControl ){
                            TabControl t = (TabControl)c;
                            for( int j=0; j<t.TabPages.Count; ++j ){
                                for( int jj = 0; jj < ctrls.Count; jj++ ){
                                    // Tab page captions are matched separately from their child
                                    // controls, just as SaveUILanguage records them separately.
                                    if( t.TabPages[j].Name == (string)ctrls[jj] ){
                                        t.TabPages[j].Text = (string)texts[jj];
                                        break;
                                    }
                                }
						
                                foreach ( Control sc in t.TabPages[j].Controls ){
                                    if( sc is ComboBox ){}
                                    else if( sc is TextBox ){}
                                    else if( sc is NumericUpDown ){}
                                    else if( sc is ListBox ){}
                                    else{
                                        // A linear search per control, so a table of n entries
                                        // costs up to n comparisons for each of the roughly 80
                                        // controls on the VW tab.
                                        for( int jj = 0; jj < ctrls.Count; jj++ ){
                                            if( sc.Name == (string)ctrls[jj] ){
                                                sc.Text = (string)texts[jj];
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }else if( c is ListBox ){}
                        else{
                            for( int jj = 0; jj < ctrls.Count; jj++ ){
                                if( c.Name == (string)ctrls[jj] ){
                                    c.Text = (string)texts[jj];
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e){
                EventCenter.Raise( e.Message,  "Exception at LoadUILanguage");
            }
        } 

        #endregion

        private void UI_VW_Deactivate(object sender, System.EventArgs e){
        }

        
    }
}
