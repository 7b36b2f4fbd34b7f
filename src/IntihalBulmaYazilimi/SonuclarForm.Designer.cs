namespace IntihalBulmaYazilimi
{
    public partial class SonuclarForm : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel icerikPanel;
        private System.Windows.Forms.Label yuzdeOranLbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox linklerTxt;
        private System.Windows.Forms.Button kapatButton;

        private void btnKapat_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        


        void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SonuclarForm));
            this.icerikPanel = new System.Windows.Forms.Panel();
            this.linklerTxt = new System.Windows.Forms.RichTextBox();
            this.yuzdeOranLbl = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.kapatButton = new System.Windows.Forms.Button();
            this.icerikPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // icerikPanel
            // 
            this.icerikPanel.AutoSize = true;
            this.icerikPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.icerikPanel.Controls.Add(this.linklerTxt);
            this.icerikPanel.Controls.Add(this.yuzdeOranLbl);
            this.icerikPanel.Controls.Add(this.label1);
            this.icerikPanel.Location = new System.Drawing.Point(13, 13);
            this.icerikPanel.Margin = new System.Windows.Forms.Padding(15);
            this.icerikPanel.Name = "icerikPanel";
            this.icerikPanel.Padding = new System.Windows.Forms.Padding(15);
            this.icerikPanel.Size = new System.Drawing.Size(397, 328);
            this.icerikPanel.TabIndex = 0;
            // 
            // linklerTxt
            // 
            this.linklerTxt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.linklerTxt.Location = new System.Drawing.Point(22, 46);
            this.linklerTxt.Name = "linklerTxt";
            this.linklerTxt.ReadOnly = true;
            this.linklerTxt.Size = new System.Drawing.Size(352, 257);
            this.linklerTxt.TabIndex = 2;
            this.linklerTxt.Text = "";
            // 
            // yuzdeOranLbl
            // 
            this.yuzdeOranLbl.AutoSize = true;
            this.yuzdeOranLbl.Font = new System.Drawing.Font("Segoe UI", 15.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.yuzdeOranLbl.ForeColor = System.Drawing.Color.Red;
            this.yuzdeOranLbl.Location = new System.Drawing.Point(112, 10);
            this.yuzdeOranLbl.Name = "yuzdeOranLbl";
            this.yuzdeOranLbl.Size = new System.Drawing.Size(0, 25);
            this.yuzdeOranLbl.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Intihal Tespiti %";
            // 
            // kapatButton
            // 
            this.kapatButton.Location = new System.Drawing.Point(334, 354);
            this.kapatButton.Name = "kapatButton";
            this.kapatButton.Size = new System.Drawing.Size(75, 23);
            this.kapatButton.TabIndex = 1;
            this.kapatButton.Text = "Kapat";
            this.kapatButton.UseVisualStyleBackColor = true;
            this.kapatButton.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // SonuclarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(422, 384);
            this.Controls.Add(this.kapatButton);
            this.Controls.Add(this.icerikPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SonuclarForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tarama Sonucu";
            this.icerikPanel.ResumeLayout(false);
            this.icerikPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
