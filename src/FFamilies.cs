/*
 * Shows the families table as a one-column grid and lets the user add, edit or delete families
 * from it. LoadFamilies fills familiesList and the grid in the same order, so a grid row index is
 * also an index into familiesList. The add and edit buttons share one handler that opens
 * FInsUpdFamily and reloads on OK, while delete runs its own query. _idEditing carries a family id
 * across the reload so that row comes back selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PuntoVenta
{
    public class FFamilies : Form
    {
        /// <summary>
        /// One CFamily per grid row, in grid order; rebuilt on every load.
        /// </summary>
        private readonly List<CFamily> familiesList = new List<CFamily>();
        /// <summary>
        /// Id of the row LoadFamilies selects after reloading; -1 means no row is selected.
        /// </summary>
        private int _idEditing = -1;

        public FFamilies()
        {
            InitializeComponent();

            // Non-admins keep only the add button.
            if (!CSession.GetIsAdmin())
            {
                btnUpd.Hide();
                btnDel.Hide();
            }
        }

        private void FFamilies_Load(object sender, EventArgs e)
        {
            LoadFamilies();
        }

        private void LoadFamilies()
        {
            familiesList.Clear();

            var instruction = "SELECT id, nameFamily FROM families ORDER BY nameFamily";
            var data = CDatabase.ExecuteQuery(instruction, null);
            foreach (var item in data)
            {
                // These casts unbox exactly, so the query must return id as a boxed ushort and
                // nameFamily as a string, or the cast throws.
                familiesList.Add(new CFamily((ushort) item[0], (string) item[1]));
            }

            grdFamilies.Rows.Clear();
            familiesList.ForEach(family =>
            {
                var index = grdFamilies.Rows.Add();
                grdFamilies.Rows[index].Cells[0].Value = family.NameFamily;
                // Reselects the family that was just saved.
                if (family.Id == _idEditing)
                {
                    grdFamilies.Rows[index].Selected = true;
                }
            });

            // Gives "1 familia" for one row and "0 familias" or "3 familias" otherwise.
            lblCount.Text = $"{familiesList.Count} familia";
            if (familiesList.Count != 1)
            {
                lblCount.Text += "s";
            }
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            CFamily family;
            // Tag "3" marks the add button; any other tag edits the selected row.
            if ((string) ((Control) sender).Tag == "3")
            {
                // Id -1 tells the dialog this is a new family.
                family = new CFamily(-1, "");
            }
            else
            {
                var index = grdFamilies.SelectedRows[0].Index;
                // Copies the selected family; the index lines up with familiesList because the
                // column is not sortable.
                family = new CFamily(familiesList[index].Id, familiesList[index].NameFamily);
            }

            using (var f = new FInsUpdFamily(family))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // Keeps the saved id so the reload can select its row.
                    _idEditing = f.family.Id;
                    LoadFamilies();
                }
            }
        }

        private void BtnDel_Click(object sender, EventArgs e)
        {
            var id = familiesList[grdFamilies.SelectedRows[0].Index].Id;

            // Ids of zero or below are refused.
            if (id > 0)
            {
                if (CMessages.IsWillDelete("familia", false))
                {
                    // The deleted row no longer exists, so nothing is reselected.
                    _idEditing = -1;
                    var instruction = "DELETE FROM families WHERE id = @id";
                    var parameters = new Dictionary<string, object>() {{"@id", id}};
                    CDatabase.ExecuteNonQuery(instruction, parameters);
                    LoadFamilies();
                }
            }
            else
            {
                CMessages.ShowError("No está permitido eliminar la familia por defecto");
            }
        }

        /// <summary>
        /// Libera los recursos que se estén usando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdFamilies = new System.Windows.Forms.DataGridView();
            this.colNameFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lblCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.menList = new System.Windows.Forms.Panel();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnUpd = new System.Windows.Forms.Button();
            this.btnIns = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdFamilies)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.menList.SuspendLayout();
            this.SuspendLayout();
            // grdFamilies
            this.grdFamilies.AllowUserToAddRows = false;
            this.grdFamilies.AllowUserToDeleteRows = false;
            this.grdFamilies.AllowUserToResizeRows = false;
            this.grdFamilies.BackgroundColor = System.Drawing.SystemColors.Control;
            this.grdFamilies.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.grdFamilies.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdFamilies.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {this.colNameFamily});
            this.grdFamilies.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdFamilies.Location = new System.Drawing.Point(0, 50);
            this.grdFamilies.MultiSelect = false;
            this.grdFamilies.Name = "grdFamilies";
            this.grdFamilies.ReadOnly = true;
            this.grdFamilies.RowHeadersVisible = false;
            this.grdFamilies.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grdFamilies.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdFamilies.Size = new System.Drawing.Size(196, 290);
            this.grdFamilies.TabIndex = 13;
            // colNameFamily
            this.colNameFamily.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colNameFamily.HeaderText = "Familia";
            this.colNameFamily.Name = "colNameFamily";
            this.colNameFamily.ReadOnly = true;
            this.colNameFamily.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colNameFamily.Width = 45;
            // statusStrip1
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.lblCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 340);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(196, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // lblCount
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(53, 17);
            this.lblCount.Text = "lblCount";
            // menList
            this.menList.BackColor = System.Drawing.SystemColors.ControlLight;
            this.menList.Controls.Add(this.btnDel);
            this.menList.Controls.Add(this.btnUpd);
            this.menList.Controls.Add(this.btnIns);
            this.menList.Dock = System.Windows.Forms.DockStyle.Top;
            this.menList.Location = new System.Drawing.Point(0, 0);
            this.menList.Name = "menList";
            this.menList.Size = new System.Drawing.Size(196, 50);
            this.menList.TabIndex = 12;
            // btnDel
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnDel.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnDel.Image = global::PuntoVenta.Properties.Resources.delete24;
            this.btnDel.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDel.Location = new System.Drawing.Point(130, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(65, 50);
            this.btnDel.TabIndex = 2;
            this.btnDel.Tag = "";
            this.btnDel.Text = "Eliminar";
            this.btnDel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.BtnDel_Click);
            // btnUpd
            this.btnUpd.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnUpd.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnUpd.Image = global::PuntoVenta.Properties.Resources.edit24;
            this.btnUpd.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnUpd.Location = new System.Drawing.Point(65, 0);
            this.btnUpd.Name = "btnUpd";
            this.btnUpd.Size = new System.Drawing.Size(65, 50);
            this.btnUpd.TabIndex = 1;
            this.btnUpd.Tag = "2";
            this.btnUpd.Text = "Modificar";
            this.btnUpd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnUpd.UseVisualStyleBackColor = true;
            this.btnUpd.Click += new System.EventHandler(this.Btn_Click);
            // btnIns
            this.btnIns.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnIns.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            this.btnIns.Image = global::PuntoVenta.Properties.Resources.add24;
            this.btnIns.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnIns.Location = new System.Drawing.Point(0, 0);
            this.btnIns.Name = "btnIns";
            this.btnIns.Size = new System.Drawing.Size(65, 50);
            this.btnIns.TabIndex = 0;
            this.btnIns.Tag = "3";
            this.btnIns.Text = "Agregar";
            this.btnIns.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnIns.UseVisualStyleBackColor = true;
            this.btnIns.Click += new System.EventHandler(this.Btn_Click);
            // FFamilies
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(196, 362);
            this.Controls.Add(this.grdFamilies);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FFamilies";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Familias";
            this.Load += new System.EventHandler(this.FFamilies_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdFamilies)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menList.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView grdFamilies;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNameFamily;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel lblCount;
        private System.Windows.Forms.Panel menList;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnUpd;
        private System.Windows.Forms.Button btnIns;
        private System.ComponentModel.IContainer components;
    }
}
