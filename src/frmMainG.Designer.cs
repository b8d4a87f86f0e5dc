using System;
using System.Windows.Forms;

namespace Test_Generico
{
    public partial class frmMain
    {
        private System.Windows.Forms.Button btnAddFiles;
        private System.Windows.Forms.Button btnCreateSelf;
        private System.Windows.Forms.Button btnReadHeader;

        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.btnAddFiles = new System.Windows.Forms.Button();
            this.btnCreateSelf = new System.Windows.Forms.Button();
            this.btnReadHeader = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnAddFiles
            // 
            this.btnAddFiles.Location = new System.Drawing.Point(73, 50);
            this.btnAddFiles.Name = "btnAddFiles";
            this.btnAddFiles.Size = new System.Drawing.Size(127, 23);
            this.btnAddFiles.TabIndex = 0;
            this.btnAddFiles.Text = "Add Files";
            this.btnAddFiles.UseVisualStyleBackColor = true;
            this.btnAddFiles.Click += new System.EventHandler(this.btnAddFiles_Click);
            // 
            // btnCreateSelf
            // 
            this.btnCreateSelf.Location = new System.Drawing.Point(73, 100);
            this.btnCreateSelf.Name = "btnCreateSelf";
            this.btnCreateSelf.Size = new System.Drawing.Size(127, 23);
            this.btnCreateSelf.TabIndex = 1;
            this.btnCreateSelf.Text = "Create Self Zip";
            this.btnCreateSelf.UseVisualStyleBackColor = true;
            this.btnCreateSelf.Click += new System.EventHandler(this.btnCreateSelf_Click);
            // 
            // btnReadHeader
            // 
            this.btnReadHeader.Location = new System.Drawing.Point(73, 156);
            this.btnReadHeader.Name = "btnReadHeader";
            this.btnReadHeader.Size = new System.Drawing.Size(127, 23);
            this.btnReadHeader.TabIndex = 2;
            this.btnReadHeader.Text = "Read Header";
            this.btnReadHeader.UseVisualStyleBackColor = true;
            this.btnReadHeader.Click += new System.EventHandler(this.btnReadHeader_Click);
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Controls.Add(this.btnReadHeader);
            this.Controls.Add(this.btnCreateSelf);
            this.Controls.Add(this.btnAddFiles);
            this.Name = "frmMain";
            this.Text = "Form Generico";
            this.ResumeLayout(false);
        }
    }
}
