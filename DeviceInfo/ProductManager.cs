using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DeviceInfo
{
    /// <summary>
    /// The developers' "Add Product" dialog: adds a product to Product._products and saves the product file.
    /// </summary>
    public partial class ProductManager : Form
    {
        public Point SetLocation
        {
            set
            {
                StartPosition = FormStartPosition.Manual;
                Location = value;
            }
        }

        public ProductManager()
        {
            InitializeComponent();
        }

        private void AddBtn_Click(object sender, EventArgs e)
        {
            TextBox[] fields = { displayNameTextbox, targetTextbox, productTypeTextbox, serialPrefixTextbox, updateFolderTextbox, firmwareFilesTextbox };
            if (displayNameTextbox.Text.Trim() == "" || targetTextbox.Text.Trim() == "" || fields.Any(field => field.Text.Contains(",")))
            {
                MessageBox.Show("A product needs a display name and a target, and no field may hold a comma.", "Add Product");
                return;
            }

            Product._products.Add(new Product()
            {
                DisplayName = displayNameTextbox.Text.Trim(),
                _target = targetTextbox.Text.Trim(),
                _productType = productTypeTextbox.Text.Trim(),
                SerialPrefix = serialPrefixTextbox.Text.Trim(),
                HasSFB = hasSFBCheckbox.Checked,
                UpdateFolderStructure = updateFolderTextbox.Text.Trim(),
                BinaryFiles = firmwareFilesTextbox.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(pattern => new BinaryFile(pattern.Trim())).ToList()
            });
            Product.SaveProducts();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            string[] names = { "Display Name:", "Target:", "Product Type:", "Serial Prefix:", "Update Folder:", "Firmware Files (; between):" };
            displayNameTextbox = new TextBox();
            targetTextbox = new TextBox();
            productTypeTextbox = new TextBox();
            serialPrefixTextbox = new TextBox();
            updateFolderTextbox = new TextBox();
            firmwareFilesTextbox = new TextBox();
            TextBox[] fields = { displayNameTextbox, targetTextbox, productTypeTextbox, serialPrefixTextbox, updateFolderTextbox, firmwareFilesTextbox };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label() { Text = names[i], Location = new Point(10, 13 + i * 30), Size = new Size(170, 20), TextAlign = ContentAlignment.MiddleRight });
                fields[i].Location = new Point(185, 12 + i * 30);
                fields[i].Size = new Size(200, 20);
                Controls.Add(fields[i]);
            }
            hasSFBCheckbox = new CheckBox() { Text = "Has Serial File Browser", Location = new Point(185, 192), Size = new Size(200, 20) };
            addBtn = new Button() { Text = "Add Product", Location = new Point(185, 222), Size = new Size(95, 25) };
            addBtn.Click += new EventHandler(AddBtn_Click);
            cancelBtn = new Button() { Text = "Cancel", Location = new Point(290, 222), Size = new Size(95, 25), DialogResult = DialogResult.Cancel };
            Controls.Add(hasSFBCheckbox);
            Controls.Add(addBtn);
            Controls.Add(cancelBtn);
            AcceptButton = addBtn;
            CancelButton = cancelBtn;
            ClientSize = new Size(400, 260);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Text = "Add Product";
        }

        private TextBox displayNameTextbox;
        private TextBox targetTextbox;
        private TextBox productTypeTextbox;
        private TextBox serialPrefixTextbox;
        private TextBox updateFolderTextbox;
        private TextBox firmwareFilesTextbox;
        private CheckBox hasSFBCheckbox;
        private Button addBtn;
        private Button cancelBtn;
    }
}
