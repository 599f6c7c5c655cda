/*
 * Holds two DevExpress image collections filled from the form's resources, so that other code can
 * use them through getLarge and getSmall. The constructor must run InitializeComponent first,
 * because that method creates both collections inside the components container. Dispose then
 * releases that container.
 */
namespace Privenex.AgentesRoles.Frm {
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevExpress.Utils;

	/// <summary>
	/// Summary description for formPresentacion.
	/// </summary>
	public class formPresentacion : Form {
		public DevExpress.Utils.ImageCollection imageCollection2;
		public ImageCollection imageCollection1;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// The container is released only on an explicit Dispose call, not from the finalizer
			// path.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formPresentacion));
			this.imageCollection2 = new DevExpress.Utils.ImageCollection(this.components);
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			this.SuspendLayout();
			// 
			// imageCollection2
			// 
			this.imageCollection2.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection2.ImageStream")));
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			this.imageCollection1.Images.SetKeyName(0, "AddToLibrary_32x32.png");
			this.imageCollection1.Images.SetKeyName(1, "Edit_32x32.png");
			this.imageCollection1.Images.SetKeyName(2, "Remove_32x32.png");
			this.imageCollection1.Images.SetKeyName(3, "GenerateData_32x32.png");
			this.imageCollection1.Images.SetKeyName(4, "Back_32x32.png");
			this.imageCollection1.Images.SetKeyName(5, "Forward_32x32.png");
			this.imageCollection1.Images.SetKeyName(6, "Export_32x32.png");
			this.imageCollection1.Images.SetKeyName(7, "Print_32x32.png");
			this.imageCollection1.Images.SetKeyName(8, "Close_32x32.png");
			this.imageCollection1.Images.SetKeyName(9, "Preview_32x32.png");
			this.imageCollection1.Images.SetKeyName(10, "CloseDetails_32x32.png");
			this.imageCollection1.Images.SetKeyName(12, "SaveAndClose_32x32.png");
			this.imageCollection1.Images.SetKeyName(13, "save-as-32x32.png");
			this.imageCollection1.Images.SetKeyName(14, "close-32x32.png");
			this.imageCollection1.Images.SetKeyName(15, "Sign-Select-icon.png");
			// 
			// formPresentacion
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(487, 110);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "formPresentacion";
			this.Text = "formPresentacion";
			this.Load += new System.EventHandler(this.formPresentacion_Load);
			((System.ComponentModel.ISupportInitialize)(this.imageCollection2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		private System.ComponentModel.IContainer components=null;
		
		public formPresentacion(){
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		/// <summary>
		/// Returns imageCollection1, the 32x32 set keyed by icon file names.
		/// </summary>
		public DevExpress.Utils.ImageCollection getLarge()
		{
			return imageCollection1;
		}
		/// <summary>
		/// Returns imageCollection2, whose image size keeps its default.
		/// </summary>
		public DevExpress.Utils.ImageCollection getSmall()
		{
			return imageCollection2;
		}
		#region eventos 
		private void formPresentacion_Load(object sender, System.EventArgs e) {
			
		}
		#endregion
	}
}
