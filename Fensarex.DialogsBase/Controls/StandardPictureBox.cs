using System.ComponentModel;
using System.Windows.Forms;

namespace Fensarex.DialogsBase.Controls
{
	/// <summary>
	/// PictureBox with a designer component container and no added drawing.
	/// </summary>
	public class StandardPictureBox : System.Windows.Forms.PictureBox
	{
		private System.ComponentModel.IContainer components = null;

		public StandardPictureBox() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// components owns any designer-created components.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // StandardPictureBox
            // 
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
