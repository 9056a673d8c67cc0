using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceClient
{
  public partial class frm_device_email
  {
    private System.Windows.Forms.TextBox tx_min1;
    private System.Windows.Forms.Label lblColumn1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox tx_max1;
    private System.Windows.Forms.TextBox tx_min2;
    private System.Windows.Forms.Label lblColumn2;
    private System.Windows.Forms.TextBox tx_max2;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOK;
    private System.Windows.Forms.GroupBox gbAlert;
    private System.Windows.Forms.Label lblEmailAlert;
    private System.Windows.Forms.CheckedListBox clstEmail;
    private System.Windows.Forms.Label lblColumn3;
    private System.Windows.Forms.Label lblColumn4;
    private System.Windows.Forms.TextBox tx_min3;
    private System.Windows.Forms.TextBox tx_max3;
    private System.Windows.Forms.TextBox tx_min4;
    private System.Windows.Forms.TextBox tx_max4;
    private System.Windows.Forms.Label lblColumn5;
    private System.Windows.Forms.Label lblColumn6;
    private System.Windows.Forms.TextBox tx_min5;
    private System.Windows.Forms.TextBox tx_max5;
    private System.Windows.Forms.TextBox tx_min6;
    private System.Windows.Forms.TextBox tx_max6;

    private System.ComponentModel.IContainer components = null;

    #region Windows Form Designer generated code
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


    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_device_email));
      this.label1 = new System.Windows.Forms.Label();
      this.label2 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.lblColumn1 = new System.Windows.Forms.Label();
      this.lblColumn2 = new System.Windows.Forms.Label();
      this.tx_min1 = new System.Windows.Forms.TextBox();
      this.tx_max1 = new System.Windows.Forms.TextBox();
      this.tx_min2 = new System.Windows.Forms.TextBox();
      this.tx_max2 = new System.Windows.Forms.TextBox();
      this.btnCancel = new System.Windows.Forms.Button();
      this.btnOK = new System.Windows.Forms.Button();
      this.gbAlert = new System.Windows.Forms.GroupBox();
      this.lblEmailAlert = new System.Windows.Forms.Label();
      this.clstEmail = new System.Windows.Forms.CheckedListBox();
      this.lblColumn3 = new System.Windows.Forms.Label();
      this.lblColumn4 = new System.Windows.Forms.Label();
      this.tx_min3 = new System.Windows.Forms.TextBox();
      this.tx_max3 = new System.Windows.Forms.TextBox();
      this.tx_min4 = new System.Windows.Forms.TextBox();
      this.tx_max4 = new System.Windows.Forms.TextBox();
      this.lblColumn5 = new System.Windows.Forms.Label();
      this.lblColumn6 = new System.Windows.Forms.Label();
      this.tx_min5 = new System.Windows.Forms.TextBox();
      this.tx_max5 = new System.Windows.Forms.TextBox();
      this.tx_min6 = new System.Windows.Forms.TextBox();
      this.tx_max6 = new System.Windows.Forms.TextBox();
      this.gbAlert.SuspendLayout();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(26, 258);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(79, 13);
      this.label1.TabIndex = 0;
      this.label1.Text = "Data Column";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(157, 259);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(85, 13);
      this.label2.TabIndex = 1;
      this.label2.Text = "Minimum Alert";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(314, 259);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(88, 13);
      this.label3.TabIndex = 2;
      this.label3.Text = "Maximum Alert";
      // 
      // lblColumn1
      // 
      this.lblColumn1.AutoSize = true;
      this.lblColumn1.Location = new System.Drawing.Point(26, 286);
      this.lblColumn1.Name = "lblColumn1";
      this.lblColumn1.Size = new System.Drawing.Size(42, 13);
      this.lblColumn1.TabIndex = 3;
      this.lblColumn1.Text = "Column";
      this.lblColumn1.Visible = false;
      // 
      // lblColumn2
      // 
      this.lblColumn2.AutoSize = true;
      this.lblColumn2.Location = new System.Drawing.Point(26, 322);
      this.lblColumn2.Name = "lblColumn2";
      this.lblColumn2.Size = new System.Drawing.Size(42, 13);
      this.lblColumn2.TabIndex = 6;
      this.lblColumn2.Text = "Column";
      this.lblColumn2.Visible = false;
      // 
      // tx_min1
      // 
      this.tx_min1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_min1.Location = new System.Drawing.Point(160, 286);
      this.tx_min1.Name = "tx_min1";
      this.tx_min1.Size = new System.Drawing.Size(82, 20);
      this.tx_min1.TabIndex = 4;
      this.tx_min1.Visible = false;
      // 
      // tx_max1
      // 
      this.tx_max1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_max1.Location = new System.Drawing.Point(317, 286);
      this.tx_max1.Name = "tx_max1";
      this.tx_max1.Size = new System.Drawing.Size(82, 20);
      this.tx_max1.TabIndex = 5;
      this.tx_max1.Visible = false;
      // 
      // tx_min2
      // 
      this.tx_min2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_min2.Location = new System.Drawing.Point(160, 322);
      this.tx_min2.Name = "tx_min2";
      this.tx_min2.Size = new System.Drawing.Size(82, 20);
      this.tx_min2.TabIndex = 7;
      this.tx_min2.Visible = false;
      // 
      // tx_max2
      // 
      this.tx_max2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_max2.Location = new System.Drawing.Point(317, 322);
      this.tx_max2.Name = "tx_max2";
      this.tx_max2.Size = new System.Drawing.Size(82, 20);
      this.tx_max2.TabIndex = 8;
      this.tx_max2.Visible = false;
      // 
      // btnCancel
      // 
      this.btnCancel.Location = new System.Drawing.Point(313, 196);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(75, 23);
      this.btnCancel.TabIndex = 2;
      this.btnCancel.Text = "Cancel";
      this.btnCancel.UseVisualStyleBackColor = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOK
      // 
      this.btnOK.Location = new System.Drawing.Point(232, 196);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(75, 23);
      this.btnOK.TabIndex = 1;
      this.btnOK.Text = "OK";
      this.btnOK.UseVisualStyleBackColor = true;
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // gbAlert
      // 
      this.gbAlert.Controls.Add(this.lblEmailAlert);
      this.gbAlert.Controls.Add(this.clstEmail);
      this.gbAlert.Location = new System.Drawing.Point(12, 12);
      this.gbAlert.Name = "gbAlert";
      this.gbAlert.Size = new System.Drawing.Size(376, 172);
      this.gbAlert.TabIndex = 0;
      this.gbAlert.TabStop = false;
      this.gbAlert.Text = "Alert List";
      // 
      // lblEmailAlert
      // 
      this.lblEmailAlert.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblEmailAlert.Location = new System.Drawing.Point(14, 21);
      this.lblEmailAlert.Name = "lblEmailAlert";
      this.lblEmailAlert.Size = new System.Drawing.Size(303, 25);
      this.lblEmailAlert.TabIndex = 0;
      this.lblEmailAlert.Text = "Following email will receive email alert";
      // 
      // clstEmail
      // 
      this.clstEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.clstEmail.FormattingEnabled = true;
      this.clstEmail.Items.AddRange(new object[] {
            "user1@mail.example",
            "user2@mail.example"});
      this.clstEmail.Location = new System.Drawing.Point(17, 49);
      this.clstEmail.Name = "clstEmail";
      this.clstEmail.Size = new System.Drawing.Size(335, 109);
      this.clstEmail.TabIndex = 1;
      // 
      // lblColumn3
      // 
      this.lblColumn3.AutoSize = true;
      this.lblColumn3.Location = new System.Drawing.Point(26, 356);
      this.lblColumn3.Name = "lblColumn3";
      this.lblColumn3.Size = new System.Drawing.Size(42, 13);
      this.lblColumn3.TabIndex = 9;
      this.lblColumn3.Text = "Column";
      this.lblColumn3.Visible = false;
      // 
      // lblColumn4
      // 
      this.lblColumn4.AutoSize = true;
      this.lblColumn4.Location = new System.Drawing.Point(26, 388);
      this.lblColumn4.Name = "lblColumn4";
      this.lblColumn4.Size = new System.Drawing.Size(42, 13);
      this.lblColumn4.TabIndex = 12;
      this.lblColumn4.Text = "Column";
      this.lblColumn4.Visible = false;
      // 
      // tx_min3
      // 
      this.tx_min3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_min3.Location = new System.Drawing.Point(160, 356);
      this.tx_min3.Name = "tx_min3";
      this.tx_min3.Size = new System.Drawing.Size(82, 20);
      this.tx_min3.TabIndex = 10;
      this.tx_min3.Visible = false;
      // 
      // tx_max3
      // 
      this.tx_max3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_max3.Location = new System.Drawing.Point(317, 356);
      this.tx_max3.Name = "tx_max3";
      this.tx_max3.Size = new System.Drawing.Size(82, 20);
      this.tx_max3.TabIndex = 11;
      this.tx_max3.Visible = false;
      // 
      // tx_min4
      // 
      this.tx_min4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_min4.Location = new System.Drawing.Point(160, 388);
      this.tx_min4.Name = "tx_min4";
      this.tx_min4.Size = new System.Drawing.Size(82, 20);
      this.tx_min4.TabIndex = 13;
      this.tx_min4.Visible = false;
      // 
      // tx_max4
      // 
      this.tx_max4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_max4.Location = new System.Drawing.Point(317, 388);
      this.tx_max4.Name = "tx_max4";
      this.tx_max4.Size = new System.Drawing.Size(82, 20);
      this.tx_max4.TabIndex = 14;
      this.tx_max4.Visible = false;
      // 
      // lblColumn5
      // 
      this.lblColumn5.AutoSize = true;
      this.lblColumn5.Location = new System.Drawing.Point(26, 419);
      this.lblColumn5.Name = "lblColumn5";
      this.lblColumn5.Size = new System.Drawing.Size(42, 13);
      this.lblColumn5.TabIndex = 15;
      this.lblColumn5.Text = "Column";
      this.lblColumn5.Visible = false;
      // 
      // lblColumn6
      // 
      this.lblColumn6.AutoSize = true;
      this.lblColumn6.Location = new System.Drawing.Point(26, 451);
      this.lblColumn6.Name = "lblColumn6";
      this.lblColumn6.Size = new System.Drawing.Size(42, 13);
      this.lblColumn6.TabIndex = 18;
      this.lblColumn6.Text = "Column";
      this.lblColumn6.Visible = false;
      // 
      // tx_min5
      // 
      this.tx_min5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_min5.Location = new System.Drawing.Point(160, 419);
      this.tx_min5.Name = "tx_min5";
      this.tx_min5.Size = new System.Drawing.Size(82, 20);
      this.tx_min5.TabIndex = 16;
      this.tx_min5.Visible = false;
      // 
      // tx_max5
      // 
      this.tx_max5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_max5.Location = new System.Drawing.Point(317, 419);
      this.tx_max5.Name = "tx_max5";
      this.tx_max5.Size = new System.Drawing.Size(82, 20);
      this.tx_max5.TabIndex = 17;
      this.tx_max5.Visible = false;
      // 
      // tx_min6
      // 
      this.tx_min6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_min6.Location = new System.Drawing.Point(160, 451);
      this.tx_min6.Name = "tx_min6";
      this.tx_min6.Size = new System.Drawing.Size(82, 20);
      this.tx_min6.TabIndex = 19;
      this.tx_min6.Visible = false;
      // 
      // tx_max6
      // 
      this.tx_max6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
      this.tx_max6.Location = new System.Drawing.Point(317, 451);
      this.tx_max6.Name = "tx_max6";
      this.tx_max6.Size = new System.Drawing.Size(82, 20);
      this.tx_max6.TabIndex = 20;
      this.tx_max6.Visible = false;
      // 
      // frm_device_email
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.Silver;
      this.ClientSize = new System.Drawing.Size(403, 232);
      this.Controls.Add(this.gbAlert);
      this.Controls.Add(this.btnOK);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.tx_max6);
      this.Controls.Add(this.tx_max4);
      this.Controls.Add(this.tx_max2);
      this.Controls.Add(this.tx_min6);
      this.Controls.Add(this.tx_max5);
      this.Controls.Add(this.tx_min4);
      this.Controls.Add(this.tx_max3);
      this.Controls.Add(this.tx_min5);
      this.Controls.Add(this.tx_min2);
      this.Controls.Add(this.tx_min3);
      this.Controls.Add(this.lblColumn6);
      this.Controls.Add(this.tx_max1);
      this.Controls.Add(this.lblColumn4);
      this.Controls.Add(this.lblColumn5);
      this.Controls.Add(this.tx_min1);
      this.Controls.Add(this.lblColumn3);
      this.Controls.Add(this.lblColumn2);
      this.Controls.Add(this.lblColumn1);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.label1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "frm_device_email";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Alert Level Setting";
      this.gbAlert.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
