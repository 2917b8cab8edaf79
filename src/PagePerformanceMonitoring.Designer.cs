namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    partial class PagePerformanceMonitoring
    {
        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_tbSepiNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbSepNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbDmNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblSepiNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblSepNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblDmNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblBberNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbBberNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbSesrNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEsrNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbUasNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbAsNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbBbeNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbSesNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEsNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEcNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEfsNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblSesrNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEsrNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblUasNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAsNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblBbeNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblSesNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEsNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEcNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEfsNearEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_tbBberFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbSesrFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEsrFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbUasFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbAsFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbBbeFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbSesFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEsFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEcFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbEfsFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblBberFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblSesrFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEsrFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblUasFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAsFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblBbeFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblSesFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEsFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEcFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblEfsFarEnd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbStandard = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_cbStandard = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_gbNearEnd.SuspendLayout();
            this.m_gbFarEnd.SuspendLayout();
            this.m_gbStandard.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            this.m_bttnPanelConfig.TabIndex = 256;
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_gbNearEnd
            // 
            this.m_gbNearEnd.Controls.Add(this.m_tbSepiNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbSepNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbDmNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblSepiNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblSepNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblDmNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblBberNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbBberNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbSesrNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbEsrNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbUasNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbAsNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbBbeNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbSesNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbEsNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbEcNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_tbEfsNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblSesrNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblEsrNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblUasNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblAsNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblBbeNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblSesNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblEsNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblEcNearEnd);
            this.m_gbNearEnd.Controls.Add(this.m_lblEfsNearEnd);
            this.m_gbNearEnd.Location = new System.Drawing.Point(204, 24);
            this.m_gbNearEnd.Name = "m_gbNearEnd";
            this.m_gbNearEnd.Size = new System.Drawing.Size(336, 224);
            this.m_gbNearEnd.TabIndex = 2;
            this.m_gbNearEnd.TabStop = false;
            this.m_gbNearEnd.Text = "Near-End";
            // 
            // m_tbSepiNearEnd
            // 
            this.m_tbSepiNearEnd.Location = new System.Drawing.Point(228, 112);
            this.m_tbSepiNearEnd.Name = "m_tbSepiNearEnd";
            this.m_tbSepiNearEnd.ReadOnly = true;
            this.m_tbSepiNearEnd.TabIndex = 17;
            this.m_tbSepiNearEnd.Text = "";
            // 
            // m_tbSepNearEnd
            // 
            this.m_tbSepNearEnd.Location = new System.Drawing.Point(228, 72);
            this.m_tbSepNearEnd.Name = "m_tbSepNearEnd";
            this.m_tbSepNearEnd.ReadOnly = true;
            this.m_tbSepNearEnd.TabIndex = 11;
            this.m_tbSepNearEnd.Text = "";
            // 
            // m_tbDmNearEnd
            // 
            this.m_tbDmNearEnd.Location = new System.Drawing.Point(228, 32);
            this.m_tbDmNearEnd.Name = "m_tbDmNearEnd";
            this.m_tbDmNearEnd.ReadOnly = true;
            this.m_tbDmNearEnd.TabIndex = 5;
            this.m_tbDmNearEnd.Text = "";
            // 
            // m_lblSepiNearEnd
            // 
            this.m_lblSepiNearEnd.Location = new System.Drawing.Point(228, 96);
            this.m_lblSepiNearEnd.Name = "m_lblSepiNearEnd";
            this.m_lblSepiNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblSepiNearEnd.TabIndex = 16;
            this.m_lblSepiNearEnd.Text = "SEPI";
            // 
            // m_lblSepNearEnd
            // 
            this.m_lblSepNearEnd.Location = new System.Drawing.Point(228, 56);
            this.m_lblSepNearEnd.Name = "m_lblSepNearEnd";
            this.m_lblSepNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblSepNearEnd.TabIndex = 10;
            this.m_lblSepNearEnd.Text = "SEP";
            // 
            // m_lblDmNearEnd
            // 
            this.m_lblDmNearEnd.Location = new System.Drawing.Point(228, 16);
            this.m_lblDmNearEnd.Name = "m_lblDmNearEnd";
            this.m_lblDmNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblDmNearEnd.TabIndex = 4;
            this.m_lblDmNearEnd.Text = "DM";
            // 
            // m_lblBberNearEnd
            // 
            this.m_lblBberNearEnd.Location = new System.Drawing.Point(120, 176);
            this.m_lblBberNearEnd.Name = "m_lblBberNearEnd";
            this.m_lblBberNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblBberNearEnd.TabIndex = 24;
            this.m_lblBberNearEnd.Text = "BBER";
            // 
            // m_tbBberNearEnd
            // 
            this.m_tbBberNearEnd.Location = new System.Drawing.Point(120, 192);
            this.m_tbBberNearEnd.Name = "m_tbBberNearEnd";
            this.m_tbBberNearEnd.ReadOnly = true;
            this.m_tbBberNearEnd.TabIndex = 25;
            this.m_tbBberNearEnd.TabStop = false;
            this.m_tbBberNearEnd.Text = "";
            // 
            // m_tbSesrNearEnd
            // 
            this.m_tbSesrNearEnd.Location = new System.Drawing.Point(120, 152);
            this.m_tbSesrNearEnd.Name = "m_tbSesrNearEnd";
            this.m_tbSesrNearEnd.ReadOnly = true;
            this.m_tbSesrNearEnd.TabIndex = 21;
            this.m_tbSesrNearEnd.Text = "";
            // 
            // m_tbEsrNearEnd
            // 
            this.m_tbEsrNearEnd.Location = new System.Drawing.Point(120, 112);
            this.m_tbEsrNearEnd.Name = "m_tbEsrNearEnd";
            this.m_tbEsrNearEnd.ReadOnly = true;
            this.m_tbEsrNearEnd.TabIndex = 15;
            this.m_tbEsrNearEnd.Text = "";
            // 
            // m_tbUasNearEnd
            // 
            this.m_tbUasNearEnd.Location = new System.Drawing.Point(120, 72);
            this.m_tbUasNearEnd.Name = "m_tbUasNearEnd";
            this.m_tbUasNearEnd.ReadOnly = true;
            this.m_tbUasNearEnd.TabIndex = 9;
            this.m_tbUasNearEnd.Text = "";
            // 
            // m_tbAsNearEnd
            // 
            this.m_tbAsNearEnd.Location = new System.Drawing.Point(120, 32);
            this.m_tbAsNearEnd.Name = "m_tbAsNearEnd";
            this.m_tbAsNearEnd.ReadOnly = true;
            this.m_tbAsNearEnd.TabIndex = 3;
            this.m_tbAsNearEnd.Text = "";
            // 
            // m_tbBbeNearEnd
            // 
            this.m_tbBbeNearEnd.Location = new System.Drawing.Point(12, 192);
            this.m_tbBbeNearEnd.Name = "m_tbBbeNearEnd";
            this.m_tbBbeNearEnd.ReadOnly = true;
            this.m_tbBbeNearEnd.TabIndex = 23;
            this.m_tbBbeNearEnd.TabStop = false;
            this.m_tbBbeNearEnd.Text = "";
            // 
            // m_tbSesNearEnd
            // 
            this.m_tbSesNearEnd.Location = new System.Drawing.Point(12, 152);
            this.m_tbSesNearEnd.Name = "m_tbSesNearEnd";
            this.m_tbSesNearEnd.ReadOnly = true;
            this.m_tbSesNearEnd.TabIndex = 19;
            this.m_tbSesNearEnd.TabStop = false;
            this.m_tbSesNearEnd.Text = "";
            // 
            // m_tbEsNearEnd
            // 
            this.m_tbEsNearEnd.Location = new System.Drawing.Point(12, 112);
            this.m_tbEsNearEnd.Name = "m_tbEsNearEnd";
            this.m_tbEsNearEnd.ReadOnly = true;
            this.m_tbEsNearEnd.TabIndex = 12;
            this.m_tbEsNearEnd.Text = "";
            // 
            // m_tbEcNearEnd
            // 
            this.m_tbEcNearEnd.Location = new System.Drawing.Point(12, 72);
            this.m_tbEcNearEnd.Name = "m_tbEcNearEnd";
            this.m_tbEcNearEnd.ReadOnly = true;
            this.m_tbEcNearEnd.TabIndex = 7;
            this.m_tbEcNearEnd.Text = "";
            // 
            // m_tbEfsNearEnd
            // 
            this.m_tbEfsNearEnd.Location = new System.Drawing.Point(12, 32);
            this.m_tbEfsNearEnd.Name = "m_tbEfsNearEnd";
            this.m_tbEfsNearEnd.ReadOnly = true;
            this.m_tbEfsNearEnd.TabIndex = 1;
            this.m_tbEfsNearEnd.Text = "";
            // 
            // m_lblSesrNearEnd
            // 
            this.m_lblSesrNearEnd.Location = new System.Drawing.Point(120, 136);
            this.m_lblSesrNearEnd.Name = "m_lblSesrNearEnd";
            this.m_lblSesrNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblSesrNearEnd.TabIndex = 20;
            this.m_lblSesrNearEnd.Text = "SESR";
            // 
            // m_lblEsrNearEnd
            // 
            this.m_lblEsrNearEnd.Location = new System.Drawing.Point(120, 96);
            this.m_lblEsrNearEnd.Name = "m_lblEsrNearEnd";
            this.m_lblEsrNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEsrNearEnd.TabIndex = 14;
            this.m_lblEsrNearEnd.Text = "ESR";
            // 
            // m_lblUasNearEnd
            // 
            this.m_lblUasNearEnd.Location = new System.Drawing.Point(120, 56);
            this.m_lblUasNearEnd.Name = "m_lblUasNearEnd";
            this.m_lblUasNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblUasNearEnd.TabIndex = 8;
            this.m_lblUasNearEnd.Text = "UAS";
            // 
            // m_lblAsNearEnd
            // 
            this.m_lblAsNearEnd.Location = new System.Drawing.Point(120, 16);
            this.m_lblAsNearEnd.Name = "m_lblAsNearEnd";
            this.m_lblAsNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblAsNearEnd.TabIndex = 2;
            this.m_lblAsNearEnd.Text = "AS";
            // 
            // m_lblBbeNearEnd
            // 
            this.m_lblBbeNearEnd.Location = new System.Drawing.Point(12, 176);
            this.m_lblBbeNearEnd.Name = "m_lblBbeNearEnd";
            this.m_lblBbeNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblBbeNearEnd.TabIndex = 22;
            this.m_lblBbeNearEnd.Text = "BBE";
            // 
            // m_lblSesNearEnd
            // 
            this.m_lblSesNearEnd.Location = new System.Drawing.Point(12, 136);
            this.m_lblSesNearEnd.Name = "m_lblSesNearEnd";
            this.m_lblSesNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblSesNearEnd.TabIndex = 18;
            this.m_lblSesNearEnd.Text = "SES";
            // 
            // m_lblEsNearEnd
            // 
            this.m_lblEsNearEnd.Location = new System.Drawing.Point(12, 96);
            this.m_lblEsNearEnd.Name = "m_lblEsNearEnd";
            this.m_lblEsNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEsNearEnd.TabIndex = 13;
            this.m_lblEsNearEnd.Text = "ES";
            // 
            // m_lblEcNearEnd
            // 
            this.m_lblEcNearEnd.Location = new System.Drawing.Point(12, 56);
            this.m_lblEcNearEnd.Name = "m_lblEcNearEnd";
            this.m_lblEcNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEcNearEnd.TabIndex = 6;
            this.m_lblEcNearEnd.Text = "EC";
            // 
            // m_lblEfsNearEnd
            // 
            this.m_lblEfsNearEnd.Location = new System.Drawing.Point(12, 16);
            this.m_lblEfsNearEnd.Name = "m_lblEfsNearEnd";
            this.m_lblEfsNearEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEfsNearEnd.TabIndex = 0;
            this.m_lblEfsNearEnd.Text = "EFS";
            // 
            // m_gbFarEnd
            // 
            this.m_gbFarEnd.Controls.Add(this.m_tbBberFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbSesrFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbEsrFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbUasFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbAsFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbBbeFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbSesFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbEsFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbEcFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_tbEfsFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblBberFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblSesrFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblEsrFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblUasFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblAsFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblBbeFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblSesFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblEsFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblEcFarEnd);
            this.m_gbFarEnd.Controls.Add(this.m_lblEfsFarEnd);
            this.m_gbFarEnd.Location = new System.Drawing.Point(544, 24);
            this.m_gbFarEnd.Name = "m_gbFarEnd";
            this.m_gbFarEnd.Size = new System.Drawing.Size(236, 224);
            this.m_gbFarEnd.TabIndex = 3;
            this.m_gbFarEnd.TabStop = false;
            this.m_gbFarEnd.Text = "Far-End";
            this.m_gbFarEnd.Visible = false;
            // 
            // m_tbBberFarEnd
            // 
            this.m_tbBberFarEnd.Location = new System.Drawing.Point(128, 192);
            this.m_tbBberFarEnd.Name = "m_tbBberFarEnd";
            this.m_tbBberFarEnd.ReadOnly = true;
            this.m_tbBberFarEnd.TabIndex = 19;
            this.m_tbBberFarEnd.TabStop = false;
            this.m_tbBberFarEnd.Text = "";
            // 
            // m_tbSesrFarEnd
            // 
            this.m_tbSesrFarEnd.Location = new System.Drawing.Point(128, 152);
            this.m_tbSesrFarEnd.Name = "m_tbSesrFarEnd";
            this.m_tbSesrFarEnd.ReadOnly = true;
            this.m_tbSesrFarEnd.TabIndex = 15;
            this.m_tbSesrFarEnd.TabStop = false;
            this.m_tbSesrFarEnd.Text = "";
            // 
            // m_tbEsrFarEnd
            // 
            this.m_tbEsrFarEnd.Location = new System.Drawing.Point(128, 112);
            this.m_tbEsrFarEnd.Name = "m_tbEsrFarEnd";
            this.m_tbEsrFarEnd.ReadOnly = true;
            this.m_tbEsrFarEnd.TabIndex = 11;
            this.m_tbEsrFarEnd.TabStop = false;
            this.m_tbEsrFarEnd.Text = "";
            // 
            // m_tbUasFarEnd
            // 
            this.m_tbUasFarEnd.Location = new System.Drawing.Point(128, 72);
            this.m_tbUasFarEnd.Name = "m_tbUasFarEnd";
            this.m_tbUasFarEnd.ReadOnly = true;
            this.m_tbUasFarEnd.TabIndex = 7;
            this.m_tbUasFarEnd.TabStop = false;
            this.m_tbUasFarEnd.Text = "";
            // 
            // m_tbAsFarEnd
            // 
            this.m_tbAsFarEnd.Location = new System.Drawing.Point(128, 32);
            this.m_tbAsFarEnd.Name = "m_tbAsFarEnd";
            this.m_tbAsFarEnd.ReadOnly = true;
            this.m_tbAsFarEnd.TabIndex = 3;
            this.m_tbAsFarEnd.TabStop = false;
            this.m_tbAsFarEnd.Text = "";
            // 
            // m_tbBbeFarEnd
            // 
            this.m_tbBbeFarEnd.Location = new System.Drawing.Point(10, 192);
            this.m_tbBbeFarEnd.Name = "m_tbBbeFarEnd";
            this.m_tbBbeFarEnd.ReadOnly = true;
            this.m_tbBbeFarEnd.TabIndex = 17;
            this.m_tbBbeFarEnd.TabStop = false;
            this.m_tbBbeFarEnd.Text = "";
            // 
            // m_tbSesFarEnd
            // 
            this.m_tbSesFarEnd.Location = new System.Drawing.Point(10, 152);
            this.m_tbSesFarEnd.Name = "m_tbSesFarEnd";
            this.m_tbSesFarEnd.ReadOnly = true;
            this.m_tbSesFarEnd.TabIndex = 13;
            this.m_tbSesFarEnd.TabStop = false;
            this.m_tbSesFarEnd.Text = "";
            // 
            // m_tbEsFarEnd
            // 
            this.m_tbEsFarEnd.Location = new System.Drawing.Point(10, 112);
            this.m_tbEsFarEnd.Name = "m_tbEsFarEnd";
            this.m_tbEsFarEnd.ReadOnly = true;
            this.m_tbEsFarEnd.TabIndex = 9;
            this.m_tbEsFarEnd.TabStop = false;
            this.m_tbEsFarEnd.Text = "";
            // 
            // m_tbEcFarEnd
            // 
            this.m_tbEcFarEnd.Location = new System.Drawing.Point(10, 72);
            this.m_tbEcFarEnd.Name = "m_tbEcFarEnd";
            this.m_tbEcFarEnd.ReadOnly = true;
            this.m_tbEcFarEnd.TabIndex = 5;
            this.m_tbEcFarEnd.TabStop = false;
            this.m_tbEcFarEnd.Text = "";
            // 
            // m_tbEfsFarEnd
            // 
            this.m_tbEfsFarEnd.Location = new System.Drawing.Point(10, 32);
            this.m_tbEfsFarEnd.Name = "m_tbEfsFarEnd";
            this.m_tbEfsFarEnd.ReadOnly = true;
            this.m_tbEfsFarEnd.TabIndex = 1;
            this.m_tbEfsFarEnd.TabStop = false;
            this.m_tbEfsFarEnd.Text = "";
            // 
            // m_lblBberFarEnd
            // 
            this.m_lblBberFarEnd.Location = new System.Drawing.Point(128, 176);
            this.m_lblBberFarEnd.Name = "m_lblBberFarEnd";
            this.m_lblBberFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblBberFarEnd.TabIndex = 18;
            this.m_lblBberFarEnd.Text = "BBER";
            // 
            // m_lblSesrFarEnd
            // 
            this.m_lblSesrFarEnd.Location = new System.Drawing.Point(128, 136);
            this.m_lblSesrFarEnd.Name = "m_lblSesrFarEnd";
            this.m_lblSesrFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblSesrFarEnd.TabIndex = 14;
            this.m_lblSesrFarEnd.Text = "SESR";
            // 
            // m_lblEsrFarEnd
            // 
            this.m_lblEsrFarEnd.Location = new System.Drawing.Point(128, 96);
            this.m_lblEsrFarEnd.Name = "m_lblEsrFarEnd";
            this.m_lblEsrFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEsrFarEnd.TabIndex = 10;
            this.m_lblEsrFarEnd.Text = "ESR";
            // 
            // m_lblUasFarEnd
            // 
            this.m_lblUasFarEnd.Location = new System.Drawing.Point(128, 56);
            this.m_lblUasFarEnd.Name = "m_lblUasFarEnd";
            this.m_lblUasFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblUasFarEnd.TabIndex = 6;
            this.m_lblUasFarEnd.Text = "UAS";
            // 
            // m_lblAsFarEnd
            // 
            this.m_lblAsFarEnd.Location = new System.Drawing.Point(128, 16);
            this.m_lblAsFarEnd.Name = "m_lblAsFarEnd";
            this.m_lblAsFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblAsFarEnd.TabIndex = 2;
            this.m_lblAsFarEnd.Text = "AS";
            // 
            // m_lblBbeFarEnd
            // 
            this.m_lblBbeFarEnd.Location = new System.Drawing.Point(10, 176);
            this.m_lblBbeFarEnd.Name = "m_lblBbeFarEnd";
            this.m_lblBbeFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblBbeFarEnd.TabIndex = 16;
            this.m_lblBbeFarEnd.Text = "BBE";
            // 
            // m_lblSesFarEnd
            // 
            this.m_lblSesFarEnd.Location = new System.Drawing.Point(10, 136);
            this.m_lblSesFarEnd.Name = "m_lblSesFarEnd";
            this.m_lblSesFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblSesFarEnd.TabIndex = 12;
            this.m_lblSesFarEnd.Text = "SES";
            // 
            // m_lblEsFarEnd
            // 
            this.m_lblEsFarEnd.Location = new System.Drawing.Point(10, 96);
            this.m_lblEsFarEnd.Name = "m_lblEsFarEnd";
            this.m_lblEsFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEsFarEnd.TabIndex = 8;
            this.m_lblEsFarEnd.Text = "ES";
            // 
            // m_lblEcFarEnd
            // 
            this.m_lblEcFarEnd.Location = new System.Drawing.Point(10, 56);
            this.m_lblEcFarEnd.Name = "m_lblEcFarEnd";
            this.m_lblEcFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEcFarEnd.TabIndex = 4;
            this.m_lblEcFarEnd.Text = "EC";
            // 
            // m_lblEfsFarEnd
            // 
            this.m_lblEfsFarEnd.Location = new System.Drawing.Point(10, 16);
            this.m_lblEfsFarEnd.Name = "m_lblEfsFarEnd";
            this.m_lblEfsFarEnd.Size = new System.Drawing.Size(100, 16);
            this.m_lblEfsFarEnd.TabIndex = 0;
            this.m_lblEfsFarEnd.Text = "EFS";
            // 
            // m_gbStandard
            // 
            this.m_gbStandard.Controls.Add(this.m_cbStandard);
            this.m_gbStandard.Location = new System.Drawing.Point(4, 24);
            this.m_gbStandard.Name = "m_gbStandard";
            this.m_gbStandard.Size = new System.Drawing.Size(196, 52);
            this.m_gbStandard.TabIndex = 1;
            this.m_gbStandard.TabStop = false;
            this.m_gbStandard.Text = "Standard";
            // 
            // m_cbStandard
            // 
            this.m_cbStandard.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbStandard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbStandard.IntegralHeight = false;
            this.m_cbStandard.ListItemHeight = 28;
            this.m_cbStandard.Location = new System.Drawing.Point(8, 20);
            this.m_cbStandard.Name = "m_cbStandard";
            this.m_cbStandard.SelectedIndexNoEvent = -1;
            this.m_cbStandard.SettingElement = null;
            this.m_cbStandard.Size = new System.Drawing.Size(180, 22);
            this.m_cbStandard.TabIndex = 0;
            this.m_cbStandard.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbStandard.SelectionChangeCommitted += new System.EventHandler(this.m_cbStandard_SelectionChangeCommitted);
            // 
            // PagePerformanceMonitoring
            // 
            this.Controls.Add(this.m_gbStandard);
            this.Controls.Add(this.m_gbFarEnd);
            this.Controls.Add(this.m_gbNearEnd);
            this.Name = "PagePerformanceMonitoring";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbNearEnd, 0);
            this.Controls.SetChildIndex(this.m_gbFarEnd, 0);
            this.Controls.SetChildIndex(this.m_gbStandard, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbNearEnd.ResumeLayout(false);
            this.m_gbFarEnd.ResumeLayout(false);
            this.m_gbStandard.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.Container components = null;

        private SuiLabel8100 m_lblBbeNearEnd;
        private SuiTextBox8100 m_tbBbeNearEnd;
        private SuiLabel8100 m_lblSesNearEnd;
        private SuiTextBox8100 m_tbSesNearEnd;
        private SuiLabel8100 m_lblEsNearEnd;
        private SuiTextBox8100 m_tbEsNearEnd;
        private SuiLabel8100 m_lblEcNearEnd;
        private SuiTextBox8100 m_tbEcNearEnd;
        private SuiLabel8100 m_lblEfsNearEnd;
        private SuiTextBox8100 m_tbEfsNearEnd;
        private SuiLabel8100 m_lblBberNearEnd;
        private SuiTextBox8100 m_tbBberNearEnd;
        private SuiLabel8100 m_lblSesrNearEnd;
        private SuiTextBox8100 m_tbSesrNearEnd;
        private SuiLabel8100 m_lblEsrNearEnd;
        private SuiTextBox8100 m_tbEsrNearEnd;
        private SuiLabel8100 m_lblUasNearEnd;
        private SuiTextBox8100 m_tbUasNearEnd;
        private SuiLabel8100 m_lblAsNearEnd;
        private SuiTextBox8100 m_tbAsNearEnd;
        protected SuiGroupBox8100 m_gbNearEnd;
        protected SuiGroupBox8100 m_gbFarEnd;
        protected SuiGroupBox8100 m_gbStandard;
        private SuiLabel8100 m_lblBberFarEnd;
        private SuiLabel8100 m_lblSesrFarEnd;
        private SuiTextBox8100 m_tbSesrFarEnd;
        private SuiLabel8100 m_lblEsrFarEnd;
        private SuiTextBox8100 m_tbEsrFarEnd;
        private SuiLabel8100 m_lblUasFarEnd;
        private SuiTextBox8100 m_tbUasFarEnd;
        private SuiLabel8100 m_lblAsFarEnd;
        private SuiTextBox8100 m_tbAsFarEnd;
        private SuiLabel8100 m_lblBbeFarEnd;
        private SuiTextBox8100 m_tbBbeFarEnd;
        private SuiLabel8100 m_lblSesFarEnd;
        private SuiTextBox8100 m_tbSesFarEnd;
        private SuiLabel8100 m_lblEsFarEnd;
        private SuiTextBox8100 m_tbEsFarEnd;
        private SuiLabel8100 m_lblEcFarEnd;
        private SuiTextBox8100 m_tbEcFarEnd;
        private SuiLabel8100 m_lblEfsFarEnd;
        private SuiTextBox8100 m_tbEfsFarEnd;

        private SuiTextBox8100 m_tbBberFarEnd;
        protected SuiComboBox8100 m_cbStandard;
        private SuiTextBox8100 m_tbSepNearEnd;
        private SuiTextBox8100 m_tbDmNearEnd;
        private SuiLabel8100 m_lblSepiNearEnd;
        private SuiLabel8100 m_lblSepNearEnd;
        private SuiLabel8100 m_lblDmNearEnd;
        private SuiTextBox8100 m_tbSepiNearEnd;


    }
}
