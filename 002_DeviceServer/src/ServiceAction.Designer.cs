using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;

namespace DeviceServer
{
    partial class ServiceAction
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Timer timCommandRespond;
        private System.Windows.Forms.ListBox lboResultList;
        private System.Windows.Forms.NotifyIcon ni_status;
        private System.Windows.Forms.Timer ti_timer;
        private System.Windows.Forms.Label lblCurrentAction;
        private System.Windows.Forms.Label lb_message;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.ContextMenuStrip ctMenu;
        private System.Windows.Forms.ToolStripMenuItem smLaunch;
        private System.Windows.Forms.ToolStripMenuItem smQuit;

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceAction));
            this.timCommandRespond = new System.Windows.Forms.Timer(this.components);
            this.lboResultList = new System.Windows.Forms.ListBox();
            this.ni_status = new System.Windows.Forms.NotifyIcon(this.components);
            this.ti_timer = new System.Windows.Forms.Timer(this.components);
            this.lblCurrentAction = new System.Windows.Forms.Label();
            this.lb_message = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.ctMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smLaunch = new System.Windows.Forms.ToolStripMenuItem();
            this.smQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.ctMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // timCommandRespond
            // 
            this.timCommandRespond.Enabled = true;
            this.timCommandRespond.Interval = 3000;
            // 
            // lboResultList
            // 
            this.lboResultList.FormattingEnabled = true;
            this.lboResultList.Location = new System.Drawing.Point(12, 120);
            this.lboResultList.Name = "lboResultList";
            this.lboResultList.Size = new System.Drawing.Size(438, 316);
            this.lboResultList.TabIndex = 0;
            // 
            // ni_status
            // 
            this.ni_status.Icon = ((System.Drawing.Icon)(resources.GetObject("ni_status.Icon")));
            this.ni_status.Visible = true;
            this.ni_status.DoubleClick += new System.EventHandler(this.ni_status_DoubleClick);
            this.ni_status.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ni_status_MouseDoubleClick);
            // 
            // ti_timer
            // 
            this.ti_timer.Interval = 500;
            this.ti_timer.Tick += new System.EventHandler(this.ti_timer_Tick);
            // 
            // lblCurrentAction
            // 
            this.lblCurrentAction.AutoSize = true;
            this.lblCurrentAction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentAction.Location = new System.Drawing.Point(12, 9);
            this.lblCurrentAction.Name = "lblCurrentAction";
            this.lblCurrentAction.Size = new System.Drawing.Size(92, 13);
            this.lblCurrentAction.TabIndex = 1;
            this.lblCurrentAction.Text = "Current Action:";
            // 
            // lb_message
            // 
            this.lb_message.Location = new System.Drawing.Point(17, 32);
            this.lb_message.Name = "lb_message";
            this.lb_message.Size = new System.Drawing.Size(433, 44);
            this.lb_message.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(352, 79);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(98, 26);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Quit";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnHide
            // 
            this.btnHide.Location = new System.Drawing.Point(248, 79);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(98, 26);
            this.btnHide.TabIndex = 3;
            this.btnHide.Text = "Hide";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.btnQuit_Click);
            // 
            // ctMenu
            // 
            this.ctMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smLaunch,
            this.smQuit});
            this.ctMenu.Name = "ctMenu";
            this.ctMenu.Size = new System.Drawing.Size(179, 70);
            this.ctMenu.Opening += new System.ComponentModel.CancelEventHandler(this.ctMenu_Opening);
            // 
            // smLaunch
            // 
            this.smLaunch.Name = "smLaunch";
            this.smLaunch.Size = new System.Drawing.Size(178, 22);
            this.smLaunch.Text = "Launch Jalrenia Client";
            this.smLaunch.Click += new System.EventHandler(this.smLaunch_Click);
            // 
            // smQuit
            // 
            this.smQuit.Name = "smQuit";
            this.smQuit.Size = new System.Drawing.Size(178, 22);
            this.smQuit.Text = "Quit";
            this.smQuit.Click += new System.EventHandler(this.smQuit_Click);
            // 
            // ServiceAction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 115);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnHide);
            this.Controls.Add(this.lb_message);
            this.Controls.Add(this.lblCurrentAction);
            this.Controls.Add(this.lboResultList);
            this.MaximizeBox = false;
            this.Name = "ServiceAction";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Jalrenia Server";
            this.Load += new System.EventHandler(this.ServiceAction_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ServiceAction_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ServiceAction_FormClosing);
            this.ctMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
