/*
 * Shows a small fixed tool window where a product name is typed and a GUID-shaped ID derived from
 * it is displayed. The static GenerateGUID hashes a fixed phrase with the name inside it and
 * formats the bytes as hex groups, so equal names give equal IDs. Editing the name clears the
 * shown ID and refreshes a character count. Generate fills the ID in again, and so does loading
 * the form once if a name was set through Product beforehand.
 */
using System;
using System.Text;
using System.Windows.Forms;
using TelneVo.Library;

namespace TelneVo.Release
{
    public class GenGUIDForm : Form
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelRoot;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxGUID;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelGUID;
        private TextBox m_TextBoxGUID;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelButtons;
        private MaximStyle.MaximButton m_ButtonGenerate;
        private MaximStyle.MaximButton m_ButtonClose;
        private TelneVo.Library.GUI.GroupBox m_GroupBoxProduct;
        private TelneVo.Library.GUI.TableLayoutPanel m_TableLayoutPanelProduct;
        private TextBox m_TextBoxProduct;
        private Label m_LabelProductLength;

        #endregion

        #region Methods (Static)

        /// <summary>
        /// Generate a GUID-formatted string from the product name.
        /// </summary>
        public static string GenerateGUID(string product)
        {
            // The phrase is hashed as ASCII, so characters outside ASCII become '?' and names that
            // differ only in them give the same ID. Any change to the phrase changes every ID
            // already issued.
            var bytes = String.Format("Welrevex Integrated {0} Evaluation Kit GUI", product).CalcMD5Hash(Encoding.ASCII);
            // For a 16-byte hash the result is 36 characters: 32 hex digits plus 4 dashes.
            var result = "";
            // Each byte becomes two uppercase hex digits. Dashes go before bytes 4, 6, 8 and 10,
            // so a 16-byte hash reads as 8-4-4-4-12 digits.
            for (int i = 0; i < bytes.Length; ++i)
            {
                switch (i)
                {
                    case 4:
                    case 6:
                    case 8:
                    case 10:
                    case 16: result += "-"; break;
                }
                // X2 pads to two digits, so a byte of 0x0A gives "0A", not "A", and every group
                // keeps its width.
                result += (bytes[i] & 0xff).ToString("X2");
            }
            return result;
        }

        #endregion

        #region Properties

        /// <summary>
        /// No separate field holds the name; the text box is the only store, so reads always match
        /// what is on screen.
        /// </summary>
        public string Product
        {
            get { return m_TextBoxProduct.Text; }
            // Assigning a different text raises TextChanged, which clears any shown GUID.
            set { m_TextBoxProduct.Text = value; }
        }

        #endregion

        #region Life

        public GenGUIDForm()
        {
            // Also subscribes the Load, TextChanged and button Click handlers below; without it
            // none of them run.
            InitializeComponent();
        }

        private void GenGUIDForm_Load(object sender, EventArgs e)
        {
            // This must run before the GUID is generated, because it clears the GUID box.
            HandleTextBoxProductTextChanged();

            // If we started with a meaningful product, do an initial GUID for it.
            if (Product.IsMeaningful())
                m_TextBoxGUID.Text = GenerateGUID(Product);
        }

        /// <summary>
        /// Refreshes the count label as well, so typing "Widget" shows "(6)".
        /// </summary>
        private void HandleTextBoxProductTextChanged()
        {
            // The GUID box is emptied on every edit so that it never shows an ID for an older
            // name.
            m_TextBoxGUID.Clear();
            m_LabelProductLength.Text = MyString.Format("({0})", m_TextBoxProduct.TextLength);
        }

        #endregion

        #region Methods

        private void ButtonGenerate_Click(object sender, EventArgs e)
        {
            // The GUID box stays empty, since the last edit already cleared it.
            if (Product.IsNotMeaningful())
                return;

            // The ID is recomputed from the current text each time, so pressing Generate again on
            // the same name gives the same string.
            m_TextBoxGUID.Text = GenerateGUID(Product);
        }

