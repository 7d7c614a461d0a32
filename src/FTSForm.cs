/*
 * Defines the edit form for abonents of type ФТС. It reuses the inherited abonent editor, fixes
 * the type string, and adjusts button and panel colours, the client size and the title on top of
 * the inherited layout.
 */
using Courier.NET.VisualComponents;
using Courier.NET.DB;
using System.Security.Cryptography.X509Certificates;
using Courier.NET;
using Courier.NET.Security;
using RennefenLib;
using System.Windows.Forms;
using Courier.NET.engine;
using Courier.NET.util;
using System.Drawing;
using Courier.NET.GUI;

namespace CourierPluginBank
{
    public class FTSForm : Courier.NET.EditAbonentForm
    {
        private System.ComponentModel.IContainer components = null;

        public FTSForm()
        {
            // While plugins are still loading, the constructor returns before building controls,
            // so an instance created at that point has no layout set up.
            if (RennefenLib.engine.GenericPluginsManager.pluginsLoadingInProgress) return;

            InitializeComponent();
        }

        public override string AbnType
        {
            // The getter always returns the fixed type, whatever the setter passed to the base.
            get
            {
                return "ФТС";
            }
            set
            {
                base.AbnType = value;
            }
        }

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
            this.tabPageMain.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.certs.SuspendLayout();
            this.tabPageUsers.SuspendLayout();
            this.tabPageSubAbonents.SuspendLayout();
            this.panelSubAbn.SuspendLayout();
            this.tabPageExtra.SuspendLayout();
            this.panelUsers.SuspendLayout();
            this.AdditionalTabControl.SuspendLayout();
            this.panelCerts.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.ForeColor = System.Drawing.Color.FromArgb(0, 0, 1);
            this.okButton.UseCompatibleTextRendering = true;
            // 
            // cancelButton
            // 
            this.cancelButton.ForeColor = System.Drawing.Color.FromArgb(0, 0, 1);
            this.cancelButton.UseCompatibleTextRendering = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            // 
            // FTSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 399);
            this.Name = "FTSForm";
            this.Text = "Федеральная Таможенная Служба";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.tabPageMain.ResumeLayout(false);
            this.tabPageMain.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.certs.ResumeLayout(false);
            this.certs.PerformLayout();
            this.tabPageUsers.ResumeLayout(false);
            this.tabPageSubAbonents.ResumeLayout(false);
            this.panelSubAbn.ResumeLayout(false);
            this.tabPageExtra.ResumeLayout(false);
            this.panelUsers.ResumeLayout(false);
            this.AdditionalTabControl.ResumeLayout(false);
            this.panelCerts.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
