/*
 * Edits a WizardNamingSchema with two lists: the left holds fields still available, the right
 * holds the schema's ActiveFields in order. Setting Schema rebuilds both lists; each arrow button
 * then changes the right list and calls UpdateActiveFields, which writes it back to the schema.
 * SingleUsed fields move between the lists, while other fields stay on the left and can be added
 * more than once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MessageCenter
{
	public class WizardSchemaControl : UserControl
	{
		WizardNamingSchema schema;

		private System.ComponentModel.IContainer components;
		private ListBoxControl lbFields;
		private ListBoxControl lbActiveFields;
		private SimpleButton btLeft;
		private SimpleButton btRight;
		private SimpleButton btUp;
		private SimpleButton btDown;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel3;
		private ImageList imageList;
		private LabelControl labelControl5;
		private LabelControl labelControl4;

		public WizardSchemaControl()
		{
			InitializeComponent();
		}

		public WizardSchemaControl(WizardNamingSchema wiz)
		{
			InitializeComponent();
			this.Schema = wiz;
		}

		public WizardNamingSchema Schema
		{
			get { return schema; }
			set
			{
				schema = value;
				FillLists();
			}
		}

		/// <summary>
		/// Clears first, so a null schema leaves both lists empty. Example: Fields {A, B} with B
		/// SingleUsed and ActiveFields {B} gives left {A}, right {B}.
		/// </summary>
		private void FillLists()
		{
			lbActiveFields.Items.Clear();
			lbFields.Items.Clear();

			if (schema == null)
				return;

			foreach (NSField il in schema.ActiveFields) {
				lbActiveFields.Items.Add(il);
			}

			foreach (NSField it in schema.Fields) {
				if (!it.SingleUsed || !lbActiveFields.Items.Contains(it)) {
					lbFields.Items.Add(it);
				}
			}
		}

		private void WizardSchemaControl_Load(object sender, EventArgs e)
		{
		}

		private void btDown_Click(object sender, EventArgs e)
		{
			int idx = lbActiveFields.SelectedIndex;

			if (-1 == idx || idx == lbActiveFields.Items.Count - 1)
				return;

			// Remove and reinsert one step down, then reselect so repeated clicks keep moving the
			// same field.
			object o = lbActiveFields.Items[idx];
			lbActiveFields.Items.RemoveAt(idx);
			lbActiveFields.Items.Insert(idx + 1, o);
			lbActiveFields.SelectedIndex = idx + 1;

			UpdateActiveFields();
		}

		/// <summary>
		/// Copies the right list in display order into ActiveFields; assumes Schema has been set.
		/// </summary>
		private void UpdateActiveFields()
		{
			List<NSField> fields = new List<NSField>();

			foreach (NSField i in lbActiveFields.Items)
				fields.Add(i);

			schema.ActiveFields = fields.ToArray();

		}

		private void btUp_Click(object sender, EventArgs e)
		{
			int idx = lbActiveFields.SelectedIndex;

			if (-1 == idx || idx == 0)
				return;

			object o = lbActiveFields.Items[idx];
			lbActiveFields.Items.RemoveAt(idx);
			lbActiveFields.Items.Insert(idx - 1, o);
			lbActiveFields.SelectedIndex = idx - 1;

			UpdateActiveFields();
		}

		private void btRight_Click(object sender, EventArgs e)
		{
			if (lbFields.SelectedItem == null)
				return;

			lbActiveFields.Items.Add(lbFields.SelectedItem);

			// A SingleUsed field leaves the left list; any other field stays so it can be added
			// again.
			NSField field = lbFields.SelectedItem as NSField;

			if (field.SingleUsed)
				lbFields.Items.RemoveAt(lbFields.SelectedIndex);

			UpdateActiveFields();
		}

		private void btLeft_Click(object sender, EventArgs e)
		{
			if (lbActiveFields.SelectedItem == null)
				return;

			NSField field = lbActiveFields.SelectedItem as NSField;

			// Only SingleUsed fields were taken off the left list, so only they are put back.
			if (field.SingleUsed)
				lbFields.Items.Add(field);

			lbActiveFields.Items.RemoveAt(lbActiveFields.SelectedIndex);

			UpdateActiveFields();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardSchemaControl));
			this.lbFields = new DevExpress.XtraEditors.ListBoxControl();
			this.lbActiveFields = new DevExpress.XtraEditors.ListBoxControl();
			this.btLeft = new DevExpress.XtraEditors.SimpleButton();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.btRight = new DevExpress.XtraEditors.SimpleButton();
			this.btUp = new DevExpress.XtraEditors.SimpleButton();
			this.btDown = new DevExpress.XtraEditors.SimpleButton();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.lbFields)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lbActiveFields)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbFields
			// 
			this.lbFields.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbFields.LeftCoord = 0;
			this.lbFields.Location = new System.Drawing.Point(3, 22);
			this.lbFields.Name = "lbFields";
			this.lbFields.Size = new System.Drawing.Size(143, 233);
			this.lbFields.TabIndex = 0;
			// 
			// lbActiveFields
			// 
			this.lbActiveFields.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbActiveFields.LeftCoord = 0;
			this.lbActiveFields.Location = new System.Drawing.Point(191, 22);
			this.lbActiveFields.Name = "lbActiveFields";
			this.lbActiveFields.Size = new System.Drawing.Size(143, 233);
			this.lbActiveFields.TabIndex = 1;
			// 
			// btLeft
			// 
			this.btLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btLeft.ImageIndex = 0;
			this.btLeft.ImageList = this.imageList;
			this.btLeft.Location = new System.Drawing.Point(3, 119);
			this.btLeft.Name = "btLeft";
			this.btLeft.Size = new System.Drawing.Size(27, 27);
			this.btLeft.TabIndex = 2;
			this.btLeft.Click += new System.EventHandler(this.btLeft_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.White;
			this.imageList.Images.SetKeyName(0, "Red29.BMP");
			this.imageList.Images.SetKeyName(1, "Right13.BMP");
			this.imageList.Images.SetKeyName(2, "Up13.BMP");
			this.imageList.Images.SetKeyName(3, "Down13.BMP");
			// 
			// btRight
			// 
			this.btRight.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
			this.btRight.Appearance.Options.UseForeColor = true;
			this.btRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.btRight.ImageIndex = 1;
			this.btRight.ImageList = this.imageList;
			this.btRight.Location = new System.Drawing.Point(3, 86);
			this.btRight.Name = "btRight";
			this.btRight.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.btRight.Size = new System.Drawing.Size(27, 27);
			this.btRight.TabIndex = 3;
			this.btRight.Click += new System.EventHandler(this.btRight_Click);
			// 
			// btUp
			// 
			this.btUp.ImageIndex = 2;
			this.btUp.ImageList = this.imageList;
			this.btUp.Location = new System.Drawing.Point(3, 3);
			this.btUp.Name = "btUp";
			this.btUp.Size = new System.Drawing.Size(27, 27);
			this.btUp.TabIndex = 4;
			this.btUp.Click += new System.EventHandler(this.btUp_Click);
			// 
			// btDown
			// 
			this.btDown.ImageIndex = 3;
			this.btDown.ImageList = this.imageList;
			this.btDown.Location = new System.Drawing.Point(3, 36);
			this.btDown.Name = "btDown";
			this.btDown.Size = new System.Drawing.Size(27, 27);
			this.btDown.TabIndex = 5;
			this.btDown.Click += new System.EventHandler(this.btDown_Click);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 4;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbActiveFields, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.lbFields, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.labelControl5, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labelControl4, 2, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(376, 258);
			this.tableLayoutPanel1.TabIndex = 9;
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Controls.Add(this.btUp, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.btDown, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(340, 22);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 3;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(33, 233);
			this.tableLayoutPanel3.TabIndex = 10;
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.Controls.Add(this.btRight, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.btLeft, 0, 2);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(152, 22);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 4;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(33, 233);
			this.tableLayoutPanel2.TabIndex = 10;
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(3, 3);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(39, 13);
			this.labelControl5.TabIndex = 11;
			this.labelControl5.Text = "Unused:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(191, 3);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(69, 13);
			this.labelControl4.TabIndex = 12;
			this.labelControl4.Text = "Active schema:";
			// 
			// WizardSchemaControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "WizardSchemaControl";
			this.Size = new System.Drawing.Size(376, 258);
			this.Load += new System.EventHandler(this.WizardSchemaControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.lbFields)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lbActiveFields)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