        private void ButtonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void TextBoxProduct_TextChanged(object sender, EventArgs e)
        {
            HandleTextBoxProductTextChanged();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container owns the table panels created with it; base.Dispose handles the
        /// child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The root table has four rows: the product box in row 0, the GUID box in row 1, a
        /// stretching empty row 2, and the buttons in row 3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_TableLayoutPanelRoot = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_GroupBoxGUID = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelGUID = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TextBoxGUID = new System.Windows.Forms.TextBox();
            this.m_TableLayoutPanelButtons = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_ButtonGenerate = new MaximStyle.MaximButton();
            this.m_ButtonClose = new MaximStyle.MaximButton();
            this.m_GroupBoxProduct = new TelneVo.Library.GUI.GroupBox();
            this.m_TableLayoutPanelProduct = new TelneVo.Library.GUI.TableLayoutPanel(this.components);
            this.m_TextBoxProduct = new System.Windows.Forms.TextBox();
            this.m_LabelProductLength = new System.Windows.Forms.Label();
            this.m_TableLayoutPanelRoot.SuspendLayout();
            this.m_GroupBoxGUID.SuspendLayout();
            this.m_TableLayoutPanelGUID.SuspendLayout();
            this.m_TableLayoutPanelButtons.SuspendLayout();
            this.m_GroupBoxProduct.SuspendLayout();
            this.m_TableLayoutPanelProduct.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_TableLayoutPanelRoot
            // 
            this.m_TableLayoutPanelRoot.ColumnCount = 1;
            this.m_TableLayoutPanelRoot.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxGUID, 0, 1);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_TableLayoutPanelButtons, 0, 3);
            this.m_TableLayoutPanelRoot.Controls.Add(this.m_GroupBoxProduct, 0, 0);
            this.m_TableLayoutPanelRoot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelRoot.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelRoot.Name = "m_TableLayoutPanelRoot";
            this.m_TableLayoutPanelRoot.RowCount = 4;
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelRoot.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_TableLayoutPanelRoot.Size = new System.Drawing.Size(304, 166);
            this.m_TableLayoutPanelRoot.TabIndex = 0;
            // 
            // m_GroupBoxGUID
            // 
            this.m_GroupBoxGUID.AutoSize = true;
            this.m_GroupBoxGUID.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxGUID.Controls.Add(this.m_TableLayoutPanelGUID);
            this.m_GroupBoxGUID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxGUID.Location = new System.Drawing.Point(3, 60);
            this.m_GroupBoxGUID.Name = "m_GroupBoxGUID";
            this.m_GroupBoxGUID.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxGUID.Size = new System.Drawing.Size(298, 51);
            this.m_GroupBoxGUID.TabIndex = 0;
            this.m_GroupBoxGUID.TabStop = false;
            this.m_GroupBoxGUID.Text = "GUID";
            // 
            // m_TableLayoutPanelGUID
            // 
            this.m_TableLayoutPanelGUID.AutoSize = true;
            this.m_TableLayoutPanelGUID.ColumnCount = 1;
            this.m_TableLayoutPanelGUID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelGUID.Controls.Add(this.m_TextBoxGUID, 0, 0);
            this.m_TableLayoutPanelGUID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelGUID.Location = new System.Drawing.Point(3, 22);
            this.m_TableLayoutPanelGUID.Name = "m_TableLayoutPanelGUID";
            this.m_TableLayoutPanelGUID.RowCount = 1;
            this.m_TableLayoutPanelGUID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelGUID.Size = new System.Drawing.Size(292, 26);
            this.m_TableLayoutPanelGUID.TabIndex = 0;
            // 
            // m_TextBoxGUID
            // 
            this.m_TextBoxGUID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxGUID.Location = new System.Drawing.Point(3, 3);
            this.m_TextBoxGUID.Name = "m_TextBoxGUID";
            this.m_TextBoxGUID.ReadOnly = true;
            this.m_TextBoxGUID.Size = new System.Drawing.Size(286, 20);
            this.m_TextBoxGUID.TabIndex = 2;
            // 
            // m_TableLayoutPanelButtons
            // 
            this.m_TableLayoutPanelButtons.AutoSize = true;
            this.m_TableLayoutPanelButtons.ColumnCount = 3;
            this.m_TableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_TableLayoutPanelButtons.Controls.Add(this.m_ButtonGenerate, 1, 0);
            this.m_TableLayoutPanelButtons.Controls.Add(this.m_ButtonClose, 2, 0);
            this.m_TableLayoutPanelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelButtons.Location = new System.Drawing.Point(0, 137);
            this.m_TableLayoutPanelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.m_TableLayoutPanelButtons.Name = "m_TableLayoutPanelButtons";
            this.m_TableLayoutPanelButtons.RowCount = 1;
            this.m_TableLayoutPanelButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelButtons.Size = new System.Drawing.Size(304, 29);
            this.m_TableLayoutPanelButtons.TabIndex = 0;
            // 
            // m_ButtonGenerate
            // 
            this.m_ButtonGenerate.AutoSize = true;
            this.m_ButtonGenerate.Location = new System.Drawing.Point(167, 3);
            this.m_ButtonGenerate.Name = "m_ButtonGenerate";
            this.m_ButtonGenerate.Size = new System.Drawing.Size(64, 23);
            this.m_ButtonGenerate.TabIndex = 3;
            this.m_ButtonGenerate.Text = "Generate";
            this.m_ButtonGenerate.UseVisualStyleBackColor = true;
            this.m_ButtonGenerate.Click += new System.EventHandler(this.ButtonGenerate_Click);
            // 
            // m_ButtonClose
            // 
            this.m_ButtonClose.AutoSize = true;
            this.m_ButtonClose.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_ButtonClose.Location = new System.Drawing.Point(237, 3);
            this.m_ButtonClose.Name = "m_ButtonClose";
            this.m_ButtonClose.Size = new System.Drawing.Size(64, 23);
            this.m_ButtonClose.TabIndex = 4;
            this.m_ButtonClose.Text = "Close";
            this.m_ButtonClose.UseVisualStyleBackColor = true;
            this.m_ButtonClose.Click += new System.EventHandler(this.ButtonClose_Click);
            // 
            // m_GroupBoxProduct
            // 
            this.m_GroupBoxProduct.AutoSize = true;
            this.m_GroupBoxProduct.BackgroundColor = System.Drawing.Color.White;
            this.m_GroupBoxProduct.Controls.Add(this.m_TableLayoutPanelProduct);
            this.m_GroupBoxProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_GroupBoxProduct.Location = new System.Drawing.Point(3, 3);
            this.m_GroupBoxProduct.Name = "m_GroupBoxProduct";
            this.m_GroupBoxProduct.Padding = new System.Windows.Forms.Padding(3, 9, 3, 3);
            this.m_GroupBoxProduct.Size = new System.Drawing.Size(298, 51);
            this.m_GroupBoxProduct.TabIndex = 0;
            this.m_GroupBoxProduct.TabStop = false;
            this.m_GroupBoxProduct.Text = "Product";
            // 
            // m_TableLayoutPanelProduct
            // 
            this.m_TableLayoutPanelProduct.AutoSize = true;
            this.m_TableLayoutPanelProduct.ColumnCount = 2;
            this.m_TableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.m_TableLayoutPanelProduct.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.m_TableLayoutPanelProduct.Controls.Add(this.m_TextBoxProduct, 0, 0);
            this.m_TableLayoutPanelProduct.Controls.Add(this.m_LabelProductLength, 1, 0);
            this.m_TableLayoutPanelProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TableLayoutPanelProduct.Location = new System.Drawing.Point(3, 22);
            this.m_TableLayoutPanelProduct.Name = "m_TableLayoutPanelProduct";
            this.m_TableLayoutPanelProduct.RowCount = 1;
            this.m_TableLayoutPanelProduct.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelProduct.Size = new System.Drawing.Size(292, 26);
            this.m_TableLayoutPanelProduct.TabIndex = 0;
            // 
            // m_TextBoxProduct
            // 
            this.m_TextBoxProduct.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TextBoxProduct.Location = new System.Drawing.Point(3, 3);
            this.m_TextBoxProduct.Name = "m_TextBoxProduct";
            this.m_TextBoxProduct.Size = new System.Drawing.Size(213, 20);
            this.m_TextBoxProduct.TabIndex = 1;
            this.m_TextBoxProduct.TextChanged += new System.EventHandler(this.TextBoxProduct_TextChanged);
            // 
            // m_LabelProductLength
            // 
            this.m_LabelProductLength.AutoSize = true;
            this.m_LabelProductLength.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelProductLength.Location = new System.Drawing.Point(222, 3);
            this.m_LabelProductLength.Margin = new System.Windows.Forms.Padding(3);
            this.m_LabelProductLength.Name = "m_LabelProductLength";
            this.m_LabelProductLength.Size = new System.Drawing.Size(67, 20);
            this.m_LabelProductLength.TabIndex = 0;
            this.m_LabelProductLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // GenGUIDForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(304, 166);
            this.Controls.Add(this.m_TableLayoutPanelRoot);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "GenGUIDForm";
            this.Text = "Generate GUID";
            this.Load += new System.EventHandler(this.GenGUIDForm_Load);
            this.m_TableLayoutPanelRoot.ResumeLayout(false);
            this.m_TableLayoutPanelRoot.PerformLayout();
            this.m_GroupBoxGUID.ResumeLayout(false);
            this.m_GroupBoxGUID.PerformLayout();
            this.m_TableLayoutPanelGUID.ResumeLayout(false);
            this.m_TableLayoutPanelGUID.PerformLayout();
            this.m_TableLayoutPanelButtons.ResumeLayout(false);
            this.m_TableLayoutPanelButtons.PerformLayout();
            this.m_GroupBoxProduct.ResumeLayout(false);
            this.m_GroupBoxProduct.PerformLayout();
            this.m_TableLayoutPanelProduct.ResumeLayout(false);
            this.m_TableLayoutPanelProduct.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }

}
