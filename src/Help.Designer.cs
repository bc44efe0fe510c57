namespace CompoundGearCalculator
{
    partial class Help
    {
        /// <summary>
        /// Required designer variable.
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
            this.txtHelp = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtHelp
            // 
            this.txtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtHelp.TabIndex = 0;
            this.txtHelp.TabStop = false;
            this.txtHelp.Text = "The ratio is the output speed over the input speed. A train is shown as A/B x C/D, " +
                "where A/B is the first pair of gears and C/D the second.\r\n\r\n" +
                "Simple Compound: ratio = A/B x C/D. Ticking Reverse Sense adds an idler.\r\n\r\n" +
                "Epicyclic A: ratio = 1 + A/B x C/D with an idler, 1 - A/B x C/D without one.\r\n\r\n" +
                "Epicyclic B: ratio = 1 / (1 + B/A x D/C) with an idler, 1 / (1 - B/A x D/C) without one.\r\n\r\n" +
                "For the epicyclic arrangements Reverse Sense makes the target ratio negative, and " +
                "the program says when an idler is needed. They cannot make a ratio of 1 without Reverse Sense.\r\n\r\n" +
                "Max % err: the largest error allowed, as a percentage of the target ratio.\r\n\r\n" +
                "Refine: divides Max % err by 10 and calculates again, down to 0.00001 %.\r\n\r\n" +
                "Relax: multiplies Max % err by 10 and calculates again, while it is below 10 %.";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // Help
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(440, 300);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.btnClose);
            this.Name = "Help";
            this.Text = "Help";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtHelp;
        private System.Windows.Forms.Button btnClose;
    }
}
