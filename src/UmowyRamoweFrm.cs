/*
 * A window that shows UmowyRamowe records for the date range picked in datOD and datDO as a
 * two-level tree. PobierzDane clears and rebuilds the tree. Each top-level node is named "k" plus
 * idUmowy, and under it is one child per Umowy_CPVWZZ row, named "p" plus idCPVWZZ and listing
 * that row's products. ZaktualizujObroty then appends, to each top-level node, the Dostawy value
 * in the range and its share of wartBrutto, and colours the node by that share. Double-clicking a
 * child marks it through its ImageIndex, and UsunPrzydzial deletes every marked child. The add,
 * edit and assign actions open dialogs that are given the tree, and afterwards either reload the
 * tree or refresh its figures.
 */
namespace Bravafen
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Bravafen.Properties;

    /// <summary>
    /// Every action reads node Name prefixes ("k" for top level, "p" for children) to tell the two
    /// levels apart, so the naming set in PobierzDane must stay consistent.
    /// </summary>
    public class UmowyRamoweFrm : Form
    {
        public Button btnZamknij;
        private ToolTip ToolTip1;
        public GroupBox Frame1;
        public Button btnUsun;
        public Button btnDodaj;
        public Button btnZmien;
        public GroupBox Frame2;
        public Button btnUsunPrzydzial;
        public Button btnPrzydziel;
        public ImageList ImageList1;
        /// <summary>
        /// Made visible only while PobierzDane runs, with one step per top-level row.
        /// </summary>
        public ProgressBar prgLaduj;
        /// <summary>
        /// Child ImageIndex 1 means marked for removal and 0 means unmarked. Top-level ImageIndex 2
        /// flags a delivery share of 100% or more.
        /// </summary>
        public TreeView tree;
        public Label Label2;
        public Label Label1;
        private Panel panel1;
        /// <summary>
        /// Upper bound of the range. Changing it reloads the tree, and its value is also passed to
        /// Dostawy.WartoscCPVWZZ and to the assign dialog.
        /// </summary>
        private DateTimePicker datDO;
        /// <summary>
        /// Lower bound of the range, handled the same way as datDO.
        /// </summary>
        private DateTimePicker datOD;
        private IContainer components = null;

        public UmowyRamoweFrm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Rebuilds the tree from the data layer. It runs one query for the records, then one per
        /// record for its assignments, then one per assignment for its products, so load time grows
        /// with all three counts.
        /// </summary>
        public void PobierzDane()
        {
            string key = "";
            this.prgLaduj.Visible = true;
            DateTime dataOd = this.datOD.Value;
            DateTime dataDo = this.datDO.Value;
            DataSet ds = new DataSet();
            UmowyRamowe.DajWszystkoDlaPrzedzialuDat(dataOd, dataDo, ds);
            this.prgLaduj.Maximum = ds.Tables[0].Rows.Count;
            this.prgLaduj.Value = 0;
            this.tree.Nodes.Clear();
            string opis = "";
            foreach (DataRow row in ds.Tables[0].Rows)
            {
                UmowyRamowe umowa = UmowyRamowe.DataRow2UmowyRamowe(row);
                key = "k" + umowa.idUmowy.ToString();
                // Text is "(id) NAZWASKR   from - to". The dates come from the pickers, not from
                // the record. The caption is later widened by ZaktualizujObroty.
                TreeNode node = this.tree.Nodes.Add(key, "(" + umowa.idUmowy.ToString() + ") " + umowa.nazwaSkr.ToUpper() + "   " + dataOd.ToString("yyyy-MM-dd") + " - " + dataDo.ToString("yyyy-MM-dd"));
                node.NodeFont = new Font(this.tree.Font, FontStyle.Bold);
                DataSet dsPrzydzialy = new DataSet();
                Umowy_CPVWZZ.DajWszystkoDlaUmowy(0, umowa.idUmowy, dsPrzydzialy);
                foreach (DataRow wierszPrzydzialu in dsPrzydzialy.Tables[0].Rows)
                {
                    Umowy_CPVWZZ przydzial = Umowy_CPVWZZ.DataRow2Umowy_CPVWZZ(wierszPrzydzialu);
                    DataSet dsProdukty = new DataSet();
                    Produkty.DajProduktyIdCPVWZZ(przydzial.idCPVWZZ, dsProdukty);
                    // Reset for each assignment. An assignment with no products still gets a child
                    // node, with empty text.
                    opis = "";
                    foreach (DataRow wierszProduktu in dsProdukty.Tables[0].Rows)
                    {
                        Produkty produkt = Produkty.DataRow2Produkty(wierszProduktu);
                        // Only the first product adds the "idCPVWZZ:" prefix. For example,
                        // products A and B under assignment X give "X:A, B".
                        if (opis == "")
                        {
                            opis = produkt.idCPVWZZ + ":";
                        }
                        else
                        {
                            opis = opis + ", ";
                        }
                        opis = opis + produkt.nazwa;
                    }
                    VBtoConverter.InsertNode(this.tree.Nodes, key, 4, "p" + przydzial.idCPVWZZ, opis);
                }
                // Guard keeps Value from passing Maximum, which would make ProgressBar throw.
                if (this.prgLaduj.Maximum > this.prgLaduj.Value)
                {
                    this.prgLaduj.Value++;
                }
            }
            // Sorting compares caption text, so "(10) ..." sorts before "(9) ...".
            this.tree.Sorted = true;
            // Must run after the rebuild, because it rewrites the captions of the nodes just
            // created.
            this.ZaktualizujObroty();
            this.prgLaduj.Visible = false;
            // Selecting the first node gives the button actions, which read SelectedNode.Name, a
            // node to start from after a reload.
            if (this.tree.GetNodeCount(true) > 0)
            {
                this.tree.SelectedNode = this.tree.Nodes[0];
            }
        }

        /// <summary>
        /// Recomputes the figures for top-level nodes only (GetNodeCount(false)). It reloads each
        /// record and sums Dostawy.WartoscCPVWZZ for every product of every assignment over the
        /// picker range. It can be called again on an existing tree without stacking suffixes.
        /// </summary>
        public void ZaktualizujObroty()
        {
            string tekst = "";
            string dostawyTekst = "";
            if (this.tree.GetNodeCount(true) == 0)
            {
                return;
            }
            for (int index = 0; index < this.tree.GetNodeCount(false); index++)
            {
                string name = this.tree.Nodes[index].Name;
                // Child nodes are never top level here, so this check only skips nodes with
                // another prefix.
                if (name.Substring(0, 1) == "k")
                {
                    name = name.Substring(1);
                    TreeNode node = this.tree.Nodes[index];
                    UmowyRamowe umowa = UmowyRamowe.DajObiekt(0, name);
                    decimal wartoscUmowy;
                    if (umowa == null)
                    {
                        wartoscUmowy = 0M;
                    }
                    else
                    {
                        wartoscUmowy = umowa.wartBrutto.Value;
                    }
                    DataSet dsPrzydzialy = new DataSet();
                    Umowy_CPVWZZ.DajWszystkoDlaUmowy(0, name, dsPrzydzialy);
                    decimal wartoscDostaw = 0M;
                    foreach (DataRow row in dsPrzydzialy.Tables[0].Rows)
                    {
                        Umowy_CPVWZZ przydzial = Umowy_CPVWZZ.DataRow2Umowy_CPVWZZ(row);
                        DataSet dsProdukty = new DataSet();
                        Produkty.DajProduktyIdCPVWZZ(przydzial.idCPVWZZ, dsProdukty);
                        foreach (DataRow wierszProduktu in dsProdukty.Tables[0].Rows)
                        {
                            Produkty produkt = Produkty.DataRow2Produkty(wierszProduktu);
                            wartoscDostaw += Dostawy.WartoscCPVWZZ(produkt.idProduktu.Value, this.datOD.Value, this.datDO.Value);
                        }
                    }
                    // Column layout: the caption is padded to 96, cut to 94 and padded back to 96.
                    // This puts the delivery value at column 96. Cutting at 94 drops any suffix
                    // from an earlier call, and also shortens long captions. The columns line up
                    // because the tree uses the monospaced Courier New font.
                    node.Text = node.Text.PadRight(96, ' ');
                    tekst = node.Text.Substring(0, 94);
                    dostawyTekst = wartoscDostaw.ToString("n2");
                    // A zero value avoids division by zero and always shows "(0,00%)".
                    if (wartoscUmowy == 0M)
                    {
                        tekst = tekst.PadRight(96, ' ') + dostawyTekst.PadRight(15, ' ') + "(0,00%)";
                    }
                    else
                    {
                        // Share = delivered × 100 / value. For example, 900 against 1000 gives
                        // "(90,00%)", after a delivery value padded to 15 characters.
                        tekst = tekst.PadRight(96, ' ') + dostawyTekst.PadRight(15, ' ') + "(" + ((wartoscDostaw * 100M) / wartoscUmowy).ToString("n2") + "%)";
                    }
                    node.Text = tekst;
                    // Colour rules: a share of 100% or more is red with image 2; above 85% up to
                    // 100% is orange; 85% exactly or less, or a zero value, is black. For example,
                    // 850/1000 gives 85%, which stays black, and 851/1000 turns orange.
                    if (wartoscUmowy == 0M)
                    {
                        node.ImageIndex = 0;
                        node.ForeColor = Color.Black;
                        node.SelectedImageIndex = 0;
                    }
                    else if ((wartoscDostaw * 100M) / wartoscUmowy >= 100M)
                    {
                        node.ImageIndex = 2;
                        node.ForeColor = Color.Red;
                        node.SelectedImageIndex = 2;
                    }
                    else if ((wartoscDostaw * 100M) / wartoscUmowy > 85M)
                    {
                        node.ImageIndex = 0;
                        node.ForeColor = Color.Orange;
                        node.SelectedImageIndex = 0;
                    }
                    else
                    {
                        node.ImageIndex = 0;
                        node.ForeColor = Color.Black;
                        node.SelectedImageIndex = 0;
                    }
                }
            }
        }

        private void btnDodaj_Click(object sender, EventArgs e)
        {
            this.DodajUmowe();
        }

        private void btnPrzydziel_Click(object sender, EventArgs e)
        {
            this.PrzydzielProdukty();
        }

        private void btnUsun_Click(object sender, EventArgs e)
        {
            this.UsunUmowe();
        }

        private void btnUsunPrzydzial_Click(object sender, EventArgs e)
        {
            this.UsunPrzydzial();
        }

        private void btnZamknij_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnZmien_Click(object sender, EventArgs e)
        {
            this.ZmienUmowe();
        }

        /// <summary>
        /// Reloads on every change. When the form loads, setting both pickers can trigger this
        /// before the explicit reload.
        /// </summary>
        private void datOD_ValueChanged(object sender, EventArgs e)
        {
            this.PobierzDane();
        }

        private void datDO_ValueChanged(object sender, EventArgs e)
        {
            this.PobierzDane();
        }

        /// <summary>
        /// Opens the dialog in add mode (true, no record) with the tree, then always does a full
        /// reload, whatever the dialog result.
        /// </summary>
        private void DodajUmowe()
        {
            using (UmowyRamoweDMFrm frm = new UmowyRamoweDMFrm(true, null, this.tree))
                frm.ShowDialog();
            this.PobierzDane();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and wires the controls. The tree fills the client area above the bottom-docked
        /// progress bar and button panel. The design-time datDO value is replaced in
        /// UmowyRamoweFrm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(UmowyRamoweFrm));
            this.Frame1 = new GroupBox();
            this.btnUsun = new Button();
            this.btnDodaj = new Button();
            this.btnZmien = new Button();
            this.Frame2 = new GroupBox();
            this.btnUsunPrzydzial = new Button();
            this.btnPrzydziel = new Button();
            this.ImageList1 = new ImageList(this.components);
            this.prgLaduj = new ProgressBar();
            this.tree = new TreeView();
            this.Label2 = new Label();
            this.Label1 = new Label();
            this.ToolTip1 = new ToolTip(this.components);
            this.panel1 = new Panel();
            this.datDO = new DateTimePicker();
            this.btnZamknij = new Button();
            this.datOD = new DateTimePicker();
            this.Frame1.SuspendLayout();
            this.Frame2.SuspendLayout();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.Frame1.BackColor = SystemColors.Control;
            this.Frame1.Controls.Add(this.btnUsun);
            this.Frame1.Controls.Add(this.btnDodaj);
            this.Frame1.Controls.Add(this.btnZmien);
            this.Frame1.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.Frame1.ForeColor = SystemColors.ControlText;
            this.Frame1.Location = new Point(10, 3);
            this.Frame1.Name = "Frame1";
            this.Frame1.Size = new Size(0xfc, 0x42);
            this.Frame1.TabIndex = 15;
            this.Frame1.TabStop = false;
            this.Frame1.Text = "Umowy ramowe";
            this.btnUsun.BackColor = SystemColors.Control;
            this.btnUsun.ForeColor = SystemColors.ControlText;
            this.btnUsun.Image = Resources.GlownaFrm_imgButtons1;
            this.btnUsun.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnUsun.Location = new Point(0x60, 0x1a);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new Size(0x45, 30);
            this.btnUsun.TabIndex = 6;
            this.btnUsun.Text = "Usuń";
            this.btnUsun.TextAlign = ContentAlignment.MiddleRight;
            this.btnUsun.UseVisualStyleBackColor = false;
            this.btnUsun.Click += new EventHandler(this.btnUsun_Click);
            this.btnDodaj.BackColor = SystemColors.Control;
            this.btnDodaj.ForeColor = SystemColors.ControlText;
            this.btnDodaj.Image = Resources.GlownaFrm_imgButtons0;
            this.btnDodaj.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDodaj.Location = new Point(0x11, 0x1a);
            this.btnDodaj.Name = "btnDodaj";
            this.btnDodaj.Size = new Size(0x49, 30);
            this.btnDodaj.TabIndex = 5;
            this.btnDodaj.Text = "Dodaj";
            this.btnDodaj.TextAlign = ContentAlignment.MiddleRight;
            this.btnDodaj.UseVisualStyleBackColor = false;
            this.btnDodaj.Click += new EventHandler(this.btnDodaj_Click);
            this.btnZmien.BackColor = SystemColors.Control;
            this.btnZmien.ForeColor = SystemColors.ControlText;
            this.btnZmien.Image = Resources.GlownaFrm_imgButtons3;
            this.btnZmien.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnZmien.Location = new Point(0xab, 0x1a);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new Size(0x4b, 30);
            this.btnZmien.TabIndex = 4;
            this.btnZmien.Text = "Edytuj";
            this.btnZmien.TextAlign = ContentAlignment.MiddleRight;
            this.btnZmien.UseVisualStyleBackColor = false;
            this.btnZmien.Click += new EventHandler(this.btnZmien_Click);
            this.Frame2.BackColor = SystemColors.Control;
            this.Frame2.Controls.Add(this.btnUsunPrzydzial);
            this.Frame2.Controls.Add(this.btnPrzydziel);
            this.Frame2.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.Frame2.ForeColor = SystemColors.ControlText;
            this.Frame2.Location = new Point(0x211, 3);
            this.Frame2.Name = "Frame2";
            this.Frame2.Size = new Size(0x107, 0x42);
            this.Frame2.TabIndex = 14;
            this.Frame2.TabStop = false;
            this.Frame2.Text = "Przydział do umowy";
            this.btnUsunPrzydzial.BackColor = SystemColors.Control;
            this.btnUsunPrzydzial.ForeColor = SystemColors.ControlText;
            this.btnUsunPrzydzial.Image = Resources.GlownaFrm_imgButtons1;
            this.btnUsunPrzydzial.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnUsunPrzydzial.Location = new Point(0x77, 0x1a);
            this.btnUsunPrzydzial.Name = "btnUsunPrzydzial";
            this.btnUsunPrzydzial.Size = new Size(130, 30);
            this.btnUsunPrzydzial.TabIndex = 2;
            this.btnUsunPrzydzial.Text = "Usuń przydział";
            this.btnUsunPrzydzial.TextAlign = ContentAlignment.MiddleRight;
            this.btnUsunPrzydzial.UseVisualStyleBackColor = false;
            this.btnUsunPrzydzial.Click += new EventHandler(this.btnUsunPrzydzial_Click);
            this.btnPrzydziel.BackColor = SystemColors.Control;
            this.btnPrzydziel.ForeColor = SystemColors.ControlText;
            this.btnPrzydziel.Image = Resources.GlownaFrm_imgButtons0;
            this.btnPrzydziel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnPrzydziel.Location = new Point(0x11, 0x1a);
            this.btnPrzydziel.Name = "btnPrzydziel";
            this.btnPrzydziel.Size = new Size(0x60, 30);
            this.btnPrzydziel.TabIndex = 1;
            this.btnPrzydziel.Text = "Przydziel";
            this.btnPrzydziel.TextAlign = ContentAlignment.MiddleRight;
            this.btnPrzydziel.UseVisualStyleBackColor = false;
            this.btnPrzydziel.Click += new EventHandler(this.btnPrzydziel_Click);
            this.ImageList1.ImageStream = (ImageListStreamer) manager.GetObject("ImageList1.ImageStream");
            this.ImageList1.TransparentColor = Color.FromArgb(0xc0, 0xc0, 0xc0);
            this.ImageList1.Images.SetKeyName(0, "PustaIcona.bmp");
            this.ImageList1.Images.SetKeyName(1, "chck");
            this.ImageList1.Images.SetKeyName(2, "");
            this.prgLaduj.Dock = DockStyle.Bottom;
            this.prgLaduj.Location = new Point(0, 0x1d8);
            this.prgLaduj.Name = "prgLaduj";
            this.prgLaduj.Size = new Size(0x39f, 9);
            this.prgLaduj.TabIndex = 0x11;
            this.prgLaduj.Visible = false;
            this.tree.BackColor = SystemColors.Window;
            this.tree.Dock = DockStyle.Fill;
            this.tree.Font = new Font("Courier New", 9f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.tree.ForeColor = SystemColors.WindowText;
            this.tree.FullRowSelect = true;
            this.tree.HideSelection = false;
            this.tree.HotTracking = true;
            this.tree.ImageIndex = 0;
            this.tree.ImageList = this.ImageList1;
            this.tree.Location = new Point(0, 0);
            this.tree.Name = "tree";
            this.tree.SelectedImageIndex = 0;
            this.tree.Size = new Size(0x39f, 0x1d8);
            this.tree.TabIndex = 0x12;
            this.tree.DoubleClick += new EventHandler(this.tree_DoubleClick);
            this.Label2.AutoSize = true;
            this.Label2.BackColor = SystemColors.Control;
            this.Label2.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.Label2.ForeColor = SystemColors.ControlText;
            this.Label2.Location = new Point(0x11b, 0x32);
            this.Label2.Name = "Label2";
            this.Label2.Size = new Size(0x1c, 0x12);
            this.Label2.TabIndex = 0x16;
            this.Label2.Text = "Do";
            this.Label1.AutoSize = true;
            this.Label1.BackColor = SystemColors.Control;
            this.Label1.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.Label1.ForeColor = SystemColors.ControlText;
            this.Label1.Location = new Point(0x11b, 0x12);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(0x1c, 0x12);
            this.Label1.TabIndex = 0x15;
            this.Label1.Text = "Od";
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.datDO);
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.datOD);
            this.panel1.Controls.Add(this.Frame2);
            this.panel1.Controls.Add(this.Frame1);
            this.panel1.Controls.Add(this.Label1);
            this.panel1.Controls.Add(this.Label2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 0x1e1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x39f, 0x53);
            this.panel1.TabIndex = 0x17;
            this.datDO.Location = new Point(0x13e, 0x2d);
            this.datDO.Margin = new Padding(4);
            this.datDO.Name = "datDO";
            this.datDO.Size = new Size(0xb8, 0x18);
            this.datDO.TabIndex = 0x1b;
            this.datDO.Value = new DateTime(0x7e0, 8, 11, 0x15, 0x38, 0x10, 0);
            this.datDO.ValueChanged += new EventHandler(this.datDO_ValueChanged);
            this.btnZamknij.BackColor = SystemColors.Control;
            this.btnZamknij.DialogResult = DialogResult.Cancel;
            this.btnZamknij.ForeColor = SystemColors.ControlText;
            this.btnZamknij.Image = Resources.GlownaFrm_imgButtons2;
            this.btnZamknij.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnZamknij.Location = new Point(0x331, 0x1d);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new Size(0x5c, 0x1f);
            this.btnZamknij.TabIndex = 0x10;
            this.btnZamknij.Text = "Zamknij";
            this.btnZamknij.TextAlign = ContentAlignment.MiddleRight;
            this.btnZamknij.UseVisualStyleBackColor = false;
            this.btnZamknij.Click += new EventHandler(this.btnZamknij_Click);
            this.datOD.Location = new Point(0x13e, 13);
            this.datOD.Margin = new Padding(4);
            this.datOD.Name = "datOD";
            this.datOD.Size = new Size(0xb8, 0x18);
            this.datOD.TabIndex = 0x1a;
            this.datOD.ValueChanged += new EventHandler(this.datOD_ValueChanged);
            base.AutoScaleDimensions = new SizeF(96f, 96f);
            base.AutoScaleMode = AutoScaleMode.Dpi;
            base.CancelButton = this.btnZamknij;
            base.ClientSize = new Size(0x39f, 0x234);
            base.Controls.Add(this.tree);
            base.Controls.Add(this.prgLaduj);
            base.Controls.Add(this.panel1);
            base.Font = new Font("Microsoft Sans Serif", 11.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "UmowyRamoweFrm";
            base.ShowIcon = false;
            this.Text = "Umowy ramowe";
            base.Load += new EventHandler(this.UmowyRamoweFrm_Load);
            this.Frame1.ResumeLayout(false);
            this.Frame2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Requires the selected node to be top level. It passes the tree and the current range to
        /// UmowyRamoweProduktyFrm, then reloads.
        /// </summary>
        private void PrzydzielProdukty()
        {
            string str = "";
            if (this.tree.GetNodeCount(true) == 0)
            {
                MessageBox.Show("Brak umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // Reads SelectedNode directly, so it depends on a node being selected, which
                // PobierzDane ensures after each load.
                str = this.tree.SelectedNode.Name.Substring(0, 1);
                if (str != "k")
                {
                    MessageBox.Show("Wybierz umowę!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    using (UmowyRamoweProduktyFrm frm = new UmowyRamoweProduktyFrm(this.tree, this.datOD.Value, this.datDO.Value))
                        frm.ShowDialog();
                    this.PobierzDane();
                }
            }
        }

        /// <summary>
        /// Toggles the removal mark on child nodes only. Top-level nodes are skipped, because their
        /// ImageIndex carries the status set by ZaktualizujObroty.
        /// </summary>
        private void tree_DoubleClick(object sender, EventArgs e)
        {
            string str = "";
            TreeNode selectedNode = new TreeNode();
            if (this.tree.GetNodeCount(true) != 0)
            {
                selectedNode = this.tree.SelectedNode;
                str = selectedNode.Name.Substring(0, 1);
                if (str != "k")
                {
                    // "<= 0" also covers the default index -1, so the first double-click always
                    // marks the node.
                    if (selectedNode.ImageIndex <= 0)
                    {
                        selectedNode.ImageIndex = 1;
                        selectedNode.SelectedImageIndex = 1;
                    }
                    else
                    {
                        selectedNode.ImageIndex = 0;
                        selectedNode.SelectedImageIndex = 0;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the default range: the first day of the current year up to today.
        /// </summary>
        private void UmowyRamoweFrm_Load(object sender, EventArgs e)
        {
            this.datOD.Value = new DateTime(DateTime.Today.Year, 1, 1);
            this.datDO.Value = DateTime.Today;
            this.PobierzDane();
        }

        /// <summary>
        /// Deletes every marked child across all top-level nodes, not only the selected one. Each
        /// deletion is a separate call, with no transaction, unlike UsunUmowe.
        /// </summary>
        private void UsunPrzydzial()
        {
            TreeNode node = new TreeNode();
            if (this.tree.GetNodeCount(true) == 0)
            {
                MessageBox.Show("Brak umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                int j;
                int ile = 0;
                // Counts marks first, so the confirmation can state how many CPV codes will go.
                foreach (TreeNode wezelUmowy in this.tree.Nodes)
                {
                    foreach (TreeNode wezelPrzydzialu in wezelUmowy.Nodes)
                    {
                        if (wezelPrzydzialu.ImageIndex > 0)
                        {
                            ile++;
                        }
                    }
                }
                if (ile == 0)
                {
                    MessageBox.Show("Zaznacz produkty które mają być usunięte z umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                if (MessageBox.Show("Na pewno usunąć " + ile.ToString() + " kodów CPV z umowy?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                int count = this.tree.Nodes.Count;
                // Both loops run from the last index down, so removing a node does not shift the
                // positions still to be visited.
                for (int i = count - 1; i >= 0; i--)
                {
                    TreeNode wezelUmowy = this.tree.Nodes[i];
                    ile = wezelUmowy.Nodes.Count;
                    j = ile - 1;
                    while (j >= 0)
                    {
                        node = wezelUmowy.Nodes[j];
                        if (node.ImageIndex > 0)
                        {
                            // Loads the assignment by the parent's id and the child's idCPVWZZ,
                            // both taken from node Names minus their one-letter prefix.
                            Umowy_CPVWZZ przydzial = Umowy_CPVWZZ.DajObiekt(0, wezelUmowy.Name.Substring(1), node.Name.Substring(1));
                            przydzial.Usun();
                            wezelUmowy.ImageIndex = 0;
                            wezelUmowy.ForeColor = Color.Black;
                            wezelUmowy.Nodes.Remove(node);
                        }
                        j--;
                    }
                }
                // The reload rebuilds the tree from the database, which drops any marks left on
                // it.
                this.PobierzDane();
            }
        }

        /// <summary>
        /// Deletes the selected record and everything attached to it in one transaction. For each
        /// assignment, it removes the products with that idCPVWZZ and then the assignment, and
        /// removes the record last, so dependent rows go first.
        /// </summary>
        private void UsunUmowe()
        {
            string str = "";
            if (this.tree.GetNodeCount(true) == 0)
            {
                MessageBox.Show("Brak umowy!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                str = this.tree.SelectedNode.Name;
                if (str.Substring(0, 1) != "k")
                {
                    MessageBox.Show("Proszę wybrać umowę", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else if (MessageBox.Show("Usunięcie umowy spowoduje usunięcie wszystkich przydziałów do tej umowy. Czy na pewno usunąć wybraną umowę?", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.No)
                {
                    str = str.Substring(1);
                    string idCPVWZZ = "";
                    DataSet set = new DataSet();
                    Umowy_CPVWZZ.DajWszystkoDlaUmowy(0, str, set);
                    Module1.db.OtworzPolaczenie();
                    Module1.db.OtworzTransakcje();
                    try
                    {
                        foreach (DataRow row in set.Tables[0].Rows)
                        {
                            Umowy_CPVWZZ przydzial = Umowy_CPVWZZ.DataRow2Umowy_CPVWZZ(row);
                            idCPVWZZ = przydzial.idCPVWZZ;
                            Produkty.UsunIdCPVWZZ(idCPVWZZ);
                            przydzial.Usun();
                        }
                        UmowyRamowe umowa = UmowyRamowe.DajObiekt(0, str);
                        umowa.Usun();
                        Module1.db.ZamknijTransakcje(true);
                        Module1.db.ZamknijPolaczenie();
                    }
                    catch (Exception exception)
                    {
                        Module1.db.ZamknijTransakcje(false);
                        Module1.db.ZamknijPolaczenie();
                        MessageBox.Show("Błąd usuwania - " + exception.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // The node is removed only after the commit, and the reload then rebuilds the
                    // whole tree.
                    this.tree.Nodes.Remove(this.tree.SelectedNode);
                    this.PobierzDane();
                }
            }
        }

        /// <summary>
        /// Opens the dialog in edit mode with the reloaded record and the tree. Afterwards it only
        /// recomputes the figures with ZaktualizujObroty, and does not rebuild the tree.
        /// </summary>
        private void ZmienUmowe()
        {
            string str = "";
            if (this.tree.GetNodeCount(true) == 0)
            {
                MessageBox.Show("Brak umowy!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                str = this.tree.SelectedNode.Name;
                if (str.Substring(0, 1) != "k")
                {
                    MessageBox.Show("Wybierz umowe!", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    UmowyRamowe umowa = UmowyRamowe.DajObiekt(0, str.Substring(1));
                    // The record may be gone from the database even though its node is still
                    // shown, so this case is reported instead of opening the dialog.
                    if (umowa == null)
                    {
                        MessageBox.Show("Brak umowy!", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        using (UmowyRamoweDMFrm frm = new UmowyRamoweDMFrm(false, umowa, this.tree))
                            frm.ShowDialog();
                        this.ZaktualizujObroty();
                    }
                }
            }
        }
    }
}
