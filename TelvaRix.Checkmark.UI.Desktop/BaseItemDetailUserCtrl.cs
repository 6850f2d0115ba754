using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelvaRix.Checkmark.Data;
using TelvaRix.Checkmark.Models.Settings;

namespace TelvaRix.Checkmark.UI.Desktop
{
	/// <summary>
	/// Base for detail panels that a parent fills with InitializeData and later persists with
	/// SaveData. Both methods do nothing unless overridden.
	/// </summary>
	public class BaseItemDetailUserCtrl : UserControl
	{
		private IContainer components = null;

		public BaseItemDetailUserCtrl()
		{
			InitializeComponent();

			// Every detail panel fills the area of the host it is placed in.
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Override this method to initialize control data 
		/// with user input data sent by parent UI
		/// </summary>
		public virtual void InitializeData(BaseCalData data)
		{ }

		/// <summary>
		/// Override this method to save control data
		/// </summary>
		public virtual void SaveData()
		{ }

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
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
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		#endregion
	}
}
