namespace IntihalBulmaYazilimi
{
    partial class AyarlarForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AyarlarForm));
            this.pnlAyarlar = new System.Windows.Forms.Panel();
            this.cbBenzerlikTarama = new System.Windows.Forms.ComboBox();
            this.lblBenzerlikTarama = new System.Windows.Forms.Label();
            this.lblDogruluk = new System.Windows.Forms.Label();
            this.numDogruluk = new System.Windows.Forms.NumericUpDown();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnVazgec = new System.Windows.Forms.Button();
            this.pnlAyarlar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDogruluk)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlAyarlar
            // 
            this.pnlAyarlar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlAyarlar.Controls.Add(this.cbBenzerlikTarama);
            this.pnlAyarlar.Controls.Add(this.lblBenzerlikTarama);
            this.pnlAyarlar.Controls.Add(this.lblDogruluk);
            this.pnlAyarlar.Controls.Add(this.numDogruluk);
            this.pnlAyarlar.Location = new System.Drawing.Point(15, 13);
            this.pnlAyarlar.Name = "pnlAyarlar";
            this.pnlAyarlar.Size = new System.Drawing.Size(333, 145);
            this.pnlAyarlar.TabIndex = 0;
            // 
            // cbBenzerlikTarama
            // 
            this.cbBenzerlikTarama.AccessibleRole = System.Windows.Forms.AccessibleRole.DropList;
            this.cbBenzerlikTarama.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBenzerlikTarama.FormattingEnabled = true;
            this.cbBenzerlikTarama.Items.AddRange(new object[] {
            "Normal",
            "Gelişmiş"});
            this.cbBenzerlikTarama.Location = new System.Drawing.Point(177, 17);
            this.cbBenzerlikTarama.Name = "cbBenzerlikTarama";
            this.cbBenzerlikTarama.Size = new System.Drawing.Size(121, 21);
            this.cbBenzerlikTarama.TabIndex = 5;
            this.cbBenzerlikTarama.SelectedIndexChanged += new System.EventHandler(this.cbBenzerlikTarama_SelectedIndexChanged);
            // 
            // lblBenzerlikTarama
            // 
            this.lblBenzerlikTarama.AutoSize = true;
            this.lblBenzerlikTarama.Location = new System.Drawing.Point(88, 20);
            this.lblBenzerlikTarama.Name = "lblBenzerlikTarama";
            this.lblBenzerlikTarama.Size = new System.Drawing.Size(91, 13);
            this.lblBenzerlikTarama.TabIndex = 4;
            this.lblBenzerlikTarama.Text = "Benzerlik Tarama:";
            // 
            // lblDogruluk
            // 
            this.lblDogruluk.AutoSize = true;
            this.lblDogruluk.Location = new System.Drawing.Point(13, 57);
            this.lblDogruluk.Name = "lblDogruluk";
            this.lblDogruluk.Size = new System.Drawing.Size(128, 13);
            this.lblDogruluk.TabIndex = 1;
            this.lblDogruluk.Text = "Doğruluk:";
            // 
            // numDogruluk
            // 
            this.numDogruluk.Location = new System.Drawing.Point(177, 54);
            this.numDogruluk.Maximum = new decimal(new int[] {
            25,
            0,
            0,
            0});
            this.numDogruluk.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numDogruluk.Name = "numDogruluk";
            this.numDogruluk.Size = new System.Drawing.Size(56, 20);
            this.numDogruluk.TabIndex = 0;
            this.numDogruluk.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new System.Drawing.Point(264, 164);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(75, 23);
            this.btnKaydet.TabIndex = 1;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnVazgec
            // 
            this.btnVazgec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnVazgec.Location = new System.Drawing.Point(21, 164);
            this.btnVazgec.Name = "btnVazgec";
            this.btnVazgec.Size = new System.Drawing.Size(75, 23);
            this.btnVazgec.TabIndex = 2;
            this.btnVazgec.Text = "Vazgeç";
            this.btnVazgec.UseVisualStyleBackColor = true;
            this.btnVazgec.Click += new System.EventHandler(this.btnVazgec_Click);
            // 
            // AyarlarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnVazgec;
            this.ClientSize = new System.Drawing.Size(360, 199);
            this.Controls.Add(this.btnVazgec);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.pnlAyarlar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AyarlarForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ayarlar";
            this.Shown += new System.EventHandler(this.AyarlarForm_Shown);
            this.pnlAyarlar.ResumeLayout(false);
            this.pnlAyarlar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDogruluk)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlAyarlar;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnVazgec;
        private System.Windows.Forms.Label lblDogruluk;
        private System.Windows.Forms.NumericUpDown numDogruluk;
        private System.Windows.Forms.ComboBox cbBenzerlikTarama;
        private System.Windows.Forms.Label lblBenzerlikTarama;
    }
}
