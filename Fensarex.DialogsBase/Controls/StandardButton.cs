/*
 * Button whose size and font follow its Kind: small buttons are 75 by 22, large ones 85 by 30,
 * each with the matching StyleGuide button-bar font. The constructor runs the designer setup and
 * then applies the default small kind, and each Kind assignment reapplies both, replacing any Size
 * or Font set before it.
 */
using System.Windows.Forms;
using Fensarex.StrakonUtil;
using Fensarex.StrakonInterfaces.ColorManagement;

namespace Fensarex.DialogsBase.Controls
{
    /// <summary>
    /// Attaches BaseButtonDesigner, which as shown adds nothing to the standard ControlDesigner.
    /// </summary>
    [System.ComponentModel.Designer(typeof(BaseButtonDesigner))]
    public class StandardButton : Button
    {
        private System.ComponentModel.IContainer components = null;

        public StandardButton()
        {
            InitializeComponent();
            SetSize();
        }
        /// <summary>
        /// Any other kind leaves Size and Font as they are.
        /// </summary>
        private void SetSize()
        {
            switch (_kind)
            {
                case StandardButtonKind.LargeButton:
                    this.Size = new System.Drawing.Size(85, 30);
                    this.Font = new System.Drawing.Font(StyleGuide.ButtonBar.LargeButtons.Font.Name, StyleGuide.ButtonBar.LargeButtons.Font.Size);
                    break;
                case StandardButtonKind.SmallButton:
                    this.Size = new System.Drawing.Size(75, 22);
                    this.Font = new System.Drawing.Font(StyleGuide.ButtonBar.SmallButtons.Font.Name, StyleGuide.ButtonBar.SmallButtons.Font.Size);
                    break;
            }
        }

        StandardButtonKind _kind = StandardButtonKind.SmallButton;
        public StandardButtonKind Kind
        {
            get
            {
                return _kind;
            }
            set
            {
                _kind = value;
                SetSize();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StandardButton
            // 
            this.ResumeLayout(false);

        }
        #endregion
    }
    public class BaseButtonDesigner : System.Windows.Forms.Design.ControlDesigner
    {
        public BaseButtonDesigner()
        {
        }
    }
}
