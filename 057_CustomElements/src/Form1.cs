/*
 * Sets up a window with an owner-drawn list box and an owner-drawn main menu, then paints both
 * itself. Windows Forms asks each element for its size through a MeasureItem handler before it
 * calls that element's DrawItem handler. The list box has its own pair of handlers, while every
 * menu entry, top-level or drop-down, shares one pair and reads its text from the sender. Both
 * draw handlers fill the item bounds with a horizontal gradient whose colours depend on the
 * Selected state, then centre the text vertically.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomElements
{
	/// <summary>
	/// Zusammenfassung für Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lbCustomDraw;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem mniTest;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem mniFile;
		private System.Windows.Forms.MenuItem mnuHelp;
		private System.Windows.Forms.MenuItem menuItem5;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Form1()
		{

			InitializeComponent();
			// Must run after InitializeComponent, which creates lbCustomDraw.
			CreateLBItems();
		}

		private void CreateLBItems()
		{
			this.lbCustomDraw.Items.Add("Item1");
			this.lbCustomDraw.Items.Add("Item2");
			this.lbCustomDraw.Items.Add("Item3");
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.lbCustomDraw = new System.Windows.Forms.ListBox();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.mniFile = new System.Windows.Forms.MenuItem();
			this.mniTest = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// lbCustomDraw
			// 
			this.lbCustomDraw.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.lbCustomDraw.Location = new System.Drawing.Point(240, 24);
			this.lbCustomDraw.Name = "lbCustomDraw";
			this.lbCustomDraw.Size = new System.Drawing.Size(224, 329);
			this.lbCustomDraw.TabIndex = 0;
			this.lbCustomDraw.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.lbCustomDraw_MeasureItem);
			this.lbCustomDraw.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lbCustomDraw_DrawItem);
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					  this.mniFile,
																					  this.mnuHelp});
			// 
			// mniFile
			// 
			this.mniFile.Index = 0;
			this.mniFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.mniTest,
																					this.menuItem2,
																					this.menuItem3,
																					this.menuItem4});
			this.mniFile.OwnerDraw = true;
			this.mniFile.Text = "File";
			this.mniFile.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mniTest_DrawItem);
			this.mniFile.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mniTest_MeasureItem);
			// 
			// mniTest
			// 
			this.mniTest.Index = 0;
			this.mniTest.OwnerDraw = true;
			this.mniTest.Text = "Test";
			this.mniTest.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mniTest_DrawItem);
			this.mniTest.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mniTest_MeasureItem);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 1;
			this.menuItem2.OwnerDraw = true;
			this.menuItem2.Text = "Test2";
			this.menuItem2.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mniTest_DrawItem);
			this.menuItem2.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mniTest_MeasureItem);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 2;
			this.menuItem3.OwnerDraw = true;
			this.menuItem3.Text = "Test3";
			this.menuItem3.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mniTest_DrawItem);
			this.menuItem3.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mniTest_MeasureItem);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.OwnerDraw = true;
			this.menuItem4.Text = "Test4";
			this.menuItem4.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mniTest_DrawItem);
			this.menuItem4.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mniTest_MeasureItem);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 1;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.menuItem5});
			this.mnuHelp.OwnerDraw = true;
			this.mnuHelp.Text = "Help";
			this.mnuHelp.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mniTest_DrawItem);
			this.mnuHelp.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mniTest_MeasureItem);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 0;
			this.menuItem5.OwnerDraw = true;
			this.menuItem5.Text = "About";
			this.menuItem5.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.mniTest_DrawItem);
			this.menuItem5.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.mniTest_MeasureItem);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(480, 366);
			this.Controls.Add(this.lbCustomDraw);
			this.Menu = this.mainMenu1;
			this.Name = "Form1";
			this.Text = "Form1";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Der Haupteinstiegspunkt für die Anwendung.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new Form1());
		}

		private void lbCustomDraw_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			string sItem = (string)lbCustomDraw.Items[e.Index];
			
			SizeF sizeF = e.Graphics.MeasureString(sItem, Font);
			// Pads the measured text height by 10 pixels, so text 13 pixels tall gives a 23-pixel
			// item; the int cast drops fractions.
			sizeF.Height += 10;
			e.ItemHeight = (int)sizeF.Height;
		}

		private void lbCustomDraw_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();

			// The gradient runs from x = 0 across the list box width, so every item shows the same
			// colour band from left to right.
			Rectangle backRect = new Rectangle(0,0,lbCustomDraw.Width,100);

			// State is a set of flags, so masking picks out Selected from the others.
			bool isSelected = ((e.State & DrawItemState.Selected) == DrawItemState.Selected);

			LinearGradientBrush grBrush = null;
			if (!isSelected)
				grBrush = new LinearGradientBrush(backRect,Color.Red,Color.Yellow,LinearGradientMode.Horizontal);
			else 
				grBrush = new LinearGradientBrush(backRect,Color.Cyan,Color.White,LinearGradientMode.Horizontal);

			e.Graphics.FillRectangle(grBrush,e.Bounds);
			grBrush.Dispose();

			e.Graphics.DrawRectangle(SystemPens.WindowText,e.Bounds);

			Rectangle strRect = e.Bounds;

			string sItem = (string)lbCustomDraw.Items[e.Index];
			SizeF sizeF = e.Graphics.MeasureString(sItem, Font);
			// Centres the text vertically: bounds Y 23 with height 23 and text height 13 gives 11
			// - 6 + 23 = 28.
			strRect.Y = strRect.Height / 2 -(int)(sizeF.Height / 2) + e.Bounds.Y;
			strRect.X = 2;

			e.Graphics.DrawString(sItem,Font,Brushes.Black,strRect);

			// Drawn last so the focus rectangle sits on top of the gradient and the text.
			e.DrawFocusRectangle();
		}

		private void mniTest_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			e.DrawBackground();

			// The sender is the entry being drawn, because all menu entries share this handler.
			string sItem = ((MenuItem)sender).Text;

			SizeF sizeF = e.Graphics.MeasureString(sItem, SystemInformation.MenuFont);

			LinearGradientBrush grBrush = null;
			if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
				grBrush = new LinearGradientBrush(e.Bounds,Color.LightCoral,Color.AntiqueWhite,LinearGradientMode.Horizontal);
			else 
				grBrush = new LinearGradientBrush(e.Bounds, Color.LightBlue,Color.AntiqueWhite,LinearGradientMode.Horizontal);

			e.Graphics.FillRectangle(grBrush,e.Bounds);
			grBrush.Dispose();

			Rectangle strRect = e.Bounds;

			strRect.Y = e.Bounds.Height / 2 -(int)(sizeF.Height / 2) + e.Bounds.Y;
			strRect.X = e.Bounds.X + 1;

			e.Graphics.DrawString(sItem,Font,Brushes.Black,strRect);
		}

		private void mniTest_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
		{
			string sItem = ((MenuItem)sender).Text;
			
			SizeF sizeF = e.Graphics.MeasureString(sItem, Font);
			// Width is fixed at 50, so every entry gets a width of 80 whatever its text.
			sizeF.Width=50;
			sizeF.Height += 4;

			// An entry whose text is "-" is a separator and gets 3 pixels; all other entries get
			// 22.
			if (((MenuItem)sender).Text == "-")
				e.ItemHeight = 3;
			else
				e.ItemHeight =22;
			
			e.ItemWidth =(int) sizeF.Width+30;
		}
	}
}
