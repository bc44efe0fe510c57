namespace CompoundGearCalculator
{
	partial class frmMain
	{
		/// <summary>
		/// Required designer variable (stores all the components that need to be disposed at that moment)
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpArrangement = new System.Windows.Forms.GroupBox();
			this.btnHelp = new System.Windows.Forms.Button();
			this.radEpicyclicB = new System.Windows.Forms.RadioButton();
			this.radEpicyclicA = new System.Windows.Forms.RadioButton();
			this.radSimpleCompound = new System.Windows.Forms.RadioButton();
			this.grpRatio = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtOutPeriod = new System.Windows.Forms.TextBox();
			this.txtInPeriod = new System.Windows.Forms.TextBox();
			this.txtOutOmega = new System.Windows.Forms.TextBox();
			this.txtInOmega = new System.Windows.Forms.TextBox();
			this.chkReverse = new System.Windows.Forms.CheckBox();
			this.txtRatio = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.grpAdditionalCriteria = new System.Windows.Forms.GroupBox();
			this.ddlGearSet = new System.Windows.Forms.ComboBox();
			this.chkLimitedGearSet = new System.Windows.Forms.CheckBox();
			this.txtResults = new System.Windows.Forms.TextBox();
			this.grpBasicCriteria = new System.Windows.Forms.GroupBox();
			this.txtMaxErrPC = new System.Windows.Forms.TextBox();
			this.txtMaxTeeth = new System.Windows.Forms.TextBox();
			this.txtMinTeeth = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnGo = new System.Windows.Forms.Button();
			this.btnRefine = new System.Windows.Forms.Button();
			this.btnRelax = new System.Windows.Forms.Button();
			this.btnCopyToAnalyser = new System.Windows.Forms.Button();
			this.btnOpenAnalyser = new System.Windows.Forms.Button();
			this.btnOptions = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.chkAutomatic = new System.Windows.Forms.CheckBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radCascade = new System.Windows.Forms.RadioButton();
			this.radSharedGears = new System.Windows.Forms.RadioButton();
			this.radCommonDrive = new System.Windows.Forms.RadioButton();
			this.btnDefinePeriods = new System.Windows.Forms.Button();
			this.btnCalculateO = new System.Windows.Forms.Button();
			this.btnRefineO = new System.Windows.Forms.Button();
			this.btnRelaxO = new System.Windows.Forms.Button();
			this.label10 = new System.Windows.Forms.Label();
			this.btnClearAnalyser = new System.Windows.Forms.Button();
			this.grpArrangement.SuspendLayout();
			this.grpRatio.SuspendLayout();
			this.grpAdditionalCriteria.SuspendLayout();
			this.grpBasicCriteria.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// grpArrangement
			// 
			this.grpArrangement.Controls.Add(this.btnHelp);
			this.grpArrangement.Controls.Add(this.radEpicyclicB);
			this.grpArrangement.Controls.Add(this.radEpicyclicA);
			this.grpArrangement.Controls.Add(this.radSimpleCompound);
			this.grpArrangement.Location = new System.Drawing.Point(402, 26);
			this.grpArrangement.Name = "grpArrangement";
			this.grpArrangement.Size = new System.Drawing.Size(138, 86);
			this.grpArrangement.TabIndex = 0;
			this.grpArrangement.TabStop = false;
			this.grpArrangement.Text = "Gear Arrangement";
			// 
			// radEpicyclicB
			// 
			this.radEpicyclicB.AutoSize = true;
			this.radEpicyclicB.Location = new System.Drawing.Point(16, 58);
			this.radEpicyclicB.Name = "radEpicyclicB";
			this.radEpicyclicB.Size = new System.Drawing.Size(77, 17);
			this.radEpicyclicB.TabIndex = 2;
			this.radEpicyclicB.Text = "Epicyclic B";
			this.radEpicyclicB.UseVisualStyleBackColor = true;
			// 
			// radEpicyclicA
			// 
			this.radEpicyclicA.AutoSize = true;
			this.radEpicyclicA.Location = new System.Drawing.Point(16, 38);
			this.radEpicyclicA.Name = "radEpicyclicA";
			this.radEpicyclicA.Size = new System.Drawing.Size(77, 17);
			this.radEpicyclicA.TabIndex = 1;
			this.radEpicyclicA.Text = "Epicyclic A";
			this.radEpicyclicA.UseVisualStyleBackColor = true;
			// 
			// radSimpleCompound
			// 
			this.radSimpleCompound.AutoSize = true;
			this.radSimpleCompound.Checked = true;
			this.radSimpleCompound.Location = new System.Drawing.Point(16, 19);
			this.radSimpleCompound.Name = "radSimpleCompound";
			this.radSimpleCompound.Size = new System.Drawing.Size(110, 17);
			this.radSimpleCompound.TabIndex = 0;
			this.radSimpleCompound.TabStop = true;
			this.radSimpleCompound.Text = "Simple Compound";
			this.radSimpleCompound.UseVisualStyleBackColor = true;
			// 
			// grpRatio
			// 
			this.grpRatio.Controls.Add(this.label9);
			this.grpRatio.Controls.Add(this.label8);
			this.grpRatio.Controls.Add(this.label7);
			this.grpRatio.Controls.Add(this.label6);
			this.grpRatio.Controls.Add(this.label1);
			this.grpRatio.Controls.Add(this.txtOutPeriod);
			this.grpRatio.Controls.Add(this.txtInPeriod);
			this.grpRatio.Controls.Add(this.txtOutOmega);
			this.grpRatio.Controls.Add(this.txtInOmega);
			this.grpRatio.Controls.Add(this.chkReverse);
			this.grpRatio.Controls.Add(this.txtRatio);
			this.grpRatio.Controls.Add(this.label5);
			this.grpRatio.Location = new System.Drawing.Point(6, 6);
			this.grpRatio.Name = "grpRatio";
			this.grpRatio.Size = new System.Drawing.Size(206, 170);
			this.grpRatio.TabIndex = 1;
			this.grpRatio.TabStop = false;
			this.grpRatio.Text = "Input/Output Data";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.ForeColor = System.Drawing.SystemColors.Desktop;
			this.label9.Location = new System.Drawing.Point(7, 66);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(195, 13);
			this.label9.TabIndex = 11;
			this.label9.Text = "Enter Ratio (above) or Calculate (below)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(141, 88);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(37, 13);
			this.label8.TabIndex = 10;
			this.label8.Text = "Period";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(49, 88);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(60, 13);
			this.label7.TabIndex = 9;
			this.label7.Text = "Ang Speed";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 139);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(24, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "Out";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(14, 108);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(16, 13);
			this.label1.TabIndex = 7;
			this.label1.Text = "In";
			// 
			// txtOutPeriod
			// 
			this.txtOutPeriod.Location = new System.Drawing.Point(125, 135);
			this.txtOutPeriod.Name = "txtOutPeriod";
			this.txtOutPeriod.Size = new System.Drawing.Size(70, 20);
			this.txtOutPeriod.TabIndex = 6;
			this.txtOutPeriod.Leave += new System.EventHandler(this.txtOutPeriod_Leave);
			this.txtOutPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutPeriod_KeyPress);
			// 
			// txtInPeriod
			// 
			this.txtInPeriod.Location = new System.Drawing.Point(125, 105);
			this.txtInPeriod.Name = "txtInPeriod";
			this.txtInPeriod.Size = new System.Drawing.Size(70, 20);
			this.txtInPeriod.TabIndex = 5;
			this.txtInPeriod.Leave += new System.EventHandler(this.txtInPeriod_Leave);
			this.txtInPeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInPeriod_KeyPress);
			// 
			// txtOutOmega
			// 
			this.txtOutOmega.Location = new System.Drawing.Point(39, 135);
			this.txtOutOmega.Name = "txtOutOmega";
			this.txtOutOmega.Size = new System.Drawing.Size(78, 20);
			this.txtOutOmega.TabIndex = 4;
			this.txtOutOmega.Leave += new System.EventHandler(this.txtOutOmega_Leave);
			this.txtOutOmega.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutOmega_KeyPress);
			// 
			// txtInOmega
			// 
			this.txtInOmega.Location = new System.Drawing.Point(39, 105);
			this.txtInOmega.Name = "txtInOmega";
			this.txtInOmega.Size = new System.Drawing.Size(78, 20);
			this.txtInOmega.TabIndex = 3;
			this.txtInOmega.Leave += new System.EventHandler(this.txtInOmega_Leave);
			this.txtInOmega.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInOmega_KeyPress);
			// 
			// chkReverse
			// 
			this.chkReverse.AutoSize = true;
			this.chkReverse.Location = new System.Drawing.Point(79, 40);
			this.chkReverse.Name = "chkReverse";
			this.chkReverse.Size = new System.Drawing.Size(99, 17);
			this.chkReverse.TabIndex = 2;
			this.chkReverse.Text = "Reverse Sense";
			this.chkReverse.UseVisualStyleBackColor = true;
			// 
			// txtRatio
			// 
			this.txtRatio.Location = new System.Drawing.Point(76, 18);
			this.txtRatio.Name = "txtRatio";
			this.txtRatio.Size = new System.Drawing.Size(120, 20);
			this.txtRatio.TabIndex = 1;
			this.txtRatio.TextChanged += new System.EventHandler(this.txtRatio_TextChanged);
			this.txtRatio.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRatio_KeyPress);
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(11, 21);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 13);
			this.label5.TabIndex = 0;
			this.label5.Text = "Target Ratio";
			// 
			// grpAdditionalCriteria
			// 
			this.grpAdditionalCriteria.Controls.Add(this.ddlGearSet);
			this.grpAdditionalCriteria.Controls.Add(this.chkLimitedGearSet);
			this.grpAdditionalCriteria.Location = new System.Drawing.Point(239, 119);
			this.grpAdditionalCriteria.Name = "grpAdditionalCriteria";
			this.grpAdditionalCriteria.Size = new System.Drawing.Size(301, 45);
			this.grpAdditionalCriteria.TabIndex = 2;
			this.grpAdditionalCriteria.TabStop = false;
			this.grpAdditionalCriteria.Text = "Additional Criteria";
			// 
			// ddlGearSet
			// 
			this.ddlGearSet.FormattingEnabled = true;
			this.ddlGearSet.Location = new System.Drawing.Point(109, 16);
			this.ddlGearSet.Name = "ddlGearSet";
			this.ddlGearSet.Size = new System.Drawing.Size(183, 21);
			this.ddlGearSet.TabIndex = 2;
			this.ddlGearSet.SelectedIndexChanged += new System.EventHandler(this.ddlGearSet_SelectedIndexChanged);
			// 
			// chkLimitedGearSet
			// 
			this.chkLimitedGearSet.AutoSize = true;
			this.chkLimitedGearSet.Location = new System.Drawing.Point(13, 18);
			this.chkLimitedGearSet.Name = "chkLimitedGearSet";
			this.chkLimitedGearSet.Size = new System.Drawing.Size(90, 17);
			this.chkLimitedGearSet.TabIndex = 0;
			this.chkLimitedGearSet.Text = "Limited Gears";
			this.chkLimitedGearSet.UseVisualStyleBackColor = true;
			// 
			// txtResults
			// 
			this.txtResults.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
									| System.Windows.Forms.AnchorStyles.Left) 
									| System.Windows.Forms.AnchorStyles.Right)));
			this.txtResults.Location = new System.Drawing.Point(10, 244);
			this.txtResults.Multiline = true;
			this.txtResults.Name = "txtResults";
			this.txtResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtResults.Size = new System.Drawing.Size(530, 483);
			this.txtResults.TabIndex = 4;
			// 
			// grpBasicCriteria
			// 
			this.grpBasicCriteria.Controls.Add(this.txtMaxErrPC);
			this.grpBasicCriteria.Controls.Add(this.txtMaxTeeth);
			this.grpBasicCriteria.Controls.Add(this.txtMinTeeth);
			this.grpBasicCriteria.Controls.Add(this.label4);
			this.grpBasicCriteria.Controls.Add(this.label3);
			this.grpBasicCriteria.Controls.Add(this.label2);
			this.grpBasicCriteria.Location = new System.Drawing.Point(239, 26);
			this.grpBasicCriteria.Name = "grpBasicCriteria";
			this.grpBasicCriteria.Size = new System.Drawing.Size(152, 86);
			this.grpBasicCriteria.TabIndex = 5;
			this.grpBasicCriteria.TabStop = false;
			this.grpBasicCriteria.Text = "Basic Criteria";
			// 
			// txtMaxErrPC
			// 
			this.txtMaxErrPC.Location = new System.Drawing.Point(79, 59);
			this.txtMaxErrPC.Name = "txtMaxErrPC";
			this.txtMaxErrPC.Size = new System.Drawing.Size(67, 20);
			this.txtMaxErrPC.TabIndex = 5;
			this.txtMaxErrPC.Text = "0.1";
			// 
			// txtMaxTeeth
			// 
			this.txtMaxTeeth.Location = new System.Drawing.Point(79, 37);
			this.txtMaxTeeth.Name = "txtMaxTeeth";
			this.txtMaxTeeth.Size = new System.Drawing.Size(67, 20);
			this.txtMaxTeeth.TabIndex = 4;
			this.txtMaxTeeth.Text = "100";
			// 
			// txtMinTeeth
			// 
			this.txtMinTeeth.Location = new System.Drawing.Point(79, 15);
			this.txtMinTeeth.Name = "txtMinTeeth";
			this.txtMinTeeth.Size = new System.Drawing.Size(67, 20);
			this.txtMinTeeth.TabIndex = 3;
			this.txtMinTeeth.Text = "8";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(15, 63);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 13);
			this.label4.TabIndex = 2;
			this.label4.Text = "Max % err";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(15, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(58, 13);
			this.label3.TabIndex = 1;
			this.label3.Text = "Max Teeth";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(15, 19);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(55, 13);
			this.label2.TabIndex = 0;
			this.label2.Text = "Min Teeth";
			// 
			// btnGo
			// 
			this.btnGo.Location = new System.Drawing.Point(6, 184);
			this.btnGo.Name = "btnGo";
			this.btnGo.Size = new System.Drawing.Size(73, 20);
			this.btnGo.TabIndex = 6;
			this.btnGo.Text = "Calculate";
			this.btnGo.UseVisualStyleBackColor = true;
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// btnRefine
			// 
			this.btnRefine.Location = new System.Drawing.Point(101, 184);
			this.btnRefine.Name = "btnRefine";
			this.btnRefine.Size = new System.Drawing.Size(52, 20);
			this.btnRefine.TabIndex = 7;
			this.btnRefine.Text = "Refine";
			this.btnRefine.UseVisualStyleBackColor = true;
			this.btnRefine.Click += new System.EventHandler(this.btnRefine_Click);
			// 
			// btnRelax
			// 
			this.btnRelax.Location = new System.Drawing.Point(159, 184);
			this.btnRelax.Name = "btnRelax";
			this.btnRelax.Size = new System.Drawing.Size(49, 19);
			this.btnRelax.TabIndex = 8;
			this.btnRelax.Text = "Relax";
			this.btnRelax.UseVisualStyleBackColor = true;
			this.btnRelax.Click += new System.EventHandler(this.btnRelax_Click);
			// 
			// btnCopyToAnalyser
			// 
			this.btnCopyToAnalyser.Enabled = false;
			this.btnCopyToAnalyser.Location = new System.Drawing.Point(340, 213);
			this.btnCopyToAnalyser.Name = "btnCopyToAnalyser";
			this.btnCopyToAnalyser.Size = new System.Drawing.Size(103, 22);
			this.btnCopyToAnalyser.TabIndex = 9;
			this.btnCopyToAnalyser.Text = "Copy To Analyser";
			this.btnCopyToAnalyser.UseVisualStyleBackColor = true;
			this.btnCopyToAnalyser.Click += new System.EventHandler(this.btnCopyToAnalyser_Click);
			// 
			// btnOpenAnalyser
			// 
			this.btnOpenAnalyser.Enabled = false;
			this.btnOpenAnalyser.Location = new System.Drawing.Point(456, 213);
			this.btnOpenAnalyser.Name = "btnOpenAnalyser";
			this.btnOpenAnalyser.Size = new System.Drawing.Size(84, 22);
			this.btnOpenAnalyser.TabIndex = 10;
			this.btnOpenAnalyser.Text = "Open Analyser";
			this.btnOpenAnalyser.UseVisualStyleBackColor = true;
			this.btnOpenAnalyser.Click += new System.EventHandler(this.btnOpenAnalyser_Click);
			// 
			// btnOptions
			// 
			this.btnOptions.Location = new System.Drawing.Point(257, 170);
			this.btnOptions.Name = "btnOptions";
			this.btnOptions.Size = new System.Drawing.Size(64, 20);
			this.btnOptions.TabIndex = 11;
			this.btnOptions.Text = "Options";
			this.btnOptions.UseVisualStyleBackColor = true;
			this.btnOptions.Click += new System.EventHandler(this.btnOptions_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Location = new System.Drawing.Point(8, 5);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(224, 233);
			this.tabControl1.TabIndex = 12;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.btnGo);
			this.tabPage1.Controls.Add(this.grpRatio);
			this.tabPage1.Controls.Add(this.btnRefine);
			this.tabPage1.Controls.Add(this.btnRelax);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(216, 207);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Single";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.chkAutomatic);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Controls.Add(this.btnDefinePeriods);
			this.tabPage2.Controls.Add(this.btnCalculateO);
			this.tabPage2.Controls.Add(this.btnRefineO);
			this.tabPage2.Controls.Add(this.btnRelaxO);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(216, 207);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Orrery";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// chkAutomatic
			// 
			this.chkAutomatic.AutoSize = true;
			this.chkAutomatic.Checked = true;
			this.chkAutomatic.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAutomatic.Location = new System.Drawing.Point(15, 136);
			this.chkAutomatic.Name = "chkAutomatic";
			this.chkAutomatic.Size = new System.Drawing.Size(73, 17);
			this.chkAutomatic.TabIndex = 14;
			this.chkAutomatic.Text = "Automatic";
			this.chkAutomatic.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radCascade);
			this.groupBox1.Controls.Add(this.radSharedGears);
			this.groupBox1.Controls.Add(this.radCommonDrive);
			this.groupBox1.Location = new System.Drawing.Point(9, 43);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(198, 86);
			this.groupBox1.TabIndex = 13;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Drive Arrangement";
			// 
			// radCascade
			// 
			this.radCascade.AutoSize = true;
			this.radCascade.Location = new System.Drawing.Point(12, 64);
			this.radCascade.Name = "radCascade";
			this.radCascade.Size = new System.Drawing.Size(95, 17);
			this.radCascade.TabIndex = 2;
			this.radCascade.TabStop = true;
			this.radCascade.Text = "Cascade Drive";
			this.radCascade.UseVisualStyleBackColor = true;
			// 
			// radSharedGears
			// 
			this.radSharedGears.AutoSize = true;
			this.radSharedGears.Location = new System.Drawing.Point(12, 41);
			this.radSharedGears.Name = "radSharedGears";
			this.radSharedGears.Size = new System.Drawing.Size(123, 17);
			this.radSharedGears.TabIndex = 1;
			this.radSharedGears.TabStop = true;
			this.radSharedGears.Text = "Shared 1st Gear Pair";
			this.radSharedGears.UseVisualStyleBackColor = true;
			// 
			// radCommonDrive
			// 
			this.radCommonDrive.AutoSize = true;
			this.radCommonDrive.Checked = true;
			this.radCommonDrive.Location = new System.Drawing.Point(12, 18);
			this.radCommonDrive.Name = "radCommonDrive";
			this.radCommonDrive.Size = new System.Drawing.Size(121, 17);
			this.radCommonDrive.TabIndex = 0;
			this.radCommonDrive.TabStop = true;
			this.radCommonDrive.Text = "Common Input Drive";
			this.radCommonDrive.UseVisualStyleBackColor = true;
			// 
			// btnDefinePeriods
			// 
			this.btnDefinePeriods.Location = new System.Drawing.Point(8, 10);
			this.btnDefinePeriods.Name = "btnDefinePeriods";
			this.btnDefinePeriods.Size = new System.Drawing.Size(93, 24);
			this.btnDefinePeriods.TabIndex = 12;
			this.btnDefinePeriods.Text = "Periods Grid";
			this.btnDefinePeriods.UseVisualStyleBackColor = true;
			this.btnDefinePeriods.Click += new System.EventHandler(this.btnDefinePeriods_Click);
			// 
			// btnCalculateO
			// 
			this.btnCalculateO.Location = new System.Drawing.Point(6, 184);
			this.btnCalculateO.Name = "btnCalculateO";
			this.btnCalculateO.Size = new System.Drawing.Size(73, 20);
			this.btnCalculateO.TabIndex = 9;
			this.btnCalculateO.Text = "Calculate";
			this.btnCalculateO.UseVisualStyleBackColor = true;
			this.btnCalculateO.Click += new System.EventHandler(this.btnCalculateO_Click);
			// 
			// btnRefineO
			// 
			this.btnRefineO.Location = new System.Drawing.Point(101, 184);
			this.btnRefineO.Name = "btnRefineO";
			this.btnRefineO.Size = new System.Drawing.Size(52, 20);
			this.btnRefineO.TabIndex = 10;
			this.btnRefineO.Text = "Refine";
			this.btnRefineO.UseVisualStyleBackColor = true;
			this.btnRefineO.Click += new System.EventHandler(this.btnRefineO_Click);
			// 
			// btnRelaxO
			// 
			this.btnRelaxO.Location = new System.Drawing.Point(159, 184);
			this.btnRelaxO.Name = "btnRelaxO";
			this.btnRelaxO.Size = new System.Drawing.Size(49, 19);
			this.btnRelaxO.TabIndex = 11;
			this.btnRelaxO.Text = "Relax";
			this.btnRelaxO.UseVisualStyleBackColor = true;
			this.btnRelaxO.Click += new System.EventHandler(this.btnRelaxO_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(10, 730);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(523, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = "This version not for redistribution but may be downloaded from www.gear-tools.exa" +
				"mple/calculator for personal use";
			// 
			// btnClearAnalyser
			// 
			this.btnClearAnalyser.Location = new System.Drawing.Point(239, 213);
			this.btnClearAnalyser.Name = "btnClearAnalyser";
			this.btnClearAnalyser.Size = new System.Drawing.Size(87, 21);
			this.btnClearAnalyser.TabIndex = 14;
			this.btnClearAnalyser.Text = "Clear Analyser";
			this.btnClearAnalyser.UseVisualStyleBackColor = true;
			this.btnClearAnalyser.Click += new System.EventHandler(this.btnClearAnalyser_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btnHelp.Location = new System.Drawing.Point(99, 42);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(27, 29);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.Text = "?";
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// frmMain
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(548, 747);
			this.Controls.Add(this.btnClearAnalyser);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnOptions);
			this.Controls.Add(this.btnOpenAnalyser);
			this.Controls.Add(this.btnCopyToAnalyser);
			this.Controls.Add(this.grpBasicCriteria);
			this.Controls.Add(this.txtResults);
			this.Controls.Add(this.grpAdditionalCriteria);
			this.Controls.Add(this.grpArrangement);
			this.Name = "frmMain";
			this.Text = "Compound Gear Calculator";
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.grpArrangement.ResumeLayout(false);
			this.grpArrangement.PerformLayout();
			this.grpRatio.ResumeLayout(false);
			this.grpRatio.PerformLayout();
			this.grpAdditionalCriteria.ResumeLayout(false);
			this.grpAdditionalCriteria.PerformLayout();
			this.grpBasicCriteria.ResumeLayout(false);
			this.grpBasicCriteria.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox grpArrangement;
		private System.Windows.Forms.RadioButton radEpicyclicA;
		private System.Windows.Forms.RadioButton radSimpleCompound;
		private System.Windows.Forms.GroupBox grpRatio;
		private System.Windows.Forms.GroupBox grpAdditionalCriteria;
		private System.Windows.Forms.TextBox txtResults;
		private System.Windows.Forms.GroupBox grpBasicCriteria;
		private System.Windows.Forms.TextBox txtMaxErrPC;
		private System.Windows.Forms.TextBox txtMaxTeeth;
		private System.Windows.Forms.TextBox txtMinTeeth;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.Button btnRefine;
		private System.Windows.Forms.TextBox txtRatio;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button btnRelax;
		private System.Windows.Forms.RadioButton radEpicyclicB;
		private System.Windows.Forms.CheckBox chkReverse;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtOutPeriod;
		private System.Windows.Forms.TextBox txtInPeriod;
		private System.Windows.Forms.TextBox txtOutOmega;
		private System.Windows.Forms.TextBox txtInOmega;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.CheckBox chkLimitedGearSet;
		private System.Windows.Forms.ComboBox ddlGearSet;
		private System.Windows.Forms.Button btnCopyToAnalyser;
		private System.Windows.Forms.Button btnOpenAnalyser;
		private System.Windows.Forms.Button btnOptions;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button btnCalculateO;
		private System.Windows.Forms.Button btnRefineO;
		private System.Windows.Forms.Button btnRelaxO;
		private System.Windows.Forms.Button btnDefinePeriods;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radCascade;
		private System.Windows.Forms.RadioButton radSharedGears;
		private System.Windows.Forms.RadioButton radCommonDrive;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckBox chkAutomatic;
		private System.Windows.Forms.Button btnClearAnalyser;
		private System.Windows.Forms.Button btnHelp;
	}
}
