namespace RPGQuest
{
    partial class quetes
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox QuetesSelect;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button Valider;
        private System.Windows.Forms.Button GoInv;
        private System.Windows.Forms.Label QueteDesc;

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
            this.QuetesSelect = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Valider = new System.Windows.Forms.Button();
            this.GoInv = new System.Windows.Forms.Button();
            this.QueteDesc = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // QuetesSelect
            // 
            this.QuetesSelect.Font = new System.Drawing.Font("Comic Sans MS", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuetesSelect.FormattingEnabled = true;
            this.QuetesSelect.Location = new System.Drawing.Point(453, 249);
            this.QuetesSelect.Name = "QuetesSelect";
            this.QuetesSelect.Size = new System.Drawing.Size(418, 31);
            this.QuetesSelect.TabIndex = 0;
            this.QuetesSelect.SelectedIndexChanged += new System.EventHandler(this.QuetesSelect_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(446, 208);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 38);
            this.label1.TabIndex = 1;
            this.label1.Text = "Quetes";
            // 
            // Valider
            // 
            this.Valider.Font = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Valider.Location = new System.Drawing.Point(1348, 249);
            this.Valider.Name = "Valider";
            this.Valider.Size = new System.Drawing.Size(468, 221);
            this.Valider.TabIndex = 2;
            this.Valider.Text = "Valider";
            this.Valider.UseVisualStyleBackColor = true;
            this.Valider.Click += new System.EventHandler(this.Valider_Click);
            // 
            // GoInv
            // 
            this.GoInv.Font = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GoInv.Location = new System.Drawing.Point(650, 791);
            this.GoInv.Margin = new System.Windows.Forms.Padding(2);
            this.GoInv.Name = "GoInv";
            this.GoInv.Size = new System.Drawing.Size(603, 122);
            this.GoInv.TabIndex = 3;
            this.GoInv.Text = "Inventaire";
            this.GoInv.UseVisualStyleBackColor = true;
            this.GoInv.Click += new System.EventHandler(this.GoInv_Click);
            // 
            // QueteDesc
            // 
            this.QueteDesc.AutoSize = true;
            this.QueteDesc.Font = new System.Drawing.Font("Comic Sans MS", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QueteDesc.Location = new System.Drawing.Point(939, 249);
            this.QueteDesc.Name = "QueteDesc";
            this.QueteDesc.Size = new System.Drawing.Size(137, 29);
            this.QueteDesc.TabIndex = 4;
            this.QueteDesc.Text = "Description :";
            // 
            // quetes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1904, 1041);
            this.Controls.Add(this.QueteDesc);
            this.Controls.Add(this.GoInv);
            this.Controls.Add(this.Valider);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.QuetesSelect);
            this.Name = "quetes";
            this.Text = "quetes";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
