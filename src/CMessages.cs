using System.Windows.Forms;

namespace PuntoVenta
{
    static class CMessages
    {
        public static void ShowError(string message)
        {
            MessageBox.Show(message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Asks whether to delete the named record and returns true on Yes. isMale chooses the
        /// article: "el" for true, "la" for false.
        /// </summary>
        public static bool IsWillDelete(string name, bool isMale)
        {
            var message = $"¿Está seguro de eliminar {(isMale ? "el" : "la")} {name}?";
            return MessageBox.Show(message, "Eliminar", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }
    }
}
