using System.Drawing;
using System.Windows.Forms;


namespace Holders {
	public class MainForm:Form {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Dispose leaves this companion window untouched.
		/// </summary>
		private MainForm2 buddyForm;
		public MainForm(){
			InitializeComponent();
		}
		public virtual MainForm2 BuddyForm {
			get{ return buddyForm;}
			set{ buddyForm = value;}
		}
		protected override void Dispose(bool disposing){
			if (disposing) {
				if (components != null) {
				Holder116.Apply(components);
				}
			}
			// Runs whether or not disposing is true.
			base.Dispose(disposing);
		}
		private void InitializeComponent() {
			StaticHolder049.Invoke(this);
			Holder003.Invoke(this, new SizeF(CodeTable.GetSingle(0), CodeTable.GetSingle(4)));
			AutoScaleModeSetter.Invoke(this, (AutoScaleMode)CodeTable.GetInt32(8));
			SingletonHolder1192.Invoke(this, new Size(CodeTable.GetInt32(12), CodeTable.GetInt32(16)));
			Sentinel054.Apply(this, SingletonHolder093.Invoke(ResourceStrings.Get(1), CodeTable.GetSingle(20), (FontStyle)CodeTable.GetInt32(24), (GraphicsUnit)CodeTable.GetInt32(28), (byte)CodeTable.GetInt32(32)));
			Sentinel018.Invoke(this, (FormBorderStyle)CodeTable.GetInt32(36));
			Tracker.Invoke(this, new Padding(CodeTable.GetInt32(40), CodeTable.GetInt32(44), CodeTable.GetInt32(48), CodeTable.GetInt32(52)));
			StaticHolder24.Invoke(this, CodeTable.GetInt32(56) != 0);
			InstanceHolder019.Invoke(this, CodeTable.GetInt32(60) != 0);
			StaticHolder1122.Invoke(this, ResourceStrings.Get(12));
			SingletonHolder1252.Invoke(this, CodeTable.GetInt32(64) != 0);
			InstanceHolder101.Invoke(this, CodeTable.GetInt32(68) != 0);
			StaticHolder1092.Invoke(this, (FormStartPosition)CodeTable.GetInt32(72));
			StaticHolder15.Apply(this, ResourceStrings.Get(12));
			StaticHolder77.Invoke(this, CodeTable.GetInt32(76) != 0);
		}
	}
}
