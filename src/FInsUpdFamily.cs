/*
 * Edits one family in a modal dialog: the constructor fills the text box from the CFamily it is
 * given and sets the title by whether its Id is -1. Aceptar trims the name, rejects an empty one,
 * and then inserts or updates the families row. On success it writes the trimmed name back into
 * the same CFamily and sets DialogResult to OK, which closes the dialog; Cancelar closes it with
 * Cancel and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PuntoVenta
{
    public class FInsUpdFamily : Form
    {
        // The caller reads family.Id after OK, so a new family carries the id the database gave it.
        public CFamily family;

        public FInsUpdFamily(CFamily family)
        {
            InitializeComponent();

            this.family = family;
            txtNameFamily.Text = family.NameFamily;
            Text = (family.Id == -1) ? "Agregar familia" : "Modificar familia";
        }

        private void BtnAccept_Click(object sender, EventArgs e)
        {
            var nameFamily = txtNameFamily.Text.Trim();

            if (nameFamily.Length == 0)
            {
                CMessages.ShowError("El nombre de la familia no puede estar vacío");
                // Returning without setting DialogResult keeps the dialog open, so the user can
                // correct the name.
                return;
            }

            var parameters = new Dictionary<string, object>() {{"@id", family.Id}, {"@nameFamily", nameFamily}};

            // An Id of -1 marks a family not yet stored. INSERT ... RETURNING gives back one row
            // whose first column is the new id, so after the first accept the object no longer
            // holds -1.
            if (family.Id == -1)
            {
                family.Id = CDatabase.ExecuteOneRowQuery("INSERT INTO families (nameFamily) VALUES (@nameFamily) RETURNING id", parameters)[0];
            }
            else
            {
                CDatabase.ExecuteNonQuery("UPDATE families SET nameFamily = @nameFamily WHERE id = @id", parameters);
            }

            family.NameFamily = nameFamily;
            DialogResult = DialogResult.OK;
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
            this.lblNameFamily = new System.Windows.Forms.Label();
            this.txtNameFamily = new System.Windows.Forms.TextBox();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // lblNameFamily
            this.lblNameFamily.AutoSize = true;
            this.lblNameFamily.Location = new System.Drawing.Point(12, 15);
            this.lblNameFamily.Name = "lblNameFamily";
            this.lblNameFamily.Size = new System.Drawing.Size(47, 13);
            this.lblNameFamily.TabIndex = 0;
            this.lblNameFamily.Text = "Nombre:";
            // txtNameFamily
            this.txtNameFamily.Location = new System.Drawing.Point(65, 12);
            this.txtNameFamily.Name = "txtNameFamily";
            this.txtNameFamily.Size = new System.Drawing.Size(205, 20);
            this.txtNameFamily.TabIndex = 1;
            // btnAccept
            this.btnAccept.Location = new System.Drawing.Point(114, 45);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "Aceptar";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.BtnAccept_Click);
            // btnCancel
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancelar";
            this.btnCancel.UseVisualStyleBackColor = true;
            // FInsUpdFamily
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(282, 80);
            this.Controls.Add(this.lblNameFamily);
            this.Controls.Add(this.txtNameFamily);
            this.Controls.Add(this.btnAccept);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FInsUpdFamily";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Familia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblNameFamily;
        private System.Windows.Forms.TextBox txtNameFamily;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components;
    }
}
