/*
 * Drives the FFamilies window through its private controls, read by reflection, against the test
 * database that each test resets first. Each test opens the form with the administrator flag it
 * needs, clicks buttons and answers the modal forms they open through Helpers.Answering. It then
 * compares three views: the names in the database in id order, the grid rows in displayed order,
 * and the count on the status label.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PuntoVenta.Tests
{
    public class FamiliesTests
    {
        /// <summary>
        /// DoEvents lets the form handle the messages queued by showing it before the test inspects
        /// it.
        /// </summary>
        private static FFamilies Open(bool isAdmin)
        {
            CSession.SetIsAdmin(isAdmin);
            var form = new FFamilies();
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static string[] Listed(FFamilies form) =>
            Helpers.Field<DataGridView>(form, "grdFamilies").Rows.Cast<DataGridViewRow>().Select(row => (string) row.Cells[0].Value).ToArray();

        private static string Count(FFamilies form) => Helpers.Field<ToolStripStatusLabel>(form, "lblCount").Text;

        private static string Selected(FFamilies form) =>
            (string) Helpers.Field<DataGridView>(form, "grdFamilies").SelectedRows[0].Cells[0].Value;

        private static void Select(FFamilies form, string name)
        {
            var grid = Helpers.Field<DataGridView>(form, "grdFamilies");
            grid.Rows.Cast<DataGridViewRow>().First(row => (string) row.Cells[0].Value == name).Selected = true;
        }

        /// <summary>
        /// Single() fails the test unless the click opened exactly one modal form, and it returns
        /// that form for further checks.
        /// </summary>
        private static Form Click(FFamilies form, string button, System.Action<Form> answer) =>
            Helpers.Answering(() => Helpers.Field<Button>(form, button).PerformClick(), answer).Single();

        /// <summary>
        /// Types the name into the FInsUpdFamily dialog and presses its Aceptar.
        /// </summary>
        private static void Accept(Form dialog, string name)
        {
            Helpers.Field<TextBox>(dialog, "txtNameFamily").Text = name;
            ((Button) dialog.AcceptButton).PerformClick();
        }

        [Fact]
        public void ListsFamiliesSortedByNameWithTheirCount()
        {
            // ResetDatabase also adds General, so two added names yield three rows, listed by name
            // rather than by insertion order.
            Helpers.ResetDatabase("Refrescos", "Abarrotes");
            using (var form = Open(false))
            {
                Assert.Equal(new[] {"Abarrotes", "General", "Refrescos"}, Listed(form));
                Assert.Equal("3 familias", Count(form));
            }

            // Deleting every id above 0 leaves only General, which checks the singular "1 familia"
            // against the plural above.
            CDatabase.ExecuteNonQuery("DELETE FROM families WHERE id > 0", null);
            using (var form = Open(false))
            {
                Assert.Equal(new[] {"General"}, Listed(form));
                Assert.Equal("1 familia", Count(form));
            }
        }
    
        [Fact]
        public void OnlyAnAdministratorSeesModificarAndEliminar()
        {
            Helpers.ResetDatabase();
            using (var form = Open(false))
            {
                Assert.True(Helpers.Field<Button>(form, "btnIns").Visible);
                Assert.False(Helpers.Field<Button>(form, "btnUpd").Visible);
                Assert.False(Helpers.Field<Button>(form, "btnDel").Visible);
            }
            using (var form = Open(true))
            {
                Assert.True(Helpers.Field<Button>(form, "btnUpd").Visible);
                Assert.True(Helpers.Field<Button>(form, "btnDel").Visible);
            }
        }

        [Fact]
        public void EliminarDeletesTheFamilyOnlyWhenAnsweredYes()
        {
            Helpers.ResetDatabase("Abarrotes", "Dulces");
            using (var form = Open(true))
            {
                Select(form, "Dulces");
                // Answering No must leave the database and the grid unchanged. The expected
                // question is what CMessages.IsWillDelete builds for the name "familia" with
                // isMale false.
                var box = Click(form, "btnDel", f => f.DialogResult = DialogResult.No);
                Assert.Equal("¿Está seguro de eliminar la familia?", Helpers.MessageText(box));
                // NamesInDatabase orders by id and so shows insertion order, while Listed shows
                // the grid's order by name.
                Assert.Equal(new[] {"General", "Abarrotes", "Dulces"}, Helpers.NamesInDatabase());
                Assert.Equal(new[] {"Abarrotes", "Dulces", "General"}, Listed(form));

                // Selecting again makes the second click act on Dulces, whichever row is selected
                // after the first dialog closes.
                Select(form, "Dulces");
                Click(form, "btnDel", f => f.DialogResult = DialogResult.Yes);
                Assert.Equal(new[] {"General", "Abarrotes"}, Helpers.NamesInDatabase());
                Assert.Equal(new[] {"Abarrotes", "General"}, Listed(form));
                Assert.Equal("2 familias", Count(form));
            }
        }

        [Fact]
        public void EliminarRefusesTheDefaultFamily()
        {
            Helpers.ResetDatabase("Abarrotes");
            using (var form = Open(true))
            {
                Select(form, "General");
                // The refusal is an error box with one button, so it is answered with OK, and the
                // row with id 0 stays in the database.
                var box = Click(form, "btnDel", f => f.DialogResult = DialogResult.OK);
                Assert.Equal("No está permitido eliminar la familia por defecto", Helpers.MessageText(box));
                Assert.Equal(new[] {"General", "Abarrotes"}, Helpers.NamesInDatabase());
            }
        }

        [Fact]
        public void AgregarInsertsAFamilyListsAndSelectsIt()
        {
            Helpers.ResetDatabase("Abarrotes", "Refrescos");
            // A plain user is enough here, because Agregar is visible without the administrator
            // flag.
            using (var form = Open(false))
            {
                // The dialog trims the padded name before storing it, so " Lácteos " is saved and
                // listed as "Lácteos".
                var dialog = Click(form, "btnIns", f => Accept(f, " Lácteos "));
                Assert.Equal("Agregar familia", dialog.Text);
                Assert.Equal(new[] {"General", "Abarrotes", "Refrescos", "Lácteos"}, Helpers.NamesInDatabase());
                Assert.Equal(new[] {"Abarrotes", "General", "Lácteos", "Refrescos"}, Listed(form));
                // After the insert the new family is the selected row, and the count rises from
                // three to four.
                Assert.Equal("Lácteos", Selected(form));
                Assert.Equal("4 familias", Count(form));
            }
        }

        [Fact]
        public void ModificarRenamesTheSelectedFamily()
        {
            Helpers.ResetDatabase("Abarrotes", "Dulces");
            using (var form = Open(true))
            {
                Select(form, "Abarrotes");
                var dialog = Click(form, "btnUpd", f =>
                {
                    // The dialog opens with the selected family's name already filled in.
                    Assert.Equal("Abarrotes", Helpers.Field<TextBox>(f, "txtNameFamily").Text);
                    Accept(f, "Semillas");
                });
                Assert.Equal("Modificar familia", dialog.Text);
                Assert.Equal(new[] {"General", "Semillas", "Dulces"}, Helpers.NamesInDatabase());
                Assert.Equal(new[] {"Dulces", "General", "Semillas"}, Listed(form));
                Assert.Equal("Semillas", Selected(form));
            }
        }

        [Fact]
        public void AnEmptyNameOrCancelarWritesNothing()
        {
            Helpers.ResetDatabase("Abarrotes");
            using (var form = Open(true))
            {
                Select(form, "Abarrotes");
                Click(form, "btnUpd", dialog =>
                {
                    // A blank name opens an error box inside the dialog. Answering it with OK must
                    // leave the dialog open, and Cancelar then closes it.
                    var box = Helpers.Answering(() => Accept(dialog, "   "), f => f.DialogResult = DialogResult.OK).Single();
                    Assert.Equal("El nombre de la familia no puede estar vacío", Helpers.MessageText(box));
                    Assert.True(dialog.Visible);
                    ((Button) dialog.CancelButton).PerformClick();
                });
                // Pressing Cancelar after typing a name must insert nothing, so the database keeps
                // only General and Abarrotes.
                Click(form, "btnIns", dialog =>
                {
                    Helpers.Field<TextBox>(dialog, "txtNameFamily").Text = "Dulces";
                    ((Button) dialog.CancelButton).PerformClick();
                });
                Assert.Equal(new[] {"General", "Abarrotes"}, Helpers.NamesInDatabase());
                Assert.Equal(new[] {"Abarrotes", "General"}, Listed(form));
            }
        }
    }
}
