namespace RPGQuest
{
    partial class Menu
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button New;
        private System.Windows.Forms.Button Continue;
        private System.Windows.Forms.Button ContinueAs;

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
            this.New = new System.Windows.Forms.Button();
            this.Continue = new System.Windows.Forms.Button();
            this.ContinueAs = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // New
            // 
            this.New.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.New.Font = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.New.Location = new System.Drawing.Point(820, 725);
            this.New.Name = "New";
            this.New.Size = new System.Drawing.Size(280, 175);
            this.New.TabIndex = 0;
            this.New.Text = "Nouveau personnage";
            this.New.UseVisualStyleBackColor = true;
            this.New.Click += new System.EventHandler(this.New_Click);
            // 
            // Continue
            // 
            this.Continue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Continue.Font = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Continue.Location = new System.Drawing.Point(820, 185);
            this.Continue.Name = "Continue";
            this.Continue.Size = new System.Drawing.Size(280, 175);
            this.Continue.TabIndex = 1;
            this.Continue.Text = "Continuer";
            this.Continue.UseVisualStyleBackColor = true;
            this.Continue.Click += new System.EventHandler(this.Continue_Click);
            // 
            // ContinueAs
            // 
            this.ContinueAs.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ContinueAs.Font = new System.Drawing.Font("Comic Sans MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ContinueAs.Location = new System.Drawing.Point(820, 455);
            this.ContinueAs.Name = "ContinueAs";
            this.ContinueAs.Size = new System.Drawing.Size(280, 175);
            this.ContinueAs.TabIndex = 2;
            this.ContinueAs.Text = "Continuer en temps que ";
            this.ContinueAs.UseVisualStyleBackColor = true;
            this.ContinueAs.Click += new System.EventHandler(this.ContinueAs_Click);
            // 
            // Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(1904, 1041);
            this.Controls.Add(this.ContinueAs);
            this.Controls.Add(this.Continue);
            this.Controls.Add(this.New);
            this.Name = "Menu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menu";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.Menu_Load);
            this.ResumeLayout(false);
        }
    }
}
