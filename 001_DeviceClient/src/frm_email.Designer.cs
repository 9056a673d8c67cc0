using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DeviceClient
{
    public partial class frm_email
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_email));
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.lstEmail = new System.Windows.Forms.ListBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.lblMessageSaved = new System.Windows.Forms.Label();
            this.lblMessageFailed = new System.Windows.Forms.Label();
            this.lblMessageError = new System.Windows.Forms.Label();
            this.lblConfirmRemove = new System.Windows.Forms.Label();
            this.lblMessageRemoved = new System.Windows.Forms.Label();
            this.lblMessageConfirmRemove = new System.Windows.Forms.Label();
            this.lblMessageEmailIsBlank = new System.Windows.Forms.Label();
            this.lblMessageEmailIsNotValid = new System.Windows.Forms.Label();
            this.lblMessageEmailIsExists = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblHeader
            // 
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(12, 9);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(303, 33);
            this.lblHeader.TabIndex = 0;
            this.lblHeader.Text = "Following email address will receive email when device reading reach certain ale" +
                "rt level";
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Location = new System.Drawing.Point(12, 59);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(73, 13);
            this.lblEmailAddress.TabIndex = 1;
            this.lblEmailAddress.Text = "Email Address";
            // 
            // lstEmail
            // 
            this.lstEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lstEmail.FormattingEnabled = true;
            this.lstEmail.Items.AddRange(new object[] {
            "user1@mail.example",
            "user1@mail.example"});
            this.lstEmail.Location = new System.Drawing.Point(12, 75);
            this.lstEmail.Name = "lstEmail";
            this.lstEmail.Size = new System.Drawing.Size(286, 134);
            this.lstEmail.TabIndex = 2;
            this.lstEmail.Click += new System.EventHandler(this.lstEmail_Click);
            // 
            // txtEmail
            // 
            this.txtEmail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.txtEmail.Location = new System.Drawing.Point(12, 224);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(286, 20);
            this.txtEmail.TabIndex = 3;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(61, 265);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(223, 264);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 6;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(142, 264);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(75, 23);
            this.btnRemove.TabIndex = 5;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // lblMessageSaved
            // 
            this.lblMessageSaved.AutoSize = true;
            this.lblMessageSaved.Location = new System.Drawing.Point(301, 41);
            this.lblMessageSaved.Name = "lblMessageSaved";
            this.lblMessageSaved.Size = new System.Drawing.Size(91, 13);
            this.lblMessageSaved.TabIndex = 6;
            this.lblMessageSaved.Text = "lblMessageSaved";
            this.lblMessageSaved.Visible = false;
            // 
            // lblMessageFailed
            // 
            this.lblMessageFailed.AutoSize = true;
            this.lblMessageFailed.Location = new System.Drawing.Point(301, 54);
            this.lblMessageFailed.Name = "lblMessageFailed";
            this.lblMessageFailed.Size = new System.Drawing.Size(88, 13);
            this.lblMessageFailed.TabIndex = 7;
            this.lblMessageFailed.Text = "lblMessageFailed";
            this.lblMessageFailed.Visible = false;
            // 
            // lblMessageError
            // 
            this.lblMessageError.AutoSize = true;
            this.lblMessageError.Location = new System.Drawing.Point(301, 67);
            this.lblMessageError.Name = "lblMessageError";
            this.lblMessageError.Size = new System.Drawing.Size(82, 13);
            this.lblMessageError.TabIndex = 8;
            this.lblMessageError.Text = "lblMessageError";
            this.lblMessageError.Visible = false;
            // 
            // lblConfirmRemove
            // 
            this.lblConfirmRemove.AutoSize = true;
            this.lblConfirmRemove.Location = new System.Drawing.Point(301, 80);
            this.lblConfirmRemove.Name = "lblConfirmRemove";
            this.lblConfirmRemove.Size = new System.Drawing.Size(92, 13);
            this.lblConfirmRemove.TabIndex = 9;
            this.lblConfirmRemove.Text = "lblConfirmRemove";
            this.lblConfirmRemove.Visible = false;
            // 
            // lblMessageRemoved
            // 
            this.lblMessageRemoved.AutoSize = true;
            this.lblMessageRemoved.Location = new System.Drawing.Point(301, 93);
            this.lblMessageRemoved.Name = "lblMessageRemoved";
            this.lblMessageRemoved.Size = new System.Drawing.Size(106, 13);
            this.lblMessageRemoved.TabIndex = 10;
            this.lblMessageRemoved.Text = "lblMessageRemoved";
            this.lblMessageRemoved.Visible = false;
            // 
            // lblMessageConfirmRemove
            // 
            this.lblMessageConfirmRemove.AutoSize = true;
            this.lblMessageConfirmRemove.Location = new System.Drawing.Point(301, 106);
            this.lblMessageConfirmRemove.Name = "lblMessageConfirmRemove";
            this.lblMessageConfirmRemove.Size = new System.Drawing.Size(135, 13);
            this.lblMessageConfirmRemove.TabIndex = 11;
            this.lblMessageConfirmRemove.Text = "lblMessageConfirmRemove";
            this.lblMessageConfirmRemove.Visible = false;
            // 
            // lblMessageEmailIsBlank
            // 
            this.lblMessageEmailIsBlank.AutoSize = true;
            this.lblMessageEmailIsBlank.Location = new System.Drawing.Point(301, 119);
            this.lblMessageEmailIsBlank.Name = "lblMessageEmailIsBlank";
            this.lblMessageEmailIsBlank.Size = new System.Drawing.Size(120, 13);
            this.lblMessageEmailIsBlank.TabIndex = 12;
            this.lblMessageEmailIsBlank.Text = "lblMessageEmailIsBlank";
            this.lblMessageEmailIsBlank.Visible = false;
            // 
            // lblMessageEmailIsNotValid
            // 
            this.lblMessageEmailIsNotValid.AutoSize = true;
            this.lblMessageEmailIsNotValid.Location = new System.Drawing.Point(301, 132);
            this.lblMessageEmailIsNotValid.Name = "lblMessageEmailIsNotValid";
            this.lblMessageEmailIsNotValid.Size = new System.Drawing.Size(133, 13);
            this.lblMessageEmailIsNotValid.TabIndex = 13;
            this.lblMessageEmailIsNotValid.Text = "lblMessageEmailIsNotValid";
            this.lblMessageEmailIsNotValid.Visible = false;
            // 
            // lblMessageEmailIsExists
            // 
            this.lblMessageEmailIsExists.AutoSize = true;
            this.lblMessageEmailIsExists.Location = new System.Drawing.Point(301, 145);
            this.lblMessageEmailIsExists.Name = "lblMessageEmailIsExists";
            this.lblMessageEmailIsExists.Size = new System.Drawing.Size(120, 13);
            this.lblMessageEmailIsExists.TabIndex = 14;
            this.lblMessageEmailIsExists.Text = "lblMessageEmailIsExists";
            this.lblMessageEmailIsExists.Visible = false;
            // 
            // frm_email
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(317, 300);
            this.Controls.Add(this.lblMessageEmailIsExists);
            this.Controls.Add(this.lblMessageEmailIsNotValid);
            this.Controls.Add(this.lblMessageEmailIsBlank);
            this.Controls.Add(this.lblMessageConfirmRemove);
            this.Controls.Add(this.lblMessageRemoved);
            this.Controls.Add(this.lblConfirmRemove);
            this.Controls.Add(this.lblMessageError);
            this.Controls.Add(this.lblMessageFailed);
            this.Controls.Add(this.lblMessageSaved);
            this.Controls.Add(this.btnRemove);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lstEmail);
            this.Controls.Add(this.lblEmailAddress);
            this.Controls.Add(this.lblHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frm_email";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Email Alert Setting";
            this.Shown += new System.EventHandler(this.frm_email_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DMSShare.Data.VO.EmailVO emailVO = new DMSShare.Data.VO.EmailVO();

        #region Form Component

        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.ListBox lstEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label lblMessageSaved;
        private System.Windows.Forms.Label lblMessageFailed;
        private System.Windows.Forms.Label lblMessageError;
        private System.Windows.Forms.Label lblConfirmRemove;
        private System.Windows.Forms.Label lblMessageRemoved;
        private System.Windows.Forms.Label lblMessageConfirmRemove;
        private System.Windows.Forms.Label lblMessageEmailIsBlank;
        private System.Windows.Forms.Label lblMessageEmailIsNotValid;
        private System.Windows.Forms.Label lblMessageEmailIsExists;

        #endregion

    }
}
