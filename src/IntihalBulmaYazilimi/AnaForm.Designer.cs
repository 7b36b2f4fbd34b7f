namespace IntihalBulmaYazilimi
{
    partial class AnaForm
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
            this.lblMetin = new System.Windows.Forms.Label();
            this.txtMetin = new System.Windows.Forms.TextBox();
            this.btnAyarlar = new System.Windows.Forms.Button();
            this.btnYardim = new System.Windows.Forms.Button();
            this.btnTara = new System.Windows.Forms.Button();
            this.lblAnahtar = new System.Windows.Forms.Label();
            this.txtAnahtar = new System.Windows.Forms.TextBox();
            this.btnEtkinlestir = new System.Windows.Forms.Button();
            this.lblEtkin = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMetin
            // 
            this.lblMetin.AutoSize = true;
            this.lblMetin.Location = new System.Drawing.Point(12, 9);
            this.lblMetin.Name = "lblMetin";
            this.lblMetin.Size = new System.Drawing.Size(105, 13);
            this.lblMetin.TabIndex = 0;
            this.lblMetin.Text = "Denetlenecek metin:";
            // 
            // txtMetin
            // 
            this.txtMetin.Location = new System.Drawing.Point(15, 25);
            this.txtMetin.Multiline = true;
            this.txtMetin.Name = "txtMetin";
            this.txtMetin.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtMetin.Size = new System.Drawing.Size(457, 230);
            this.txtMetin.TabIndex = 1;
            // 
            // btnAyarlar
            // 
            this.btnAyarlar.Location = new System.Drawing.Point(15, 261);
            this.btnAyarlar.Name = "btnAyarlar";
            this.btnAyarlar.Size = new System.Drawing.Size(75, 23);
            this.btnAyarlar.TabIndex = 3;
            this.btnAyarlar.Text = "Ayarlar";
            this.btnAyarlar.UseVisualStyleBackColor = true;
            this.btnAyarlar.Click += new System.EventHandler(this.btnAyarlar_Click);
            // 
            // btnYardim
            // 
            this.btnYardim.Location = new System.Drawing.Point(96, 261);
            this.btnYardim.Name = "btnYardim";
            this.btnYardim.Size = new System.Drawing.Size(75, 23);
            this.btnYardim.TabIndex = 4;
            this.btnYardim.Text = "Yardım";
            this.btnYardim.UseVisualStyleBackColor = true;
            this.btnYardim.Click += new System.EventHandler(this.btnYardim_Click);
            // 
            // btnTara
            // 
            this.btnTara.Location = new System.Drawing.Point(397, 261);
            this.btnTara.Name = "btnTara";
            this.btnTara.Size = new System.Drawing.Size(75, 23);
            this.btnTara.TabIndex = 2;
            this.btnTara.Text = "Tara";
            this.btnTara.UseVisualStyleBackColor = true;
            this.btnTara.Click += new System.EventHandler(this.btnTara_Click);
            // 
            // lblAnahtar
            // 
            this.lblAnahtar.AutoSize = true;
            this.lblAnahtar.Location = new System.Drawing.Point(12, 303);
            this.lblAnahtar.Name = "lblAnahtar";
            this.lblAnahtar.Size = new System.Drawing.Size(48, 13);
            this.lblAnahtar.TabIndex = 5;
            this.lblAnahtar.Text = "Anahtar:";
            // 
            // txtAnahtar
            // 
            this.txtAnahtar.Location = new System.Drawing.Point(66, 300);
            this.txtAnahtar.Name = "txtAnahtar";
            this.txtAnahtar.Size = new System.Drawing.Size(300, 20);
            this.txtAnahtar.TabIndex = 6;
            // 
            // btnEtkinlestir
            // 
            this.btnEtkinlestir.Location = new System.Drawing.Point(372, 298);
            this.btnEtkinlestir.Name = "btnEtkinlestir";
            this.btnEtkinlestir.Size = new System.Drawing.Size(100, 23);
            this.btnEtkinlestir.TabIndex = 7;
            this.btnEtkinlestir.Text = "Etkinleştir";
            this.btnEtkinlestir.UseVisualStyleBackColor = true;
            this.btnEtkinlestir.Click += new System.EventHandler(this.btnEtkinlestir_Click);
            // 
            // lblEtkin
            // 
            this.lblEtkin.AutoSize = true;
            this.lblEtkin.Location = new System.Drawing.Point(12, 303);
            this.lblEtkin.Name = "lblEtkin";
            this.lblEtkin.Size = new System.Drawing.Size(122, 13);
            this.lblEtkin.TabIndex = 8;
            this.lblEtkin.Text = "Program etkinleştirildi.";
            this.lblEtkin.Visible = false;
            // 
            // AnaForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 333);
            this.Controls.Add(this.lblEtkin);
            this.Controls.Add(this.btnEtkinlestir);
            this.Controls.Add(this.txtAnahtar);
            this.Controls.Add(this.lblAnahtar);
            this.Controls.Add(this.btnTara);
            this.Controls.Add(this.btnYardim);
            this.Controls.Add(this.btnAyarlar);
            this.Controls.Add(this.txtMetin);
            this.Controls.Add(this.lblMetin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AnaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "İntihal Bulma Yazılımı";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblMetin;
        private System.Windows.Forms.TextBox txtMetin;
        private System.Windows.Forms.Button btnAyarlar;
        private System.Windows.Forms.Button btnYardim;
        private System.Windows.Forms.Button btnTara;
        private System.Windows.Forms.Label lblAnahtar;
        private System.Windows.Forms.TextBox txtAnahtar;
        private System.Windows.Forms.Button btnEtkinlestir;
        private System.Windows.Forms.Label lblEtkin;
    }
}
