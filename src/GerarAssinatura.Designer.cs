namespace ConfiguradorSATW
{
    partial class GerarAssinatura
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
            this.richAssinatura = new System.Windows.Forms.RichTextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.textCertificado = new System.Windows.Forms.Label();
            this.listaCertificados = new System.Windows.Forms.ListBox();
            this.textSH = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textContribuinte = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // richAssinatura
            // 
            this.richAssinatura.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richAssinatura.Location = new System.Drawing.Point(9, 209);
            this.richAssinatura.Name = "richAssinatura";
            this.richAssinatura.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
            this.richAssinatura.Size = new System.Drawing.Size(556, 228);
            this.richAssinatura.TabIndex = 18;
            this.richAssinatura.Text = "";
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(473, 443);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(92, 23);
            this.button1.TabIndex = 17;
            this.button1.Text = "Gera assinatura";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 193);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Assinatura";
            // 
            // textCertificado
            // 
            this.textCertificado.AutoSize = true;
            this.textCertificado.Location = new System.Drawing.Point(9, 64);
            this.textCertificado.Name = "textCertificado";
            this.textCertificado.Size = new System.Drawing.Size(57, 13);
            this.textCertificado.TabIndex = 15;
            this.textCertificado.Text = "Certificado";
            // 
            // listaCertificados
            // 
            this.listaCertificados.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listaCertificados.FormattingEnabled = true;
            this.listaCertificados.Location = new System.Drawing.Point(9, 80);
            this.listaCertificados.Name = "listaCertificados";
            this.listaCertificados.Size = new System.Drawing.Size(556, 108);
            this.listaCertificados.TabIndex = 14;
            // 
            // textSH
            // 
            this.textSH.Location = new System.Drawing.Point(124, 6);
            this.textSH.Name = "textSH";
            this.textSH.Size = new System.Drawing.Size(216, 20);
            this.textSH.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "CNPJ software house";
            // 
            // textContribuinte
            // 
            this.textContribuinte.Location = new System.Drawing.Point(124, 32);
            this.textContribuinte.Name = "textContribuinte";
            this.textContribuinte.Size = new System.Drawing.Size(216, 20);
            this.textContribuinte.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "CNPJ contribuinte";
            // 
            // GerarAssinatura
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 478);
            this.Controls.Add(this.richAssinatura);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textCertificado);
            this.Controls.Add(this.listaCertificados);
            this.Controls.Add(this.textSH);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textContribuinte);
            this.Controls.Add(this.label1);
            this.Name = "GerarAssinatura";
            this.Text = "GerarAssinatura";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.RichTextBox richAssinatura;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label textCertificado;
        private System.Windows.Forms.ListBox listaCertificados;
        private System.Windows.Forms.TextBox textSH;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textContribuinte;
        private System.Windows.Forms.Label label1;
    }
}
