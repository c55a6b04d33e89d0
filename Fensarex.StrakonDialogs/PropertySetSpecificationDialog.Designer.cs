namespace Fensarex.StrakonDialogs
{
    partial class PropertySetSpecificationDialog
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel _mainPanel;
        private Fensarex.DialogsBase.Controls.ListView _availablePropertiesListView;
        private Fensarex.DialogsBase.Controls.ListView _selectedPropertiesListView;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _rightButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _topButton;
        private System.Windows.Forms.TableLayoutPanel _buttonsPanel1;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _leftButton;
        private System.Windows.Forms.TableLayoutPanel _buttonsPanel2;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _upButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _downButton;
        private Fensarex.DialogsBase.Controls.IconButtonLarge _bottomButton;
        private Fensarex.DialogsBase.Controls.Label _availablePropertiesLabel;
        private Fensarex.DialogsBase.Controls.Label label1;
    }
}
