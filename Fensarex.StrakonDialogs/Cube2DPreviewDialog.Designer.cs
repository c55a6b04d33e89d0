using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Fensarex.DialogsBase;
using Fensarex.DialogsBase.Controls;
using Fensarex.Editor;

namespace Fensarex.StrakonDialogs	{
    partial class Cube2DPreviewDialog {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this._mainPanel = new System.Windows.Forms.Panel();
            this._cubeView = new Fensarex.DialogsBase.Controls.EditorViewControl();
            this._mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _mainPanel
            // 
            this._mainPanel.Controls.Add(this._cubeView);
            this._mainPanel.Location = new System.Drawing.Point(48, 12);
            this._mainPanel.Name = "_mainPanel";
            this._mainPanel.Size = new System.Drawing.Size(561, 326);
            this._mainPanel.TabIndex = 24;
            // 
            // _cubeView
            // 
            this._cubeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._cubeView.Location = new System.Drawing.Point(3, 3);
            this._cubeView.Name = "_cubeView";
            this._cubeView.Size = new System.Drawing.Size(555, 320);
            this._cubeView.TabIndex = 1;
            this._cubeView.View = null;
            // 
            // Cube2DPreviewDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 432);
            this.Controls.Add(this._mainPanel);
            this.DoActivation = false;
            this.Name = "Cube2DPreviewDialog";
            this.Text = "Cube2DPreviewDialog";
            this.Load += new System.EventHandler(this.Cube2DPreviewDialog_Load);
            this.Controls.SetChildIndex(this._mainPanel, 0);
            this._mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Panel _mainPanel;
        private EditorViewControl _cubeView;
    }
}
